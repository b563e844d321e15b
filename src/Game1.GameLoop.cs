/*
 * Runs a song round frame by frame. MainGameLoop advances a song clock from frame time and pauses
 * on pause input or on a large jump in that clock. It then runs either the older update sequence,
 * which uses the frame delta, or NewMusicCode, which uses the song-clock delta; both call the same
 * update steps in the same order and hand over to the progress screen once SongOver is set.
 * SetUpGameLoop resets per-round state and, in mission mode, chooses CurrentSong before
 * SetBackgroundColours reads it. PauseGame and DrawPauseScreen carry the pause state, and the mini
 * Mihiro methods move a decorative sprite in from a screen edge in certain menus and back out
 * again.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hirigana_Beat
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region PauseMenu

        //////////// PAUSE MENU /////////////
        //Draws the pause menu
        public void DrawPauseScreen()
        {
            // Nothing is drawn once the song has ended or the player died this round, whether or
            // not the game is paused.
            if (!SongOver && !PlayerDiedThisRound)
            {
                if (GamePaused)
                {
                    // Dims the whole screen. The source is the single texel at WhitePixelRectangle
                    // in the tMissionModeButton atlas, scaled by the screen width on both axes and
                    // tinted black at 50% opacity, and the buttons are drawn on top of it.
                    spriteBatch.Draw(tMissionModeButton, Vector2.Zero, WhitePixelRectangle, Color.Black * 0.5f, 0, Vector2.Zero, ScreenResolution.X, SpriteEffects.None, 0);

                    DrawButtonsTop();

                    // Controller navigation of the menu buttons is updated inside this draw call,
                    // so it only happens on frames that draw the pause overlay.
                    UpdateMenuButtonControllerControls();
                }
                else // Pause off
                {
                    // During play with touch pause enabled, a faint hint is drawn at the
                    // top-right, the same corner that MainGameLoop tests for pause taps.
                    if (FlagSettings.TouchScreenPauseEnabled)
                    {
                        // Draws the 32x32 cell at x=192 of the walk-cycle sheet, centred on
                        // (16,16), at 40% opacity. The scale is width/1200, so the cell is 32 px
                        // on a 1200-wide screen and 64 px on a 2400-wide one.
                        pointSpriteBatch.Draw(tMihiroWalkcycle
                            , new Vector2(ScreenResolution.X * 0.94f, ScreenResolution.Y * 0.06f)
                            , new Rectangle(192, 0, 32, 32)
                            , Color.White * 0.4f
                            , 0, new Vector2(16, 16), ScreenResolution.X / 1200, SpriteEffects.None, 0);
                    }
                }
            }
        }
        #endregion

        private void LoadBackgroundAssets()
        {
        }

        /// <summary>
        /// Draws each active block at its stored location shifted down by VerticalScrollDrawOffset.
        /// The offset only changes where the block is drawn, vLocation itself stays the same, and
        /// inactive blocks are skipped.
        /// </summary>
        public virtual void DrawWorld(float VerticalScrollDrawOffset)
        {
            // DrawBlocks
            foreach (Block blocks in Blocks)
            {
                if (blocks.bActive)
                {
                    blocks.Draw(spriteBatch, blocks.tSprite, new Vector2(blocks.vLocation.X, blocks.vLocation.Y + VerticalScrollDrawOffset), blocks.scale, 0, blocks.DrawtoRectangle); ;
                }
            }
        }

        private void LoadGameLoopAssets()
        {
            // Loads through the content manager, so this must run after Content is ready and
            // before anything draws tSpeechBubble.
            tSpeechBubble = Content.Load<Texture2D>("SpeechBubble");
        }

        //Basic variables
        private static Random Rnd = new Random();

        private static bool resetScreenSizeToMaximumSize = true;

        /// <summary>
        /// A one-texel source rectangle in the tMissionModeButton atlas. DrawPauseScreen stretches
        /// it across the screen to draw a solid tinted colour.
        /// </summary>
        internal static Rectangle WhitePixelRectangle = new Rectangle(145, 67, 1, 1);

        internal static Vector2 SplitScreen_TopScreenSize = new Vector2(-1, -1);
        internal static Vector2 SplitScreen_BottomScreenSize = new Vector2(-1, -1);
        internal static float SplitScreenLowerViewPortOffset = -1000000f;
        internal static bool CancelNextTapRelease = false;

        public static int TouchLocationArrayLength = 4;
        internal static int MaxNumberOfPlayers = 1;

        public static bool SaveDisabled_CheatEnabled = false;

        //NextbuttonCounter
        // Not really a NextButtonCounter; it is two counters that get checked at different times
        public struct NextButtonCounter
        {
            public int NumberOfCharacters;
            /// <summary>
            /// MainGameLoop and NewMusicCode add one to this through the
            /// NextNumberofButtonsCurrentSetUp field each time the song clock passes the current
            /// button event.
            /// </summary>
            public int NumberOfCharactersCounter;
            public int NumberOfButtons;
            public int MaxNumberOfButtons;

            /// <summary>
            /// Copies the four arguments in order. As a struct, each copy is independent, so the
            /// game loops update the counter in place on the NextNumberofButtonsCurrentSetUp field
            /// itself.
            /// </summary>
            public NextButtonCounter(int numCharacters, int NumCounter, int numButtons, int maxButtons)
            {
                NumberOfCharacters = numCharacters;
                NumberOfCharactersCounter = NumCounter;
                NumberOfButtons = numButtons;
                MaxNumberOfButtons = maxButtons;
            }
        }

        //Struct Songevents
        public struct SongEvent
        {
            public float EventTime;
            public int Type_SongEnd;

            public SongEvent(float eventTime, int type_SongEnd)
            {
                EventTime = eventTime;
                Type_SongEnd = type_SongEnd;
            }
        }


        //STRUCTS
        //STRUCT MISSIONDATA


        #region Background
        public void SetDimmedColours(float FadeSpeed, float DimValue)
        {
            // Scales each layer's current target colour by DimValue, so 0.5 turns a target red of
            // 0.8 into 0.4. The last three SetColours arguments take the red, green and blue
            // targets here, just as they take the preset colours in SetBackgroundColours.
            backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, backgroundbase.fTargetRed * DimValue, backgroundbase.fTargetGreen * DimValue, backgroundbase.fTargetBlue * DimValue);
            backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, backgroundmid.fTargetRed * DimValue, backgroundmid.fTargetGreen * DimValue, backgroundmid.fTargetBlue * DimValue);
            backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, backgroundtop.fTargetRed * DimValue, backgroundtop.fTargetGreen * DimValue, backgroundtop.fTargetBlue * DimValue);
        }

        /// <summary>
        /// Sets fixed target colours for the base, middle and top layers: 1 is menu, 2 options, 3
        /// RPG, 4 katakana and 0 gameplay, where the preset depends on CurrentSong. Any other mode
        /// value, or a gameplay song number outside 1 to 11, leaves all three layers unchanged.
        /// </summary>
        public void SetBackgroundColours(float FadeSpeed, int Null_Menu_Options_RPG_Katakana)
        {
            if (Null_Menu_Options_RPG_Katakana == 1) //menu
            {
                backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 0.685f, 0.8627451f, 0.99215686f);
                backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.43529412f, 0.6862745f, 0.93333334f);
                backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.2509804f, 0.54901963f, 0.8392157f);
            }
            else if (Null_Menu_Options_RPG_Katakana == 2) //options
            {
                backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 0.13333334f, 0.5294118f, 0.8039216f);
                backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.43529412f, 0.67058825f, 0.83137256f);
                backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.7254902f, 0.80784315f, 0.8509804f);
            }
            else if (Null_Menu_Options_RPG_Katakana == 3) //rpg
            {
                backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 0.5882353f, 0.74509805f, 0.7137255f);
                backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.8862745f, 0.43137255f, 0.4000f);
                backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.8000f, 0.12156863f, 0.09411765f);
            }
            else if (Null_Menu_Options_RPG_Katakana == 4) //katakana mode
            {
                backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 0.99215686f, 0.8000f, 0.7764706f);
                backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.9254902f, 0.5411765f, 0.5176471f);
                backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.8666667f, 0.33333334f, 0.30980393f);
            }
            else if (Null_Menu_Options_RPG_Katakana == 0) //gameplay
            {
                // CurrentSong must already be set at this point; SetUpGameLoop chooses it in
                // mission mode before calling this with mode 0.
                if (CurrentSong == 1)
                {
                    backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 0.9400f, 0.7490f, 0.3090f);
                    backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.9640f, 0.8350f, 0.4390f);
                    backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.9920f, 0.9170f, 0.5720f);

                }
                else if (CurrentSong == 2)
                {
                    backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 0.8860f, 0.7410f, 0.9640f);
                    backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.8350f, 0.5600f, 1.0000f);
                    backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.7370f, 0.3680f, 1.0000f);
                }
                else if (CurrentSong == 5)
                {
                    backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 0.6784314f, 0.89411765f, 0.93333334f);
                    backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.4000f, 0.8352941f, 0.84313726f);
                    backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.13725491f, 0.78039217f, 0.78431374f);
                }
                else if (CurrentSong == 4)
                {
                    backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 0.98039216f, 0.44705883f, 0.69803923f);
                    backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.9882353f, 0.65882355f, 0.84705883f);
                    backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.99607843f, 0.8627451f, 0.99215686f);
                }
                else if (CurrentSong == 3)
                {
                    backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 0.4000f, 0.5764706f, 0.105882354f);
                    backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.58431375f, 0.6901961f, 0.20784314f);
                    backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.8235294f, 0.8235294f, 0.3372549f);
                }
                else if (CurrentSong == 6)
                {
                    backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 0.9019608f, 0.8627451f, 0.8235294f);
                    backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.91764706f, 0.7764706f, 0.63529414f);
                    backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.93333334f, 0.68235296f, 0.4392157f);
                }
                else if (CurrentSong == 7)
                {
                    backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 0.11764706f, 0.39215687f, 0.23529412f);
                    backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.13333334f, 0.30588236f, 0.14901961f);
                    backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.14901961f, 0.21176471f, 0.08627451f);
                }
                else if (CurrentSong == 8)
                {
                    backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 0.9019608f, 0.6666667f, 0.23529412f);
                    backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.78431374f, 0.39215687f, 0.39215687f);
                    backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.5882353f, 0.29411766f, 0.5882353f);
                }
                else if (CurrentSong == 9)
                {
                    backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 0.27450982f, 0.3529412f, 0.7058824f);
                    backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.5882353f, 0.41568628f, 0.7882353f);
                    backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.98039216f, 0.47058824f, 0.9490196f);
                }
                else if (CurrentSong == 10)
                {
                    backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 0.039215688f, 0.047058824f, 0.27450982f);
                    backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.019607844f, 0.023529412f, 0.13725491f);
                    backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.0000f, 0.0000f, 0.0000f);
                }
                else if (CurrentSong == 11)
                {
                    backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 1.0000f, 1.0000f, 0.8000f);
                    backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.99607843f, 0.78431374f, 0.50980395f);
                    backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.99215686f, 0.7137255f, 0.09019608f);
                }
            }
        }

        public void SetTemporaryEvilBackgroundColours()
        {
            // Keeps each layer's target colour and calls SetColours with false as its first flag,
            // a speed of 1 and per-layer values 0.4, 0.75 and 1 in the third argument. The other
            // colour setters pass true and zeros in those places.
            backgroundbase.SetColours(false, 1f, 0.4f, 0, 0, backgroundbase.fTargetRed, backgroundbase.fTargetGreen, backgroundbase.fTargetBlue);
            backgroundmid.SetColours(false, 1f, 0.75f, 0, 0, backgroundmid.fTargetRed, backgroundmid.fTargetGreen, backgroundmid.fTargetBlue);
            backgroundtop.SetColours(false, 1f, 1f, 0, 0, backgroundtop.fTargetRed, backgroundtop.fTargetGreen, backgroundtop.fTargetBlue);
        }

        public void SetEvilBackgroundColours(float FadeSpeed, bool red, bool Death)
        {
            // red takes priority over Death; when both are false, no layer is changed.
            if (red)
            {
                backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 1f, 0.6f, 0.15f);
                backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.9640f, 0.4f, 0.2f);
                backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0.9920f, 0.2f, 0.1f);
            }
            else if (Death)
            {
                backgroundbase.SetColours(true, FadeSpeed, 0, 0, 0, 0.4f, 0.3f, 0.3f);
                backgroundmid.SetColours(true, FadeSpeed, 0, 0, 0, 0.3f, 0.2f, 0.2f);
                backgroundtop.SetColours(true, FadeSpeed, 0, 0, 0, 0, 0, 0);
            }
        }
        #endregion

        private void SetUpGameLoop()
        {
            // Mission mode (difficulty 3) copies the mission's reading and entry modes, zeros the
            // song positions and chooses the song. Other modes keep whatever CurrentSong already
            // holds.
            if (Difficulty_Arcade_Normal_Hard == 3)//mission mode
            {
                ReadingMode = MissionData[CurrentMission].ReadingMode;
                CharacterEntryMode = MissionData[CurrentMission].CharacterEntryMode;

                // MainGameLoop rebuilds AudioPosition from CurrentPlayTime on each unpaused frame,
                // so these zeros last only until then.
                LastFrameAudioPosition = 0;
                AudioPosition = 0;

                //only one song loops in the mission mode
                int TEST = 1; //basic hiragana
                // Steps the song number once per mission index, skipping locked songs and wrapping
                // past totalsongs back to 1. Missions 2 and 3 are reset on every pass, to 1 and 2.
                // Traced: mission 0 skips the loop and keeps 1, mission 1 gives 2 when totalsongs
                // is at least 2, mission 2 gives 1 and mission 3 gives 2.
                for (int i = 0; i < CurrentMission; i++)
                {
                    TEST += 1;
                    // With bonus songs locked, 5 becomes 6 and the next line turns that into 7, so
                    // both bonus songs are skipped in one step.
                    if (TEST == 5 & (!BonusSongUnlocked)) { TEST = 6; }
                    if (TEST == 6 & (!BonusSongUnlocked)) { TEST = 7; }

                    // Works the same way for songs 7 and 8 when katakana is locked: 7 becomes 8
                    // and then 9, and the wrap check below turns 9 into 1 if it exceeds
                    // totalsongs.
                    if (TEST == 7 && !KatakanaUnlocked) { TEST += 1; }
                    if (TEST == 8 && !KatakanaUnlocked) { TEST += 1; }

                    if (TEST > totalsongs) { TEST = 1; } //loop back

                    if (CurrentMission == 2) { TEST = 1; } //same as Mission 0
                    if (CurrentMission == 3) { TEST = 2; } //repeat Mission mode again but slowly 
                }

                // Random playback replaces the mission's song. Rnd.Next(1, totalsongs + 1) gives 1
                // to totalsongs inclusive, and a locked pick among 5 to 8 is rolled again. Songs 1
                // to 4 are never rejected, so the loop ends as long as totalsongs is at least 1.
                if (RandomSongPlayback)
                {
                    //pick a song
                    bool SongFound = false;
                    while (!SongFound)
                    {
                        TEST = Rnd.Next(1, totalsongs + 1); //Random combined Songs
                        SongFound = true;
                        if (TEST == 7 & !HiraganaFullyUnlocked) { SongFound = false; }
                        if (TEST == 8 & !KatakanaUnlocked) { SongFound = false; }
                        if (TEST == 5 & !BonusSongUnlocked) { SongFound = false; }
                        if (TEST == 6 & !BonusSongUnlocked) { SongFound = false; }
                    }
                }

                //For Now only one song will play - start it here
                CurrentSong = TEST;

            }

            PlayerDead = false;
            PlayerDiedThisRound = false;

            // Fades at speed 3 to the gameplay preset (mode 0). That preset reads CurrentSong, so
            // this call comes after the mission-mode song choice.
            SetBackgroundColours(3, 0);
            GamePaused = false;

            TargetScreenRes = RealScreenRes;

            //Reset the metric for the next time we go to the menu
            NextMenuMode = PreviousTitleScreen;

            // The per-round miss flag and bad-timing count restart here.
            BirdCharacterMissed = false;
            BadTimingCounter = 0;

            foreach (Button button in ButtonArray)
            {
                button.SetAlpha(false, 0, 1, 1f);
            }

            NextNumbersToBeSetUp = false;

            // Stars
            foreach (Star StarDust in stars)
            {
                // Every star is deactivated at the start of a round.
                StarDust.bActive = false;
            }

            // Mihiro
            mihiro.ResetStance();
        }

        /// <summary>
        /// Sets animationFrameUpdated to true for exactly one call when a frame step is due,
        /// because every call clears it first. The first argument is a song time when
        /// UsingAudioTimer is true and a frame delta otherwise, and MihiroNextAnimation is used
        /// differently in each case.
        /// </summary>
        private void UpdateAnimationTimer(float AudioPosition, bool UsingAudioTimer)
        {
            if (animationFrameUpdated == true)
            {
                animationFrameUpdated = false;
            }

            if (UsingAudioTimer)
            {
                // In audio mode, MihiroNextAnimation is the song time of the next frame. With a
                // rate of 0.25 and next at 1.0, an AudioPosition of 1.02 moves next to 1.25 and
                // flags a frame. Only one step is taken per call, so after a large jump frames
                // fire on consecutive calls until next passes the song time.
                if (AudioPosition > MihiroNextAnimation)
                {
                    MihiroNextAnimation = MihiroNextAnimation + MihiroAnimationRate;
                    animationFrameUpdated = true;
                }
            }
            else
            {
                // In delta mode, MihiroNextAnimation adds up elapsed time; once it exceeds the
                // rate, a frame is flagged and it restarts at 0, dropping any remainder. On the
                // first call after switching from audio mode it still holds a song time, so if
                // that time exceeds the rate a frame fires at once and the total resets.
                MihiroNextAnimation = MihiroNextAnimation + AudioPosition;

                if (MihiroNextAnimation > MihiroAnimationRate)
                {
                    animationFrameUpdated = true;
                    MihiroNextAnimation = 0;
                }
            }

        }

        public void UnpauseGame()
        {
            // Only resumes MediaPlayer; GamePaused and the menu state are left for other code to
            // change.
            MediaPlayer.Resume();
        }
        public void PauseGame()
        {
            // The music stops first, then button sound 2 plays, and GamePaused is set while both
            // confirmation flags are cleared, so the pause menu starts from a fresh state.
            MediaPlayer.Pause();
            PlayButtonSound(2);
            GamePaused = true;
            UnpauseReady = false;
            ConfirmPauseModeExit = false;

            // MenuMode is switched before the loop because each button is initialised with it.
            // Each button is also deselected and receives UnpauseAvailable, which MainGameLoop
            // sets to false when the pause came from a time jump.
            MenuMode = MenuModeenum.PauseMenu;
            foreach (MenuButton menubutton in menubuttonsArray)
            {
                menubutton.isButtonSelected = false;
                menubutton.InitialiseButtons(TotalButtons, ReferenceScreenRes, Rnd, MenuMode, HiraganaFullyUnlocked, KatakanaUnlocked, BonusSongUnlocked, Mode_TutorialMode, ScreenRatioReductionMultiplier, UnpauseAvailable);
            }
        }

        /// <summary>
        /// Each call handles pause input first, then advances the clock and checks for jumps, then
        /// runs either the gameplay update or the pause menu.
        /// </summary>
        private void MainGameLoop(float DeltaTime)
        {
            //Pause button
            if (GestureTapLocation.X > (ScreenResolution.X * 0.93f)
                && GestureTapLocation.Y < (ScreenResolution.X * 0.07f)
                && FlagSettings.TouchScreenPauseEnabled
                || players[0].inputstate.PausePressed
                || BackButtonPressed)
            {
                // In the pause test, && binds tighter than ||. A tap counts only when all three
                // tap conditions hold (right of 93% of the width, above 7% of the width, touch
                // pause enabled), while player 0's pause input or the back button is enough on its
                // own. A pause request is ignored when the game is already paused, after the song
                // ends or while the player is dead.
                if (!GamePaused)
                {
                    if (!SongOver && !PlayerDead)
                    {
                        PauseGame();
                    }
                }
            }

            //Are we outside of the main game loop?
            //I.e are the songs still being played while the music is unpaused?
            if (!GamePaused) // Unpaused, may enter if into loop
            {
                // Cleared again below if this frame turns out to be an interruption.
                UnpauseAvailable = true;

                // Stores last frame's value, which includes the iOSAudioOffset added later that
                // frame, before the clock moves on.
                LastFrameAudioPosition = AudioPosition;
                // DesktopGL's PlayPosition tells how far the decoder has read ahead, in whole
                // buffers, so the song's time is counted from the frame time while it plays.
                CurrentPlayTime += TimeSpan.FromSeconds(DeltaTime);

                // AudioPosition is rebuilt from the running total on every unpaused frame, so it
                // does not advance while paused.
                AudioPosition = (float)CurrentPlayTime.TotalSeconds;

                // You've been paused by something else (mobile, back button)
                if (AudioPosition > LastFrameAudioPosition + 0.5f && !PlayerDead)
                {
                    // A jump of more than half a second in one frame, such as a 0.8 s DeltaTime
                    // after the app was suspended, is treated as an outside interruption. The game
                    // pauses with UnpauseAvailable false while the pause buttons are built, except
                    // while the player is dead.
                    UnpauseAvailable = false;
                    PauseGame();
                }
            }

            // Checked again because the block above may have paused the game in this same frame.
            // With newMusicCode false, the older sequence runs on raw frame time; with it true,
            // NewMusicCode runs on the song-clock delta.
            if (!GamePaused) // Unpaused, may enter if into loop
            {

                //are we using the new music system, or the old code
                if (newMusicCode == false)
                {
                    // Update Objects
                    if (FlagSettings.IsGameplayControllerMode)
                    {
                        // Tutorial logic runs first, in its controller or touch form depending on
                        // FlagSettings, and killer hiragana spawn while the player is dead.
                        UpdateTutorialController(DeltaTime);
                    }
                    else
                    {
                        UpdateTutorial(DeltaTime);
                    }
                    if (PlayerDead == true)
                    {
                        SpawnKillerHiragana(SFXVolume);
                    }

                    /////Song Timer - Old code
                    AudioPosition += iOSAudioOffset;

                    // Update Star Layers
                    foreach (Star StarDust in stars)
                    {
                        // AudioPosition already includes iOSAudioOffset from the line above.
                        // Because AudioPosition is rebuilt each frame, the offset is applied once
                        // per frame and does not build up.
                        StarDust.UpdateStars(DeltaTime, ScreenResolution, ScrollSpeed);
                    }

                    CheckRomanjiDrawTimeRemaining(DeltaTime);

                    // Uses a one-second look-ahead: with the next character event at 12.0, an
                    // AudioPosition of 11.2 sets MihiroUp because 11.2 + 1 > 12.
                    if (AudioPosition + 1 > SongCharactersArray[CurrentCharacterEvent] && CurrentCharacterEvent < (NumberOfCharacterEvents + 1))
                    {
                        MihiroUp = true; //mihiro up should be phased out. Integrated in to the main code for now.
                    }

                    UpdateFallingHiragana(DeltaTime);
                    UpdateTimingMessage(DeltaTime);

                    ///// Music Timer System Triggers --- Update Time + Spawn Blocks
                    MusicTimer_CheckRomanji(AudioPosition);
                    // While the song runs, the animation follows the song clock; after it ends,
                    // the frame delta drives it.
                    if (!SongOver)
                    {
                        UpdateAnimationTimer(AudioPosition, true);
                    }
                    else
                    {
                        UpdateAnimationTimer(DeltaTime, false);
                    }

                    // All the MusicTimer steps read the same AudioPosition for this frame, in the
                    // order block spawning, current valid button, button hiding, then song events.
                    MusicTimer_CheckForBlockSpawn(AudioPosition);
                    MusicTimer_UpdateCurrentValidButton(AudioPosition, DeltaTime);
                    MusicTimer_CheckForHidingButtons(AudioPosition, DeltaTime);

                    //Important to use the length of the song here
                    bool Ending = false;
                    // Ending becomes true when this frame's step reaches the song's length. With a
                    // Duration of 120 s, a position of 119.99 and a step of 0.016, the sum 120.006
                    // is at least 120.
                    if (AudioPosition + deltaAudioTime >= song.Duration.TotalSeconds)
                    {
                        Ending = true;
                    }
                    MusicTimer_UpdateSongEvents(AudioPosition, DeltaTime, Ending);

                    // Advances at most one button event per frame, once the clock passes that
                    // event's time, and clears NextNumbersToBeSetUp.
                    if (AudioPosition > SongButtonsArray[CurrentButtonEvent] && CurrentButtonEvent < (NumberOfButtonEvents + 1))
                    {
                        NextNumbersToBeSetUp = false;
                        CurrentButtonEvent++;
                        NextNumberofButtonsCurrentSetUp.NumberOfCharactersCounter += 1;
                    }

                    /////Check whether there is input or not
                    CheckButtonTaps(DeltaTime);
                    UpdateLargeMihiroPosition(DeltaTime);

                    ///Game Loop End
                    //Check for game end, show different UI

                    //Update Background Layers
                    backgroundbase.UpdateBackground(DeltaTime, ScreenResolution);
                    backgroundmid.UpdateBackground(DeltaTime, ScreenResolution);
                    backgroundtop.UpdateBackground(DeltaTime, ScreenResolution);

                    //The Song is over, go to the tally screen (but we need to finish the block exit animation before we can)
                    if (SongOver)
                    {
                        //Tutorial mode = no progress screen
                        if (Mode_TutorialMode && MissionMode)
                        {
                            //Main game loop is still running visually at this point, so force the colour sets here.
                            Difficulty_Arcade_Normal_Hard = 3;
                        }

                        // Runs on every frame this path executes with SongOver set. Each time it
                        // rebuilds the progress layout, restarts ProgressDrawTimer and sets
                        // Mihiro's target one screen width off the left edge.
                        CreateProgressScreenLayout(ScreenResolution, 1);
                        ProgressDrawTimer = 0;
                        mihiro.TargetLocationX = -ScreenResolution.X;

                        // In tutorial mission play the difficulty was set to 3 just above, so the
                        // mission results screen is also set up in that case.
                        if (Difficulty_Arcade_Normal_Hard == 3)
                        {
                            SetUpMissionModeResultsScreen();
                        }
                    }
                }
                else
                {
                    // The new system replaces the whole sequence above; the controller positions
                    // below are updated in both cases.
                    NewMusicCode();
                }

                UpdateButtonControllerPositions();

            }
            else //Paused
            {
                // Update Menu
                UpdatePauseMenu();

                // While paused, only the pause menu and the unpause check run; the song clock and
                // all gameplay updates stand still.
                CheckforUnPause();
            }
        }

        //New Music System - Split into a function to leave code alone that is currently stable
        private void NewMusicCode()
        {
            //Song Timer
            AudioPosition += iOSAudioOffset;
            // Measures this frame's delta by the song clock, with both values including the
            // offset. A backwards step is clamped to 0; for example, last 10.000 and now 10.016
            // give 0.016.
            deltaAudioTime = AudioPosition - LastFrameAudioPosition;
            if (deltaAudioTime < 0)
            {
                deltaAudioTime = 0f;
            }

            if (PlayerDead == true || SongOver == true) //ios catch up timer freeze
            {
                // DeltaTime here is a class member, because this method takes no parameter. It
                // replaces the clock delta after death or song end, so movement continues at frame
                // rate.
                deltaAudioTime = DeltaTime;
            }

            // Runs the same steps in the same order as the older path in MainGameLoop, but each
            // one takes deltaAudioTime instead of the frame delta, which keeps movement tied to
            // the song clock.
            if (FlagSettings.IsGameplayControllerMode)
            {
                UpdateTutorialController(deltaAudioTime);
            }
            else
            {
                UpdateTutorial(deltaAudioTime);
            }

            if (PlayerDead == true)
            {
                SpawnKillerHiragana(SFXVolume);
            }

            // Update Star Layers
            foreach (Star StarDust in stars)
            {
                StarDust.UpdateStars(deltaAudioTime, ScreenResolution, ScrollSpeed);
            }

            CheckRomanjiDrawTimeRemaining(deltaAudioTime);

            // Uses the same one-second look-ahead as the older path.
            if (AudioPosition + 1 > SongCharactersArray[CurrentCharacterEvent] && CurrentCharacterEvent < (NumberOfCharacterEvents + 1))
            {
                MihiroUp = true;
            }
            UpdateFallingHiragana(deltaAudioTime);
            UpdateTimingMessage(deltaAudioTime);

            ///// Music Timer System Triggers --- Update Time + Spawn Blocks
            MusicTimer_CheckRomanji(AudioPosition);

            if (!SongOver)
            {
                UpdateAnimationTimer(AudioPosition, true);
            }
            else
            {
                UpdateAnimationTimer(deltaAudioTime, false);
            }

            MusicTimer_CheckForBlockSpawn(AudioPosition);
            MusicTimer_UpdateCurrentValidButton(AudioPosition, deltaAudioTime);
            MusicTimer_CheckForHidingButtons(AudioPosition, deltaAudioTime);

            //Important to use the length of the song here
            bool Ending = false;
            // Ending follows the same rule as the older path, here with this frame's song-clock
            // delta.
            if (AudioPosition + deltaAudioTime >= song.Duration.TotalSeconds)
            {
                Ending = true;
            }
            MusicTimer_UpdateSongEvents(AudioPosition, deltaAudioTime, Ending);

            if (AudioPosition > SongButtonsArray[CurrentButtonEvent] && CurrentButtonEvent < (NumberOfButtonEvents + 1))
            {
                NextNumbersToBeSetUp = false;
                CurrentButtonEvent++;
                NextNumberofButtonsCurrentSetUp.NumberOfCharactersCounter += 1;
            }

            /////Check whether the are inputs or not
            CheckButtonTaps(deltaAudioTime);

            UpdateLargeMihiroPosition(deltaAudioTime);

            //Update Background Layers
            backgroundbase.UpdateBackground(deltaAudioTime, ScreenResolution);
            backgroundmid.UpdateBackground(deltaAudioTime, ScreenResolution);
            backgroundtop.UpdateBackground(deltaAudioTime, ScreenResolution);

            //The Song is over, go to the tally screen (but we need to finish the block exit animation before we can)
            if (SongOver == true)
            {
                //Tutorial mode = no progress screen
                if (Mode_TutorialMode && MissionMode)
                {
                    //Main game loop is still running visually at this point, so force the colour sets here.
                    Difficulty_Arcade_Normal_Hard = 3;
                }

                // Makes the same handover to the progress screen as the older path, repeated on
                // every frame while SongOver holds.
                CreateProgressScreenLayout(ScreenResolution, 1);
                ProgressDrawTimer = 0;
                mihiro.TargetLocationX = -ScreenResolution.X;


                if (Difficulty_Arcade_Normal_Hard == 3)
                {
                    SetUpMissionModeResultsScreen();
                }

            }
        }

        #region Mini Mihiro
        /// <summary>
        /// Only acts in menu Seven, Nine or CharacterDisplay_StudyMode within GameState.Menu.
        /// Elsewhere nothing changes, and the re-roll in UpdateMiniMihiro calls this again on any
        /// frame where her positions still match.
        /// </summary>
        public void SetUpMiniMihiro()
        {
            if ((MenuMode == MenuModeenum.Seven && iGameState == GameState.Menu)
                || (MenuMode == MenuModeenum.Nine && iGameState == GameState.Menu)
                || (MenuMode == MenuModeenum.CharacterDisplay_StudyMode && iGameState == GameState.Menu)
                )
            {

                // Radius is the inset of the on-screen stopping point, as a fraction of the
                // screen.
                float Radius = 0.1f;
                // There are eight positions, judged by their coordinates: 0 bottom middle, 1
                // bottom-right, 2 right, 3 top-right, 4 top, 5 top-left, 6 left and 7 bottom-left.
                // The outer test admits only the three menus below, so one of their branches
                // always replaces this pick.
                int QuadrantPick = Rnd.Next(0, 8);

                //Corner Menus
                if (MenuMode == MenuModeenum.Seven && iGameState == GameState.Menu)
                {
                    // For Seven (and Nine below), 0 to 4 plus 2 gives 2 to 6: the right, top and
                    // left positions, never the bottom ones.
                    QuadrantPick = Rnd.Next(0, 5);
                    QuadrantPick += 2;
                }
                else if (MenuMode == MenuModeenum.Nine && iGameState == GameState.Menu)
                {
                    QuadrantPick = Rnd.Next(0, 5);
                    QuadrantPick += 2;
                }
                else if (MenuMode == MenuModeenum.CharacterDisplay_StudyMode && iGameState == GameState.Menu)
                {
                    // Maps 0 to 5 onto {0,1,3,4,5,7}: 2 becomes 3, and 5 becomes 6 and then 7, so
                    // the side positions 2 and 6 are never picked.
                    QuadrantPick = Rnd.Next(0, 6);
                    if (QuadrantPick >= 2)
                    {
                        QuadrantPick++;
                    }
                    if (QuadrantPick >= 6)
                    {
                        QuadrantPick++;
                    }
                }

                // A random value from 1500 to 3299 that DrawMiniMihiro divides the width by, so
                // larger values draw her smaller. On a 1920-wide screen, 1500 gives a scale of
                // 1.28 and 3299 about 0.58.
                MiniMScale = Rnd.Next(1500, 3300);

                if (QuadrantPick == 0) //Mid
                {
                    // Her start point is offscreen, MiniMTLocation is the on-screen stop inset by
                    // Radius, and the rotation matches the edge she comes from.
                    MiniMLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 1.2f);
                    MiniMTLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * (1 - Radius));
                    MiniMRotation = 0;

                }
                else if (QuadrantPick == 1)
                {
                    MiniMLocation = new Vector2(ScreenResolution.X * 1.2f, ScreenResolution.Y * 1.2f);
                    // Corner targets inset both axes by Radius times the width, so the margin is
                    // the same number of pixels from both edges.
                    MiniMTLocation = new Vector2(ScreenResolution.X * (1f - Radius), ScreenResolution.Y - (ScreenResolution.X * Radius));
                    MiniMRotation = -MathHelper.PiOver4;
                }
                else if (QuadrantPick == 2)
                {
                    MiniMLocation = new Vector2(ScreenResolution.X * 1.2f, ScreenResolution.Y * 0.5f);
                    MiniMTLocation = new Vector2(ScreenResolution.X * (1f - Radius), ScreenResolution.Y * 0.5f);
                    MiniMRotation = -1.5707965f;
                }
                else if (QuadrantPick == 3)
                {
                    MiniMLocation = new Vector2(ScreenResolution.X * 1.2f, -ScreenResolution.Y * 0.2f);
                    MiniMTLocation = new Vector2(ScreenResolution.X * (1f - Radius), ScreenResolution.X * Radius);
                    MiniMRotation = -2.35619448f;
                }
                else if (QuadrantPick == 4)
                {
                    MiniMLocation = new Vector2(ScreenResolution.X * 0.5f, -ScreenResolution.Y * 0.2f);
                    MiniMTLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * Radius);
                    MiniMRotation = MathHelper.Pi;
                }
                else if (QuadrantPick == 5)
                {
                    MiniMLocation = new Vector2(-ScreenResolution.X * 0.2f, -ScreenResolution.Y * 0.2f);
                    MiniMTLocation = new Vector2(ScreenResolution.X * Radius, ScreenResolution.X * Radius);
                    MiniMRotation = 2.35619448f;
                }
                else if (QuadrantPick == 6)
                {
                    MiniMLocation = new Vector2(-ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.5f);
                    MiniMTLocation = new Vector2(ScreenResolution.X * Radius, ScreenResolution.Y * 0.5f);
                    MiniMRotation = MathHelper.PiOver2;
                }
                else if (QuadrantPick == 7)
                {
                    MiniMLocation = new Vector2(-ScreenResolution.X * 0.2f, ScreenResolution.Y * 1.2f);
                    MiniMTLocation = new Vector2(ScreenResolution.X * Radius, ScreenResolution.Y - (ScreenResolution.X * Radius));
                    MiniMRotation = MathHelper.PiOver4;
                }

                // MiniOLocation keeps the offscreen start so she can return there. The first timer
                // is a whole number of seconds from 1 to 3.
                MiniOLocation = MiniMLocation;
                MiniMLerpTimer = 0f;
                MiniMEntering = true;
                MiniMTimer = Rnd.Next(1, 4);
                miniMihiroActive = true;
            }
        }

        public void ForceMiniMihiroOffscreen()
        {
            // Sends her back: the target becomes her start point, and a timer of 100 stops the
            // countdown in UpdateMiniMihiro from firing again while she leaves.
            MiniMEntering = false;
            MiniMTimer = 100;
            MiniMTLocation = MiniOLocation;
        }

        /// <summary>
        /// While MiniMEntering is true, she stays at her offscreen start until the timer runs out.
        /// Then MiniMEntering becomes false, the timer is rolled again and she moves toward the
        /// on-screen target. When that timer also runs out, the target becomes her start point and
        /// she moves back out.
        /// </summary>
        public void UpdateMiniMihiro(float DeltaTime)
        {
            if (miniMihiroActive)
            {
                //Timer
                MiniMTimer -= DeltaTime;

                if (MiniMTimer < 0 && MiniMEntering == true)
                {
                    MiniMEntering = false;
                    // Rnd.Next(1, 8) * 0.5 gives 0.5 to 3.5 s in half-second steps for moving in
                    // and staying.
                    MiniMTimer = (Rnd.Next(1, 8) * 0.5f);
                }
                else if (MiniMTimer < 0 && MiniMEntering == false)  //she's leaving the screen
                {
                    MiniMTimer = 100;                                 //this way she is not flying around messing up the timing here
                    MiniMTLocation = MiniOLocation;
                }

                // She only moves after the entering wait. MathStuff.LerpVector moves MiniMLocation
                // toward MiniMTLocation and keeps its running state in MiniMLerpTimer.
                if (MiniMEntering == false)
                {
                    //Lerp her position
                    MathStuff.LerpVector(DeltaTime, 0.2f, 0.2f
                        , ref MiniMLerpTimer
                        , MiniMTLocation
                        , ref MiniMLocation);
                }

                //Touch shade behaviour
                Vector2 Temp = MiniMTLocation - MiniMLocation;
                float TDistance = Temp.Length();

                // A tap counts only when she is within 4% of the screen width of her target, and
                // the tap is within 10% of the width from that target. On a 1920-wide screen these
                // are 76.8 px and 192 px. The X >= 0 test skips frames whose tap location is
                // negative.
                if (GestureTapLocation.X >= 0 && TDistance < ScreenResolution.X * 0.04f)
                {
                    Temp = MiniMTLocation - GestureTapLocation;

                    float TDistance2 = Temp.Length();

                    if (TDistance2 < ScreenResolution.X * 0.1f)
                    {
                        //Move mini mihiro offscreen
                        ForceMiniMihiroOffscreen();

                        //Random sound effect, only if no other sound effect is playing
                        if (!AnyButtonPressed && !CharacterSoundEffectTapped)
                        {
                            // Each of the four values is equally likely. The sound plays at volume
                            // 0.7, and only when neither AnyButtonPressed nor
                            // CharacterSoundEffectTapped is set.
                            int ESFXNum = Rnd.Next(0, 4);

                            if (ESFXNum == 0)
                            {
                                PlaySoundEffect(SFX_FT01, 0.7f);
                            }
                            else if (ESFXNum == 1)
                            {
                                PlaySoundEffect(SFX_FT02, 0.7f);
                            }
                            else if (ESFXNum == 2)
                            {
                                PlaySoundEffect(SFX_FT02, 0.7f);
                            }
                            else if (ESFXNum == 3)
                            {
                                PlaySoundEffect(SFX_FT04, 0.7f);
                            }

                        }
                    }
                }

            }

            //Re-roll timer
            if (MiniMTLocation == MiniMLocation
                && MiniMLocation == MiniOLocation)
            {
                // Runs even when she is inactive. Once her target, position and start all match,
                // she has finished leaving, so she is deactivated and SetUpMiniMihiro tries to
                // start a new visit.
                miniMihiroActive = false;
                SetUpMiniMihiro();
            }

            //Send her offscreen outside of the menus she appears in
            if (MenuMode != MenuModeenum.Seven || iGameState != GameState.Menu)
            {
                // Together, the nested tests mean that anywhere outside menu Seven, Nine or
                // CharacterDisplay_StudyMode within GameState.Menu, an active mini Mihiro is sent
                // offscreen.
                if (MenuMode != MenuModeenum.Nine || iGameState != GameState.Menu)
                {
                    if (MenuMode == MenuModeenum.CharacterDisplay_StudyMode && iGameState == GameState.Menu)
                    {

                    }
                    else
                    {
                        //Disable
                        if (miniMihiroActive)
                        {
                            ForceMiniMihiroOffscreen();
                        }
                    }

                }
            }

        }

        public void DrawMiniMihiro()
        {
            if (miniMihiroActive)
            {
                // On dual-screen platforms, nothing is drawn while viewport 0 is current.
                if (SplitScreenController.CurrentViewport == 0 && FlagSettings.Platform_DualScreen)
                {
                    // nothing, this viewport will not render to screen
                }
                else
                {
                    // Draws the 511x608 region at (0,392) of the tMissionModeButton atlas, rotated
                    // about (294,0) in that region and scaled by the width divided by MiniMScale.
                    pointSpriteBatch.Draw(tMissionModeButton
                        , MiniMLocation
                        , new Rectangle(0, 392, 511, 608)
                        , Color.White
                        , MiniMRotation, new Vector2(294, 0), ScreenResolution.X / MiniMScale , SpriteEffects.None, 0);
                }

            }
        }

        #endregion
    }
}
