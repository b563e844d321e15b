/*
 * Runs one frame of the front-end menu: it updates whichever screen is active, fades the logo,
 * reads button presses, and moves between menu modes once the button exit animation has settled.
 * UpdateMenu is the entry point. Until MenuLogoScreenTimer passes 100 it only plays the intro logo
 * through UpdateIntroLogo. After that, each button that is away from rest drives a pass of press
 * handling, and that pass sets NextMenuMode and calls DoExitLerp to send the buttons off. On any
 * frame where CheckExitConditions reports every button at rest, the pending NextMenuMode is
 * applied: menu buttons are rebuilt, the title screen is reset, or GameState.GameLoop_SetUp is
 * entered. Gamepad focus movement, with hold-to-repeat, is handled separately by
 * UpdateMenuButtonControllerControls.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;
namespace Hirigana_Beat
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Per-frame menu update. The screen-specific updates run before input is read, so a
        /// screen's own logic sees last frame's button flags. Transitions are two-step: a press
        /// only chooses NextMenuMode and starts the exit lerp, and the mode switch itself happens
        /// later in this method, on the first frame all buttons are back at rest.
        /// </summary>
        void UpdateMenu(float DeltaTime)
        {
            // These four checks are independent ifs, not an else-if chain, so each is tested every
            // frame against the current MenuMode.
            if (MenuMode == MenuModeenum.Three)
                UpdateStatsScreen(DeltaTime);

            if (MenuMode == MenuModeenum.Four)
                UpdateInAppPurchases(DeltaTime);

            if (MenuMode == MenuModeenum.Seven)
                UpdateOptionsScreen(DeltaTime);


            if (MenuMode == MenuModeenum.LevelSelect)
                UpdateMissionSelect(DeltaTime);

            // Only one of these screen updates runs per frame. The two Tetris-style modes share
            // one TetrisMode instance, which can itself ask to jump to the ultra mode through its
            // out flag.
            if (MenuMode == MenuModeenum.DrawRPGMode)
            {
                UpdateInfoScreen(DeltaTime);
            }
            else if (MenuMode == MenuModeenum.CharacterDisplay_StudyMode)
            {
                UpdateStudyMode(DeltaTime);
            }
            else if (MenuMode == MenuModeenum.RateOurApp_MenuScreen)
            {
                UpdateRateOurApp(DeltaTime);
            }
            else if(MenuMode == MenuModeenum.OneHundred || MenuMode == MenuModeenum.OneHundredAndOne)
            {
                bool goToSecretMode = false;
                // GestureTapLocation is passed by ref, so the Tetris update can change or consume
                // the tap before the menu buttons below see it.
                tetrismode.UpdateTetrisMode(DeltaTime, ref GestureTapLocation, out goToSecretMode, Rnd, ScreenResolution, this);
                if(goToSecretMode)
                {
                    BeginUltraMode();
                }
            }

            // Moves the logo alpha toward its target at 2 units per second. A full 0-to-1 fade
            // therefore takes 0.5 s; at DeltaTime 0.016 each step is 0.032. The clamp stops the
            // last step from overshooting, so it lands exactly on a 0 or 1 target.
            if (LogoAlpha != LogoTargetAlpha)
            {
                if (LogoAlpha < LogoTargetAlpha)
                {
                    LogoAlpha += DeltaTime * 2.0f;                    
                }
                else
                {
                    LogoAlpha -= DeltaTime * 2.0f;
                }
                LogoAlpha = MathHelper.Clamp(LogoAlpha, 0, 1);
            }

            bool exitAnimationFinished = true;
            // Reset every frame so the switch-mode sound below plays at most once per frame, even
            // though the press-handling block can run once per moving button.
            SwitchMissionModeHiraganaFirstPress = false;            
            // The hardware back input is ignored on the title screen (mode One). Elsewhere it is
            // latched here and turned into BackPressed inside the button loop.
            if (players[0].inputstate.MenuNavigateBackTapped && MenuMode != MenuModeenum.One)
            {
                BackButtonPressed = true;
            }

            // The decorative tap explosions and falling characters keep animating on every menu
            // frame, including during the intro logo.
            CreateHiraganaTapExplosion(DeltaTime);
            UpdateFallingCharacters(DeltaTime);
            UpdateExplodingTapCharacters(DeltaTime);


            // UpdateIntroLogo sets the timer to 1000 when the intro ends, so this threshold
            // separates the intro from normal menu input.
            if (MenuLogoScreenTimer > 100.0f)
            {
                foreach (MenuButton button in menubuttonsArray)
                {
                    // Press handling runs only for a button that is still moving or whose target
                    // differs from its origin. If several buttons qualify, the whole block below
                    // runs once for each of them in the same frame, and each pass acts on the
                    // flags that button's call produced.
                    if (button.vLocation != button.vTargetLocation || button.vTargetLocation != button.vOriginLocation)
                    {
                        StartButtonPressed = false;
                        BackPressed = false;
                        SongSelectPressed = false;
                        UpgradePressed = false;
                        DifficultyPressed = false;
                        IAPHirraganaPressed = false;
                        IAPKatakanaPressed = false;
                        IAPBonusSongPressed = false;
                        IAPMegaPackPressed = false;
                        NextStatsScreenPressed = false;
                        SkipTutorialPressed = false;
                        ExtrasButtonPressed = false;
                        GameSettingsPressed = false;
                        OptionsPressed = false;
                        Aldezopressed = false;
                        MoreGamesPressed = false;
                        CharacterModePressed = false;

                        // Each flag is an out parameter, so this call overwrites every press flag
                        // with what this one button reports for the current tap, touch and menu
                        // mode.
                        button.UpdateMenuButtonPresses(DeltaTime, ScreenResolution, GestureTapLocation, TouchLocation, this, MenuMode, menubuttonsArray.Count(), out MissionModePressed,out ViewAchievements,
                             out  StartButtonPressed, out  BackPressed, out  SongSelectPressed, out  UpgradePressed,out ViewStatsPressed,
                             out  DifficultyPressed, out IAPHirraganaPressed, out  IAPKatakanaPressed, out  IAPBonusSongPressed, out  IAPMegaPackPressed,
                             out  NextStatsScreenPressed, out  SkipTutorialPressed, out  ExtrasButtonPressed, out  GameSettingsPressed, out  OptionsPressed,
                             out  Aldezopressed,out  MoreGamesPressed,out ReadModePressed,out  CharacterModePressed,out  MusicVolumePressed,out  SFXVolumePressed,
                             out ChangeGraphicsFidelityPressed,out DeleteSaveDataPressed,out ControllerModePressed,out ConfirmDeletePressed,out CancelDeletePressed,
                             out SwitchMissionModeHiraganaPressed,out AnyButtonPressed, out WP7_PurchaseFromOptions, out RateOurApp, out RateOurNoThanks, out PressedRestore, out RandomSongPressed,out PlayWordMode);




                        // Turns the latched hardware back input into a normal back press, and
                        // clears the latch so it is acted on only once.
                        if(BackButtonPressed && MenuMode != MenuModeenum.One)
                        {
                            BackPressed = true;
                            BackButtonPressed = false;
                        }     

                        // Leaving mode Nine with back saves the options data, so volume, fidelity
                        // and other changes made there persist.
                        if(BackPressed && MenuMode == MenuModeenum.Nine)
                        {
                            Save_OptionsData();
                        }

                        // The combined-pack purchase is cancelled when any two of the three
                        // unlocks (bonus song, katakana, full hiragana) are already owned.
                        // AnyButtonPressed is also cleared, so no click sound plays.
                        if(IAPMegaPackPressed)
                        {
                            if((BonusSongUnlocked == true && KatakanaUnlocked == true) ||
                                (BonusSongUnlocked == true && HiraganaFullyUnlocked == true) ||
                                (HiraganaFullyUnlocked == true && KatakanaUnlocked == true))
                            {
                                IAPMegaPackPressed = false;
                                AnyButtonPressed = false;
                            }
                        }

                        // A controller switch-mode input on the level select behaves like pressing
                        // the switch button. The sound plays only on the first such pass this
                        // frame.
                        if (players[0].inputstate.MenuNavigateSwitchModeTapped && MenuMode == MenuModeenum.LevelSelect)
                        {
                            SwitchMissionModeHiraganaPressed = true;
                            if(!SwitchMissionModeHiraganaFirstPress)
                            {
                                PlayButtonSound(0);
                            }
                            SwitchMissionModeHiraganaFirstPress = true;
                        }

                        // Any of the four purchase buttons goes to CheckUpgrades with all four
                        // flags, so it can tell which purchase was chosen.
                        if (IAPHirraganaPressed || IAPKatakanaPressed || IAPBonusSongPressed || IAPMegaPackPressed)
                        {
                            CheckUpgrades(IAPHirraganaPressed,IAPKatakanaPressed,IAPBonusSongPressed,IAPMegaPackPressed);
                        }

                        // Every button's label is refreshed from the current settings on each
                        // pass. Values changed by a press earlier in this pass show, but changes
                        // made by the mode branches further down appear on the next pass or frame.
                        foreach (MenuButton mb in menubuttonsArray)
                        {
                            mb.UpdateButtonText(CurrentSong, MenuMode, Difficulty_Arcade_Normal_Hard, Mode_TutorialMode, HiraganaFullyUnlocked, KatakanaUnlocked, BonusSongUnlocked,
                                                CurrentStatsPage, ScreenResolution, ReadingMode, CharacterEntryMode, MusicVol, SFXVolume, HiraganaMissionModifier, GraphicsFidelity,
                                                TotalButtons, RandomSongPlayback, FlagSettings.IsGameplayControllerMode);
                        }


                        // Back gets its own sound (1). The two volume buttons are left out of the
                        // generic click because the mode Nine branch plays its own sound after
                        // changing the level.
                        if (BackPressed)
                        {
                            PlayButtonSound(1);
                        }
                        else if (AnyButtonPressed && !SFXVolumePressed && !MusicVolumePressed)
                        {
                            PlayButtonSound(0);
                        }


                        // Back, or declining the rating prompt, starts the exit animation and
                        // picks where to go. Mode Two returns to the title, study mode returns to
                        // the level select, and every other mode returns to PreviousTitleScreen.
                        if (BackPressed || RateOurNoThanks)
                        {
                            DoExitLerp();
                            ForceMiniMihiroOffscreen();
                            if(MenuMode == MenuModeenum.OneHundred)
                            {
                                tetrismode.Transition(true, 0, false);
                            }

                            if (MenuMode == MenuModeenum.Two)
                            {
                                NextMenuMode = MenuModeenum.One;
                            }
                            else if (MenuMode == MenuModeenum.CharacterDisplay_StudyMode)
                            {
                                NextMenuMode = MenuModeenum.LevelSelect;
                            }
                            else
                            {
                                NextMenuMode = PreviousTitleScreen;
                            }
                            // Leaving mode Seven fades the mission overlay out.
                            if(MenuMode == MenuModeenum.Seven)
                                MissionTargetAlpha = 0.0f;

                            // Leaving the level select clears the gamepad selection state so the
                            // next entry starts fresh. Buttons 2 and 3 and their counterparts half
                            // the array later are deselected; with TotalButtons 10 those are
                            // indices 2, 7, 3 and 8.
                            if (MenuMode == MenuModeenum.LevelSelect)
                            {
                                MissionModeSetUpEntryTransition(false);                               
                                MissionButton[missionButtonSelectedIndex].selected = false;
                                menubuttonsArray[2].isButtonSelected = false;
                                menubuttonsArray[((TotalButtons / 2) + 2)].isButtonSelected = false;
                                
                                menubuttonsArray[3].isButtonSelected = false;
                                menubuttonsArray[((TotalButtons / 2) + 3)].isButtonSelected = false;                                
                                missionButtonSelectedIndex = 0;
                                arrowButtonSelectedIndex = 0;
                                topRowLastMissionButtonSet = 0;                                
                                // The bottom row starts halfway through the mission buttons; with
                                // 12 mission buttons this is 6.
                                bottomRowLastMissionButtonSet = MissionButton.Count() / 2;
                                
                                isMissionButtonSelected = true;
                                moveFromButtonToArrowFromBottomRow = false;
                                wasModeButtonSelected = false;
                                wasBackButtonSelected = false;
                                missionModeMenuNavigateHeldTimer = 0.0f;
                                isMissionModeFirstPress = true;
                                isMissionModeDirectionHeld = false;
                                isMissionModeFirstWait = true;
                                isMissionModeShoulderHeld = false;
                            }

                            // Heading back to the level select hides the logo and mission overlay,
                            // so they can fade in again when that screen is set up.
                            if (NextMenuMode == MenuModeenum.LevelSelect)
                            {
                                LogoTargetAlpha = 0.0f;
                                MissionTargetAlpha = 0.0f;
                            }

                            if (MenuMode == MenuModeenum.DrawRPGMode || MenuMode == MenuModeenum.CharacterDisplay_StudyMode)
                            {
                                MissionTargetAlpha = 0.0f;
                                LogoTargetAlpha = 0.0f;
                            }
                  

                            if (NextMenuMode == MenuModeenum.Two)
                            {
                                LogoTargetAlpha = 0.0f;
                            }

                        }
                        
                        
                        // Title screen handling. GoToLastMissionPage is set on every pass here, so
                        // the level select opens on its last page when entered from the title.
                        if (MenuMode == MenuModeenum.One)//title screen
                        {
                            GoToLastMissionPage = true;
                            // Saves options before entering the level select. setUpMissionModeMenu
                            // is called now as well as when the transition completes.
                            if (MissionModePressed)
                            {
                                Save_OptionsData();
                                NextMenuMode = MenuModeenum.LevelSelect;
                                setUpMissionModeMenu();
                                LogoTargetAlpha = 0.0f;
                                DoExitLerp();

                            }
                            else if (PlayWordMode)
                            {
                                // With this flag set, the button opens a browser page instead of
                                // starting the mode.
                                if(FlagSettings.ReplaceMenuButtonWithKickStarter)
                                {
                                    AppStoreLinker.LaunchBrowser("https://www.kickstarter.com/projects/0000000000/0000000000?token=PLACEHOLDER_TOKEN");
                                }
                                else
                                {
                                    DoExitLerp();
                                    LogoTargetAlpha = 0.0f;
                                    NextMenuMode = MenuModeenum.OneHundred;
                                    // A fresh TetrisMode is built on every entry, so no state
                                    // carries over from an earlier session.
                                    tetrismode = new TetrisMode();
                                    tetrismode.SetUpTetrisMode(ScreenResolution);
                                }
                            }
                            else if (ViewAchievements)
                            {
                                // This runs only when ViewAchievements is set; the displayed
                                // method has an empty body.
                                DisplayGameCenterAchievements();
                            }



                            else if (UpgradePressed)
                            {
                                NextMenuMode = MenuModeenum.Four;                                
                                LogoTargetAlpha = 0.0f;

                                DoExitLerp();
                            }


                            // Extras goes either straight to options (Nine) or to mode Seven,
                            // depending on the flag. The mission overlay is hidden at once by
                            // setting MissionAlpha directly rather than fading it.
                            if(ExtrasButtonPressed)
                            {
                                DoExitLerp();

                                if(FlagSettings.SkipExtrasMenuAndGoStraightToOptions)
                                {
                                    NextMenuMode = MenuModeenum.Nine;
                                }
                                else
                                {
                                    NextMenuMode = MenuModeenum.Seven;
                                }

                                MissionAlpha = 0.0f;
                                LogoTargetAlpha = 0.0f;
                            }

                        }
                        else if(MenuMode == MenuModeenum.Two || (MenuMode == MenuModeenum.CharacterDisplay_StudyMode && StartButtonPressed))
                        {
                            // Mode Two leaves mission mode. Study mode reaches this branch only
                            // when start is pressed, so starting from there keeps MissionMode as
                            // it was.
                            if(MenuMode == MenuModeenum.Two)
                                MissionMode = false;
                            ForceMiniMihiroOffscreen();
                            if(StartButtonPressed)
                            {
                                // Play is refused if any current menu button is locked. Tutorial
                                // mode skips that check.
                                bool available = CheckIfAvailableToPLay();

                                if (Mode_TutorialMode)
                                    available = true;

                                if(available )
                                {
                                    DoExitLerp();
                                    AudioPosition = 0.0f;
                                    LastFrameAudioPosition = 0.0f;

                                    // Difficulty 3 starts play directly in mode Five. The
                                    // difficulty button below only cycles between 1 and 2, so 3 is
                                    // never set there.
                                    if (Difficulty_Arcade_Normal_Hard == 3)
                                    {
                                        NextMenuMode = MenuModeenum.Five;
                                        
                                        Save_OptionsData();
                                        LogoTargetAlpha = 0.0f;
                                        MissionTargetAlpha = 0.0f;
                                    }
                                    else
                                    {
                                        Save_OptionsData();
                                        // If either ProgressHiragana[0] or ProgressHiragana[2] is
                                        // 1 or less, the player goes to DrawRPGMode first, with
                                        // the mission overlay fading in. Starting again from
                                        // DrawRPGMode skips this check and goes to mode Five.
                                        if ((ProgressHiragana[0] <= 1 || ProgressHiragana[2] <= 1) &&  MenuMode != MenuModeenum.DrawRPGMode)
                                        {
                                            NextMenuMode = MenuModeenum.DrawRPGMode;
                                            MissionAlpha = 0.0f;
                                            MissionTargetAlpha = 1.0f;
                                            LogoTargetAlpha = 0.0f;
                                            
                                        }
                                        else
                                        {
                                            MissionTargetAlpha = 0.0f;
                                            DoExitLerp();
                                            NextMenuMode = MenuModeenum.Five;
                                        }
                                    }

                                }
                                else
                                {
                                    if(Mode_TutorialMode)
                                    {
                                        NextMenuMode = MenuModeenum.Six;                                              
                                        CurrentSong = 1;
                                        Difficulty_Arcade_Normal_Hard = 1;
                                    }
                                    else
                                    {
                                        // A locked selection sends the player to mode Four.
                                        NextMenuMode = MenuModeenum.Four;
                                    }
                                    DoExitLerp();
                                    LogoTargetAlpha = 0.0f;
                                    

                                }
                            }
                            else if (ViewStatsPressed)
                            {
                                // Opens the stats screen at its first page.
                                DoExitLerp();
                                NextMenuMode = MenuModeenum.Three;
                                CurrentStatsPage = 0;
                                LogoTargetAlpha = 0.0f;
                            }
                            else if(DifficultyPressed || SongSelectPressed)
                            {
                                // The song cycles from 1 to totalsongs and wraps. For example,
                                // with totalsongs 5, song 5 becomes 6, which is reset to 1. It
                                // changes only while NextMenuMode is still Two, so a press made
                                // after a transition has been chosen does not change the song.
                                if (SongSelectPressed && Mode_TutorialMode == false && NextMenuMode == MenuModeenum.Two)
                                {
                                    CurrentSong++;
                                    if(CurrentSong > totalsongs)
                                    {
                                        CurrentSong = 1;
                                    }
                                }
                                // Difficulty alternates between 1 and 2. Tutorial mode keeps it
                                // fixed.
                                if (DifficultyPressed && Mode_TutorialMode == false)
                                {
                                    Difficulty_Arcade_Normal_Hard++;
                                    if(Difficulty_Arcade_Normal_Hard > 2)
                                    {
                                        Difficulty_Arcade_Normal_Hard = 1;
                                    }
                                }

                            }
                           
                        }
                        else if(MenuMode == MenuModeenum.Three)
                        {
                            // Stats pages advance through IncrementStatScreenPage.
                            if(NextStatsScreenPressed)
                            {
                                IncrementStatScreenPage();                                
                            }
                        }
                        else if (MenuMode == MenuModeenum.Six)
                        {
                            // Skipping the tutorial turns off the tutorial, tap-only and
                            // invincible modes, then returns to mode Two with the logo fading back
                            // in.
                            if (SkipTutorialPressed)
                            {
                                Mode_TutorialMode = false;
                                Mode_TapOnly = false;
                                Mode_Invincible = false;

                                DoExitLerp();
                                NextMenuMode = MenuModeenum.Two;
                                LogoTargetAlpha = 1.0f;
                            }
                        }
                        else if (MenuMode == MenuModeenum.Seven || MenuMode == MenuModeenum.RateOurApp_MenuScreen)
                        {
                            // Restore starts the exit lerp without changing NextMenuMode, so when
                            // the buttons settle the transition block rebuilds whatever mode
                            // NextMenuMode already holds.
                            if(PressedRestore)
                            {
                                RestorePurchases();
                                DoExitLerp();
                            }
                            // Options leads to mode Nine only when the game-settings button was
                            // not also reported.
                            if (!GameSettingsPressed && OptionsPressed)
                            {
                                DoExitLerp();
                                NextMenuMode = MenuModeenum.Nine;
                            }
                        }
                        else if(MenuMode == MenuModeenum.Eight)
                        {
                            // ReadingMode cycles 0, 1, 2, 3 and back to 0. CharacterEntryMode
                            // cycles 0, 1, 2. Only one of the two changes per pass.
                            if(ReadModePressed)
                            {
                                ReadingMode++;
                                if (ReadingMode > 3)
                                    ReadingMode = 0;
                            }
                            else if(CharacterModePressed)
                            {
                                CharacterEntryMode++;
                                if (CharacterEntryMode > 2)
                                    CharacterEntryMode = 0;
                            }
                        }
                        else if(MenuMode == MenuModeenum.Nine)
                        {
                            // The cheat-code tracker is created the first time mode Nine is
                            // updated and then reused, so its input progress persists across
                            // frames.
                            if (cheatcodemanager == null)
                            {
                                cheatcodemanager = new CheatCodeManager();
                            }
                            // On success, three sounds (4, 5, 6) are started in the same frame.
                            if (cheatcodemanager.UpdateCheatCodeManager(players[0]) == true)
                            {
                                //this is the cheat!
                                PlayButtonSound(4);
                                PlayButtonSound(5);
                                PlayButtonSound(6);
                            }

                            if (MusicVolumePressed)
                            {
                                // Music volume rises by 0.3 per press and wraps to 0 once it
                                // passes 0.6. The new value is pushed to MediaPlayer right away so
                                // the change is heard.
                                MusicVol += 0.3f;
                                if(MusicVol > 0.6f)
                                {
                                    MusicVol = 0;
                                }
                                MediaPlayer.Volume = MusicVol;
                                PlayButtonSound(2);

                            }
                            else if(SFXVolumePressed)
                            {
                                // SFX volume cycles 0, 0.5, 1.0, then 1.5 exceeds 1 and wraps to
                                // 0. The click plays after the change, at the new level.
                                SFXVolume += 0.5f;
                                if (SFXVolume > 1.0f)
                                {
                                    SFXVolume = 0.0f;
                                }
                                PlayButtonSound(0); 
                            }
                            else if (ChangeGraphicsFidelityPressed)
                            {
                                // Graphics fidelity cycles 0, 1, 2 and back to 0.
                                GraphicsFidelity++;
                                if(GraphicsFidelity > 2)
                                {
                                    GraphicsFidelity = 0;
                                }
                            }
                            else if(DeleteSaveDataPressed)
                            {
                                DoExitLerp();
                                NextMenuMode = MenuModeenum.ConfirmDeleteSave;
                            }
                            else if(RandomSongPressed)
                            {
                                // These toggles only flip a setting. They are written to storage
                                // by Save_OptionsData when back is pressed in this mode.
                                RandomSongPlayback = !RandomSongPlayback;
                            }
                            else if (ControllerModePressed)
                            {
                                if(FlagSettings.IsGameplayControllerMode)
                                {
                                    FlagSettings.IsGameplayControllerMode = false;
                                }
                                else
                                {
                                    FlagSettings.IsGameplayControllerMode = true;
                                }                                
                            }
                            
                        }
                        else if(MenuMode == MenuModeenum.ConfirmDeleteSave)
                        {
                            // Confirming deletes the save data and moves to mode Eleven.
                            // Cancelling returns to the options screen, mode Nine.
                            if(ConfirmDeletePressed == true)
                            {
                                //do the delete stuff
                                DeleteSaveData();   //delete the save data
                                DoExitLerp();
                                NextMenuMode = MenuModeenum.Eleven;
                            }
                            else if(CancelDeletePressed == true)
                            {
                                DoExitLerp();
                                NextMenuMode = MenuModeenum.Nine;
                            }
                        }
                        else if(MenuMode == MenuModeenum.Eleven)
                        {
                            // From mode Eleven, the cancel button is the only way back to mode
                            // Nine.
                            if(CancelDeletePressed == true)
                            {
                                DoExitLerp();
                                NextMenuMode = MenuModeenum.Nine;
                            }
                        }
                        else if (MenuMode == MenuModeenum.LevelSelect)
                        {
                            // Being on the level select always marks mission mode as active.
                            MissionMode = true;

                            // PreviousTitleScreen is set to LevelSelect so that back from mode
                            // Four returns here. It is reset to One once the level select is shown
                            // again.
                            if (UpgradePressed)
                            {
                                foreach (MenuButton mb in menubuttonsArray)
                                {
                                    mb.SetUpMissionSelectUpgradeButton(ScreenResolution, TotalButtons, false);
                                }

                                NextMenuMode = MenuModeenum.Four;
                                LogoTargetAlpha = 0.0f;
                                DoExitLerp();
                                PreviousTitleScreen = MenuModeenum.LevelSelect;
                            }
                            // Switching targets the same mode. When the exit finishes, the
                            // LevelSelect-to-LevelSelect path below toggles
                            // HiraganaMissionModifier and rebuilds the mission menu.
                            if(SwitchMissionModeHiraganaPressed)
                            {
                                NextMenuMode = MenuModeenum.LevelSelect;
                                LogoTargetAlpha = 0.0f;
                                MissionModeSetUpEntryTransition(false);
                                MissionTargetAlpha = 0.0f;
                                GoToLastMissionPage = true;

                                // On gamepad platforms, focus is moved onto a button again as part
                                // of the switch.
                                if (FlagSettings.Platform_GamePadSupported)
                                {
                                    SwitchToTappedButton(false, true, false, 2);

                                }

                                DoExitLerp();
                            }
                        }
                        else if (MenuMode == MenuModeenum.DrawRPGMode)
                        {
                            // The upgrade button in DrawRPGMode leads to mode Four.
                            if(UpgradePressed)
                            {
                                NextMenuMode = MenuModeenum.Four;
                                LogoTargetAlpha = 0.0f;
                                DoExitLerp();
                            }
                        }
                    }
                } //end for each loop

                // Gamepad focus movement runs after press handling, so a focus change made this
                // frame is first acted on next frame.
                UpdateMenuButtonControllerControls();
                UpdateMenuButtonControllerColors();

                // The quit input closes the game only from the title screen.
                if(players[0].inputstate.QuitGame && MenuMode == MenuModeenum.One)
                {
                    this.Exit();
                }

            }
            else
            {
                // Until the intro ends, only the logo animation runs and no button presses are
                // read.
                UpdateIntroLogo(DeltaTime);
            }

            // This check runs during the intro too, so a settled button layout can trigger the
            // transition block below on any frame.
            exitAnimationFinished = CheckExitConditions(); //for looping every button

            if (exitAnimationFinished)
            {
                // While katakana is locked, each completed transition forces ReadingMode off 3 and
                // CharacterEntryMode back to 0.
                if (KatakanaUnlocked == false)
                {
                    if (ReadingMode == 3)
                    {
                        ReadingMode = 0;
                    }

                    CharacterEntryMode = 0;
                }

                // Entering mode Two makes it the back target. A difficulty of 3 is reduced to 1
                // here, so the normal difficulty cycle resumes from a valid value.
                if (NextMenuMode == MenuModeenum.Two)
                {
                    MenuMode = MenuModeenum.Two;
                    PreviousTitleScreen = MenuModeenum.Two;
                    SetUpButtons();
                    SetBackgroundColours(2.0f, 1);
                    
                    if(Difficulty_Arcade_Normal_Hard == 3) {
                        Difficulty_Arcade_Normal_Hard = 1;
                    }
                }
                else if (NextMenuMode != MenuModeenum.One && NextMenuMode != MenuModeenum.Two && NextMenuMode != MenuModeenum.Five)
                {
                    // Every target except One, Two and Five is entered here. Seven also fades the
                    // mission overlay in and changes the background colours.
                    if (NextMenuMode == MenuModeenum.Seven)
                    {
                        MissionTargetAlpha = 1.0f;
                        SetBackgroundColours(2.0f, 2);
                    }

                    if (NextMenuMode == MenuModeenum.CharacterDisplay_StudyMode)
                    {
                        SetUpStudyMode();
                        MissionAlpha = 0.0f;
                    }
                    else if (NextMenuMode == MenuModeenum.LevelSelect)
                    {
                        // Re-entering the level select from itself flips the mission set. With
                        // katakana unlocked, HiraganaMissionModifier goes 0 to 3, with the score
                        // offset set to TotalMissions; from 3 it goes to 6, which exceeds 3 and is
                        // reset to 0 with offset 0. Without katakana both stay at 0.
                        if (MenuMode == MenuModeenum.LevelSelect)
                        {
                            if (KatakanaUnlocked)
                            {
                                HiraganaMissionModifier += 3;
                                missionScoreArrayModifier = TotalMissions;
                                if (HiraganaMissionModifier > 3)
                                {
                                    HiraganaMissionModifier = 0;
                                    missionScoreArrayModifier = 0;
                                }
                            }
                            else
                            {
                                HiraganaMissionModifier = 0;
                                missionScoreArrayModifier = 0;
                            }
                        }
                        setUpMissionModeMenu();
                    }

                    // The mode is switched before the buttons are rebuilt, so SetUpButtons lays
                    // out the buttons of the new mode.
                    MenuMode = NextMenuMode;

                    CheckForDrawUpgrade();
                    SetUpButtons();
                }
                else
                {
                    // Mode Five starts gameplay only from modes Two, Nine, LevelSelect,
                    // DrawRPGMode or the study mode. A One target, or a Five target from any other
                    // mode, falls through to the title screen reset.
                    bool startingGame = false;
                    if(NextMenuMode == MenuModeenum.Five)
                    {
                        if(MenuMode ==  MenuModeenum.Two  || MenuMode == MenuModeenum.Nine || MenuMode == MenuModeenum.LevelSelect ||
                            MenuMode == MenuModeenum.DrawRPGMode || MenuMode == MenuModeenum.CharacterDisplay_StudyMode)
                        {
                            // Starting from study mode records both current and next mode as
                            // LevelSelect before play begins.
                            if(MenuMode == MenuModeenum.CharacterDisplay_StudyMode)
                            {
                                NextMenuMode = MenuModeenum.LevelSelect;
                                MenuMode = MenuModeenum.LevelSelect;
                            }

                            // Switching iGameState hands control from the menu to game setup.
                            // Button states and scrolling-object colours are reset for CurrentSong
                            // first.
                            iGameState = GameState.GameLoop_SetUp;
                            //we must be starting the game                            
                            SetWorldHeight(false, true, false, false);
                            foreach (Button button in ButtonArray)
                            {
                                button.ResetButtons();
                            }

                            foreach (ScrollingWorldObject obj in scrollingWorldObjects)
                            {
                                obj.SetActiveColours(true, CurrentSong);
                            }
                            startingGame = true;

                        }                        
                    }

                    // The title reset also sets LogoAlpha to 0 with a target of 1, so the logo
                    // fades in at the rate shown at the top of this method.
                    if (!startingGame)
                    {
                        MenuMode = MenuModeenum.One;
                        PreviousTitleScreen = MenuModeenum.One;
                        SetUpButtons();
                        SetBackgroundColours(2.0f, 1);                    

                        LogoTargetAlpha = 1.0f;
                        LogoAlpha = 0.0f;
                    }
                }


                // Once the level select has been shown again, back from there returns to the title
                // rather than to itself.
                if(MenuMode == MenuModeenum.LevelSelect && PreviousTitleScreen == MenuModeenum.LevelSelect)
                    PreviousTitleScreen = MenuModeenum.One;
                CheckForDrawUpgrade();
            }


        }

        /// <summary>
        /// Switches from the Tetris-style mode to its follow-on mode (OneHundredAndOne). It starts
        /// the exit animation, transitions the Tetris state, picks a random song, and starts music.
        /// </summary>
        public void BeginUltraMode()
        {
            DoExitLerp();
            NextMenuMode = MenuModeenum.OneHundredAndOne;
            tetrismode.Transition(false, 0, true);
            // Random.Next excludes its upper bound, so the song is drawn from 1 to totalsongs
            // inclusive; with totalsongs 5 that is 1 to 5.
            CurrentSong = Rnd.Next(1, totalsongs + 1);
            SetBackgroundColours(1.0f, 0);
            Mode_TutorialMode = false;
            PlayMusic(1);
            SetWorldHeight(false, true, false, false);
        }

        /// <summary>
        /// Drives the intro logo from MenuLogoScreenTimer. The logo waits until 1.2 s, glides to
        /// screen centre until 4 s, holds until 4.6 s, then moves and scales to its menu position,
        /// snapping there at 5.6 s. A tap jumps the timer to 30 for a faster finish.
        /// </summary>
        void UpdateIntroLogo(float DeltaTime)
        {
            // A tap or confirm press before 7.6 s skips ahead to the 30 s fast-finish stage. A
            // negative tap X means no tap this frame.
            if (GestureTapLocation.X >= 0 || players[0].inputstate.ConfirmPressed)
            {
                //gesture tap
                if (MenuLogoScreenTimer < 7.6f)
                    MenuLogoScreenTimer = 30.0f;
                    
            }
            MenuLogoScreenTimer += DeltaTime;
            // Any gap between the stages below leaves the logo where it is; 4.0 to 4.6 s is the
            // visible pause.
            if (MenuLogoScreenTimer < 4.0f && MenuLogoScreenTimer > 1.2f)
            {
                if (MenuLogoLocation != ReferenceScreenRes * 0.5f)
                {                    
                    MathStuff.LerpVector(DeltaTime,0.07f,0.0f,ref MenuLogoLerpTimer,ReferenceScreenRes * 0.5f, ref MenuLogoLocation);
                }
                else
                {
                    MenuLogoLerpTimer = 1.0f;
                }
            }
            else if (MenuLogoScreenTimer > 4.6f && MenuLogoScreenTimer < 20.0f)
            {
                // Location and scale share MenuLogoLerpTimer, so both are updated from the same
                // lerp timer.
                MathStuff.LerpVector(DeltaTime, 0.2f, 0.05f, ref MenuLogoLerpTimer, MenuLogoTargetLocation, ref MenuLogoLocation);
                MathStuff.LerpVector(DeltaTime, 0.2f, 0.05f, ref MenuLogoLerpTimer, MenuLogoTargetScale, ref MenuLogoScale);
                // Snapping to the exact targets and setting the timer to 1000 ends the intro.
                // UpdateMenu treats any value over 100 as finished.
                if (MenuLogoScreenTimer > 5.6f)
                {
                    MenuLogoLocation = MenuLogoTargetLocation;
                    MenuLogoScale = MenuLogoTargetScale;
                    MenuLogoScreenTimer = 1000;
                }
            }
            else if(MenuLogoScreenTimer >= 30.0f)
            {
            // The skip path uses a larger step (0.5) than the normal path (0.2), and snaps just
            // 0.2 s after the tap.
            MathStuff.LerpVector(DeltaTime, 0.5f, 0.05f, ref MenuLogoLerpTimer, MenuLogoTargetLocation, ref MenuLogoLocation);
            MathStuff.LerpVector(DeltaTime, 0.5f, 0.05f, ref MenuLogoLerpTimer, MenuLogoTargetScale, ref MenuLogoScale);
            if (MenuLogoScreenTimer > 30.2f)
            {
                MenuLogoLocation = MenuLogoTargetLocation;
                MenuLogoScale = MenuLogoTargetScale;
                MenuLogoScreenTimer = 1000;
            }
        }


        }

        /// <summary>
        /// Returns false if any current menu button is locked. An empty button array counts as
        /// playable.
        /// </summary>
        bool CheckIfAvailableToPLay()
        {
            bool availableToPlay = true;
            foreach (MenuButton mb in menubuttonsArray)
            {
                if (mb.Locked == true)
                {
                    availableToPlay = false;
                }
            }

            return availableToPlay;
        }

        /// <summary>
        /// Starts the exit animation on every menu button. On the title screen the speed modifier
        /// is first reset to 1 for the exit; CheckExitConditions raises it to 2 once buttons are
        /// back at rest.
        /// </summary>
        public void DoExitLerp()
        {
            CheckForDrawUpgrade();

            foreach (MenuButton mb in menubuttonsArray)
            {
                if (MenuMode == MenuModeenum.One)
                {
                    mb.buttonLerpSpeedMod = 1.0f;
                }

                mb.BeginExitLerp();

            }
        }

        /// <summary>
        /// Reports whether every button sits at rest, with origin, location and target all equal.
        /// An empty array returns true.
        /// </summary>
        bool CheckExitConditions()
        {
            bool goExit = true;
            foreach (MenuButton mb in menubuttonsArray)
            {
                // After the first moving button is found, later buttons are skipped. Only the
                // settled buttons before it get the title-screen speed modifier of 2.
                if (goExit)
                {
                    if (mb.vOriginLocation == mb.vLocation && mb.vLocation == mb.vTargetLocation)
                    {
                        if (MenuMode == MenuModeenum.One)
                        {
                            mb.buttonLerpSpeedMod = 2.0f;
                        }
                    }
                    else
                    {
                        goExit = false;
                    }
                }
            }

            return goExit;
        }

        /// <summary>
        /// Moves gamepad focus between menu buttons along each selected button's up, down, left and
        /// right links. The first press moves focus at once. Holding longer than
        /// menuButtonPressedInitialSwitchTime starts auto-repeat, and the repeat interval moves
        /// from the initial to the final switch time as the hold lengthens. DeltaTime here is the
        /// class member, not a parameter.
        /// </summary>
        public void UpdateMenuButtonControllerControls()
        {            
            if (FlagSettings.Platform_GamePadSupported)
            {
                foreach (MenuButton mb in menubuttonsArray)
                {
                    // More than one button can be selected at once. Each selected button adds its
                    // Index to oldButtonSelected, filling id1 first and then id2.
                    if (mb.isButtonSelected)
                    {
                        if (players[0].inputstate.MenuNavigateUpHeld)
                        {
                            // A link whose id1 is -1 means there is no neighbour in that
                            // direction, so focus stays where it is.
                            if (mb.buttonLinks[0].id1 != -1)
                            {
                                newButtonSelected = mb.buttonLinks[0];
                            }
                        }
                        else if (players[0].inputstate.MenuNavigateDownHeld)
                        {
                            if (mb.buttonLinks[1].id1 != -1)
                            {
                                newButtonSelected = mb.buttonLinks[1];
                            }
                        }
                        else if (players[0].inputstate.MenuNavigateLeftHeld)
                        {
                            if (mb.buttonLinks[2].id1 != -1)
                            {
                                newButtonSelected = mb.buttonLinks[2];
                            }
                        }
                        else if (players[0].inputstate.MenuNavigateRightHeld)
                        {
                            if (mb.buttonLinks[3].id1 != -1)
                            {
                                newButtonSelected = mb.buttonLinks[3];
                            }
                        }
                        else
                        {
                            // With no direction held, any pending move is cancelled.
                            newButtonSelected.id1 = -1;
                            newButtonSelected.id2 = -1;
                        }

                        // The buttons being moved away from are recorded so they can be deselected
                        // when the move is applied.
                        if (newButtonSelected.id1 != -1)
                        {                            
                            if (oldButtonSelected.id1 == -1)
                            {
                                oldButtonSelected.id1 = mb.Index;
                            }
                            else
                            {
                                oldButtonSelected.id2 = mb.Index;
                            }
                        }
                    }
                }


                // Releasing any direction resets the hold timers, the pending move and the repeat
                // interval. A fresh first move is allowed only if at most one direction is still
                // held, so releasing one key of a diagonal hold does not jump focus.
                if(players[0].inputstate.MenuNavigateUpReleased || players[0].inputstate.MenuNavigateDownReleased ||
                   players[0].inputstate.MenuNavigateLeftReleased || players[0].inputstate.MenuNavigateRightReleased)
                {
                    isMenuNavigationKeyReleased = true;
                }
                else
                {
                    isMenuNavigationKeyReleased = false;                
                }

                if (isMenuNavigationKeyReleased )
                {
                    isButtonAutoCycle = false;
                    menuButtonPressedDuringSwitchTimeTimer = 0.0f;
                    menuButtonDirPressedTimer = 0.0f;
                    newButtonSelected.id1 = -1;
                    newButtonSelected.id2 = -1;
                    oldButtonSelected.id1 = -1;
                    oldButtonSelected.id2 = -1;
                    menuButtonPressedSwitchTime = menuButtonPressedInitialSwitchTime;
                    bool[] trueKeys = new bool[4];
                    trueKeys[0] = players[0].inputstate.MenuNavigateUpHeld;
                    trueKeys[1] = players[0].inputstate.MenuNavigateDownHeld;
                    trueKeys[2] = players[0].inputstate.MenuNavigateLeftHeld;
                    trueKeys[3] = players[0].inputstate.MenuNavigateRightHeld;
                    int trueKeyCounter = 0;
                    for (int i = 0; i < trueKeys.Count(); ++i)
                    {
                        if (trueKeys[i])
                        {
                            trueKeyCounter++;
                        }
                    }
                    if (trueKeyCounter <= 1)
                    {
                        firstMenuButtonHold = true;
                    }
                }

                // With no direction held at all, the next press always counts as a first press.
                if ((!players[0].inputstate.MenuNavigateUpHeld && !players[0].inputstate.MenuNavigateDownHeld &&
                   !players[0].inputstate.MenuNavigateLeftHeld && !players[0].inputstate.MenuNavigateRightHeld) )
                {
                    firstMenuButtonHold = true;
                }

                if (players[0].inputstate.MenuNavigateUpHeld || players[0].inputstate.MenuNavigateDownHeld ||
                   players[0].inputstate.MenuNavigateLeftHeld || players[0].inputstate.MenuNavigateRightHeld)
                {
                    menuButtonDirPressedTimer += DeltaTime;
                }

                // The first press applies the move straight away. New buttons are selected before
                // old ones are deselected, and sound 2 plays. firstMenuButtonHold is then cleared
                // so later frames of the same hold wait for auto-repeat.
                if (newButtonSelected.id1 != -1)
                {
                    if (firstMenuButtonHold)
                    {
                        for (int i = 0; i < menubuttonsArray.Count(); ++i)
                        {
                            if (menubuttonsArray[i].Index == newButtonSelected.id1 || 
                                menubuttonsArray[i].Index == newButtonSelected.id2)
                            {  
                                menubuttonsArray[i].isButtonSelected = true;
                            }

                            if (menubuttonsArray[i].Index == oldButtonSelected.id1 ||
                                menubuttonsArray[i].Index == oldButtonSelected.id2)
                            {
                                menubuttonsArray[i].isButtonSelected = false;
                            }
                        }
                        PlayButtonSound(2);
                        menuButtonPressedDuringSwitchTimeTimer = 0.0f;
                        oldButtonSelected.id1 = -1;
                        oldButtonSelected.id2 = -1;
                        firstMenuButtonHold = false;
                        newButtonSelected.id1 = -1;
                        newButtonSelected.id2 = -1;
                    }

                    // Auto-repeat starts once the hold lasts longer than the initial switch time.
                    // It stays on until a direction is released.
                    if(menuButtonDirPressedTimer > menuButtonPressedInitialSwitchTime)
                    {
                        isButtonAutoCycle = true;
                    }

                    if(isButtonAutoCycle)
                    {
                        menuButtonPressedDuringSwitchTimeTimer += DeltaTime;
                        float timeScaleAmount = menuButtonPressedFinalSwitchTime - menuButtonPressedInitialSwitchTime;
                        float dirPressTimeMod2 = menuButtonDirPressedTimer;
                        if(dirPressTimeMod2 > menuButtonPressedTimeToFinalSwitchTime)
                        {
                            dirPressTimeMod2 = menuButtonPressedTimeToFinalSwitchTime;
                        }
                        // The hold time is capped at menuButtonPressedTimeToFinalSwitchTime and
                        // scaled to 0..1. For example, with initial 0.4, final 0.1 and
                        // time-to-final 2, a 1 s hold gives scale 0.5 and an interval of 0.4 + 0.5
                        // * (-0.3) = 0.25 s.
                        float scaleAmount = (dirPressTimeMod2) / (menuButtonPressedTimeToFinalSwitchTime);
                        menuButtonPressedSwitchTime = menuButtonPressedInitialSwitchTime + scaleAmount * timeScaleAmount;

                        // When the repeat timer passes the current interval, the same
                        // select-then-deselect step as a first press is applied, and the timer
                        // restarts.
                        if (menuButtonPressedDuringSwitchTimeTimer > menuButtonPressedSwitchTime)
                        {
                            for (int i = 0; i < menubuttonsArray.Count(); ++i)
                            {
                                if (menubuttonsArray[i].Index == newButtonSelected.id1 ||
                                    menubuttonsArray[i].Index == newButtonSelected.id2)
                                {
                                    menubuttonsArray[i].isButtonSelected = true;
                                }

                                if (menubuttonsArray[i].Index == oldButtonSelected.id1 ||
                                    menubuttonsArray[i].Index == oldButtonSelected.id2)
                                {
                                    menubuttonsArray[i].isButtonSelected = false;
                                }
                            }
                            PlayButtonSound(2);
                            menuButtonPressedDuringSwitchTimeTimer = 0.0f;
                            oldButtonSelected.id1 = -1;
                            oldButtonSelected.id2 = -1;
                            newButtonSelected.id1 = -1;
                            newButtonSelected.id2 = -1;
                        }
                        
                    }
                }
            }

        }

        // The desktop has no achievement service, and Initialize turns Platform_AchievementsEnabled
        // off, so there is nothing to report on entering the menu or to show from Options.
        void CheckLevelsCompleteAchievements()
        {
        }

        /// <summary>
        /// Reached from the title screen when ViewAchievements is set. Because its body is empty,
        /// that press only plays the generic button sound.
        /// </summary>
        void DisplayGameCenterAchievements()
        {
        }
    }
}
