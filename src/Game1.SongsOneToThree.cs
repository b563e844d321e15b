/*
 * Chooses and plays a music track, and for gameplay also builds the timing chart for the round.
 * PlayMusic stops and unloads the previous track, then loads one by mode and song number, starts
 * it and sets its volume. In gameplay mode it then clears the per-round hit and miss arrays and
 * the playback cursors, sets up Mihiro, and calls one setup method. That method fills the shared
 * 128-slot arrays with character times, button times, events and button-group counters, stores the
 * counts in fields, and writes a 10000 end marker just past the last real entry.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hirigana_Beat
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// The argument selects what plays: 0 loops the main theme, 1 plays a gameplay track, 2
        /// plays the victory jingle and 3 plays the no-victory jingle. Every mode stops and unloads
        /// the old track, then loads, plays and sets volume. Only mode 1 goes on to reset the round
        /// and build a chart. The reset always runs before the chart setup, and at most one setup
        /// method is called. No setup runs if cheat mode is off and CurrentSong is outside 1 to 11.
        /// </summary>
        public virtual void PlayMusic(int Intro_Game_Victory_Victorfail)
        {
            // This gain multiplier stays 1.0 except for gameplay songs 7 to 10, which use 0.8.
            float normalisevol = 1.0f;
            // Stopping comes before Unload, so the player no longer holds the song that the
            // content manager is about to release.
            MediaPlayer.Stop();//Stop the music playing if there is any. 
            // ContentManager.Unload disposes every asset this manager loaded, so the old `song`
            // reference must not be played after this line.
            MusicMngr.Unload();//Flush cache for better performance.

            if(Intro_Game_Victory_Victorfail == 1)//This runs when the game is playing, not an intro, victory jingle or any other jingle.. 
            {
                // Gameplay tracks play once, while the intro theme loops.
                MediaPlayer.IsRepeating = false;
                // Tutorial mode is checked first, so it picks the tutorial track whatever
                // CurrentSong is. The chart dispatch further down still branches on CurrentSong.
                if (Mode_TutorialMode == true)
                {
                    song = MusicMngr.Load<Song>("MasteredMusic/02_HiraganaTutorial");
                }
                else if (CurrentSong == 1)
                {
                    song = MusicMngr.Load<Song>("MasteredMusic/02_Hiragana01");
                }
                else if (CurrentSong == 2)
                {
                    song = MusicMngr.Load<Song>("MasteredMusic/06_Hiragana2_Remix");                
                }
                else if (CurrentSong == 5)
                {
                    song = MusicMngr.Load<Song>("MasteredMusic/05Hiragana3_Remix");
                }
                else if (CurrentSong == 4)
                {
                    song = MusicMngr.Load<Song>("MasteredMusic/04_Hiragana4_LouderMix");
                }
                else if (CurrentSong == 3)
                {
                    song = MusicMngr.Load<Song>("MasteredMusic/03_Hiragana5");
                }
                else if (CurrentSong == 6)
                {
                    song = MusicMngr.Load<Song>("MasteredMusic/Track6_Loudergame");
                }
                else if (CurrentSong == 7)
                {
                    // Example: with MusicVol at 0.5, this track plays at 0.5 × 0.8 = 0.4.
                    normalisevol = 0.8f;
                    song = MusicMngr.Load<Song>("MasteredMusic/07_PixelParty_Obbenex5");
                }
                else if (CurrentSong == 8)
                {
                    normalisevol = 0.8f;
                    song = MusicMngr.Load<Song>("MasteredMusic/08_PixelParty_Obbenex1");
                }
                else if (CurrentSong == 9)
                {
                    normalisevol = 0.8f;
                    song = MusicMngr.Load<Song>("MasteredMusic/09_SpaceLiftRemix01");
                }
                else if (CurrentSong == 10)
                {
                    normalisevol = 0.8f;
                    song = MusicMngr.Load<Song>("MasteredMusic/10_SpaceLiftRemix02");
                }
                else if (CurrentSong == 11)
                {
                    song = MusicMngr.Load<Song>("MasteredMusic/11_HeartBeaten");
                }
                // Only the gameplay path recolours the scrolling world objects. Each object is
                // given the current song number.
                foreach(ScrollingWorldObject ITEM in scrollingWorldObjects)
                {
                    ITEM.SetActiveColours(true, CurrentSong);
                }
            }
            else if (Intro_Game_Victory_Victorfail == 0)
            {
                // Only the main theme is set to repeat.
                MediaPlayer.IsRepeating = true;
                song = MusicMngr.Load<Song>("MasteredMusic/01_MainTheme");
            }
            else if(Intro_Game_Victory_Victorfail == 2)
            {
                MediaPlayer.IsRepeating = false;
                song = MusicMngr.Load<Song>("Music/Victory");
            }
            else if(Intro_Game_Victory_Victorfail == 3)
            {
                MediaPlayer.IsRepeating = false;
                song = MusicMngr.Load<Song>("Music/NoVictory");
            }//Load the chosen song.
            MediaPlayer.Play(song);//Play the chosen song.
            // The play clock restarts at zero as soon as the new track starts.
            CurrentPlayTime = System.TimeSpan.Zero;
            // Volume is the user setting scaled by the per-track gain chosen above.
            MediaPlayer.Volume = MusicVol * normalisevol;//Adjust the volume.

            // The other modes end here, once their track has started. Only gameplay resets round
            // state and builds a chart.
            if (Intro_Game_Victory_Victorfail == 1)
            {
                //The code below sets up the arrays that hold all information about the current song.
                #region Song Set Up
                HitsThisRoundHiragana1 = new int[NumberOfStandardHiragana];//Gameplay results.
                // Each round gets fresh zeroed hit and miss arrays, so results never carry over
                // from an earlier round.
                MissesThisRoundHiragana1 = new int[NumberOfStandardHiragana];//Gameplay results.

                HitsThisRoundHiragana2 = new int[NumberOfStage2Hiragana];//Gameplay results.
                MissesThisRoundHiragana2 = new int[NumberOfStage2Hiragana];//Gameplay results.

                HitsThisRoundHiragana3 = new int[NumberOfStage3Hiragana];//Gameplay results.
                MissesThisRoundHiragana3 = new int[NumberOfStage3Hiragana];//Gameplay results.

                // The katakana arrays use the same sizes as the matching hiragana stages, so each
                // stage has the same index range in both scripts.
                HitsThisRoundKatakana1 = new int[NumberOfStandardHiragana];//Gameplay results.
                MissesThisRoundKatakana1 = new int[NumberOfStandardHiragana];//Gameplay results.

                HitsThisRoundKatakana2 = new int[NumberOfStage2Hiragana];//Gameplay results.
                MissesThisRoundKatakana2 = new int[NumberOfStage2Hiragana];//Gameplay results.

                HitsThisRoundKatakana3 = new int[NumberOfStage3Hiragana];//Gameplay results.
                MissesThisRoundKatakana3 = new int[NumberOfStage3Hiragana];//Gameplay results.

                // Gesture results have a fixed size of ten entries.
                HitsThisRoundGestures = new int[10];//Gameplay results.
                MissesThisRoundGestures = new int[10];//Gameplay results.

                // The chart arrays hold 128 slots. Each setup writes its real entries and then an
                // end marker in the next slot, so a song can have at most 127 character or button
                // times.
                SongCharactersArray = new float[128];
                SongButtonsArray = new float[128];
                SongEventsArray = new Game1.SongEvent[128];
                NextNumberOfButtons = new Game1.NextButtonCounter[128];

                // Mihiro is reset before the chart is built, so the character starts each round
                // from its level setup.
                SetUpMihiro();

                UnlockCharacterView = false;

                // These start at zero and are passed by value. Each setup method stores its final
                // counts in fields itself, and these locals are unchanged after the call.
                int SongCharacters = 0;
                int SongButtons = 0;
                int SongEvents = 0;
                int NumberOfButtons = 0;

                // The cursors go back to zero so playback reads each freshly built array from its
                // first entry.
                ThisButtonWindowHasBeenTappedIn = true;
                CurrentCharacterEvent = 0;
                CurrentButtonEvent = 0;
                CurrentButtonCounterEvent = 0;
                CurrentBlockSpawnEvent = 0;
                CurrentButtonWindowEvent = 0;
                CurrentEvent = 0;
                blockSpawnCounter = 0;
                blockspawnorder = 0;
                Mode_TutorialProgressCounter = 0;
                Tutorial_Hide = false;
                Tutorial_Show = false;
                totalHitButtons = 0.0f;
                TotalMissedButtons = 0.0f;
                SongOver = false;

                // Cheat mode swaps in the one-group debug chart. The track loaded above still
                // follows CurrentSong.
                if (Debug_CheatMode == true) 
                {
                    SetUpDebugSongOne(NumberOfButtons, SongCharacters, SongButtons, SongEvents);
                    return;
                }

                if (CurrentSong == 1)
                {
                    // A tutorial on song 1 uses its own chart builder and skips SetUpSongOne
                    // entirely.
                    if (Mode_TutorialMode == true)
                    {
                        SetUpTutorialSongOne(NumberOfButtons, SongCharacters, SongButtons, SongEvents);
                        return;
                    }
                    SetUpSongOne(NumberOfButtons, SongCharacters, SongButtons, SongEvents);
                    return;
                }
                else if (CurrentSong == 2)
                {
                    SetUpSongTwo(NumberOfButtons, SongCharacters, SongButtons, SongEvents);
                    return;
                }
                else if (CurrentSong == 3)
                {
                    // The setup names follow the number in the loaded track's name, not
                    // CurrentSong. Song 3 plays 03_Hiragana5 and is built by SetUpSongFive; song 5
                    // plays 05Hiragana3_Remix and is built by SetUpSongThree.
                    SetUpSongFive(NumberOfButtons, SongCharacters, SongButtons, SongEvents);
                    return;
                }
                else if (CurrentSong == 4)
                {
                    SetUpSongFour(NumberOfButtons, SongCharacters, SongButtons, SongEvents);
                    return;
                }
                else if (CurrentSong == 5)
                {
                    SetUpSongThree(NumberOfButtons, SongCharacters, SongButtons, SongEvents);
                    return;
                }
                else if (CurrentSong == 6)
                {
                    SetUpSongSix(NumberOfButtons, SongCharacters, SongButtons, SongEvents);
                    return;
                }
                else if (CurrentSong == 7)
                {
                    SetUpSongSeven(NumberOfButtons, SongCharacters, SongButtons, SongEvents);
                    return;
                }
                else if (CurrentSong == 8)
                {
                    SetUpSongEight(NumberOfButtons, SongCharacters, SongButtons, SongEvents);
                    return;
                }
                else if(CurrentSong == 9)
                {
                    SetUpSong_SpaceLiftI(NumberOfButtons, SongCharacters, SongButtons, SongEvents);
                    return;
                }
                else if (CurrentSong == 10)
                {
                    SetUpSong_SpaceLiftII(NumberOfButtons, SongCharacters, SongButtons, SongEvents);
                    return;
                }
                else if (CurrentSong == 11)
                {
                    SetUpSong_HeartBeaten(NumberOfButtons, SongCharacters, SongButtons, SongEvents);
                    return;
                }
                #endregion
            }
        }

        /// <summary>
        /// Puts Mihiro in its start state for a level, using the screen resolution and the
        /// invincible flag. Both the animation rate and the time of the next frame are set to 0.25.
        /// animationFrameUpdated is then raised so that the following UpdateAnimationFrame call
        /// applies a frame straight away.
        /// </summary>
        public virtual void SetUpMihiro()
        {
            mihiro.SetUpMihiroForLevel(ScreenResolution, Mode_Invincible);
            MihiroAnimationRate = 0.25f;
            MihiroNextAnimation = 0.25f;
            animationFrameUpdated = true;
            mihiro.UpdateAnimationFrame(animationFrameUpdated, PlayerDead, Mode_Invincible);
        }
        
        /// <summary>
        /// Builds the smallest possible chart: one group with a character at 1 s, its button at 2
        /// s, and a type-1 event at 5 s. The counts come out as 1 character, 1 button and 1 event,
        /// with end markers at index 1.
        /// </summary>
        private void SetUpDebugSongOne(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
        {
            // These four timing values are the same in every setup in this file: 0.4 draw time,
            // one-second beats and a 0.22 tap window.
            RomanjiDrawTimeDefault = 0.4f;
            TargetbeatLengthinSeconds = 1.0f;
            BeatLength = 1.0f;
            DefaultTapWindow = 0.22f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 2);
            SongCharactersArray[SongCharacters++] = 1f;
            SongButtonsArray[SongButtons] = 2f;
            SongButtons++;

            SongEventsArray[SongEvents++] = new SongEvent(5.0f, 1);
            
            
            // Counts are saved before the end markers are written, so the markers are never
            // counted. Each marker sits at the index equal to its count.
            NumberOfCharacterEvents = SongCharacters;
            NumberOfButtonEvents = SongButtons;
            NumberOfEvents = SongEvents;

            // 10000 is larger than any real time here, so a read one past the last entry finds a
            // time later than every real entry.
            SongCharactersArray[SongCharacters++] = 10000.0f;
            SongButtonsArray[SongButtons] = 10000.0f;
        }


        /// <summary>
        /// Sets only the four timing values. It writes no chart entries and no counts, so the
        /// arrays and counts keep whatever was there before.
        /// </summary>
        private void SetUpTutorialOne(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
        {
            RomanjiDrawTimeDefault = 0.4f;
            TargetbeatLengthinSeconds = 1.0f;
            BeatLength = 1.0f;
            DefaultTapWindow = 0.22f;
        }


        /// <summary>
        /// Builds song one in two stages. First come 30 events, with types 2 and 3 alternating in
        /// rising time order. Then come ten groups; each has one NextButtonCounter, its character
        /// times, and button times four seconds later. With tutorial mode off this gives 28
        /// characters, 28 buttons and 31 events. Tutorial mode shrinks five groups to one character
        /// each, giving 17. When called from PlayMusic the tutorial flag is false here, because
        /// that case returns earlier.
        /// </summary>
        private void SetUpSongOne(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
        {
            RomanjiDrawTimeDefault = 0.4f;
            TargetbeatLengthinSeconds = 1.0f;
            BeatLength = 1.0f;
            DefaultTapWindow = 0.22f;

            // Events take their own index sequence, separate from the groups, and stay in rising
            // time order to the end of the array.
            SongEventsArray[SongEvents++] = new SongEvent(1.5f, 2);//Chapter 1//0
            SongEventsArray[SongEvents++] = new SongEvent(4f, 3);//Chapter 1//0
            SongEventsArray[SongEvents++] = new SongEvent(4.5f, 2);//Chapter 1//0
            SongEventsArray[SongEvents++] = new SongEvent(8f, 3);//Chapter 1//0
            SongEventsArray[SongEvents++] = new SongEvent(9f, 2);//Chapter 1//0
            SongEventsArray[SongEvents++] = new SongEvent(11.7f, 3);//Chapter 1//0
            SongEventsArray[SongEvents++] = new SongEvent(12f, 2);//Chapter 1//0
            SongEventsArray[SongEvents++] = new SongEvent(13.5f, 3);//Chapter 1//0
            SongEventsArray[SongEvents++] = new SongEvent(14.5f, 2);//Chapter 1//0
            SongEventsArray[SongEvents++] = new SongEvent(20.0f, 3);//Chapter 1//0
            SongEventsArray[SongEvents++] = new SongEvent(41.5f, 2);//Chapter 2//3
            SongEventsArray[SongEvents++] = new SongEvent(42.0f, 2);//Chapter 2//3
            SongEventsArray[SongEvents++] = new SongEvent(42.5f, 2);//Chapter 2//3
            SongEventsArray[SongEvents++] = new SongEvent(44.5f, 3);//Chapter 2//3
            SongEventsArray[SongEvents++] = new SongEvent(45.0f, 2);//Chapter 2//3
            SongEventsArray[SongEvents++] = new SongEvent(48.0f, 3);//Chapter 2//3
            SongEventsArray[SongEvents++] = new SongEvent(49.5f, 2);//Chapter 2//3
            SongEventsArray[SongEvents++] = new SongEvent(52.0f, 3);//Chapter 2//3
            SongEventsArray[SongEvents++] = new SongEvent(53.0f, 2);//Chapter 2//3
            SongEventsArray[SongEvents++] = new SongEvent(56.0f, 3);//Chapter 2//3
            SongEventsArray[SongEvents++] = new SongEvent(68.5f, 2);//Chapter 3//4
            SongEventsArray[SongEvents++] = new SongEvent(72.0f, 3);//Chapter 3//4
            SongEventsArray[SongEvents++] = new SongEvent(72.5f, 2);//Chapter 3//4
            SongEventsArray[SongEvents++] = new SongEvent(76.0f, 3);//Chapter 3//4
            SongEventsArray[SongEvents++] = new SongEvent(76.5f, 2);//Chapter 3//4
            SongEventsArray[SongEvents++] = new SongEvent(79.5f, 3);//Chapter 3//4
            SongEventsArray[SongEvents++] = new SongEvent(81f, 2);//Chapter 3//4
            SongEventsArray[SongEvents++] = new SongEvent(85.5f, 3);//Chapter 3//4
            SongEventsArray[SongEvents++] = new SongEvent(86f, 2);//Chapter 3//4
            SongEventsArray[SongEvents++] = new SongEvent(88.5f, 3);//Chapter 3//4
            // The first two arguments equal the number of character and button times written in
            // this group. Every button time is its character time plus 4 s; here 8.5 gives 12.5.
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 2);//Chapter 1
            SongCharactersArray[SongCharacters++] = 8.5f;
            SongButtonsArray[SongButtons] = 12.5f;
            SongButtons++;
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 3);//Chapter 1
            SongCharactersArray[SongCharacters++] = 16.5f;
            SongButtonsArray[SongButtons] = 20.5f;
            SongButtons++;
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 4);//Chapter 1
            SongCharactersArray[SongCharacters++] = 24.5f;
            SongCharactersArray[SongCharacters++] = 25.5f;
            SongButtonsArray[SongButtons] = 28.5f;
            SongButtons++;
            SongButtonsArray[SongButtons] = 29.5f;
            SongButtons++;
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 4);//Chapter 1
            SongCharactersArray[SongCharacters++] = 32.5f;
            SongCharactersArray[SongCharacters++] = 33.5f;
            SongButtonsArray[SongButtons] = 36.5f;
            SongButtons++;
            SongButtonsArray[SongButtons] = 37.5f;
            SongButtons++;
            // In tutorial mode the group shrinks to one character and one button, and the counter
            // becomes (1, 1, 1, 3). Its first two arguments still match the group size.
            if (Mode_TutorialMode == false)
            {
                NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 5);//Chapter 1
            }
            else {
                NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 3);//Chapter 1    
            }
            SongCharactersArray[SongCharacters++] = 40.5f;
            if (Mode_TutorialMode == false)
            {
                // These extra characters and the extra buttons below are skipped in tutorial mode.
                // Characters and buttons stay paired one to one.
                SongCharactersArray[SongCharacters++] = 41.0f;
                SongCharactersArray[SongCharacters++] = 42.0f;
            }
            SongButtonsArray[SongButtons] = 44.5f;
            SongButtons++;
            if (Mode_TutorialMode == false)
            {
                SongButtonsArray[SongButtons] = 45.0f;
                SongButtons++;
                SongButtonsArray[SongButtons] = 46.0f;
                SongButtons++;
            }
            if (Mode_TutorialMode == false)
            {
                NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 5);//Chapter 1
            }
            else {
                NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 3);    
            }
            SongCharactersArray[SongCharacters++] = 48.5f;
            if (Mode_TutorialMode == false)
            {
                SongCharactersArray[SongCharacters++] = 49.0f;
                SongCharactersArray[SongCharacters++] = 50.0f;
            }
            SongButtonsArray[SongButtons] = 52.5f;
            SongButtons++;
            if (Mode_TutorialMode == false)
            {
                SongButtonsArray[SongButtons] = 53.0f;
                SongButtons++;
                SongButtonsArray[SongButtons] = 54.0f;
                SongButtons++;
            }
            // The third argument is not tied to the group size: here it is 4 for a group of three.
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 6);//Chapter 1
            SongCharactersArray[SongCharacters++] = 56.5f;
            SongCharactersArray[SongCharacters++] = 57.5f;
            SongCharactersArray[SongCharacters++] = 58.0f;
            SongButtonsArray[SongButtons] = 60.5f;
            SongButtons++;
            SongButtonsArray[SongButtons] = 61.5f;
            SongButtons++;
            SongButtonsArray[SongButtons] = 62.0f;
            SongButtons++;
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 6);//Chapter 1
            SongCharactersArray[SongCharacters++] = 64.5f;
            SongCharactersArray[SongCharacters++] = 65.0f;
            SongCharactersArray[SongCharacters++] = 66.0f;
            SongCharactersArray[SongCharacters++] = 66.5f;
            SongButtonsArray[SongButtons] = 68.5f;
            SongButtons++;
            SongButtonsArray[SongButtons] = 69.0f;
            SongButtons++;
            SongButtonsArray[SongButtons] = 70.0f;
            SongButtons++;
            SongButtonsArray[SongButtons] = 70.5f;
            SongButtons++;
            if (Mode_TutorialMode == false)
            {
                NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 8);//Chapter 1
            }
            else {
                // The tutorial counter here is (1, 1, 1, 1), unlike the (1, 1, 1, 3) used in the
                // earlier shrunk groups.
                NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 1);    
            }
            SongCharactersArray[SongCharacters++] = 72.5f;
            if (Mode_TutorialMode == false)
            {
                SongCharactersArray[SongCharacters++] = 73.0f;
                SongCharactersArray[SongCharacters++] = 73.5f;
                SongCharactersArray[SongCharacters++] = 74.0f;
            }
            SongButtonsArray[SongButtons] = 76.5f;
            SongButtons++;
            if (Mode_TutorialMode == false)
            {
                SongButtonsArray[SongButtons] = 77.0f;
                SongButtons++;
                SongButtonsArray[SongButtons] = 77.5f;
                SongButtons++;
                SongButtonsArray[SongButtons] = 78.0f;
                SongButtons++;
            }
            if (Mode_TutorialMode == false)
            {
                NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(5, 5, 5, 8);//Chapter 1
            }
            else {
                NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 1);    
            }
            SongCharactersArray[SongCharacters++] = 80.5f;
            if (Mode_TutorialMode == false)
            {
                SongCharactersArray[SongCharacters++] = 81.0f;
                SongCharactersArray[SongCharacters++] = 81.5f;
                SongCharactersArray[SongCharacters++] = 82.0f;
                SongCharactersArray[SongCharacters++] = 82.5f;
            }
            SongButtonsArray[SongButtons] = 84.5f;
            SongButtons++;
            if (Mode_TutorialMode == false)
            {
                SongButtonsArray[SongButtons] = 85.0f;
                SongButtons++;
                SongButtonsArray[SongButtons] = 85.5f;
                SongButtons++;
                SongButtonsArray[SongButtons] = 86.0f;
                SongButtons++;
                SongButtonsArray[SongButtons] = 86.5f;
                SongButtons++;
            }
            // The closing type-1 event at 91 s comes after the last button at 86.5 s. It is added
            // after all the groups so it stays last in time order.
            SongEventsArray[SongEvents++] = new SongEvent(91f, 1);//Chapter 4
            // With tutorial mode off these are 28, 28 and 31; with it on they are 17, 17 and 31.
            NumberOfCharacterEvents = SongCharacters;
            NumberOfButtonEvents = SongButtons;
            NumberOfEvents = SongEvents;

            // Without tutorial mode, both end markers sit at index 28.
            SongCharactersArray[SongCharacters++] = 10000.0f;
            SongButtonsArray[SongButtons] = 10000.0f;
        }

        /// <summary>
        /// Builds song two as ten groups that each have the same number of characters and buttons,
        /// giving 25 of each. Every button comes four seconds after its character. The chart ends
        /// with one type-1 event at 81 s. Tutorial mode does not change anything here.
        /// </summary>
        private void SetUpSongTwo(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
        {

            RomanjiDrawTimeDefault = 0.4f;
            TargetbeatLengthinSeconds = 1.0f;
            BeatLength = 1.0f;
            DefaultTapWindow = 0.22f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 2);
            SongCharactersArray[SongCharacters++] = 2.5f;
            // The post-increment inside the index does what the separate increment lines in
            // SetUpSongOne do.
            SongButtonsArray[SongButtons++] = 6.5f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 3);
            SongCharactersArray[SongCharacters++] = 10.5f;
            SongCharactersArray[SongCharacters++] = 11f;
            SongButtonsArray[SongButtons++] = 14.5f;
            SongButtonsArray[SongButtons++] = 15f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
            SongCharactersArray[SongCharacters++] = 17.5f;
            SongCharactersArray[SongCharacters++] = 18f;
            SongCharactersArray[SongCharacters++] = 18.5f;
            SongButtonsArray[SongButtons++] = 21.5f;
            SongButtonsArray[SongButtons++] = 22f;
            SongButtonsArray[SongButtons++] = 22.5f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 5);
            SongCharactersArray[SongCharacters++] = 26f;
            SongCharactersArray[SongCharacters++] = 26.5f;
            SongCharactersArray[SongCharacters++] = 27f;
            SongButtonsArray[SongButtons++] = 30f;
            SongButtonsArray[SongButtons++] = 30.5f;
            SongButtonsArray[SongButtons++] = 31f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 6);
            // Quarter-second offsets such as 33.75 and 34.25 place the pair half a second apart,
            // off the half-second grid used by the other groups.
            SongCharactersArray[SongCharacters++] = 33.75f;
            SongCharactersArray[SongCharacters++] = 34.25f;
            SongButtonsArray[SongButtons++] = 37.75f;
            SongButtonsArray[SongButtons++] = 38.25f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 7);
            SongCharactersArray[SongCharacters++] = 41.75f;
            SongCharactersArray[SongCharacters++] = 42.25f;
            SongCharactersArray[SongCharacters++] = 43.5f;
            SongCharactersArray[SongCharacters++] = 44f;
            SongButtonsArray[SongButtons++] = 45.75f;
            SongButtonsArray[SongButtons++] = 46.25f;
            SongButtonsArray[SongButtons++] = 47.5f;
            SongButtonsArray[SongButtons++] = 48f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 8);
            SongCharactersArray[SongCharacters++] = 50.5f;
            SongCharactersArray[SongCharacters++] = 51.5f;
            SongCharactersArray[SongCharacters++] = 52.0f;
            SongButtonsArray[SongButtons++] = 54.5f;
            SongButtonsArray[SongButtons++] = 55.5f;
            SongButtonsArray[SongButtons++] = 56.0f;

            // A one-character group whose third and fourth arguments are both 8.
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 8, 8);
            SongCharactersArray[SongCharacters++] = 57.5f;
            SongButtonsArray[SongButtons++] = 61.5f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 3);
            SongCharactersArray[SongCharacters++] = 64.5f;
            SongCharactersArray[SongCharacters++] = 65.75f;
            SongCharactersArray[SongCharacters++] = 66.25f;
            SongButtonsArray[SongButtons++] = 68.5f;
            SongButtonsArray[SongButtons++] = 69.75f;
            SongButtonsArray[SongButtons++] = 70.25f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 5);
            SongCharactersArray[SongCharacters++] = 72.5f;
            SongCharactersArray[SongCharacters++] = 73.75f;
            SongCharactersArray[SongCharacters++] = 74.25f;
            SongButtonsArray[SongButtons++] = 76.5f;
            SongButtonsArray[SongButtons++] = 77.75f;
            SongButtonsArray[SongButtons++] = 78.25f;

            // The only event in this chart is a type-1 event at 81 s, 2.75 s after the final
            // button at 78.25 s.
            SongEventsArray[SongEvents++] = new SongEvent(81.0f, 1);
            NumberOfCharacterEvents = SongCharacters;
            NumberOfButtonEvents = SongButtons;
            NumberOfEvents = SongEvents;

            // Both end markers land at index 25, one past the 25 real entries.
            SongCharactersArray[SongCharacters++] = 10000.0f;
            SongButtonsArray[SongButtons] = 10000.0f;
        }

        /// <summary>
        /// Builds the chart for the track named Hiragana3, which PlayMusic reaches when CurrentSong
        /// is 5. It has nine groups that each have the same number of characters and buttons,
        /// giving 24 of each. Every button comes four seconds after its character. The chart ends
        /// with one type-1 event.
        /// </summary>
        private void SetUpSongThree(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
        {

            RomanjiDrawTimeDefault = 0.4f;
            TargetbeatLengthinSeconds = 1.0f;
            BeatLength = 1.0f;
            DefaultTapWindow = 0.22f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 2);
            SongCharactersArray[SongCharacters++] = 4.5f;
            SongButtonsArray[SongButtons++] = 8.5f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 2);
            SongCharactersArray[SongCharacters++] = 12.5f;
            SongCharactersArray[SongCharacters++] = 13.5f;
            SongButtonsArray[SongButtons++] = 16.5f;
            SongButtonsArray[SongButtons++] = 17.5f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
            SongCharactersArray[SongCharacters++] = 20.5f;
            SongCharactersArray[SongCharacters++] = 21f;
            SongCharactersArray[SongCharacters++] = 22.5f;
            SongButtonsArray[SongButtons++] = 24.5f;
            SongButtonsArray[SongButtons++] = 25f;
            SongButtonsArray[SongButtons++] = 26.5f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 6);
            SongCharactersArray[SongCharacters++] = 28.5f;
            SongCharactersArray[SongCharacters++] = 29f;
            SongCharactersArray[SongCharacters++] = 29.5f;
            SongCharactersArray[SongCharacters++] = 30.5f;
            SongButtonsArray[SongButtons++] = 32.5f;
            SongButtonsArray[SongButtons++] = 33f;
            SongButtonsArray[SongButtons++] = 33.5f;
            SongButtonsArray[SongButtons++] = 34.5f;
            
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
            SongCharactersArray[SongCharacters++] = 36.5f;
            SongCharactersArray[SongCharacters++] = 37.75f;
            SongCharactersArray[SongCharacters++] = 38.25f;
            SongButtonsArray[SongButtons++] = 40.5f;
            SongButtonsArray[SongButtons++] = 41.75f;
            SongButtonsArray[SongButtons++] = 42.25f;

            // A single character is followed by an eight-second gap before the next group starts
            // at 53 s.
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 8);
            SongCharactersArray[SongCharacters++] = 45f;
            SongButtonsArray[SongButtons++] = 49f;

            // Here the third argument (2) is smaller than the group size (3).
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 2, 8);
            SongCharactersArray[SongCharacters++] = 53f;
            SongCharactersArray[SongCharacters++] = 53.75f;
            SongCharactersArray[SongCharacters++] = 54.25f;
            SongButtonsArray[SongButtons++] = 57f;
            SongButtonsArray[SongButtons++] = 57.75f;
            SongButtonsArray[SongButtons++] = 58.25f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 5);
            SongCharactersArray[SongCharacters++] = 61f;
            SongCharactersArray[SongCharacters++] = 62.25f;
            SongCharactersArray[SongCharacters++] = 62.75f;
            SongButtonsArray[SongButtons++] = 65f;
            SongButtonsArray[SongButtons++] = 66.25f;
            SongButtonsArray[SongButtons++] = 66.75f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 4);
            SongCharactersArray[SongCharacters++] = 69f;
            SongCharactersArray[SongCharacters++] = 69.75f;
            SongCharactersArray[SongCharacters++] = 70.25f;
            SongCharactersArray[SongCharacters++] = 71.0f;
            SongButtonsArray[SongButtons++] = 73f;
            SongButtonsArray[SongButtons++] = 73.75f;
            SongButtonsArray[SongButtons++] = 74.25f;
            SongButtonsArray[SongButtons++] = 75.0f;

            // The closing type-1 event at 77.5 s comes 2.5 s after the final button at 75 s.
            SongEventsArray[SongEvents++] = new SongEvent(77.5f, 1);
            NumberOfCharacterEvents = SongCharacters;
            NumberOfButtonEvents = SongButtons;
            NumberOfEvents = SongEvents;

            // Both end markers land at index 24, one past the 24 real entries.
            SongCharactersArray[SongCharacters++] = 10000.0f;
            SongButtonsArray[SongButtons] = 10000.0f;
        }
    }
}
