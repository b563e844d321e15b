/*
 * Runs the song-timed play logic: song events, one tap window per button event, judging taps
 * against the expected character, the hit, miss and death effects, and sound loading and playback.
 * MusicTimer_UpdateCurrentValidButton opens each window by choosing CorrectButtontoBeTapped,
 * refilling TapWindow and clearing ThisButtonWindowHasBeenTappedIn. CheckButtonTaps routes taps to
 * CorrectButtonTapped or WrongButtonTapped, which set that flag on the first scored tap.
 * MusicTimer_CheckForHidingButtons then uses the flag and BirdCharacterMissed, which BirdDead
 * sets, to move the bird's level once per round. PlaySoundEffect tracks each instance in
 * ActiveInstances until CleanSoundEffects disposes it.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace Hirigana_Beat
{
    partial class Game1 : Microsoft.Xna.Framework.Game
    {





        /// <summary>
        /// Handles at most one song event per call, once playback passes its EventTime. Because
        /// &amp;&amp; binds tighter than ||, songEnd being true fires on its own, whatever the time
        /// or event index. Type_SongEnd picks the action: 1 ends the song, 2 shows the tutorial and
        /// 3 hides it. Any other value only advances CurrentEvent.
        /// </summary>
        public virtual void MusicTimer_UpdateSongEvents(float AudioPosition, float DeltaTime, bool songEnd)
        {
            if (AudioPosition > SongEventsArray[CurrentEvent].EventTime && CurrentEvent < NumberOfEvents + 1 || songEnd == true)
            {

                if (SongEventsArray[CurrentEvent].Type_SongEnd == 1 || songEnd == true)// SONG END EVENT
                {
                    SongOver = true;
                    SetWorldHeight(false, false, false, true); 
                    
                    if (PlayerDead == false)
                    {
                        // Scoring runs only for a player still alive at the end, so a dead
                        // player's round closes without CheckSongScore.
                        CheckSongScore();
                    }
                }
                else if (SongEventsArray[CurrentEvent].Type_SongEnd == 2)// tutorial show event
                {
                    Tutorial_Show = true;
                }
                else if (SongEventsArray[CurrentEvent].Type_SongEnd == 3)// tutorial exit event
                {
                    Tutorial_Hide = true;
                }



                

                CurrentEvent++;
            }
        }


        /// <summary>
        /// Opens the tap window for each button event and counts it down. The window opens
        /// DefaultTapWindow before the button time, and TapWindow is set to twice that, so the
        /// window is centred on the button. With DefaultTapWindow 0.2 and a button at 10.0, it
        /// opens at 9.8. With DeltaTime in the same units as AudioPosition, it closes around 10.2.
        /// </summary>
        public virtual void MusicTimer_UpdateCurrentValidButton(float AudioPosition, float DeltaTime)
        {
            float CurrentTargetButtonTime = SongButtonsArray[CurrentBlockSpawnEvent];


            if (AudioPosition > SongButtonsArray[CurrentButtonWindowEvent] - DefaultTapWindow && CurrentButtonWindowEvent < NumberOfButtonEvents + 1)
            {
                // Opening a new window first settles the previous one: if that window was never
                // tapped, it counts as a miss.
                if (ThisButtonWindowHasBeenTappedIn == false)
                {
                    AllButtonsMissed();
                }

                // The romanji draw counter drops by one per window.
                // MusicTimer_CheckForHidingButtons treats -1 as the end of the round.
                CurrentRomanjiInArraytoDraw--;
                CurrentButtonWindowEvent++;

                TapWindow = DefaultTapWindow * 2;

                // CurrentNextTapCounter indexes CurrentCharacters separately from
                // CurrentButtonWindowEvent; both advance once per window here.
                CorrectButtontoBeTapped = CurrentCharacters[CurrentNextTapCounter];
                CurrentNextTapCounter++;

                ThisButtonWindowHasBeenTappedIn = false;

            }
            // Max with 0 keeps TapWindow from going negative. The else branch therefore runs once
            // TapWindow reaches exactly 0 and keeps running on every call until the next window
            // opens.
            if (TapWindow > 0)
            {
                TapWindow -= DeltaTime;
                TapWindow = MathHelper.Max(TapWindow, 0);
            }
            else
            {
                // An untapped window calls AllButtonsMissed on every call made after it closes,
                // not just once.
                if (ThisButtonWindowHasBeenTappedIn == false)
                {
                    AllButtonsMissed();
                }

                // Clearing StoredCharacter after the window closes leaves no button expected until
                // the next window assigns one.
                CorrectButtontoBeTapped.StoredCharacter = 0;

            }



        }


        /// <summary>
        /// Ends the run on a fatal miss; with Debug_CheatMode on, nothing happens. The sting and
        /// MediaPlayer.Stop run only while PlayerDead is still false, and the rest repeats on any
        /// later call. Hit and miss totals reset to 0 and TargetbeatLengthinSeconds goes to 0.
        /// Block helpers are hidden, buttons are torn down for the death screen, and every
        /// scrolling object except type 5 is recoloured.
        /// </summary>
        public void KillPlayer()
        {
            if (Debug_CheatMode == false)
            {
                if (PlayerDead == false)
                {
                    PlaySoundEffect(SongCutOffSting, MusicVol);
                    MediaPlayer.Stop();

                }
                PlayerDead = true;

                TotalMissedButtons = 0;
                totalHitButtons = 0;

                PlayerDiedThisRound = true;

                TargetbeatLengthinSeconds = 0;
                foreach (Block b in Blocks)
                {
                    b.HelperAlpha = 0;
                }

                SetEvilBackgroundColours(4, false, true);

                foreach (Button b in ButtonArray)
                {
                    b.DestroyButtonsForDeathScreen();
                }
                foreach (ScrollingWorldObject o in scrollingWorldObjects)
                {

                    if (o.ObjectTypeIndex != 5)// if not a scoring track
                    {
                        o.SetColours(true, 2, 0, 0, 0, 0, 0, 0);
                    }
                }

            }

        }



        /// <summary>
        /// Settles the bird once per round and sends buttons home after the round's last button. It
        /// does nothing until the first window has opened, which also keeps
        /// CurrentButtonWindowEvent - 1 from indexing below 0.
        /// </summary>
        public virtual void MusicTimer_CheckForHidingButtons(float AudioPosition, float DeltaTime)
        {
            if (CurrentButtonWindowEvent > 0)
            {

                

                // A round is settled only when the draw counter has run out, the last window was
                // tapped and BirdCheckedThisRound is still false. LevelUp then runs at most once
                // until that flag is cleared, with BirdCharacterMissed as its level-down flag.
                if (CurrentRomanjiInArraytoDraw == -1 && ThisButtonWindowHasBeenTappedIn == true && BirdCheckedThisRound == false)
                {
                    BirdCheckedThisRound = true;
                    mihiro.LevelUp(BirdCharacterMissed, stars, VerticalScrollDrawOffset, ScreenResolution, Mode_Invincible);


                    if (Mode_Invincible == false)
                    {

                        if (BirdCharacterMissed)
                        {
                            // Only the first star whose SpawnStar returns true is placed. Its
                            // position is the bird's location plus its offset for the next level
                            // plus 16 scaled units on each axis.
                            bool itemSpawned = false;
                            Vector2 BirdOffset = mihiro.ReturnBirdOffset(mihiro.Level + 1);

                            Vector2 StarSpawnOffset = new Vector2(16 * mihiro.scale, 16 * mihiro.scale);
                            foreach (Star s in stars)
                            {
                                if (itemSpawned == false)
                                {
                                    itemSpawned = s.SpawnStar(StarSpawnOffset + mihiro.vLocation + BirdOffset, ScreenResolution,
                                        VerticalScrollDrawOffset, false, 0.5f);
                                }
                            }
                        }

                        // The order of these branches matters. Level 0 with a miss takes the
                        // evil-colour branch, so the KillPlayer branch is reached only when the
                        // level has gone below 0.
                        if (mihiro.Level == 1 && BirdCharacterMissed == false)
                        {
                            SetBackgroundColours(1, 0);
                        }
                        else if (mihiro.Level == 0 && BirdCharacterMissed == true)// bird has just been lost
                        {
                            SetEvilBackgroundColours(0.5f, true, false);
                        }
                        else if (mihiro.Level <= 0 && BirdCharacterMissed == true)
                        {
                            KillPlayer();

                        }

                    }
                    // This is reset even in invincible mode, so a miss never carries into the next
                    // round.
                    BirdCharacterMissed = false;
                }



                

                    // One BeatLength after the previous button time, with the round's characters
                    // used up, every active button is sent back to its start location.
                    if (AudioPosition - BeatLength > SongButtonsArray[CurrentButtonWindowEvent - 1] && CurrentRomanjiInArraytoDraw == -1)
                    {
                        foreach (Button b in ButtonArray)
                        {
                            if (b.bActive)
                            {
                                b.vTargetLocation = b.vStartLocation;
                            }
                        }
                    }
            }
        }






        /// <summary>
        /// Registers a correct tap and tints the scene by timing. Only the first scored tap in a
        /// window logs a hit, raises totalHitButtons, plays the voice and makes the explosion; the
        /// tint runs on every call. Callers reach this only with TapWindow &gt; 0, so the division
        /// below never divides by 0.
        /// </summary>
        private void CorrectButtonTapped(float DeltaTime, int CurrentCharacterSet)
        {

            // TapWindow counts down from 2 * DefaultTapWindow, so it equals DefaultTapWindow at
            // the button time, where the score is 1. With DefaultTapWindow 0.2, TapWindow 0.4
            // (window just opened) gives 1 - 0.2/0.4 = 0.5. TapWindow 0.1 gives 0, and TapWindow
            // 0.05 gives 1 - 0.15/0.05 = -2.
            float tapTimingScore = 1 - (Math.Abs(DefaultTapWindow - TapWindow) / TapWindow);

            CorrectCharacterTapped = true;

            if (ThisButtonWindowHasBeenTappedIn == false)
            {

                AddToHitsorMissesArray(LastTappedButtonIndex, CurrentCharacterSet, true);

                totalHitButtons++;
                ThisButtonWindowHasBeenTappedIn = true;

                PlayVoiceSample(LastTappedButtonIndex, CorrectButtontoBeTapped.CharacterSet, true);

                CreateHiraganaExplosion(DeltaTime, CorrectButtontoBeTapped, true);
            }


            
            // tintShade ends up between 0.2 and 0.5, so the first tint channel (tintShade * 2) runs from 0.4
            // to 1.
            float tintShade = Math.Max(tapTimingScore, 0.2f);
            // Any score of 0.5 or more, such as a tap right on the button time, gives the
            // strongest tint of 1, 0.5, 0.5, 0.5. Scores at or below 0.2 give 0.4, 0.2, 0.2, 0.2.
            tintShade = MathHelper.Clamp(tintShade, 0, 0.5f);
            mihiro.SetColours(false, (tintShade * 2), tintShade, tintShade, tintShade, 0, 0, 0);

            foreach (ScrollingWorldObject w in scrollingWorldObjects)
            {

                if (w.ObjectTypeIndex == 1 || w.ObjectTypeIndex == 6)// forest, song ended targets
                {
                    w.SetColours(false, (tintShade * 2), tintShade, tintShade, tintShade, 0, 0, 0);
                }
            }

            foreach (Block b in Blocks)
            {

                b.SetColours(false, (tintShade * 2), tintShade, tintShade, tintShade, 0, 0, 0);
            }
        

        }






        /// <summary>
        /// Marks the round's bird as missed. If the bird is already at level 0, not invincible and
        /// not yet settled this round, it forces the level-down and kills the player at once
        /// instead of waiting for MusicTimer_CheckForHidingButtons. Otherwise the flag is consumed
        /// there at round end.
        /// </summary>
        private void BirdDead()
        {
            BirdCharacterMissed = true;
            if (mihiro.Level == 0 && Mode_Invincible == false && BirdCheckedThisRound == false)
            {
                mihiro.LevelUp(true, stars, VerticalScrollDrawOffset, ScreenResolution, Mode_Invincible);// force level down (and remove star)
                KillPlayer();
            }
        }

        /// <summary>
        /// Handles a wrong tap. BirdDead, the earthquake, the button highlight and DestroyBlock run
        /// on every wrong tap. The miss entry, TotalMissedButtons, the sounds, the explosion and
        /// the temporary evil colours happen only for the first scored tap in the window.
        /// </summary>
        private void WrongButtonTapped(float DeltaTime)
        {
            BirdDead();

            BeginEarthQuake();
            if (ThisButtonWindowHasBeenTappedIn == false)
            {

                // The miss is logged under the expected character, not the one tapped, using the
                // character set of CurrentCharacters[0].
                AddToHitsorMissesArray(CorrectButtontoBeTapped.StoredCharacter, CurrentCharacters[0].CharacterSet, false);

                TotalMissedButtons++;
                ThisButtonWindowHasBeenTappedIn = true;

                // The voice sample uses LastTappedButtonIndex, which is the button actually
                // tapped.
                PlayVoiceSample(LastTappedButtonIndex, CorrectButtontoBeTapped.CharacterSet, true);

                // Case 3 is the No sound; calling it twice starts two overlapping instances of it.
                PlayButtonSound(3);

                PlayButtonSound(3);


                CreateHiraganaExplosion(DeltaTime, CorrectButtontoBeTapped, false);


                SetTemporaryEvilBackgroundColours();



            }


            foreach (Button b in ButtonArray)
            {
                // Highlights the button that should have been tapped, matched by Index against the
                // expected character.
                if (b.Index == CorrectButtontoBeTapped.StoredCharacter)
                {
                    b.SetColours(false, 0.2f, 0.5f, 1.0f, 0, 1, 1, 1);
                }
            }

            DestroyBlock();

        }

        /// <summary>
        /// Judges this frame's input against the open window. Character set 0 uses screen taps and
        /// bongo gestures, while any higher set reads taps from ButtonArray. CharacterTapped and
        /// CorrectCharacterTapped are reset first, so they describe only this call.
        /// </summary>
        private void CheckButtonTaps(float DeltaTime)
        {

            CharacterTapped = false;
            CorrectCharacterTapped = false;

            if (CurrentCharacters != null)
            {

                // GestureTapLocation.X >= 0 is treated as a tap this frame. A tap while the window
                // is closed only raises the bad-timing message.
                if (CurrentCharacters[0].CharacterSet == 0 && TapWindow <= 0 && GestureTapLocation.X >= 0)// Bad timing 
                {
                    BadTimingMessage = true;
                }

                if (CurrentCharacters[0].CharacterSet == 0 && TapWindow > 0 && ThisButtonWindowHasBeenTappedIn == false && PlayerDead == false)
                {

                    // An expected character of 0 accepts any tap.
                    if (CorrectButtontoBeTapped.StoredCharacter == 0)
                    {
                        if (GestureTapLocation.X >= 0 && CorrectButtontoBeTapped.StoredCharacter == 0)
                        {
                            CharacterTapped = true;
                            LastTappedButtonIndex = 0;
                            CorrectButtonTapped(DeltaTime, 0);
                            TotalTaps++;
                        }
                    }

                    else if (CorrectButtontoBeTapped.StoredCharacter >= 1 && CorrectButtontoBeTapped.StoredCharacter <= 4)
                    {


                        bool bongoLeft;
                        bool bongoRight;
                        bool bongoHigh;
                        bool bongoDouble;

                        // Characters 1 to 4 map to the left, right, high and double gestures in
                        // that order.
                        CheckGestures(out bongoLeft, out bongoRight, out bongoHigh, out bongoDouble);



                        if (bongoLeft || bongoRight || bongoHigh || bongoDouble)
                        {
                            if (CorrectButtontoBeTapped.StoredCharacter == 1 && bongoLeft != false
                                || CorrectButtontoBeTapped.StoredCharacter == 2 && bongoRight != false
                                || CorrectButtontoBeTapped.StoredCharacter == 3 && bongoHigh != false
                                || CorrectButtontoBeTapped.StoredCharacter == 4 && bongoDouble != false)
                            {
                                CharacterTapped = true;
                                LastTappedButtonIndex = CorrectButtontoBeTapped.StoredCharacter;
                                CorrectButtonTapped(DeltaTime, 0);
                                TotalTaps++;
                            }
                            else
                            {

                                CharacterTapped = true;

                                // On a mismatch the reported button follows the priority right,
                                // high, double, and left otherwise. With left and high both set, 3
                                // is reported.
                                int wrongTap = 1;
                                if (bongoRight) wrongTap = 2;
                                else if (bongoHigh) wrongTap = 3;
                                else if (bongoDouble) wrongTap = 4;

                                LastTappedButtonIndex = wrongTap;

                                WrongButtonTapped(DeltaTime);
                                TotalTaps++;
                            }
                        }
                    }




                }
                // For button sets, each button updates itself and reports through
                // CorrectButtonFound; when that is true, the button counts as tapped here. There
                // is no ThisButtonWindowHasBeenTappedIn check, so repeated taps in one window
                // still reach CorrectButtonTapped and WrongButtonTapped, which limit only their
                // scoring to the first tap.
                if (CurrentCharacters[0].CharacterSet > 0)
                {


                    foreach (Button b in ButtonArray)
                    {
                        bool CorrectButtonFound = false;

                        b.UpdateButtonArray(DeltaTime, DrawRomanji,
                            GestureTapLocation, CurrentCharacters,
                            out CorrectButtonFound, PlayerDead,
                            SFX_CollisionA, SFX_Swoosh, Rnd, SFXVolume, this);


                        if (CorrectButtonFound && PlayerDead == false)
                        {

                            CharacterTapped = true;

                            LastTappedButtonIndex = b.Index;
                            TotalTaps++;

                            // CharacterTapped is already true here, so the choice depends only on
                            // the button index and whether the window is open.
                            if (CharacterTapped && LastTappedButtonIndex == CorrectButtontoBeTapped.StoredCharacter && TapWindow > 0)
                            {
                                b.SetColours(false, 0.5f, 0.0f, 1.0f, 0, 1, 1, 1);

                                CorrectButtonTapped(DeltaTime, CurrentCharacters[0].CharacterSet);
                            }
                            else if (CharacterTapped && LastTappedButtonIndex != CorrectButtontoBeTapped.StoredCharacter && TapWindow > 0)
                            {
                                b.SetColours(false, 0.5f, 1.0f, 0.0f, 0, 1, 1, 1);
                                WrongButtonTapped(DeltaTime);

                            }
                            else if (CharacterTapped && TapWindow <= 0)// Bad timing 
                            {
                                BadTimingMessage = true;

                                b.SetColours(false, 0.5f, 1.0f, 0.0f, 0, 1, 1, 1);

                            }



                        }

                    }
                }
            }
        }




        /// <summary>
        /// Loads every sound through the content pipeline; it has to run before any of these fields
        /// is played. It loads 46 Hir, 25 Hit and 33 Hig samples. The Hir and Hig asset names are
        /// numbered from 001, so SFX_Hir00 holds Hir_001, while the Hit assets keep the field's
        /// number. Content.Load throws if an asset is missing, which leaves the later fields
        /// unloaded.
        /// </summary>
        public void LoadSFXFiles()
        {
            
            SFX_Hir00 = Content.Load<SoundEffect>("Hir_SFX/Hir_001"); 
            SFX_Hir01 = Content.Load<SoundEffect>("Hir_SFX/Hir_002"); 
            SFX_Hir02 = Content.Load<SoundEffect>("Hir_SFX/Hir_003"); 
            SFX_Hir03 = Content.Load<SoundEffect>("Hir_SFX/Hir_004"); 
            SFX_Hir04 = Content.Load<SoundEffect>("Hir_SFX/Hir_005"); 
            SFX_Hir05 = Content.Load<SoundEffect>("Hir_SFX/Hir_006"); 
            SFX_Hir06 = Content.Load<SoundEffect>("Hir_SFX/Hir_007"); 
            SFX_Hir07 = Content.Load<SoundEffect>("Hir_SFX/Hir_008"); 
            SFX_Hir08 = Content.Load<SoundEffect>("Hir_SFX/Hir_009"); 
            SFX_Hir09 = Content.Load<SoundEffect>("Hir_SFX/Hir_010"); 
            SFX_Hir10 = Content.Load<SoundEffect>("Hir_SFX/Hir_011"); 
            SFX_Hir11 = Content.Load<SoundEffect>("Hir_SFX/Hir_012"); 
            SFX_Hir12 = Content.Load<SoundEffect>("Hir_SFX/Hir_013"); 
            SFX_Hir13 = Content.Load<SoundEffect>("Hir_SFX/Hir_014"); 
            SFX_Hir14 = Content.Load<SoundEffect>("Hir_SFX/Hir_015"); 
            SFX_Hir15 = Content.Load<SoundEffect>("Hir_SFX/Hir_016"); 
            SFX_Hir16 = Content.Load<SoundEffect>("Hir_SFX/Hir_017"); 
            SFX_Hir17 = Content.Load<SoundEffect>("Hir_SFX/Hir_018"); 
            SFX_Hir18 = Content.Load<SoundEffect>("Hir_SFX/Hir_019"); 
            SFX_Hir19 = Content.Load<SoundEffect>("Hir_SFX/Hir_020"); 
            SFX_Hir20 = Content.Load<SoundEffect>("Hir_SFX/Hir_021"); 
            SFX_Hir21 = Content.Load<SoundEffect>("Hir_SFX/Hir_022"); 
            SFX_Hir22 = Content.Load<SoundEffect>("Hir_SFX/Hir_023"); 
            SFX_Hir23 = Content.Load<SoundEffect>("Hir_SFX/Hir_024"); 
            SFX_Hir24 = Content.Load<SoundEffect>("Hir_SFX/Hir_025"); 
            SFX_Hir25 = Content.Load<SoundEffect>("Hir_SFX/Hir_026"); 
            SFX_Hir26 = Content.Load<SoundEffect>("Hir_SFX/Hir_027"); 
            SFX_Hir27 = Content.Load<SoundEffect>("Hir_SFX/Hir_028"); 
            SFX_Hir28 = Content.Load<SoundEffect>("Hir_SFX/Hir_029"); 
            SFX_Hir29 = Content.Load<SoundEffect>("Hir_SFX/Hir_030"); 
            SFX_Hir30 = Content.Load<SoundEffect>("Hir_SFX/Hir_031"); 
            SFX_Hir31 = Content.Load<SoundEffect>("Hir_SFX/Hir_032"); 
            SFX_Hir32 = Content.Load<SoundEffect>("Hir_SFX/Hir_033"); 
            SFX_Hir33 = Content.Load<SoundEffect>("Hir_SFX/Hir_034"); 
            SFX_Hir34 = Content.Load<SoundEffect>("Hir_SFX/Hir_035"); 
            SFX_Hir35 = Content.Load<SoundEffect>("Hir_SFX/Hir_036"); 
            SFX_Hir36 = Content.Load<SoundEffect>("Hir_SFX/Hir_037"); 
            SFX_Hir37 = Content.Load<SoundEffect>("Hir_SFX/Hir_038"); 
            SFX_Hir38 = Content.Load<SoundEffect>("Hir_SFX/Hir_039"); 
            SFX_Hir39 = Content.Load<SoundEffect>("Hir_SFX/Hir_040"); 
            SFX_Hir40 = Content.Load<SoundEffect>("Hir_SFX/Hir_041"); 
            SFX_Hir41 = Content.Load<SoundEffect>("Hir_SFX/Hir_042"); 
            SFX_Hir42 = Content.Load<SoundEffect>("Hir_SFX/Hir_043");
            SFX_Hir43 = Content.Load<SoundEffect>("Hir_SFX/Hir_044");
            SFX_Hir44 = Content.Load<SoundEffect>("Hir_SFX/Hir_045");
            SFX_Hir45 = Content.Load<SoundEffect>("Hir_SFX/Hir_046");
            
            
            
            
            
            
            
            

            SFX_Hit00 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_00");
            SFX_Hit01 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_01");
            SFX_Hit02 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_02");
            SFX_Hit03 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_03");
            SFX_Hit04 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_04");
            SFX_Hit05 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_05");
            SFX_Hit06 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_06");
            SFX_Hit07 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_07");
            SFX_Hit08 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_08");
            SFX_Hit09 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_09");
            SFX_Hit10 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_10");
            SFX_Hit11 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_11");
            SFX_Hit12 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_12");
            SFX_Hit13 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_13");
            SFX_Hit14 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_14");
            SFX_Hit15 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_15");
            SFX_Hit16 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_16");
            SFX_Hit17 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_17");
            SFX_Hit18 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_18");
            SFX_Hit19 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_19");
            SFX_Hit20 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_20");
            SFX_Hit21 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_21");
            SFX_Hit22 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_22");
            SFX_Hit23 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_23");
            SFX_Hit24 = Content.Load<SoundEffect>("Hiragana_SFX/Hit_24");





            SFX_Hig00 = Content.Load<SoundEffect>("Hig_SFX/Hig_001");
            SFX_Hig01 = Content.Load<SoundEffect>("Hig_SFX/Hig_002");
            SFX_Hig02 = Content.Load<SoundEffect>("Hig_SFX/Hig_003");
            SFX_Hig03 = Content.Load<SoundEffect>("Hig_SFX/Hig_004");
            SFX_Hig04 = Content.Load<SoundEffect>("Hig_SFX/Hig_005");
            SFX_Hig05 = Content.Load<SoundEffect>("Hig_SFX/Hig_006");
            SFX_Hig06 = Content.Load<SoundEffect>("Hig_SFX/Hig_007");
            SFX_Hig07 = Content.Load<SoundEffect>("Hig_SFX/Hig_008");
            SFX_Hig08 = Content.Load<SoundEffect>("Hig_SFX/Hig_009");
            SFX_Hig09 = Content.Load<SoundEffect>("Hig_SFX/Hig_010");
            SFX_Hig10 = Content.Load<SoundEffect>("Hig_SFX/Hig_011");
            SFX_Hig11 = Content.Load<SoundEffect>("Hig_SFX/Hig_012");
            SFX_Hig12 = Content.Load<SoundEffect>("Hig_SFX/Hig_013");
            SFX_Hig13 = Content.Load<SoundEffect>("Hig_SFX/Hig_014");
            SFX_Hig14 = Content.Load<SoundEffect>("Hig_SFX/Hig_015");
            SFX_Hig15 = Content.Load<SoundEffect>("Hig_SFX/Hig_016");
            SFX_Hig16 = Content.Load<SoundEffect>("Hig_SFX/Hig_017");
            SFX_Hig17 = Content.Load<SoundEffect>("Hig_SFX/Hig_018");
            SFX_Hig18 = Content.Load<SoundEffect>("Hig_SFX/Hig_019");
            SFX_Hig19 = Content.Load<SoundEffect>("Hig_SFX/Hig_020");
            SFX_Hig20 = Content.Load<SoundEffect>("Hig_SFX/Hig_021");
            SFX_Hig21 = Content.Load<SoundEffect>("Hig_SFX/Hig_022");
            SFX_Hig22 = Content.Load<SoundEffect>("Hig_SFX/Hig_023");
            SFX_Hig23 = Content.Load<SoundEffect>("Hig_SFX/Hig_024");
            SFX_Hig24 = Content.Load<SoundEffect>("Hig_SFX/Hig_025");
            SFX_Hig25 = Content.Load<SoundEffect>("Hig_SFX/Hig_026");
            SFX_Hig26 = Content.Load<SoundEffect>("Hig_SFX/Hig_027");
            SFX_Hig27 = Content.Load<SoundEffect>("Hig_SFX/Hig_028");
            SFX_Hig28 = Content.Load<SoundEffect>("Hig_SFX/Hig_029");
            SFX_Hig29 = Content.Load<SoundEffect>("Hig_SFX/Hig_030");
            SFX_Hig30 = Content.Load<SoundEffect>("Hig_SFX/Hig_031");
            SFX_Hig31 = Content.Load<SoundEffect>("Hig_SFX/Hig_032");
            SFX_Hig32 = Content.Load<SoundEffect>("Hig_SFX/Hig_033");



            SFX_Crate = Content.Load<SoundEffect>("Music/bassdrum02");


            SongCutOffSting = Content.Load<SoundEffect>("Music/SongOverSting");

            SFX_AlarmNote = Content.Load<SoundEffect>("Music/alarm");
            SFX_CollisionA = Content.Load<SoundEffect>("Music/Collision");
            SFX_Swoosh = Content.Load<SoundEffect>("Music/Swoosh");

            SFX_Confirm = Content.Load<SoundEffect>("Music/Confirm");
            SFX_Back = Content.Load<SoundEffect>("Music/Back");

            SFX_Next = Content.Load<SoundEffect>("Music/NextButton");
            SFX_No = Content.Load<SoundEffect>("Music/No");
            SFX_FireWork = Content.Load<SoundEffect>("Music/FireWork");
            SFX_FireWork2 = Content.Load<SoundEffect>("Music/FireWork2");

            SFX_FT01 = Content.Load<SoundEffect>("Music/001");
            SFX_FT02 = Content.Load<SoundEffect>("Music/002");
            SFX_FT04 = Content.Load<SoundEffect>("Music/004");






        }




        /// <summary>
        /// Maps an index to a UI or firework sound at SFXVolume; the parameter name lists the cases
        /// in order. Indices outside 0 to 7 play nothing.
        /// </summary>
        public virtual void PlayButtonSound(int Confirm_Back_Next_No_FireWork_FW1_FW2_FW3)
        {
            switch (Confirm_Back_Next_No_FireWork_FW1_FW2_FW3)
            {
      
                case 0:
                    PlaySoundEffect(SFX_Confirm, SFXVolume);
                    break;
                case 1:
                    PlaySoundEffect(SFX_Back, SFXVolume);
                    break;
                case 2:
                    PlaySoundEffect(SFX_Next, SFXVolume);
                    break;
                case 3:
                    PlaySoundEffect(SFX_No, SFXVolume);
                    break;
                case 4:
                    PlaySoundEffect(SFX_FireWork, SFXVolume);
                    break;
                case 5:
                    PlaySoundEffect(SFX_FireWork2, SFXVolume);
                    break;
                case 6:
                    // XNA pitch spans one octave per 1.0, so 1/12 raises this firework by one
                    // semitone and 2/12 by two.
                    PlaySoundEffect(SFX_FireWork2, SFXVolume, (1.0f/12));
                    break;
                case 7:
                    PlaySoundEffect(SFX_FireWork2, SFXVolume, (2.0f/12));
                    break;
            }

        }


        /// <summary>
        /// Each call creates a new instance, so the same sound can overlap itself. The instance is
        /// kept in ActiveInstances so that CleanSoundEffects can dispose it after it stops.
        /// </summary>
        public void PlaySoundEffect(SoundEffect thisSound, float Vol, float Pitch)
        {
            SoundEffectInstance instance = thisSound.CreateInstance();
            instance.Volume = Vol;
            instance.Pitch = Pitch;
            instance.Play();
            ActiveInstances.Add(instance);


        }

        public void PlaySoundEffect(SoundEffect thisSound, float Vol)
        {
            // A pitch of 0 plays the sound unshifted.
            PlaySoundEffect(thisSound, Vol, 0);
        }

        /// <summary>
        /// Disposes and drops every tracked instance that has stopped.
        /// </summary>
        private void CleanSoundEffects()
        {
            // Walking backwards keeps RemoveAt from shifting entries that have not been visited
            // yet.
            for (int i = ActiveInstances.Count - 1; i >= 0; i--)
            {
                if (ActiveInstances[i].State == SoundState.Stopped)
                {
                    ActiveInstances[i].Dispose();
                    ActiveInstances.RemoveAt(i);
                }
            }
        }




    }



}
