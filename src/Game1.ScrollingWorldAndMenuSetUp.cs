/*
 * Runs the game's scrolling background world and sets up several menu screens for the partial
 * Game1 class. Each frame, UpdateScrollingWorld moves the skies, the background and every
 * ScrollingWorldObject, then on a fixed tick of about 0.03 seconds it makes random rolls that
 * spawn world pieces through CreateWorldPieces. UpdateScreenOffset eases the vertical scroll
 * offset toward its target. DrawScrollingWorld then uses that offset, plus a per-viewport shift on
 * dual-screen platforms, to draw the world objects, the blocks and the mihiro object.
 * LoadMenuAssets builds the menu buttons and the pools of FallingMenuCharacter objects once, and
 * SetUpMenu later re-initialises those buttons and pre-runs the falling characters.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Hirigana_Beat.Engine.Localization;

namespace Hirigana_Beat
{
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{
        #region Constructor, Initialise and LoadContent

        #endregion LoadContent


        #region Update
        #endregion Update

        #region Drawing Functions

		#endregion Drawing functions

        #region ScrollingWorld


        /// <summary>
        /// Advances the background world by one frame. Every scrolling object moves each call, but
        /// random spawning happens at most once per call, and only when at least 0.03 seconds have
        /// built up in RandomCeilingTimer.
        /// </summary>
        public void UpdateScrollingWorld(float DeltaTime)
        {

            UpdateSkies(DeltaTime);
            // The background moves by both the frame delta and deltaAudioTime, so its motion can
            // follow the music clock as well as the frame time.
            MoveBackground(DeltaTime, deltaAudioTime);
            foreach (ScrollingWorldObject sw in scrollingWorldObjects)
            {
                // Each object gets the current ScrollSpeed and both the real and the reference
                // resolution, so it can scale its movement to the screen.
                sw.UpdateScrollingWorldObjects(ScrollSpeed, DeltaTime, ScreenResolution, ReferenceScreenRes);
            }
      
            // Fixed-step accumulator for spawn rolls. Because the check below is an if and not a
            // loop, a call handles at most one 0.03-second step and any excess time stays in the
            // timer.
            RandomCeilingTimer += DeltaTime;
            if (RandomCeilingTimer > 0.03f)
            {
                // Subtracting, rather than zeroing, keeps the leftover time, so the average roll
                // rate stays near one per 0.03 seconds when frames are longer than that.
                RandomCeilingTimer -= 0.03f;
                // After a stall the backlog is dropped. For example, a timer of 0.5 becomes 0.47
                // after the subtraction, which is over 0.2, so it is reset to 0. Without this, a
                // roll would fire on every following frame until the backlog drained.
                if (RandomCeilingTimer > 0.2)
                {
                    RandomCeilingTimer = 0;
                }

                // Multi widens the range of the random rolls below, so a larger Multi makes spawns
                // rarer. Low fidelity (2) or any unlisted value keeps 1, medium gives 3 and high
                // gives 5.
                int Multi = 1;
                //graphics fidelity multiplier. // 0 = high, 1 = medium, 2 = low
                if (GraphicsFidelity == 1)
                {
                    Multi = 3;
                }
                else if (GraphicsFidelity == 0)
                {
                    Multi = 5;
                }


                // CloudChance is the exclusive upper bound of the roll, and a piece spawns only
                // when the roll is 0, so the chance per tick is 1 in CloudChance. For example,
                // song 2 on medium gives 30 * 3 = 90: one chance in 90 per tick, or about one
                // spawn every 2.7 seconds at 0.03 seconds per tick. Songs not listed keep 100 *
                // Multi.
                int CloudChance = 100 * Multi;
                //adjust cloud chance per song

                if (CurrentSong == 2)
                {
                    //space
                    CloudChance = 30 * Multi;
                }
                else if (CurrentSong == 3)
                {
                    //transforners
                    CloudChance = 70 * Multi;
                }
                else if (CurrentSong == 4)
                {
                    //House
                    CloudChance = 50 * Multi;
                }
                else if (CurrentSong == 5)
                {
                    //robot attack
                    CloudChance = 140 * Multi;
                }
                else if (CurrentSong == 6)
                {
                    // For song 6 the product is doubled again, so on low fidelity the odds are 1
                    // in 600 per tick.
                    CloudChance = 300 * Multi * 2;
                }
                else if (CurrentSong == 9)
                {
                    CloudChance = 30 * Multi;
                }
                else if (CurrentSong == 10)
                {
                    CloudChance = 10 * Multi;
                }
                else if (CurrentSong == 11)
                {
                    CloudChance = 10 * Multi;
                }

                // Rnd.Next(0, CloudChance) returns 0 to CloudChance - 1. Every branch above gives
                // at least 10, so the range is never empty.
                int ChanceOfCloud = Rnd.Next(0, CloudChance);
                if (GraphicsFidelity != 0)//setting to high fidelity disables background clouds
                {
                    // A world piece spawns only when all of these hold: the roll is 0, the
                    // fidelity is not 0, the player is alive and the world is scrolling left.
                    if (ChanceOfCloud == 0)
                    {
                        if (!PlayerDead)
                        {
                            if (ScrollSpeed.X < 0)//stop random clouds appearing while the level is starting/ending
                            {
                                // Maps CurrentSong to the piece type passed to CreateWorldPieces.
                                // Songs 13 and 15 both use type 16, and any song number not listed
                                // here spawns nothing on this roll.
                                if (CurrentSong == 1)//1 = Disco, 2 = sauce world (space), 3 = transformers, 4 = house, 5 = fruit ninja?
                                {
                                    //Cloud 1 - outer space
                                    CreateWorldPieces(DeltaTime, 2);

                                }
                                else if (CurrentSong == 2)
                                {
                                    //Cloud 1 - space map
                                    CreateWorldPieces(DeltaTime, 8);

                                }
                                else if (CurrentSong == 3)
                                {
                                    //transformers
                                    CreateWorldPieces(DeltaTime, 3);

                                }
                                else if (CurrentSong == 4)
                                {
                                    //House
                                    CreateWorldPieces(DeltaTime, 7);
                                }
                                else if (CurrentSong == 5)
                                {
                                    //Gum
                                    CreateWorldPieces(DeltaTime, 4);
                                }
                                else if (CurrentSong == 6)
                                {
                                    //robot attack
                                    CreateWorldPieces(DeltaTime, 9);
                                }
                                else if (CurrentSong == 7)
                                {
                                    //cherry world
                                    CreateWorldPieces(DeltaTime, 10);
                                }
                                else if (CurrentSong == 8)
                                {
                                    //crapine
                                    CreateWorldPieces(DeltaTime, 11);
                                }
                                else if (CurrentSong == 9)
                                {
                                    //game stars
                                    CreateWorldPieces(DeltaTime, 12);
                                }
                                else if (CurrentSong == 10)
                                {
                                    //rocks
                                    CreateWorldPieces(DeltaTime, 13);
                                }
                                else if (CurrentSong == 11)
                                {
                                    //trees
                                    CreateWorldPieces(DeltaTime, 14);
                                }
                                else if (CurrentSong == 12)
                                {
                                    //Colour dust
                                    CreateWorldPieces(DeltaTime, 15);
                                }
                                else if (CurrentSong == 13)
                                {
                                    //alt dimension junk
                                    CreateWorldPieces(DeltaTime, 16);
                                }
                                else if (CurrentSong == 15)
                                {
                                    //middle earth/things that get smaller
                                    CreateWorldPieces(DeltaTime, 16);
                                }
                            }
                        }

                    }

                }

            
                //cubes
                ChanceOfCloud = Rnd.Next(0, 100 * Multi);
                // This second roll runs on every tick, whatever the fidelity, player state or
                // scroll direction, with 1 in 100 * Multi odds of spawning piece type 5.
                if (ChanceOfCloud == 0)
                {
                    CreateWorldPieces(DeltaTime, 5);
                }

            }
        }

        /// <summary>
        /// Eases VerticalScrollOffset toward VerticalTargetOffset; both are fractions of the screen
        /// height. Each call moves by the remaining gap times BlendOut, scaled by a timer that
        /// ramps up to 1 at the BlendIn rate. The result is a slow start followed by a proportional
        /// approach.
        /// </summary>
        public void UpdateScreenOffset(float DeltaTime, float BlendInSpeed_LowerNumberSlowerEasein, float BlendOutSpeed_LowerNumber_SlowerEaseOut, float StopTollerance)
        {
            //handle the blending between levels
            float DeltaBlend = 0;
            if (VerticalScrollOffset != VerticalTargetOffset)
            {
                // The step is a fixed fraction of the remaining gap per call, not per second. For
                // example, offset 0, target 1 and BlendOut 0.1 give a DeltaBlend of 0.1.
                DeltaBlend = (VerticalTargetOffset - VerticalScrollOffset) * BlendOutSpeed_LowerNumber_SlowerEaseOut;
            }
            // This only raises the blend timer and caps it at 1. The ramp starts over only if
            // other code lowers VerticalScrollBlendTimer.
            VerticalScrollBlendTimer += DeltaTime * BlendInSpeed_LowerNumberSlowerEasein;
            VerticalScrollBlendTimer = MathHelper.Min(VerticalScrollBlendTimer, 1);
            // Continuing the example, with the timer at 0.5 the offset moves by 0.05 this call.
            VerticalScrollOffset += (VerticalScrollBlendTimer * DeltaBlend);

            // A proportional step never quite reaches the target, so once the gap is under
            // StopTollerance the offset snaps to the target exactly.
            if (Math.Abs(VerticalTargetOffset - VerticalScrollOffset) < StopTollerance)
            {
                VerticalScrollOffset = VerticalTargetOffset;
            }

            // Converts the fractional offset to pixels. For example, 0.5 on a 1080-pixel-high
            // screen gives 540.
            VerticalScrollDrawOffset.Y = VerticalScrollOffset * ScreenResolution.Y;
        }

        /// <summary>
        /// Draws the world objects first, then the blocks, then the mihiro object on the top-layer
        /// batch. Each receives the vertical scroll offset plus a shift for the viewport currently
        /// being drawn.
        /// </summary>
        public void DrawScrollingWorld()
        {

            // On a dual-screen platform the bottom viewport is moved up by one screen height. The
            // world then continues from the top screen onto the bottom one instead of repeating
            // the same area.
            Vector2 ViewportOffset = Vector2.Zero;//default viewport offset - main 
            if (SplitScreenController.CurrentViewport == 0 && FlagSettings.Platform_DualScreen)//top screen
            {
                if (FlagSettings.PlatformIs3DS)
                {//stupid 3:2 screen - only on 3DS                   
                    ViewportOffset.X = SplitScreenController.TopScreenOffsetFor3DS * 0.5f * SplitScreenController.WindowsScreenResZoom;//the *0.5 is because I only want to shift it by half because it's already been shifted by the other half
                }
                //nothing special for 2ds, it's same as default
            }
            else if (SplitScreenController.CurrentViewport == 1 && FlagSettings.Platform_DualScreen)//bottom screen
            {
                //nothing special for 3DS, it's the same as default
                ViewportOffset.Y -= ScreenResolution.Y;
            }

            // Stays at 1 everywhere except the top viewport of a dual-screen platform, which uses
            // SplitScreenController.TopScreenMultiplierForWorld.
            float PositionMultiplier = 1;

            // Always the current ScreenResolution in this method. It is passed to all three draw
            // calls below.
            Vector2 ResolutionToDrawWith = ScreenResolution;
            if (FlagSettings.Platform_DualScreen && SplitScreenController.CurrentViewport == 0)
            {
                PositionMultiplier = SplitScreenController.TopScreenMultiplierForWorld;
            }


            foreach (ScrollingWorldObject sw in scrollingWorldObjects)
            {
                sw.DrawScrollingWorld(pointSpriteBatch, ResolutionToDrawWith, VerticalScrollDrawOffset + ViewportOffset, ReferenceScreenRes, PositionMultiplier);
            }



            //blocks for scrolling world
            foreach (Block b in Blocks)
            {
                b.DrawBlocks(pointSpriteBatch, VerticalScrollDrawOffset + ViewportOffset, ButtonArray, tMissionModeButton, hiraganaSpriteBatch, distancefonts, ResolutionToDrawWith, PositionMultiplier);
            }

            // Drawn on the top-layer sprite batch so the character sits above the world and the
            // blocks. PlayerDead and Mode_Invincible are passed through to decide how it is drawn.
            mihiro.DrawMihiro(pointSpriteBatchTopLayer, VerticalScrollDrawOffset + ViewportOffset, ResolutionToDrawWith, PlayerDead, Mode_Invincible, PositionMultiplier);
        }

        #endregion ScrollingWorld






        #region options code

        /// <summary>
        /// The options screen only needs its mission-target fade moved forward each frame.
        /// </summary>
        public void UpdateOptionsScreen(float DeltaTime)
        {

            UpdateMissionTargetAlpha(DeltaTime);
        }

        #endregion options code


        #region Rate Our App Code

        /// <summary>
        /// Left empty because the screen below has no state that changes over time.
        /// </summary>
        public void UpdateRateOurApp(float DeltaTime)
        {
        }

        /// <summary>
        /// Draws three centred lines stepped down by 4% of the screen height. CornerOffset starts
        /// at 0.24 - 0.08 = 0.16, and two steps put the first line at 0.24, then 0.28 and 0.32. The
        /// text scale is the width divided by 8400, so a 1680-pixel-wide screen gives 0.2.
        /// </summary>
        public void DrawRateOurApp()
        {
            float MenuButtonOffset = 0.04f;
            float CornerOffset = 0.24f - (2 * MenuButtonOffset);

            CornerOffset += MenuButtonOffset;
            CornerOffset += MenuButtonOffset;
            // The fixed alpha of 1 means these lines are fully opaque from the first frame, unlike
            // the info screen, which fades with MissionAlpha.
            DrawJustifiedText("Thanks for playing Hiragana Pixel Party", ScreenResolution.X / 8400/*Width / Height*/, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
				Color.White, 1, true, ScreenResolution);

            CornerOffset += MenuButtonOffset;
            DrawJustifiedText("Please take a moment to tell the world", ScreenResolution.X / 8400, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
                Color.White, 1, true, ScreenResolution);
            CornerOffset += MenuButtonOffset;
            DrawJustifiedText("what you think of the game!", ScreenResolution.X / 8400, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
                Color.White, 1, true, ScreenResolution);

            CornerOffset += MenuButtonOffset;
        }

        #endregion Rate Our App Code




        #region info screen code

        /// <summary>
        /// Draws the info screen about the game and the two syllabaries
        /// </summary>
        public void DrawOptionsScreenInfo()
        {
            // The title is drawn at 6% of the screen height, in yellow, at a larger scale (width /
            // 5000), and fades in with MissionAlpha like the lines below.
            DrawJustifiedText("Hiragana Pixel Party", ScreenResolution.X / 5000, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.06f), Color.Yellow, MissionAlpha,true,ScreenResolution);

            int NumberOfLinesOfText = 12;
            float Denominator = 8400;
            float MenuButtonOffset = 0.04f;
            // Centres the block of NumberOfLinesOfText around 34% of the height: 0.34 - 6 * 0.04 =
            // 0.10. Two steps then place the first line at 0.18 and the second at 0.22. A blank
            // gap puts the third line at 0.30, and the last line lands at 0.66. Changing the line
            // count means changing this value to keep the block centred.
            float CornerOffset = 0.34f - ((NumberOfLinesOfText * 0.5f) * MenuButtonOffset);

            CornerOffset += MenuButtonOffset;
            CornerOffset += MenuButtonOffset;

            // Each line passes its English text together with a numeric key to
            // Localization.GetText. The keys run from 50 to 62 in drawing order.
            DrawJustifiedText(Localization.GetText("a game created by James Calbeto, featuring", 50), ScreenResolution.X / Denominator/*Width / Height*/, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
                Color.White, MissionAlpha, true, ScreenResolution);

            CornerOffset += MenuButtonOffset;
            DrawJustifiedText(Localization.GetText("the voice of Mihiro from Japan", 51), ScreenResolution.X / Denominator/*Width / Height*/, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
                Color.White, MissionAlpha, true, ScreenResolution);

            CornerOffset += MenuButtonOffset;
            CornerOffset += MenuButtonOffset;

            DrawJustifiedText(Localization.GetText("Hiragana and Katakana are the two main", 52), ScreenResolution.X / Denominator/*Width / Height*/, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
                Color.White, MissionAlpha, true, ScreenResolution);

            CornerOffset += MenuButtonOffset;
            DrawJustifiedText(Localization.GetText("syllabaries (phonetic alphabets) used", 53), ScreenResolution.X / Denominator, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
                Color.White, MissionAlpha, true, ScreenResolution);

            CornerOffset += MenuButtonOffset;
            DrawJustifiedText(Localization.GetText("to write Japanese.", 54), ScreenResolution.X / Denominator, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
                Color.White, MissionAlpha, true, ScreenResolution);

            CornerOffset += MenuButtonOffset;
            DrawJustifiedText(Localization.GetText("Each uses the same number of characters", 55), ScreenResolution.X / Denominator, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
                Color.White, MissionAlpha, true, ScreenResolution);

            CornerOffset += MenuButtonOffset;
            DrawJustifiedText(Localization.GetText("and matching pronunciation. However, ", 56), ScreenResolution.X / Denominator, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
                Color.White, MissionAlpha, true, ScreenResolution);

            CornerOffset += MenuButtonOffset;
            DrawJustifiedText(Localization.GetText("they are represented with a different,", 57), ScreenResolution.X / Denominator, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
                Color.White, MissionAlpha, true, ScreenResolution);

            CornerOffset += MenuButtonOffset;
            DrawJustifiedText(Localization.GetText("set of symbols. Hiragana usually look more", 58), ScreenResolution.X / Denominator, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
                Color.White, MissionAlpha, true, ScreenResolution);

            CornerOffset += MenuButtonOffset;
            DrawJustifiedText(Localization.GetText("rounded and are used for native Japanese words", 59), ScreenResolution.X / Denominator, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
                Color.White, MissionAlpha, true, ScreenResolution);

            CornerOffset += MenuButtonOffset;
            DrawJustifiedText(Localization.GetText("such as \"Sugoi\" while Katakana look more", 60), ScreenResolution.X / Denominator, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
                Color.White, MissionAlpha, true, ScreenResolution);

            CornerOffset += MenuButtonOffset;
            DrawJustifiedText(Localization.GetText("angular and are used for imported foreign", 61), ScreenResolution.X / Denominator, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
                Color.White, MissionAlpha, true, ScreenResolution);

            CornerOffset += MenuButtonOffset;
            DrawJustifiedText(Localization.GetText("words such as \"punk rock\".", 62), ScreenResolution.X / Denominator, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * CornerOffset),
                Color.White, MissionAlpha, true, ScreenResolution);

            CornerOffset += MenuButtonOffset;
        }


        #endregion info screen code


        /// <summary>
        /// Creates the menu objects once: the logo, the button array and three pools of
        /// FallingMenuCharacter. It also sets the logo's starting and target placement and clears
        /// both button selection links.
        /// </summary>
        void LoadMenuAssets()
        {
            tLogoBoth= Content.Load<Texture2D>("Logo");
            menulogo = new MenuLogo();


            // The replacement button's icon is created only when that platform flag is set.
            if (FlagSettings.ReplaceMenuButtonWithKickStarter)
            {
                KickStarterButtonIcon.CreateButton();
            }


            //create the array of menu buttons
            menubuttonsArray = new MenuButton[TotalButtons];
            // Builds TotalButtons buttons, each given its own index, the total count and the same
            // texture for both texture arguments. SetUpButtons later re-initialises this same
            // array.
            for (int b = 0; b < TotalButtons; b++)
            {
                MenuButton menubutton = new MenuButton(b, TotalButtons, tMissionModeButton, tMissionModeButton);
                menubuttonsArray[b] = menubutton;
            }

            //Create falling hiragana from the levle select screen
            for (int f = 0; f < 200; f++)
            {
                // The characters are created here ahead of time and added to lists.
                // UpdateFallingCharacters later re-uses the 200 in this list by spawning onto
                // existing objects, rather than creating new ones each frame.
                FallingMenuCharacter fmc = new FallingMenuCharacter();
                fallingmenucharacters.Add(fmc);
            }

            // A second pool of 300 characters, added to ExplodingMissionStars.
            for (int f = 0; f < 300; f++)
            {
                FallingMenuCharacter fmc = new FallingMenuCharacter();
                ExplodingMissionStars.Add(fmc);
            }

            // A third pool of 800 characters, updated each frame by UpdateExplodingTapCharacters.
            for (int f = 0; f < 800; f++)
            {
                FallingMenuCharacter fmc = new FallingMenuCharacter();
                explodingmenutapcharacters.Add(fmc);
            }


            //Logo variables
            MenuLogoLocation = new Vector2(ReferenceScreenRes.X * 0.5f, ReferenceScreenRes.Y * 1.5f);
            // The logo starts centred and half a screen below the bottom (1.5 × height, in
            // reference-resolution units). Its target is a quarter of the way across and 15% down.
            // Its X scale goes from 1200 to 2000.
            MenuLogoLerpTimer = 1;
            MenuLogoTargetLocation = new Vector2(ReferenceScreenRes.X * 0.25f, ReferenceScreenRes.Y * 0.15f);
            MenuLogoScale = new Vector2(1200, 0);
            MenuLogoTargetScale = new Vector2(2000, 0);


            oldButtonSelected = new MenuButton.MenuButtonLink();
            newButtonSelected = new MenuButton.MenuButtonLink();

            // An id of -1 matches no button index, since indexes run from 0 to TotalButtons - 1,
            // so neither link refers to a button at the start.
            oldButtonSelected.id1 = -1;
            oldButtonSelected.id2 = -1;
            newButtonSelected.id1 = -1;
            newButtonSelected.id2 = -1;
        }

        void InitialiseMenuAssets()
        {
        }

        /// <summary>
        /// Overrides the default menu slide animations for a fade animation
        /// </summary>
        public void CheckForDrawUpgrade()
        {
            // DrawUpgrade is true on every menu except LevelSelect. On LevelSelect it is true only
            // on the last world page, for example page index 2 when NumberOfWorldPages is 3.
            DrawUpgrade = false;
            if (this.MenuMode != MenuModeenum.LevelSelect || (this.MenuMode == MenuModeenum.LevelSelect && MissionWorldPage == NumberOfWorldPages - 1))//last menu page
            {
                DrawUpgrade = true;
            }
        }

        /// <summary>
        /// Prepares a menu for display. The DrawRPGMode redirect must happen before SetUpButtons,
        /// because the buttons are built from the MenuMode that is current at that moment.
        /// </summary>
        void SetUpMenu()
        {
            CheckForDrawUpgrade();

            if (MenuMode == MenuModeenum.DrawRPGMode)
            {//Hiragana Explorer mode, go to this level mode, dev levels fall back to the same menu we came from
                MenuMode = PreviousTitleScreen;
                NextMenuMode = PreviousTitleScreen;
            }


            // Re-initialises every existing button for the current mode and settings; no new
            // buttons are created here.
            SetUpButtons();


            //generate fallings hiragana
            for (int i = 0; i < 200; i++)
            {
                // Runs 200 simulated updates of 0.3 seconds each, about 60 seconds of falling, so
                // the menu opens with characters already spread down the screen. Each call has a
                // one-in-three chance of spawning a character.
                UpdateFallingCharacters(0.3f);
            }


            //Set up background colours for menue
            if (MenuMode != MenuModeenum.LevelSelect)
            {
                // LevelSelect is left out, so this method does not set background colours for it.
                SetBackgroundColours(2, 1);
            }

        }

        /// <summary>
        /// For each button, first sets up its layout, mode and unlock state, then sets its label
        /// text from the current song, volumes, difficulty and other settings.
        /// </summary>
        void SetUpButtons()
        {
            foreach (MenuButton m in menubuttonsArray)
            {
                m.InitialiseButtons(TotalButtons, ReferenceScreenRes, Rnd, MenuMode, HiraganaFullyUnlocked, KatakanaUnlocked, BonusSongUnlocked, Mode_TutorialMode, ScreenRatioReductionMultiplier, UnpauseAvailable);

                m.UpdateButtonText(CurrentSong, MenuMode, Difficulty_Arcade_Normal_Hard, Mode_TutorialMode, HiraganaFullyUnlocked, KatakanaUnlocked, BonusSongUnlocked, CurrentStatsPage, ScreenResolution, ReadingMode, CharacterEntryMode, MusicVol, SFXVolume, HiraganaMissionModifier, GraphicsFidelity, TotalButtons, RandomSongPlayback, FlagSettings.IsGameplayControllerMode);
            }
        }
        /// <summary>
        /// Turns on the three tutorial flags. Nothing in this method turns them off again.
        /// </summary>
        void SetTutorialOptions()
        {
            Mode_TutorialMode = true;
            Mode_Invincible = true;
            Mode_TapOnly = true;
            
        }

        #region MenuCharacterCode

        /// <summary>
        /// Spawns and moves the pooled menu characters. In OneHundredAndOne mode nothing spawns,
        /// and all characters are updated with true as the last argument instead of false.
        /// </summary>
        void UpdateFallingCharacters(float DeltaTime)
        {
            if (MenuMode != MenuModeenum.OneHundredAndOne)
            {
                // There is one chance in three per call to try a spawn, so 200 calls give about 67
                // attempts.
                int RndFall = Rnd.Next(0, 3);
                if (RndFall == 0)
                {
                    if (MenuMode != MenuModeenum.Three && MenuMode!= MenuModeenum.CharacterDisplay_StudyMode)
                    {//no falling characters in study mode
                        // Once a character accepts the spawn, SpawnFallen stops any more calls, so
                        // at most one character spawns per call. If no character accepts, nothing
                        // spawns.
                        bool SpawnFallen = false;
                        foreach (FallingMenuCharacter fmc in fallingmenucharacters)
                        {
                            if (!SpawnFallen)
                            {
                                SpawnFallen = fmc.SpawnFallingHiragana(Rnd, ScreenResolution, ButtonArray, NumberOfStandardHiragana);
                            }
                        }
                    }
                }


                foreach (FallingMenuCharacter fmc in fallingmenucharacters)
                {
                    fmc.UpdatefallingHiragana(DeltaTime, ScreenResolution, false);
                }
            }
            else
            {
                foreach (FallingMenuCharacter fmc in fallingmenucharacters)
                {
                    fmc.UpdatefallingHiragana(DeltaTime, ScreenResolution, true);
                }
            }
        }

        /// <summary>
        /// Moves every character in the 800-character tap pool each frame. Nothing is spawned in
        /// this method.
        /// </summary>
        void UpdateExplodingTapCharacters(float deltaTime)
        {
            foreach (FallingMenuCharacter fmc in explodingmenutapcharacters)
            {
                fmc.UpdatefallingHiragana(deltaTime, ScreenResolution, true
                    );
            }
        }

        

        #endregion MenuCharacterCode
    }
}
