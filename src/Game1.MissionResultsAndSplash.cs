/*
 * Runs the mission results screen, the pause menu and menu button styling, the start-up splash
 * screens, and helpers for automatic taps. SetUpMissionModeResultsScreen must run first: it turns
 * hit and miss totals into a 0 to 100 score and a 0 to 3 rank, stores any new best, and places the
 * rank icon below the screen. Each frame UpdateMissionResultsScreen slides the icon to centre,
 * counts the shown score up and steps the level icon, while drawMissionmodeResultsScreen draws it.
 * The splash screens share SplashTimer, screenfade and iGameState through ScreenBehaviour, which
 * moves to the next state after each fade-out.
 */
namespace Hirigana_Beat
{
    using System;
    using System.Linq;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;



    public partial class Game1 : Game
    {
/// <summary>
/// Styles menu buttons for gamepad play only. Outside LevelSelect and study mode, a selected button
/// pulses with alphaCycleSlave.fAlpha and an unselected one is dimmed. In those two modes the
/// colours depend on HiraganaMissionModifier: 0 gives the same pair of styles, 3 gives a different
/// colour set, and any other value leaves the buttons' colours as they were.
/// </summary>
private void UpdateMenuButtonControllerColors()
        {
            if (FlagSettings.Platform_GamePadSupported)
            {
                for (var i = 0; i < menubuttonsArray.Count(); i++)
                {

                    if (MenuMode != MenuModeenum.LevelSelect && MenuMode != MenuModeenum.CharacterDisplay_StudyMode)
                    {
                        if (menubuttonsArray[i].isButtonSelected)
                        {
                            menubuttonsArray[i].SetColours(false, 0f, 0.3f, 0.8f, 1f, 0f, 0f, 0f);
                            // fAlpha is advanced each frame in DoEveryLoop, so this alpha pulses
                            // while the button stays selected.
                            menubuttonsArray[i].SetAlpha(false, 0f, 1f * alphaCycleSlave.fAlpha, 0f);
                            menubuttonsArray[i].TextDrawColor = new Color(1f, 1f, 1f, 1f);
                        }
                        else
                        {
                            menubuttonsArray[i].SetColours(false, 0f, 0.3f, 0.5f, 0.8f, 0.4f, 0.5f, 0.5f);
                            menubuttonsArray[i].SetAlpha(false, 0f, 1f, 1f);
                            menubuttonsArray[i].TextDrawColor = new Color(0.8f, 0.8f, 0.8f, 1f);
                        }

                    }


                    #region StudyMode Stuff

                    else if (menubuttonsArray[i].isButtonSelected && HiraganaMissionModifier == 0)
                    {
                        menubuttonsArray[i].SetColours(false, 0f, 0.3f, 0.8f, 1f, 0f, 0f, 0f);
                        menubuttonsArray[i].SetAlpha(false, 0f, 1f * alphaCycleSlave.fAlpha, 0f);
                        menubuttonsArray[i].TextDrawColor = new Color(1f, 1f, 1f, 1f);

                    }
                    else if (!menubuttonsArray[i].isButtonSelected && HiraganaMissionModifier == 0)
                    {
                        menubuttonsArray[i].SetColours(false, 0f, 0.3f, 0.5f, 0.8f, 0.4f, 0.5f, 0.5f);
                        menubuttonsArray[i].SetAlpha(false, 0f, 1f, 0f);
                        menubuttonsArray[i].TextDrawColor = new Color(0.8f, 0.8f, 0.8f, 1f);


                    }
                    else if (menubuttonsArray[i].isButtonSelected && HiraganaMissionModifier == 3)
                    {
                        menubuttonsArray[i].SetColours(false, 0f, 0.95f, 0.39f, 0.39f, 0f, 0f, 0f);
                        menubuttonsArray[i].SetAlpha(false, 0f, 1f * alphaCycleSlave.fAlpha, 0f);
                        menubuttonsArray[i].TextDrawColor = new Color(1f, 1f, 1f, 1f);

                    }
                    else if (!menubuttonsArray[i].isButtonSelected && HiraganaMissionModifier == 3)
                    {
                        menubuttonsArray[i].SetColours(false, 0f, 0.67f, 0.13f, 0.13f, 0f, 0f, 0f);
                        menubuttonsArray[i].SetAlpha(false, 0f, 1f, 1f);
                        menubuttonsArray[i].TextDrawColor = new Color(0.8f, 0.8f, 0.8f, 1f);


                    }
                    #endregion



                }

            }

        }









        /// <summary>
        /// Lets each button read this frame's touch, tap and controller input and assign its press
        /// flags, then styles it. Selected buttons pulse at half of the cycling alpha and others
        /// stay at a fixed 0.2 alpha.
        /// </summary>
        private void UpdatePauseMenu()
        {

           
            foreach (var t in menubuttonsArray)
            {
                // Every press flag is passed by out, so each button's update assigns all of them
                // on every call.
                t.UpdateMenuButtonPresses(DeltaTime, ScreenResolution, GestureTapLocation, TouchLocation, this, MenuMode,
                                          menubuttonsArray.Count(), out MissionModePressed, out ViewAchievements, out StartButtonPressed,
                                          out BackPressed, out SongSelectPressed, out UpgradePressed, out ViewStatsPressed,
                                          out DifficultyPressed, out IAPHirraganaPressed, out IAPKatakanaPressed, out IAPBonusSongPressed, out IAPMegaPackPressed,
                                          out NextStatsScreenPressed,
                                          out SkipTutorialPressed, out ExtrasButtonPressed, out GameSettingsPressed, out OptionsPressed,
                                          out Aldezopressed, out MoreGamesPressed, out ReadModePressed, out CharacterModePressed,
                                          out MusicVolumePressed, out SFXVolumePressed, out ChangeGraphicsFidelityPressed, out DeleteSaveDataPressed,
                                          out ControllerModePressed, out ConfirmDeletePressed, out CancelDeletePressed,out SwitchMissionModeHiraganaPressed,
                                          out AnyButtonPressed, out WP7_PurchaseFromOptions,out RateOurApp,out RateOurNoThanks, out PressedRestore,out RandomSongPressed,out PlayWordMode);



                if (t.isButtonSelected)
                {
                     t.SetColours(false, 0f, 0.8f, 0.8f, 0.8f, 0f, 0f, 0f);

                    t.SetAlpha(false, 0f, 0.5f * alphaCycleSlave.fAlpha, 0.2f);
                    t.TextDrawColor = new Color(1f, 1f, 1f, 1f);
                }
                else // not selected
                {
                     t.SetColours(false, 0f, 0.5f, 0.5f, 0.5f, 0f, 0f, 0f);
                    t.SetAlpha(false, 0f, 0.2f, 0.2f);
                    t.TextDrawColor = new Color(0.8f, 0.8f, 0.8f, 1f);


                }







                // Text-only buttons get their own styling, which replaces the selected or
                // unselected styling set just above. Their background alpha is 0, so only the
                // white text shows.
                if (t.isButtonTextOnly)
                {
                    t.SetColours(false, 0f, 1f, 1f, 1f, 0f, 0f, 0f);
                    t.SetAlpha(false, 0f, 0f, 0f);
                    t.TextDrawColor = new Color(1f, 1f, 1f, 1f);
                }

            }




        }

        /// <summary>
        /// Resets the results state and computes MissionScore and Rank from the hit and miss
        /// totals. When the score beats the stored one, it saves it, may flag a new ranking, and
        /// may unlock the next mission group. It must run before UpdateMissionResultsScreen, which
        /// animates toward the values set here.
        /// </summary>
        public void SetUpMissionModeResultsScreen()
        {
            //variables
            NewMissionUnlockedSpawnCounter = 0;
            NewMissionUnlockedSpawnTimer = 0f;
            NewMissionUnlocked = false;


            newHighScore = false;
            Rank = 0;
            MissionScore = 0;
            DisplayedMissionScore = 0f;
            MissionOverTransition = false;
            musicplayed = false;
            Leveltobedrawn = 0;


            // The tutorial takes 2 misses and 7 hits off the totals before scoring.
            if (Mode_TutorialMode)
            {
                TotalMissedButtons -= 2f;
                totalHitButtons -= 7f;
            }

            // For song 6, a miss total above 2 is scaled down to 70 percent, e.g. 10 misses count
            // as 7.
            if (CurrentSong == 6 && TotalMissedButtons > 2f)
            {
                TotalMissedButtons *= 0.7f;
            }

            // With no hits the score stays 0, which also avoids 0/0 when both totals are zero.
            // Example: 45 hits and 5 misses give 45/50*100 = 90. The cast truncates, and the
            // result is capped at 100 because the tutorial adjustment can push the ratio above 1.
            if (totalHitButtons != 0f)
            {
                MissionScore = (int)((totalHitButtons / (TotalMissedButtons + totalHitButtons)) * 100f);
                if (MissionScore > 100)
                {
                    MissionScore = 100;
                }

            }

            // A tutorial with at least one hit is raised to at least rank1Threshold, so it always
            // reaches rank 1.
            if (Mode_TutorialMode && totalHitButtons > 0f)
            {
                if (MissionScore < rank1Threshold)
                {
                    MissionScore = rank1Threshold;
                }
                
            }


            // Stops any stars still active from an earlier results screen.
            foreach (var t in ExplodingMissionStars)
            {
                t.Active = false;
                
            }

            // A perfect 100 is kept only when nothing was missed; any miss caps the score at 99.
            if (MissionScore == 100 && TotalMissedButtons > 0f)
            {
                MissionScore = 99;
            }

            // Rank stays 0 below rank1Threshold. Otherwise it is the highest of 3, 2 or 1 whose
            // threshold the score reaches.
            if (MissionScore >= rank3Threshold)
            {
                Rank = 3;
            }
            else if (MissionScore >= rank2Threshold)
            {
                Rank = 2;
            }
            else if (MissionScore >= rank1Threshold)
            {
                Rank = 1;
            }


            // MissionScores is indexed by the mission plus missionScoreArrayModifier. Only a score
            // above the stored one changes saved data.
            if (MissionScores[CurrentMission + missionScoreArrayModifier] < MissionScore)
            {
                // Integer division finds the block of three missions, and 1 + block*3 picks its
                // middle one. Missions 3, 4 and 5 all give 4, and 7 gives 7.
                var groupCentreMission = CurrentMission / 3;
                groupCentreMission = 1 + (groupCentreMission * 3);
                // The group score and level are read before the new score is stored, so they can
                // be compared with the values after it.
                var OldGroupScore = GetGroupScore(groupCentreMission, false);
                var OldLevel = GetLevel(CurrentMission, true);
                
                if (GetLevel(MissionScore, false) > OldLevel)
                {
                    newHighScore = true;
                }

                // Mission 0's score is also copied to a second slot. With modifier 0 that slot is
                // MissionScores[TotalMissions]; otherwise it is MissionScores[0]. The copy is only
                // raised, never lowered.
                if (CurrentMission == 0)
                {
                    if (missionScoreArrayModifier == 0)
                    {
                        if (MissionScores[TotalMissions] < MissionScore)
                        {
                            MissionScores[TotalMissions] = MissionScore;
                        }
                    }
                    else if (MissionScores[0] < MissionScore)
                            {
                                MissionScores[0] = MissionScore;
                            }

                }

                MissionScores[CurrentMission + missionScoreArrayModifier] = MissionScore;

                SaveHighScores();



                // Rank levels are rebuilt after saving, so the group score read next includes the
                // new score.
                SetUpRankLevels();

                var groupscore = GetGroupScore(groupCentreMission, false);

                // The unlock limit leaves out the last world page unless both Hiragana is fully
                // unlocked and Katakana is unlocked.
                var katakanamodifier = 1;

                if (HiraganaFullyUnlocked && KatakanaUnlocked)
                {
                    katakanamodifier = 0;
                }


                // A new group unlocks only on the run that lifts the group score from below 6 to 6
                // or more, and not past the final group. Example: 3 world pages with the modifier
                // at 1 allow this for missions below (2*12)-3 = 21.
                if (groupscore >= 6 && OldGroupScore < 6 && CurrentMission < ((NumberOfWorldPages - (katakanamodifier))*12) - 3)
                {

                    

                    // Each world page holds 12 missions. Clearing one of the last three on a page
                    // (9 to 11 on page 0) moves the view to the next page.
                    if (CurrentMission >= (MissionWorldPage + 1) * 12 - 3)
                    {
                        MissionWorldPage++;
                    }




                    NewMissionUnlocked = true;
                    // The unlock effect spawns 20 times, with a 0.4 timer before the first spawn.
                    NewMissionUnlockedSpawnCounter = 20;
                    NewMissionUnlockedSpawnTimer = 0.4f;




                    
                }
            }


            // The rank icon starts centred horizontally at 1.5 screen heights, below the bottom
            // edge, and slides up to the screen centre. On dual-screen platforms a horizontal
            // offset of half the top screen's extra width, scaled by the window zoom, is added.
            RankUpPosition = new Vector2(ScreenResolution.X*0.5f, ScreenResolution.Y*1.5f);
            RankUpTargetPosition = ScreenResolution*0.5f;
            RankingLerpTimer = 1f;
            RankUpPosOffset = Vector2.Zero;
            if (FlagSettings.Platform_DualScreen)
            {
                RankUpPosOffset.X += (SplitScreenController.TopScreenOffsetFor3DS*0.5f)* SplitScreenController.WindowsScreenResZoom;
            }



        }

        /// <summary>
        /// Runs the results sequence from DeathTimer. The icon slides in, then the shown score
        /// counts up after 0.5 s and triggers level-up bursts. After 3 s, input starts the icon
        /// sliding off the top, and the screen exits once it passes -0.3 screen heights.
        /// </summary>
        public void UpdateMissionResultsScreen(float DeltaTime)
        {
            DeathTimer += DeltaTime;


            // Music starts only once, after the song is over and the icon has reached the centre.
            // Track 2 plays for a new ranking and track 3 otherwise.
            if (!musicplayed)
            {
                if (SongOver)
                {
                    if (RankUpPosition == RankUpTargetPosition)
                    {
                        musicplayed = true;
                        if (newHighScore)
                        {
                            PlayMusic(2);
                        }
                        else
                        {
                            PlayMusic(3);
                        }

                    }

                }
            }



            foreach (var t in ExplodingMissionStars)
            {
                t.UpdatefallingHiragana(DeltaTime, ScreenResolution, true);
            }

            if (RankUpPosition != RankUpTargetPosition)
            {
                // The timer starts at 1, and the 0.25 and 0 arguments control the lerp speed. Each
                // call moves RankUpPosition toward the target until they are equal, and the music
                // check above waits for that.
                MathStuff.LerpVector(DeltaTime, 0.25f, 0f, ref RankingLerpTimer, RankUpTargetPosition, ref RankUpPosition);
            }
            if (DisplayedMissionScore < MissionScore)
            {
                // The score counts up at 40 points a second after a 0.5 s pause and is clamped to
                // the real score. A score of 80 takes 2 s to reach.
                if (DeathTimer > 0.5f)
                {
                    DisplayedMissionScore += DeltaTime * 40f;
                    if (DisplayedMissionScore > MissionScore)
                    {
                        DisplayedMissionScore = MissionScore;
                    }
                }
            }

            if (DeathTimer > 3f)
            {
                if (MissionOverTransition == false)
                {

                    // The && terms group together before the ||. This is either a tap in the lower
                    // right area (x at least 60 percent, y at least 40 percent of the screen) or a
                    // gamepad confirm. Sending the target to minus half a screen height and
                    // resetting the lerp timer slides the icon off the top.
                    if ((GestureTapLocation.X >= ScreenResolution.X * 0.6f) && GestureTapLocation.Y >= ScreenResolution.Y * 0.4f && DeathTimer > 2.5f ||( FlagSettings.Platform_GamePadSupported && players[0].inputstate.ConfirmPressed))
                    {
                        RankingLerpTimer = 1f;
                        MissionOverTransition = true;
                        RankUpTargetPosition.Y = -ScreenResolution.Y * 0.5f;
                        PlayButtonSound(2);

                    }




}
            }






            // This runs after the count-up, so the level icon matches this frame's
            // DisplayedMissionScore.
            UpdateLevelUpIcons();


            // When the player died this round, the results screen is left on the same frame.
            if (PlayerDiedThisRound)
            {
                ExitMissionResults();
            }




            // Exiting waits until the icon is above -0.3 screen heights, so the slide-out is seen
            // before the menu returns.
            if (MissionOverTransition && RankUpPosition.Y < -ScreenResolution.Y * 0.3)
            {
                ExitMissionResults();
            }




        }

        /// <summary>
        /// Splits the real score into Rank equal steps and sets Leveltobedrawn from how many steps
        /// the shown score has passed. Example: score 90 at rank 3 has steps at 30, 60 and 90,
        /// giving levels 1, 2 and 3 as the count passes them. The count stops at MissionScore, so
        /// the level ends equal to Rank.
        /// </summary>
        public void UpdateLevelUpIcons()
        {
            // Checking Rank == 0 first keeps the division from running with a zero rank.
            if (Rank == 0 || DisplayedMissionScore < ((float) MissionScore/(float) Rank))
            {
                Leveltobedrawn = 0;
            }

            else if (DisplayedMissionScore < (((float) MissionScore/(float) Rank)*2f))
            {
                // The burst and sound fire only when stepping up from the level below, so each
                // fires once as the count climbs. Higher levels spawn more stars: 60, then 90,
                // then 150.
                if (Leveltobedrawn == 0)
                {


                    SpawnTheExplodingLevelUpStars(RankUpPosition + RankUpPosOffset, 60);




                    PlayButtonSound(5);


                }


                Leveltobedrawn = 1;
            }
            else if (DisplayedMissionScore < (((float) MissionScore/(float) Rank)*3f))
            {

                if (Leveltobedrawn == 1)
                {
                    SpawnTheExplodingLevelUpStars(RankUpPosition + RankUpPosOffset, 90);



                    PlayButtonSound(6);

                }






                Leveltobedrawn = 2;
            }
            else
            {


                if (Leveltobedrawn == 2)
                {
                    SpawnTheExplodingLevelUpStars(RankUpPosition + RankUpPosOffset, 150);




                    PlayButtonSound(7);


                }






                Leveltobedrawn = 3;
            }
        }

        /// <summary>
        /// Fills inactive slots in the ExplodingMissionStars pool with star particles at
        /// SpawnPoint. Done is set back to false after each success until numberofparticles have
        /// spawned, then later slots are skipped. If the pool has too few free slots, fewer
        /// particles appear.
        /// </summary>
        public void SpawnTheExplodingLevelUpStars(Vector2 SpawnPoint, int numberofparticles)
        {
            var starCharacter = new StructCharacterArray(6, 0);

            bool Done = false;
            int Spawned = 0;

            foreach (var t in ExplodingMissionStars)
            {
                if (Done == false)
                {
                    Done = t.SpawnExplodingHiragana(Rnd, ScreenResolution, ButtonArray, starCharacter, false, SpawnPoint);

                    if (Done)
                    {
                        Spawned++;
                        if (Spawned < numberofparticles)
                        {
                            Done = false;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Sets up the mission mode menu before ExitToMenu, so the menu is ready when it is
        /// entered.
        /// </summary>
        public void ExitMissionResults()
        {
            setUpMissionModeMenu();
            ExitToMenu();
        }

        /// <summary>
        /// Draws the stars, the ranking text and the rank icon. The icon's source rectangle picks a
        /// 64-pixel column of the sheet: column 0 for rank 0 or level 0, then 64, 128 and 192 for
        /// levels 1 to 3. On dual-screen platforms the bottom viewport (1) gets no text or icon,
        /// and the top viewport (0) gets no Next button.
        /// </summary>
        public void drawMissionmodeResultsScreen()
        {
            foreach (var t in ExplodingMissionStars)
            {
                t.DrawExplodingHiragana(ButtonArray, pointSpriteBatch, tMissionModeButton, distancefonts, hiraganaSpriteBatch);
            }
            var isDualScreenTopViewport = false;
            if (FlagSettings.Platform_DualScreen && SplitScreenController.CurrentViewport == 0)
            {
                isDualScreenTopViewport = true;
            }

            if (!(FlagSettings.Platform_DualScreen && SplitScreenController.CurrentViewport == 1))
            {
                // The heading and score text are hidden once the slide-out starts.
                if (MissionOverTransition == false)
                {
                    if (newHighScore)
                    {
                        DrawJustifiedText(Engine.Localization.Localization.GetText("You earned a new ranking", 198),
                                          (ScreenResolution.X/6000f), new Vector2(ScreenResolution.X/2f, ScreenResolution.Y*0.1f), Color.White, 1,
                                          true, ScreenResolution);
                    }
                    else
                    {
                        DrawJustifiedText(Engine.Localization.Localization.GetText("Your ranking this time:", 199),
                                          (ScreenResolution.X/6000f), new Vector2(ScreenResolution.X/2f, ScreenResolution.Y*0.1f), Color.White, 1,
                                          true, ScreenResolution);
                    }

                    DrawJustifiedText(Engine.Localization.Localization.GetText("Your Score : ", 200) + (int)DisplayedMissionScore, (ScreenResolution.X / 12000f), new Vector2(ScreenResolution.X / 2f, ScreenResolution.Y * 0.3f), Color.Yellow, 1, true, ScreenResolution);
                }

                if (Rank == 0)
                {
                    // The origin (32,32) centres the 64-pixel cell on the position, and the scale
                    // makes it width/300 times its pixel size.
                    pointSpriteBatch.Draw(tMissionModeButton, RankUpPosition + RankUpPosOffset, new Rectangle(0, 0, 64, 64), Color.White, 0f,
                        new Vector2(32, 32), (ScreenResolution.X/300f), SpriteEffects.None, 0f);
                }
                else if (Leveltobedrawn == 0)
                {
                    pointSpriteBatch.Draw(tMissionModeButton, RankUpPosition + RankUpPosOffset, new Rectangle(0, 0, 64, 64), Color.White, 0f,
                        new Vector2(32, 32), (ScreenResolution.X/300f), SpriteEffects.None, 0f);
                }
                else if (Leveltobedrawn == 1)
                {
                    pointSpriteBatch.Draw(tMissionModeButton, RankUpPosition + RankUpPosOffset, new Rectangle(64, 0, 64, 64), Color.White, 0f,
                        new Vector2(32, 32), (ScreenResolution.X/300f), SpriteEffects.None, 0f);
                }
                else if (Leveltobedrawn == 2)
                {
                    pointSpriteBatch.Draw(tMissionModeButton, RankUpPosition + RankUpPosOffset, new Rectangle(128, 0, 64, 64), Color.White, 0f,
                        new Vector2(32, 32), (ScreenResolution.X/300f), SpriteEffects.None, 0f);
                }
                else
                {
                    pointSpriteBatch.Draw(tMissionModeButton, RankUpPosition + RankUpPosOffset, new Rectangle(192, 0, 64, 64), Color.White, 0f,
                        new Vector2(32, 32), (ScreenResolution.X/300f), SpriteEffects.None, 0f);
                }
            }



            if (isDualScreenTopViewport == false && MissionOverTransition == false)
            {
                Draw_Next_TextButton(3f);
            }

        }





        /// <summary>
        /// Runs each frame before mode-specific updates. It advances the alpha cycle read through
        /// alphaCycleSlave.fAlpha by the button styling, updates the screen fade, and maps raw
        /// input into each player's input state.
        /// </summary>
        public void DoEveryLoop()
        {
            alphaCycleSlave.AlphaCycle(alphaCycleTime, alphaCycleMax, alphaCycleMin);
            alphaCycleSlave.UpdateColours(DeltaTime);


            screenfade.Update(DeltaTime);

            //reads buttons and prepares input map data
            SetUpAllInputData();
            
            for (int i = 0; i < MaxNumberOfPlayers; i++)
            {
                players[i].SetInputMap(gamepadstates_premapped[i],reartouchpad_premapped,i,MultiTouchTapArray);
            }
        }

        /// <summary>
        /// Loads the splash overlay and intro sound through SplashMngr, loads the walk-cycle and
        /// mission icon textures through Content, and creates the splash manager used by the spring
        /// splash update and draw.
        /// </summary>
        private void LoadSplashScreenAssets()
        {
            SRSplashOverLay = SplashMngr.Load<Texture2D>("SRSplash_OverLay");
            tMihiroWalkcycle = Content.Load<Texture2D>("MihiroWalk");
            SFXGB = SplashMngr.Load<SoundEffect>("Music/GBIntro");
            tMissionModeButton = Content.Load<Texture2D>("MissionModeIcons");
            splashmanager = new SplashScreenManager();

        }

        /// <summary>
        /// Runs the spring splash for at most 7 s. After 0.3 s YOffset.Y rises by 120*RenderScale
        /// per second and is clamped at 0. The intro sound plays once, on the first update that
        /// finds the offset already at 0.
        /// </summary>
        private void UpdateSpringSplashScreen(float DeltaTime)
        {

            // Screens shorter than 480 pixels scale by width against 800, e.g. 0.6 for 480 wide.
            if (ScreenResolution.Y < 480f)
            {
                RenderScale = ScreenResolution.X/800f;
            }


            ScreenBehaviour(DeltaTime, 7f);

            if (SplashTimer > 0.3f)
            {

                if (SFXPlayed == false && YOffset.Y == 0f)
                {
                    SFXPlayed = true;
                    PlaySoundEffect(SFXGB, SFXVolume);
                }
                YOffset.Y += DeltaTime * 120f*RenderScale;
                YOffset.Y = MathHelper.Min(YOffset.Y, 0f);
            }


            splashmanager.UpdateSplashScreen(ScreenResolution);

        }
        private void DrawSpringSplash()
        {
                splashmanager.DrawSplashScreen(RenderScale, pointSpriteBatch, SRSplashOverLay, tMihiroWalkcycle,
                            ScreenResolution, YOffset,this);
        }
        /// <summary>
        /// The 10 by 10 source region scaled by a tenth of the resolution covers the whole screen.
        /// Outside the top dual-screen viewport, the full texture is also drawn near the bottom
        /// right corner, with origin (255,255) and scaled by RenderScale.
        /// </summary>
        private void DrawHeadPhonesSplash()
        {
            if (SplitScreenController.CurrentViewport == 0 && FlagSettings.Platform_DualScreen)
            {
                spriteBatch.Draw(LoadingScreenHeadPhones, new Vector2(0f * ScreenResolution.X / 10, 0f * ScreenResolution.Y / 10), new Rectangle(0, 0, 10, 10), Color.White,
                            0f, new Vector2(0, 0), (ScreenResolution * 0.1f), SpriteEffects.None, 0f);
            }
            else
            {
                spriteBatch.Draw(LoadingScreenHeadPhones, new Vector2(0f * ScreenResolution.X / 10, 0f * ScreenResolution.Y / 10), new Rectangle(0, 0, 10, 10), Color.White,
                            0f, new Vector2(0, 0), (ScreenResolution * 0.1f), SpriteEffects.None, 0f);
                spriteBatch.Draw(LoadingScreenHeadPhones, new Vector2(ScreenResolution.X * 0.95f, ScreenResolution.Y - (ScreenResolution.X * 0.05f)), null, Color.White, 0f, new Vector2(255,255), RenderScale ,SpriteEffects.None, 0f);
            }


            
        }
        /// <summary>
        /// Loads the main assets while the headphones splash is showing. The load waits until no
        /// fade is running, and then one more update. The first such update only sets
        /// LoadAssetFrameWait, and the next loads everything once.
        /// </summary>
        private void UpdateHeadphonesSplash(float DeltaTime)
        {
            
            if (!screenfade.FadeActive && LoadedAssets == false && LoadAssetFrameWait == true)
            {
                LoadSFXFiles();
                GameText.createtextarray();
                LoadAssets();
                LoadedAssets = true;



            }
            else if (!screenfade.FadeActive && LoadedAssets == false && LoadAssetFrameWait == false)
            {
                LoadAssetFrameWait = true;
            }

            // RenderScale is height against 480, capped at 1.
            RenderScale = ScreenResolution.Y / 480f;
            if (RenderScale > 1f)
            {
                RenderScale = 1f;
            }

            

            // The splash timer and exit checks run only once assets are loaded or during the first
            // 0.5 s, so this screen cannot fade out before loading ends.
            if (LoadedAssets || SplashTimer < 0.5f)
            {

                ScreenBehaviour(DeltaTime,2f);
                


            }

        }

        /// <summary>
        /// Shared splash timing. Once a fade-out finishes, it starts a fade-in, moves iGameState to
        /// the next state and resets the timer. After 0.5 s, a fade-out starts when MaxScreenTime
        /// has passed, the screen is tapped, or confirm is pressed, but not while a fade is active.
        /// </summary>
        private void ScreenBehaviour(float DeltaTime, float MaxScreenTime)
        {
           

            // Frames longer than 0.03533 s do not advance the timer, so a long frame such as an
            // asset load does not use up the screen's time.
            if (DeltaTime < 0.03533 )
            {
                SplashTimer += DeltaTime;
            }




                if (screenfade.FadingOut  && !screenfade.FadeActive)
                {
                    screenfade.FadeIn();
                    iGameState++;

                    SplashTimer = 0f;
                }


                if (SplashTimer > 0.5f)
                {
             
                
                
                    // Any tap with a positive X counts as a skip. AutoTap sets X to -2000 to mean
                    // no tap.
                    if ( ( ( SplashTimer > MaxScreenTime) && !screenfade.FadeActive )|| ( ((GestureTapLocation.X > 0) || (players[0].inputstate.ConfirmPressed))  && !screenfade.FadeActive))
                    {
                        screenfade.FadeOut();

                    }
                }
           



        }
        /// <summary>
        /// Simulates player taps. In touch mode with Autotap on, it clears the tap each call, then
        /// taps at AutoTapPositionXpos of the width and half the height. That tap happens only
        /// while TapWindow is below DefaultTapWindow, the window has not been tapped, and
        /// AutoSuicide is off. In controller mode it performs at most one pending tutorial press
        /// per call.
        /// </summary>
        public void AutoTap()
        {
            if (FlagSettings.IsGameplayControllerMode == false && Autotap)
            {
                GestureTapLocation.X = -2000;
                if (TapWindow < DefaultTapWindow)
                {
                    if (ThisButtonWindowHasBeenTappedIn == false)
                    {
                        if (AutoSuicide == false)
                        {
                            GestureTapLocation.X = ScreenResolution.X * AutoTapPositionXpos;
                            GestureTapLocation.Y = ScreenResolution.Y/2;
                        }
                    }
                }
            }
            else if (FlagSettings.IsGameplayControllerMode)
            {
                if (tutorialButtonAutoTap)
                {
                    tutorialButtonAutoTap = false;
                    // Each tutorial flag fires once. Lane index 0, 1 or 2 sets position 1, 2 or 3,
                    // and any other value sets position 4. The second flag is handled only after
                    // the first has been cleared.
                    if (controllerButtonIndicesInUse[0] == 0)
                    {
                        players[0].inputstate.CharacterPosition1Tapped = true;
                    }
                    else if (controllerButtonIndicesInUse[0] == 1)
                    {
                        players[0].inputstate.CharacterPosition2Tapped = true;
                    }

                    else if (controllerButtonIndicesInUse[0] == 2)
                    {
                        players[0].inputstate.CharacterPosition3Tapped = true;
                    }
                    else
                    {
                        players[0].inputstate.CharacterPosition4Tapped = true;
                    }
                }
                else if (tutorialButtonAutoTap2)
                {
                    tutorialButtonAutoTap2 = false;
                    if (controllerButtonIndicesInUse[1] == 0)
                    {
                        players[0].inputstate.CharacterPosition1Tapped = true;
                    }
                    else if (controllerButtonIndicesInUse[1] == 1)
                    {
                        players[0].inputstate.CharacterPosition2Tapped = true;
                    }

                    else if (controllerButtonIndicesInUse[1] == 2)
                    {
                        players[0].inputstate.CharacterPosition3Tapped = true;
                    }
                    else
                    {
                        players[0].inputstate.CharacterPosition4Tapped = true;
                    }
                }
            }
        }


        /// <summary>
        /// Clears all four position presses for player 0. If it runs after AutoTap in the same
        /// frame it also removes the simulated press, so the order of the two calls decides which
        /// press remains.
        /// </summary>
        public void TutorialControllerRestrictInput()
        {
            players[0].inputstate.CharacterPosition1Tapped = false;
            players[0].inputstate.CharacterPosition2Tapped = false;
            players[0].inputstate.CharacterPosition3Tapped = false;
            players[0].inputstate.CharacterPosition4Tapped = false;
        }

       
    }
}
