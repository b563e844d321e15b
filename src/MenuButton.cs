using System;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Hirigana_Beat.Engine.Localization;
namespace Hirigana_Beat
{
    public class MenuButton : GameObject
    {
        float titleScreenMoveInMod = -0.2f; 
        float titleScreenMoveOutMod = -0.05f;
        float extrasScreenMoveInMod = 0f;
        float extrasScreenMoveOutMod = 0f;
        float optionsScreenMoveInMod = 0f;
        float optionsScreenMoveOutMod = 0f;

        public bool TopButton;

        public String ButtonString;
        String ButtonSecondString;

        public float stringscale;
        float secondstringscale;

        public int Index;

        bool MouseOver;


        public Vector2 vTargetLocation;
        public Vector2 vOriginLocation;

        public float MoveInDelay;
        public float MoveOutDelay;

        public bool Locked = false;
        public bool DrawUnlockTick = false;

        public Color TextDrawColor;

        public float buttonLerpSpeedMod;

        public bool isButtonSelected = false;
        public bool isButtonTextOnly = false;

        public struct MenuButtonLink
        {
            public int id1;
            public int id2;
        }
        public enum MenuButtonDir
        {
            Up,
            Down,
            Left,
            Right

        }


        public MenuButton.MenuButtonLink[] buttonLinks;

        public MenuButton(int index, int totalButtons, Texture2D ButtonFrame, Texture2D ButtonBase)
        {
            Index = index;
            ButtonString = "";
            ButtonSecondString = "";
            if (Index < totalButtons / 2)
            {
                tSprite = ButtonBase;
                TopButton = false;
                SetColours(false, 0, 1, 1, 1, 1, 1, 1);
                DrawRect = new Rectangle(512, 676, 512, 256);
                SetAlpha(false, 0, 0.6f, 0.6f);
            }
            else
            {
                tSprite = ButtonFrame;

                if (FlagSettings.PlatformIs3DS)
                {
                    DrawRect = new Rectangle(512, 240, 512, 138);
                }
                else
                {
                    DrawRect = new Rectangle(512, 380, 512, 138);
                }
                TopButton = true;
            }
            DrawOrigin = new Vector2(DrawRect.Width / 2, DrawRect.Height / 2);
            buttonLerpSpeedMod = 2f;
            isButtonSelected = false;
            isButtonTextOnly = false;
            
            buttonLinks = new MenuButtonLink[4];

            for (int i = 0; i < buttonLinks.Count(); i++)
            {
                buttonLinks[i].id1 = -1;
                buttonLinks[i].id2 = -1;
            }

        }

        public void InitialiseButtons(int NumberOfButtons, Vector2 ReferenceScreenRes, Random Rnd, MenuModeenum MenuMode, bool HiriganaFullyUnlocked, bool KatakanaUnlocked, bool BonusSongUnlocked, bool Mode_TutorialMode, float ScreenRatioReductionMultiplier, bool unpauseAvailable)
        {
            if(TopButton){SetColours(false, 0, 1, 1, 1, 1, 1, 1);SetAlpha(false, 0.3f, 0, 0.7f); }
            else{ SetColours(false, 0, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f); SetAlpha(false, 0.0f, 0.3f, 0.3f);}

            isButtonSelected = false;
            isButtonTextOnly = false;
            for (int i = 0; i < buttonLinks.Count(); i++)
            {
                buttonLinks[i].id1 = -1;
                buttonLinks[i].id2 = -1;
            }
            ButtonSecondString = null;
            Locked = false;
            GetUpgradeColours(false, HiriganaFullyUnlocked, KatakanaUnlocked, BonusSongUnlocked, MenuMode);

            switch (MenuMode)
            {
                case MenuModeenum.One: 
                     SetUpMainMenuButtonLocations(ReferenceScreenRes, NumberOfButtons, KatakanaUnlocked, HiriganaFullyUnlocked, BonusSongUnlocked);
                break;
                case MenuModeenum.Two: SetUpLevelSelectButtonLocations(ReferenceScreenRes, NumberOfButtons, Mode_TutorialMode);
                break;
                case MenuModeenum.Three: SetUpStatsButtonLocations(ReferenceScreenRes, NumberOfButtons);
                break;
                case MenuModeenum.Four: SetUpIAPButtonLocations(ReferenceScreenRes, NumberOfButtons);
                break;
                case MenuModeenum.Six: SetUpDoTutorialButtons(ReferenceScreenRes, NumberOfButtons);
                break;
                case MenuModeenum.Seven: SetUpExtrasButtons(ReferenceScreenRes, NumberOfButtons, KatakanaUnlocked, BonusSongUnlocked, HiriganaFullyUnlocked);
                break;
                case MenuModeenum.Eight: SetUpGameSettingsButtons(ReferenceScreenRes, NumberOfButtons);
                break;
                case MenuModeenum.Nine: SetUpOptionsButtons(ReferenceScreenRes, NumberOfButtons);
                break;
                case MenuModeenum.ConfirmDeleteSave: SetUpDeleteSaveButtons(ReferenceScreenRes, NumberOfButtons);
                break;
                case MenuModeenum.Eleven: SetUpDeleteCompleteButtons(ReferenceScreenRes, NumberOfButtons);
                break;
                case MenuModeenum.LevelSelect: SetUpMissionSelectButtonLocations(ReferenceScreenRes, NumberOfButtons, KatakanaUnlocked);
                break;
                case MenuModeenum.DrawRPGMode: SetUpMissionInfoButtonLocations(ReferenceScreenRes, NumberOfButtons, KatakanaUnlocked, HiriganaFullyUnlocked, BonusSongUnlocked);
                break;
                case MenuModeenum.CharacterDisplay_StudyMode: SetUpStudyMissionInfo(ReferenceScreenRes, NumberOfButtons); 
                break;
                case MenuModeenum.RateOurApp_MenuScreen: 
                    SetUpRateOurAppsButtons(ReferenceScreenRes, NumberOfButtons);
                break;
                case MenuModeenum.OneHundred:  SetUpTetrisModeButtons(ReferenceScreenRes, NumberOfButtons);
                break;
                case MenuModeenum.PauseMenu: SetUpPauseMenu(ReferenceScreenRes, NumberOfButtons, ScreenRatioReductionMultiplier, unpauseAvailable); 
                break;
                case MenuModeenum.PauseMenuConfirmExit: SetUpPauseMenuConfirmExit(ReferenceScreenRes, NumberOfButtons, ScreenRatioReductionMultiplier); 
                break;
            }

            vLocation = vOriginLocation; 

        }
   
        public void UpdateMenuButtonPresses(float DeltaTime, Vector2 ScreenResolution, Vector2 TapLocation, Vector2 TouchLocation, Game1 Game1Instance, MenuModeenum MenuMode, int numberOfButtons, out bool MissionModePressed, out bool ViewAchievements, out bool GameStart, out bool GoBack, out bool TrackSelectPressed, out bool UpgradePressed, out bool ViewStatsPressed, out bool DifficultyPressed, out bool IAPHirraganaPressed, out bool IAPKatakanaPressed, out bool IAPBonusSongPressed, out bool IAPMegaPackPressed, out bool NextStatsScreenPressed, out bool SkipTutorialPressed, out bool ExtrasButtonPressed, out bool GameSettingsPressed, out bool OptionsPressed, out bool Aldezopressed, out bool MoreGamesPressed, out bool ReadModePressed, out bool CharacterModePressed, out bool MusicVolumePressed, out bool SFXVolumePressed, out bool AdjustFidelity, out bool DeleteSaveDataPressed, out bool ControllerModePressed, out bool ConfirmDeletePressed, out bool CancelDeletePressed, out bool SwitchMissionModeHiragana, out bool AnyButtonPressed, out bool WP7_PurchaseFromOptions, out bool RateOurApp, out bool RateourNoThanks, out bool PressedRestore, out bool RandomSong, out bool PlayWordMode)
        {
            MissionModePressed = false;
            ViewAchievements = false;
            GameStart = false;
            GoBack = false;
            TrackSelectPressed = false;
            UpgradePressed = false;
            ViewStatsPressed = false;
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
            ReadModePressed = false;
            CharacterModePressed = false;
            WP7_PurchaseFromOptions = false;
            RateOurApp = false;
            RateourNoThanks = false;
            PressedRestore = false;
            RandomSong = RandomSong = false;
            PlayWordMode = PlayWordMode = false;



            MusicVolumePressed = false;
            SFXVolumePressed = false;
            AdjustFidelity = false;
            DeleteSaveDataPressed = false;
            ConfirmDeletePressed = false;
            CancelDeletePressed = false;
            SwitchMissionModeHiragana = false;
            ControllerModePressed = false;

            MouseOver = false;
            AnyButtonPressed = false;

            if(TapLocation.X >= 0f)
            TapLocation = Game1Instance.ConvertInputToReferenceScreenRes(TapLocation);
            if (MenuMode != MenuModeenum.Four)
            {
                DrawUnlockTick = false;
            }

            UpdateColours(DeltaTime);

#region Button Lerp Updating
            if (vLocation != vTargetLocation && vTargetLocation != vOriginLocation)
            {
                MoveInDelay -= DeltaTime;
                if (MoveInDelay < 0)
                { ButtonLerp(DeltaTime * buttonLerpSpeedMod, 0.25f, 0); }
            }
            else if (vLocation != vTargetLocation && vTargetLocation == vOriginLocation)
            {
                MoveOutDelay -= DeltaTime;
                if (MoveOutDelay < 0)
                { ButtonLerp(DeltaTime * buttonLerpSpeedMod, 1.0f, 0.3f); }
            }
#endregion 
            #region Button Press Update
            if ((TapLocation.X >= 0 && !TopButton) || (isButtonSelected == true))
            {
                float fDist = (vTargetLocation - vLocation).Length();

                if (fDist < ScreenResolution.X * 0.1f || isButtonSelected == true)
                {
                    bool tapped = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height * 0.5f, TapLocation);
                   
                    if ((tapped && Index < numberOfButtons / 2) || 
                        (isButtonSelected == true && (Game1Instance.players[0].inputstate.ConfirmPressed) && Index < numberOfButtons / 2))
                    {
                        if (FlagSettings.Platform_GamePadSupported)
                        {
                            if (MenuMode == MenuModeenum.One || MenuMode == MenuModeenum.Nine)
                            {
                                for (int i = 0; i < Game1Instance.menubuttonsArray.Count(); i++)
                                {
                                    if (Game1Instance.menubuttonsArray[i].isButtonSelected == true)
                                    {
                                        Game1Instance.menubuttonsArray[i].isButtonSelected = false;

                                    }
                                }

                                isButtonSelected = true;
                                Game1Instance.menubuttonsArray[(Game1Instance.menubuttonsArray.Count() / 2) + (Index)].isButtonSelected = true;
                            }
                        }

                        AnyButtonPressed = true;

                        if (Index < 6)
                            MouseOver = true;

                        if (MenuMode == MenuModeenum.One)
                        {
                            if (Index == 0)
                            { MissionModePressed = true; }
                            else if (Index == 2)
                            PlayWordMode = true;
                            else if (Index == 4)
                            { UpgradePressed = true; }
                            else if (Index == 3)
                            { ExtrasButtonPressed = true; }
                            else if (Index == 5)
                            { ViewAchievements = true; }
                        }
                        else if (MenuMode == MenuModeenum.Two)
                        {
                            if (Index == 0)
                            { GameStart = true; }
                            else if (Index == 1)
                            { TrackSelectPressed = true; }
                            else if (Index == 2)
                            { DifficultyPressed = true; }
                            else if (Index == 4)
                            { ViewStatsPressed = true; }
                        }
                        else if (MenuMode == MenuModeenum.Four)
                        {
                            if (Index == 0)
                            {
                                IAPHirraganaPressed = true;
                            }
                            else if (Index == 1)
                            {
                                IAPKatakanaPressed = true;
                            }
                            else if (Index == 2)
                            {
                                IAPBonusSongPressed = true;
                            }
                            else if (Index == 4)
                            {
                                IAPMegaPackPressed = true;
                            }
                        }

                        if (MenuMode == MenuModeenum.Three)
                        {
                            if (Index == 1)
                            { NextStatsScreenPressed = true; }
                        }
                        else if (MenuMode == MenuModeenum.Six)
                        {
                            if (Index == 1)
                            { SkipTutorialPressed = true; }
                        }
                        else if (MenuMode == MenuModeenum.Seven)
                        {
                            if (Index == 0)
                            { PressedRestore = true; }
                            else if (Index == 2)
                            { OptionsPressed = true; }
                            else if (Index == 1)
                            { Aldezopressed = true; }
                            else if (Index == 4)
                            { MoreGamesPressed = true; }
                        }
                        else if (MenuMode == MenuModeenum.Eight)
                        {
                            if (Index == 0)
                            { ReadModePressed = true; }
                            if (Index == 2)
                            {
                                CharacterModePressed = true;
                            }
                        }
                        else if (MenuMode == MenuModeenum.Nine)
                        {
                            if (Index == 0)
                            { MusicVolumePressed = true; }
                            else if(Index == 1)
                            { SFXVolumePressed = true; }
                            else if (Index == 2)
                            { AdjustFidelity = true; }
                            else if (Index == 4)
                            { DeleteSaveDataPressed = true; }
                            else if (Index == 5)
                            { ControllerModePressed = true; }
                            else if (Index == 6)
                            { RandomSong = true; }
                        }
                        else if (MenuMode == MenuModeenum.ConfirmDeleteSave)
                        {
                            if (Index == 0)
                            { ConfirmDeletePressed = true; }
                            else if (Index == 1)
                            { CancelDeletePressed = true; }
                        }
                        else if (MenuMode == MenuModeenum.Eleven)
                        {
                            CancelDeletePressed = true;
                        }
                        else if (MenuMode == MenuModeenum.LevelSelect)
                        {
                            if (Index == 4)
                            { UpgradePressed = true; }
                            if (Index == 2)
                            { SwitchMissionModeHiragana = true; }
                        }
                        else if (MenuMode == MenuModeenum.DrawRPGMode)
                        {
                            if (Index == 4)
                            { UpgradePressed = true; }
                            if (Index == 2)
                            { GameStart = true; }
                        }
                        else if (MenuMode == MenuModeenum.CharacterDisplay_StudyMode)
                        {
                            if (Index == 2)
                            { GameStart = true; }
                        }
                        else if (MenuMode == MenuModeenum.RateOurApp_MenuScreen)
                        {
                            if (Index == 0)
                            {
                                RateOurApp = true;
                            }
                            else if (Index == 2)
                            {
                                RateourNoThanks = true;
                            }
                        }
                        else if (MenuMode == MenuModeenum.PauseMenu)
                        {
                            if (Index == 0)
                            {
                                Game1Instance.DoExitLerp();
                                Game1Instance.ExitPauseMenu = true;
                                Game1Instance.ConfirmPauseModeExit = true;
                                Game1Instance.ExitPauseMenuAndRestartLevel = true;
                                Game1Instance.PlayButtonSound(0);
                            }
                            else if (Index == 1)
                            {
                                Game1Instance.DoExitLerp();
                                Game1Instance.ExitPauseMenu = true;
                                Game1Instance.ConfirmPauseModeExit = true;
                                Game1Instance.ExitPauseMenuAndRestartLevel = false;
                                Game1Instance.PlayButtonSound(0);
                            }
                            if (Index == 2)
                            {
                                Game1Instance.DoExitLerp();
                                Game1Instance.ExitPauseMenu = true;
                                Game1Instance.PlayButtonSound(0);
                            }
                        }
                        else if (MenuMode == MenuModeenum.PauseMenuConfirmExit)
                        {
                            if (Index == 0)
                            {
                                Game1Instance.DoExitLerp();
                                Game1Instance.ExitPauseMenuConfirmExit = true;
                                Game1Instance.ConfirmPauseModeExit = true;
                                Game1Instance.PlayButtonSound(0);
                            }
                            else if (Index == 1)
                            {
                                Game1Instance.DoExitLerp();
                                Game1Instance.ExitPauseMenuConfirmExit = true;
                                Game1Instance.ConfirmPauseModeExit = false;
                                Game1Instance.PlayButtonSound(1);
                            }
                        }
                        if (MenuMode != MenuModeenum.One && Index == 3)
                        { GoBack = true; }
                    }
                }
            }
            #endregion

            SetAlpha(false, 0f, 0.3f, 0.3f);

            if (vLocation == vTargetLocation && TouchLocation.X >= 0)
            {
                MouseOver = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, TouchLocation);

                if (MouseOver && !TopButton)
                {
                    SetAlpha(false, 0f, 1, 1);
                }
            }
        }
        public void UpdateButtonText(int CurrentSong, MenuModeenum MenuMode, int Difficulty_Arcade_Normal_Hard, bool Mode_TutorialMode, bool HiriganaFullyUnlocked, bool KatakanaUnlocked, bool BonusSongUnlocked, int CurrentStatsPage, Vector2 ScreenResolution, int ReadingMode, int CharacterEntryMode, float MusicVolume, float SFXVolume, int HiraganaMissionModifier, int GraphicsFidelity, int TotalButtons, bool RandomSongPlayback, bool ControllerMode)
        {
            if (MenuMode == MenuModeenum.Two)
            {
                Locked = false;

                if (Index == 9)
                { if (Mode_TutorialMode == true) { ButtonString = Localization.GetText("Locked", 44); Locked = true; } }
                else if (Index == 1)
                {
                    if (Mode_TutorialMode == true) { ButtonString = Localization.GetText("Locked", 44); Locked = true; }
                    else
                    {
  

                        if (CurrentSong == 1)
                        {
                            SetColours(true, 0.3f, 0f,0f,0f,0.5f, 0.25f, 0f);
                        }
                        else if (CurrentSong == 2)
                        {
                            SetColours(true, 0.3f, 0f, 0f, 0f, 0.3f, 0f, 0.3f);
                        }
                        else if (CurrentSong == 3)
                        {
                            SetColours(true, 0.3f, 0f, 0f, 0f, 0f, 0.4f, 0);
                        }
                        else if (CurrentSong == 4)
                        {
                            SetColours(true, 0.3f, 0f, 0f, 0f, 0f, 0.4f, 0);
                        }
                        else if (CurrentSong == 5)
                        {
                            SetColours(true, 0.3f, 0f, 0f, 0f, 0f, 0.4f, 0);
                        }

                        if (Mode_TutorialMode == true && CurrentSong > 1) { Locked = true; }
                    }
                }
                else if (Index == 6)
                {
                    if (Mode_TutorialMode == true) { ButtonString = Localization.GetText("Locked", 44); Locked = true; }
                    else
                    {

                        if (CurrentSong == 1)
                        {
                            if (Mode_TutorialMode == true)
                            { ButtonString = Localization.GetText("Tutorial", 77); }
                            else
                            { ButtonString = "Level 1 >"; }
                            SetColours(true, 0.3f, 0f, 0f, 0f, 1f, 0.5f, 0f);
                        }
                        else if (CurrentSong == 2)
                        {
                            ButtonString = "Level 2 >";
                            SetColours(true, 0.3f, 0f, 0f, 0f, 0.5f, 0f, 0.5f);
                        }
                        else if (CurrentSong == 3)
                        {
                            if (HiriganaFullyUnlocked == false)
                            {
                                Locked = true;
                            }
                            ButtonString = "Level 3 >";
                            SetColours(true, 0.3f, 0f, 0f, 0f, 0.1f, 0.5f, 0.1f);
                        }
                        else if (CurrentSong == 4)
                        {
                            if (KatakanaUnlocked == false)
                            {
                                Locked = true;
                            }
                            ButtonString = "Level 4 >";
                            SetColours(true, 0.3f, 0f, 0f, 0f, 1f, 1f, 1f);
                        }
                        else if (CurrentSong == 5)
                        {
                            ButtonString = "Level 5 >";
                            if (BonusSongUnlocked == false)
                            {
                                Locked = true;
                                SetColours(true, 0.3f, 0f, 0f, 0f, 1f, 1f, 1f);
                            }
                            else { SetColours(true, 0.3f, 0f, 0f, 0f, 0.1f, 0.5f, 0.1f); }
                        }
                        else if (CurrentSong == 6)
                        {
                            ButtonString = "Level 6 >";
                            if (BonusSongUnlocked == false)
                            {
                                Locked = true;
                                SetColours(true, 0.3f, 0f, 0f, 0f, 1f, 1f, 1f);
                            }
                            else { SetColours(true, 0.3f, 0f, 0f, 0f, 0.1f, 0.5f, 0.1f); }
                        }

                        if (Mode_TutorialMode == true && CurrentSong > 1) { Locked = true; }
                    }
                }
                else if(Index == 2)
                {
                    if (Mode_TutorialMode == true) { ButtonString = Localization.GetText("Locked", 44); Locked = true; }
                    else
                    {
                        if (Mode_TutorialMode == true && Difficulty_Arcade_Normal_Hard != 1) { Locked = true; }
                        else
                        {
                            Locked = false;
                        }
                    }
                }
                else if(Index == 7)
                {
                    if (Mode_TutorialMode == true) { ButtonString = Localization.GetText("Arcade Mode >", 114); Locked = true; }
                    else
                    {
                        if (Difficulty_Arcade_Normal_Hard == 0)
                        {
                            ButtonString = Localization.GetText("Difficulty", 45);
                        }
                        else if (Difficulty_Arcade_Normal_Hard == 1)
                        {
                            ButtonString = Localization.GetText("Difficulty", 45);
                            secondstringscale = stringscale;
                            ButtonSecondString = Localization.GetText("Normal >", 201);
                        }
                        else if (Difficulty_Arcade_Normal_Hard == 2)
                        {
                            ButtonString = Localization.GetText("Difficulty", 45);
                            secondstringscale = stringscale;
                            ButtonSecondString = Localization.GetText("Hard >", 202);
                        }
                        else if (Difficulty_Arcade_Normal_Hard == 3)
                        {
                            ButtonString = Localization.GetText("Mission", 79);
                            secondstringscale = stringscale;
                            ButtonSecondString = Localization.GetText("Mode >", 80);
                        }

                        if (Mode_TutorialMode == true && Difficulty_Arcade_Normal_Hard != 1) { Locked = true; }
                        else
                        {
                            Locked = false;
                        }
                    }
                }
            }
            else if (MenuMode == MenuModeenum.Three)
            {
#region View Stats Page
                if (Index == 6)
                {
                    if (CurrentStatsPage == 0)
                    {
                        stringscale = ScreenResolution.X / 9000;
                        ButtonString = Localization.GetText("Overall >", 203);
                        ButtonSecondString = null;
                    }
                    else if (CurrentStatsPage == 1)
                    {
                        stringscale = ScreenResolution.X / 7500;
                        secondstringscale = ScreenResolution.X / 7500;
                        ButtonString = Localization.GetText("Basic", 204);
                        ButtonSecondString = Localization.GetText("Hiragana >", 206);
                    }
                    else if (CurrentStatsPage == 2)
                    {
                        stringscale = ScreenResolution.X / 7500;
                        secondstringscale = ScreenResolution.X / 7500;
                        ButtonString = Localization.GetText("Extended", 205);
                        ButtonSecondString = Localization.GetText("Hiragana >", 206);
                    }
                    else if (CurrentStatsPage == 3)
                    {
                        stringscale = ScreenResolution.X / 7500;
                        secondstringscale = ScreenResolution.X / 7500;
                        ButtonString = Localization.GetText("Extended", 205);
                        ButtonSecondString = Localization.GetText("Hiragana >", 206);
                    }
                    else if (CurrentStatsPage == 4)
                    {
                        stringscale = ScreenResolution.X / 7500;
                        secondstringscale = ScreenResolution.X / 7500;
                        ButtonString = Localization.GetText("Basic", 204);
                        ButtonSecondString = Localization.GetText("Katakana >", 207);
                    }
                    else if (CurrentStatsPage == 5)
                    {
                        stringscale = ScreenResolution.X / 7500;
                        secondstringscale = ScreenResolution.X / 7500;
                        ButtonString = Localization.GetText("Extended", 205);
                        ButtonSecondString = Localization.GetText("Katakana >", 207);
                    }
                    else if (CurrentStatsPage == 6)
                    {
                        stringscale = ScreenResolution.X / 7500;
                        secondstringscale = ScreenResolution.X / 7500;
                        ButtonString = Localization.GetText("Extended", 205);
                        ButtonSecondString = Localization.GetText("Katakana >", 207);
                    }
                    else if (CurrentStatsPage == 7)
                    {
                        stringscale = ScreenResolution.X / 7500;
                        secondstringscale = ScreenResolution.X / 7500;
                        ButtonString = Localization.GetText("Song", 209);
                        ButtonSecondString = Localization.GetText("Ratings >", 210);
                    }
                }
#endregion
            }
            else if (MenuMode == MenuModeenum.Eight)
            {
#region Game Settings Page
                if (Index == 5)
                {
                    stringscale = ScreenResolution.X / 7600;
                    if (ReadingMode == 0)
                    {
                        ButtonString = Localization.GetText("Romanji >", 211);
                    }
                    else if (ReadingMode == 1)
                    {
                        ButtonString = Localization.GetText("Japanese >", 212);
                    }
                    else if (ReadingMode == 2)
                    {
                        ButtonString = Localization.GetText("None >", 213);
                    }
                    else if (ReadingMode == 3)
                    {
                        ButtonString = Localization.GetText("Inverted >", 214);
                    }
                }
                else if (Index == 7)
                {
                    stringscale = ScreenResolution.X / 7600;
                    ButtonSecondString = null;

                    if (CharacterEntryMode == 0)
                    {
                        ButtonString = Localization.GetText("Hiragana >", 206);
                    }
                    else if (CharacterEntryMode == 1)
                    {
                        ButtonString = Localization.GetText("Katakana >", 207);
                    }

                    if (CharacterEntryMode == 2)
                    {
                        ButtonString = Localization.GetText("Katakana and", 208);
                        ButtonSecondString = Localization.GetText("Hiragana >", 206);
                    }
                }
#endregion
            }
            else if (MenuMode == MenuModeenum.Nine)
            {
                if (ButtonString == Localization.GetText("Music Volume", 8))
                {
                    float limitAmount = 0.4f;
                    if (MusicVolume == 0)
                    {
                        ButtonSecondString = Localization.GetText("Off >", 25);
                    }
                    else if (MusicVolume <= limitAmount)
                    {
                        ButtonSecondString = Localization.GetText("Min >", 28);
                    }
                    else if (MusicVolume > limitAmount)
                    {
                        ButtonSecondString = Localization.GetText("Max >", 26);
                    }
                }
                if (ButtonString == Localization.GetText("SFX Volume", 9))
                {
                    if (SFXVolume == 0f)
                    {
                        ButtonSecondString = Localization.GetText("Off >", 25);
                    }
                    if (SFXVolume == 0.5f)
                    {
                        ButtonSecondString = Localization.GetText("Min >", 28);
                    }
                    else if (SFXVolume == 1f)
                    {
                        ButtonSecondString = Localization.GetText("Max >", 26);
                    }
                }
                if (ButtonString == Localization.GetText("Graphics", 10))
                {
                    if (GraphicsFidelity == 0)
                    {
                        ButtonString = Localization.GetText("Graphics", 10);
                        ButtonSecondString = Localization.GetText("Min >", 28);
                    }
                    else if (GraphicsFidelity == 1)
                    {
                        ButtonString = Localization.GetText("Graphics", 10);
                        ButtonSecondString = Localization.GetText("Mid >", 27);
                    }
                    else if (GraphicsFidelity == 2)
                    {
                        ButtonString = Localization.GetText("Graphics", 10);
                        ButtonSecondString = Localization.GetText("Max >", 26);
                    }
                }
                if (ButtonString == Localization.GetText("Randomize Songs", 13))
                {
                    if (RandomSongPlayback)
                        ButtonSecondString = Localization.GetText("Yes >", 30);
                    else
                        ButtonSecondString = Localization.GetText("No >", 32);


                }
                if (ButtonString == Localization.GetText("Controller Mode", 14))
                {
                    if (ControllerMode)
                    {
                        if(FlagSettings.IsPCDemo)
                        ButtonSecondString = Localization.GetText("Keyboard", 24);
                        else
                        ButtonSecondString = Localization.GetText("On >", 24);
                    }
                    else
                    {
                        if (FlagSettings.IsPCDemo)
                            ButtonSecondString = Localization.GetText("Mouse", 24);
                        else
                        ButtonSecondString = Localization.GetText("Off >", 24);
                    }
                }
            }
            else if (MenuMode == MenuModeenum.LevelSelect)
            {
                if (ButtonSecondString == Localization.GetText("Missions >", 84))
                {
                    if (HiraganaMissionModifier == 0)
                    {
                        ButtonString = Localization.GetText("Hiragana", 0);
                        ButtonSecondString = Localization.GetText("Missions >", 84);
                    }
                    else
                    {
                        ButtonString = Localization.GetText("Katakana", 1);
                        ButtonSecondString = Localization.GetText("Missions >", 84);
                    }
                }
            }
        }
     
        public void ButtonLerp(float DeltaTime, float EaseOutSpeed, float EaseInSpeed)
        {
            
            if (EaseInSpeed == 0)
            {
                LerpTimer = 1;
            }
            else
            {
                LerpTimer += DeltaTime / EaseInSpeed;
                LerpTimer = MathHelper.Clamp(LerpTimer, 0.05f, 1);
            }

            if (vLocation != vTargetLocation)
            {
                vLocation += ((vTargetLocation - vLocation) * (Math.Min(EaseOutSpeed * DeltaTime * 30f * LerpTimer, 1)));
                if (Math.Abs(vLocation.X - vTargetLocation.X) < 0.3)
                {
                    vLocation.X = vTargetLocation.X;
                }

                if (Math.Abs(vLocation.Y - vTargetLocation.Y) < 0.3)
                {
                    vLocation.Y = vTargetLocation.Y;
                }
            }
        }
        public void BeginExitLerp()
        {
            vTargetLocation = vOriginLocation;
            LerpTimer = 0;
        }

        #region Set up menu lerp Location
        private void SetUpMainMenuButtonLocations(Vector2 ScreenResolution, int NumberOfButtons, bool KatakanaUnlocked, bool HraganaUnlocked, bool BonusSongUnlocked)
        {
            stringscale = ScreenResolution.X / 5600f;
            Locked = false;

            if (Index == 0 || Index == NumberOfButtons / 2)
            {
                scale = ScreenResolution.X / 1000;
                vTargetLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.43f);
                vOriginLocation = new Vector2(ScreenResolution.X * 1.5f, ScreenResolution.Y * -0.5f);
                ButtonString = Localization.GetText("Play Now", 2);

                MoveInDelay = 0.4f + titleScreenMoveInMod;
                MoveOutDelay = 0.05f + titleScreenMoveOutMod;

                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    isButtonSelected = true;
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = 3;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = (NumberOfButtons / 2) + (3);

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 3;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (3);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = 2;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = (NumberOfButtons / 2) + (2);
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 2;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (2);
                }
            }
            else if (Index == 1 || Index == NumberOfButtons / 2 + 1)
            {

                ButtonString = "RPG Stats";

                scale = ScreenResolution.X / 2000;

                vTargetLocation = new Vector2(ScreenResolution.X / 4f - (ScreenResolution.X / 12f), ScreenResolution.Y / 2 - (ScreenResolution.Y / 18f));
                vOriginLocation = new Vector2(ScreenResolution.X * 1.5f, ScreenResolution.Y * -0.5f);

                stringscale = ScreenResolution.X / 8000;

                MoveInDelay = 0.1f + titleScreenMoveInMod;
                MoveOutDelay = 0.1f + titleScreenMoveOutMod;

                vTargetLocation = -ScreenResolution;
                vOriginLocation = -ScreenResolution;

            }
            else if (Index == 2 || Index == NumberOfButtons / 2 + 2)
            {
                ButtonString = "Game+";

                scale = ScreenResolution.X / 1600;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.23f, ScreenResolution.Y * 0.75f);
                vOriginLocation = new Vector2(ScreenResolution.X * 1.5f, ScreenResolution.Y * -0.5f);

                vLocation = vOriginLocation;

                stringscale = ScreenResolution.X / 7000;
                secondstringscale = 0f;

                MoveInDelay = 0.0f + titleScreenMoveInMod;
                MoveOutDelay = 0.1f + titleScreenMoveOutMod;
                Locked = false;
                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = 0;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = (NumberOfButtons / 2) + (0);

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 0;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (0);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = 3;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = (NumberOfButtons / 2) + (3);
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 3;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (3);
                }
            }
            else if (Index == 3 || Index == NumberOfButtons / 2 + 3)
            {
                vLocation = new Vector2(ScreenResolution.X / 2, ScreenResolution.Y - ScreenResolution.Y / 5.5f);

                ButtonString =Localization.GetText("Options", 3);              

                scale = ScreenResolution.X / 2000;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.82f, ScreenResolution.Y * 0.16f);
                vOriginLocation = new Vector2(ScreenResolution.X * 1.5f, ScreenResolution.Y * -0.5f);

                stringscale = ScreenResolution.X / 8000;

                MoveInDelay = 0.6f + titleScreenMoveInMod;
                MoveOutDelay = 0f + titleScreenMoveOutMod;

                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = 2;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = (NumberOfButtons / 2) + (2);

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 2;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (2);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = 0;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = (NumberOfButtons / 2) + (0);
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 0;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (0);

                }
            }
            else if (Index == 4 || Index == NumberOfButtons / 2 + 4)
            {
                if (KatakanaUnlocked == false || HraganaUnlocked == false || BonusSongUnlocked == false)
                {
                    if (FlagSettings.Platform_InAppPurchasesEnabled == true)
                    {
                        scale = ScreenResolution.X / 2200;
                        ButtonString = Localization.GetText("Upgrades", 4);
                        vTargetLocation = new Vector2(ScreenResolution.X * 0.85f, ScreenResolution.Y * 0.8f);
                        vOriginLocation = new Vector2(ScreenResolution.X * 1.2f, ScreenResolution.Y * 1.4f);

                        stringscale = ScreenResolution.X / 7000;

                        MoveInDelay = 1.0f + titleScreenMoveInMod;
                        MoveOutDelay = 0f + titleScreenMoveOutMod;
                    }
                    else
                    {
                        vLocation = new Vector2(-1000, -1000);
                        ButtonString = "";

                        scale = ScreenResolution.X / 2000;
                        vTargetLocation = vLocation;
                        vOriginLocation = vLocation;

                        stringscale = ScreenResolution.X / 8000;

                        MoveInDelay = 0f + titleScreenMoveInMod;
                        MoveOutDelay = 0f + titleScreenMoveOutMod;
                    }
                }
                else
                {
                    vLocation = new Vector2(-1000, -1000);
                    ButtonString = "";

                    scale = ScreenResolution.X / 2000;
                    vTargetLocation = vLocation;
                    vOriginLocation = vLocation;

                    stringscale = ScreenResolution.X / 8000;

                    MoveInDelay = 0f + titleScreenMoveInMod;
                    MoveOutDelay = 0f + titleScreenMoveOutMod;
                }
            }
            else if (Game1.Platform_AchievementsEnabled == true)
            {
                if ((Index == 5 || Index == NumberOfButtons / 2 + 5) && KatakanaUnlocked == true && HraganaUnlocked == true && BonusSongUnlocked == true)
                {
                    ButtonString = Localization.GetText("View", 6);
                    ButtonSecondString = Localization.GetText("Achievements", 7);
                    scale = ScreenResolution.X / 2200;
                    vTargetLocation = new Vector2(ScreenResolution.X * 0.85f, ScreenResolution.Y * 0.8f);
                    vOriginLocation = new Vector2(ScreenResolution.X * 1.2f, ScreenResolution.Y * 1.4f);

                    stringscale = ScreenResolution.X / 10000;
                    secondstringscale = ScreenResolution.X / 10000;

                    MoveInDelay = 1.0f + titleScreenMoveInMod;
                    MoveOutDelay = 0f + titleScreenMoveOutMod;
                }
                else
                {
                    vLocation = new Vector2(-1000, -1000);
                    ButtonString = "";

                    scale = ScreenResolution.X / 2000;
                    vTargetLocation = vLocation;
                    vOriginLocation = vLocation;

                    stringscale = ScreenResolution.X / 8000;

                    MoveInDelay = 0f + titleScreenMoveInMod;
                    MoveOutDelay = 0f + titleScreenMoveOutMod;
                }
            }
            else
            {
                vLocation = new Vector2(-1000, -1000);
                ButtonString = "";

                scale = ScreenResolution.X / 2000;
                vTargetLocation = vLocation;
                vOriginLocation = vLocation;

                stringscale = ScreenResolution.X / 8000;

                MoveInDelay = 0f + titleScreenMoveInMod;
                MoveOutDelay = 0f + titleScreenMoveOutMod;
            }
        }
        private void SetUpStatsButtonLocations(Vector2 ScreenResolution, int NumberOfButtons)
        {
            if (Index == 1 || Index == NumberOfButtons / 2 + 1)
            {
                scale = ScreenResolution.X / 2100;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.86f, ScreenResolution.Y * 0.9f);
                vOriginLocation = new Vector2(vTargetLocation.X + ScreenResolution.X, ScreenResolution.Y * 0.85f);
                stringscale = ScreenResolution.X / 7000;

                ButtonString = Localization.GetText("Next >", 41);

                MoveInDelay = 0.0f;
                MoveOutDelay = 0f;
            }
            else if (Index == 3 || Index == NumberOfButtons / 2 + 3)
            {
                scale = ScreenResolution.X / 2100;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.14f, ScreenResolution.Y * 0.9f);
                vOriginLocation = new Vector2(0 - ScreenResolution.X / 2, ScreenResolution.Y * 0.95f);

                stringscale = ScreenResolution.X / 7000;

                ButtonString = Localization.GetText("Back", 37);

                MoveInDelay = 0.1f;
                MoveOutDelay = 0f;
            }
            else
            {
                vLocation = new Vector2(-1000, -1000);
                ButtonString = "";

                scale = ScreenResolution.X / 2000;
                vTargetLocation = vLocation;
                vOriginLocation = vLocation;

                stringscale = ScreenResolution.X / 8000;

                MoveInDelay = 0f;
                MoveOutDelay = 0f;
            }
        }
        private void SetUpLevelSelectButtonLocations(Vector2 ScreenResolution, int NumberOfButtons, bool Mode_TutorialMode)
        {
            if (Index == 0 || Index == NumberOfButtons / 2)
            {
                scale = ScreenResolution.X / 900;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.5f);
                vOriginLocation = new Vector2(ScreenResolution.X * 1.5f, ScreenResolution.Y * -0.5f);

                stringscale = ScreenResolution.X / 5600;

                ButtonString = Localization.GetText("Play!", 42);

                MoveInDelay = 0.4f;
                MoveOutDelay = 0.1f;

                if (Mode_TutorialMode == true)
                {
                    ButtonString = Localization.GetText("Play Tutorial", 43);
                }
            }
            if (Index == 1 || Index == NumberOfButtons / 2 + 1)
            {
                scale = ScreenResolution.X / 1500;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.7f, ScreenResolution.Y * 0.72f);
                vOriginLocation = new Vector2(ScreenResolution.X * 1.5f, ScreenResolution.Y * -0.5f);

                stringscale = ScreenResolution.X / 6000;

                ButtonString = "Level 1 >";


                MoveInDelay = 0.2f;
                MoveOutDelay = 0.15f;

                if (Mode_TutorialMode == true)
                {
                    ButtonString = Localization.GetText("Locked", 44);
                    Locked = true;
                }
            }
            if (Index == 2 || Index == NumberOfButtons / 2 + 2)
            {
                scale = ScreenResolution.X / 1500;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.3f, ScreenResolution.Y * 0.28f);
                vOriginLocation = new Vector2(ScreenResolution.X * 1.5f, ScreenResolution.Y * -0.5f);

                stringscale = ScreenResolution.X / 6000;

                ButtonString = Localization.GetText("Difficulty", 45);

                MoveInDelay = 0.6f;
                MoveOutDelay = 0.05f;

                if (Mode_TutorialMode == true)
                {
                    ButtonString = Localization.GetText("Locked", 44);
                    Locked = true;
                }
            }
            if (Index == 3 || Index == NumberOfButtons / 2 + 3)
            {
                scale = ScreenResolution.X / 2200;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.15f, ScreenResolution.Y * 0.85f);
                vOriginLocation = new Vector2(ScreenResolution.X * 1.5f, ScreenResolution.Y * -0.5f);

                stringscale = ScreenResolution.X / 7000;

                ButtonString = Localization.GetText("Back", 37);

                MoveInDelay = 0f;
                MoveOutDelay = 0.2f;
            }
            if (Index == 4 || Index == NumberOfButtons / 2 + 4)
            {

                ButtonString = Localization.GetText("RPG Stats", 46);

                scale = ScreenResolution.X / 2000;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.85f, ScreenResolution.Y * 0.15f);
                vOriginLocation = new Vector2(ScreenResolution.X * 1.5f, ScreenResolution.Y * -0.5f);

                stringscale = ScreenResolution.X / 8000;

                MoveInDelay = 0.8f;
                MoveOutDelay = 0f;

                if (Mode_TutorialMode == true)
                {
                    ButtonString = Localization.GetText("Locked", 44);
                    Locked = true;
                }
            }
        }
        private void SetUpIAPButtonLocations(Vector2 ScreenResolution, int NumberOfButtons)
        {
            secondstringscale = ScreenResolution.X / 8400;
            if (Index == 0 || Index == NumberOfButtons / 2)
            {
                scale = ScreenResolution.X / 1100;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.3f);
                vOriginLocation = new Vector2(-ScreenResolution.X * 0.2f, ScreenResolution.Y * 0.3f);

                stringscale = ScreenResolution.X / 8400;
                ButtonString = Localization.GetText("Unlock all Hiragana", 66);
                ButtonSecondString = Localization.GetText("missions + a new song", 67);

                MoveInDelay = 0.0f;
                MoveOutDelay = 0.5f;
            }
            else if (Index == 1 || Index == NumberOfButtons / 2 + 1)
            {
                scale = ScreenResolution.X / 1100;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.6f);
                vOriginLocation = new Vector2(-ScreenResolution.X * 0.2f, ScreenResolution.Y * 0.6f);

                stringscale = ScreenResolution.X / 8400;
                ButtonString = Localization.GetText("Unlock all Katakana", 68);
                ButtonSecondString = Localization.GetText("missions & new song #2", 69);
                MoveInDelay = 0.05f;
                MoveOutDelay = 0.2f;
            }
            else if (Index == 2 || Index == NumberOfButtons / 2 + 2)
            {
                scale = ScreenResolution.X / 1100;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.3f);
                vOriginLocation = new Vector2(ScreenResolution.X * 2, ScreenResolution.Y * 0.3f);

                stringscale = ScreenResolution.X / 8400;
                ButtonString = Localization.GetText("Unlock an additional", 70);
                ButtonSecondString = Localization.GetText("two songs (#3 & #4)", 71);

                MoveInDelay = 0.1f;
                MoveOutDelay = 0.5f;
            }
            else if (Index == 4 || Index == NumberOfButtons / 2 + 4)
            {
                scale = ScreenResolution.X / 1100;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.6f);
                vOriginLocation = new Vector2(ScreenResolution.X * 2, ScreenResolution.Y * 0.6f);

                stringscale = ScreenResolution.X / 5000;

                ButtonString = Localization.GetText("Mega Pack - ", 72);
                ButtonSecondString = Localization.GetText("Unlock Everything!", 73);
                MoveInDelay = 0.15f;
                MoveOutDelay = 0.2f;
            }
            else if (Index == 3 || Index == NumberOfButtons / 2 + 3)
            {
                scale = ScreenResolution.X / 2200;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.15f, ScreenResolution.Y * 0.85f);
                vOriginLocation = new Vector2(0 - ScreenResolution.X / 2, ScreenResolution.Y * 0.95f);

                stringscale = ScreenResolution.X / 7000;

                ButtonString = Localization.GetText("Back", 37);

                MoveInDelay = 0.2f;
                MoveOutDelay = 0f;
            }

        }
        public void SetUpDoTutorialButtons(Vector2 ScreenResolution, int NumberOfButtons)
        {
            if (Index == 3 || Index == NumberOfButtons / 2 + 3)
            {
                scale = ScreenResolution.X / 1800;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.2f, ScreenResolution.Y * 0.85f);
                vOriginLocation = new Vector2(0 - ScreenResolution.X / 2, ScreenResolution.Y * 0.95f);

                stringscale = ScreenResolution.X / 7000;

                ButtonString = Localization.GetText("Back", 37);

                MoveInDelay = 0.2f;
                MoveOutDelay = 0f;
            }
            else if (Index == 1 || Index == NumberOfButtons / 2 + 1)
            {
                scale = ScreenResolution.X / 1800;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.8f, ScreenResolution.Y * 0.85f);
                vOriginLocation = new Vector2(ScreenResolution.X * 2, ScreenResolution.Y * 0.95f);

                stringscale = ScreenResolution.X / 8500;

                ButtonString = Localization.GetText("Skip Tutorial", 115);

                MoveInDelay = 0.2f;
                MoveOutDelay = 0f;
            }
            else
            {
                vLocation = new Vector2(-1000, -1000);
                ButtonString = "";

                scale = ScreenResolution.X / 2000;
                vTargetLocation = vLocation;
                vOriginLocation = vLocation;

                stringscale = ScreenResolution.X / 8000;

                MoveInDelay = 0f;
                MoveOutDelay = 0f;
            }
        }
        private void SetUpTetrisModeButtons(Vector2 ScreenResolution, int NumberOfButtons)
        {
            if (Index == 3 || Index == NumberOfButtons / 2 + 3)
            {
                scale = ScreenResolution.X / 1800;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.2f, ScreenResolution.Y * 0.91f);
                vOriginLocation = new Vector2(0 - ScreenResolution.X / 2, ScreenResolution.Y * 0.97f);

                stringscale = ScreenResolution.X / 7000;

                ButtonString = Localization.GetText("Back", 37);

                MoveInDelay = 0.2f;
                MoveOutDelay = 0f;
            }
            else
            {
                vLocation = new Vector2(-1000, -1000);
                ButtonString = "";

                scale = ScreenResolution.X / 2000;
                vTargetLocation = vLocation;
                vOriginLocation = vLocation;

                stringscale = ScreenResolution.X / 8000;

                MoveInDelay = 0f;
                MoveOutDelay = 0f;
            }
        }
        private void SetUpRateOurAppsButtons(Vector2 ScreenResolution, int NumberOfButtons)
        {
            if (Index == 0 || Index == NumberOfButtons / 2)
            {
                scale = ScreenResolution.X / 1100;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.5f);
                vOriginLocation = new Vector2(-ScreenResolution.X * 0.8f, ScreenResolution.Y * 0.5f);

                stringscale = ScreenResolution.X / 7600;
                ButtonString = Localization.GetText("Rate Game", 47);
                ButtonSecondString = null;
                MoveInDelay = 0.0f;
                MoveOutDelay = 0.5f;
            }          
            else if (Index == 2 || Index == NumberOfButtons / 2 + 2)
            {
                scale = ScreenResolution.X / 2200;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.2f, ScreenResolution.Y * 0.9f);
                vOriginLocation = new Vector2(ScreenResolution.X * -0.8f, ScreenResolution.Y * 0.9f);

                stringscale = ScreenResolution.X / 7000;
                ButtonString = Localization.GetText("No Thanks", 48);
                ButtonSecondString = null;

                MoveInDelay = 0.2f;
                MoveOutDelay = 0.5f;
            }
            else
            {
                vLocation = new Vector2(-1000, -1000);
                ButtonString = "";

                scale = ScreenResolution.X / 2000;
                vTargetLocation = vLocation;
                vOriginLocation = vLocation;

                stringscale = ScreenResolution.X / 8000;

                MoveInDelay = 0f;
                MoveOutDelay = 0f;
            }
        }
        private void SetUpExtrasButtons(Vector2 ScreenResolution, int NumberOfButtons, bool KatakanaUnlocked, bool BonusSongUnlocked, bool HiriganaFullyUnlocked)
        {
            secondstringscale = ScreenResolution.X / 7600;
            if (Index == 0 || Index == NumberOfButtons / 2)
            {
                if (FlagSettings.Platform_InAppPurchasesEnabled == true)
                {
                    scale = ScreenResolution.X / 2200;

                    vTargetLocation = new Vector2(-ScreenResolution.X * 2, ScreenResolution.Y * 1.5f);
                    vOriginLocation = new Vector2(-ScreenResolution.X * 2, ScreenResolution.Y * 1.5f);

                    stringscale = ScreenResolution.X / 7600;

                    stringscale = ScreenResolution.X / 10000;
                    secondstringscale = ScreenResolution.X / 10000;
                    ButtonString = Localization.GetText("Restore", 16);
                    ButtonSecondString = Localization.GetText("Purchases", 17);

                    MoveInDelay = 0.0f + extrasScreenMoveInMod;
                    MoveOutDelay = 0.5f + extrasScreenMoveOutMod;

                    if (HiriganaFullyUnlocked == false || KatakanaUnlocked == false || BonusSongUnlocked == false)
                    {
                        vTargetLocation = new Vector2(ScreenResolution.X * 0.85f, ScreenResolution.Y * 0.79f);
                        vOriginLocation = new Vector2(ScreenResolution.X * 0.85f, ScreenResolution.Y * 1.5f);
                    }
                }
            }
            else if (Index == 2 || Index == NumberOfButtons / 2 + 2)
            {
                scale = ScreenResolution.X / 2200;

                if (Game1.Platform_LinksToStoreEnabled == false && FlagSettings.Platform_InAppPurchasesEnabled == false)
                {
                    vTargetLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.85f);
                    vOriginLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 1.2f);
                }
                else
                {
                    vTargetLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.79f);
                    vOriginLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 1.2f);
                }
                stringscale = ScreenResolution.X / 7000;
                ButtonString = Localization.GetText("Options", 3);

                MoveInDelay = 0.0f + extrasScreenMoveInMod;
                MoveOutDelay = 0.5f + extrasScreenMoveOutMod;

                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    isButtonSelected = true;
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = -1;

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 1;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (1);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = -1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 3;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (3);
                }
            }
            else if (Index == 1 || Index == NumberOfButtons / 2 + 1)
            {
                scale = ScreenResolution.X / 2200;
                if (Game1.Platform_LinksToStoreEnabled == false && FlagSettings.Platform_InAppPurchasesEnabled == false)
                {
                    vTargetLocation = new Vector2(ScreenResolution.X * 0.85f, ScreenResolution.Y * 0.85f);
                    vOriginLocation = new Vector2(ScreenResolution.X * 0.85f, ScreenResolution.Y * 1.5f);
                }
                else
                {
                    vTargetLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.92f);
                    vTargetLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.91f);
                }

                vOriginLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 1.5f);

                stringscale = ScreenResolution.X / 10000;
                secondstringscale = ScreenResolution.X / 10000;
                ButtonString = "Aldezo";
                ButtonSecondString = Localization.GetText("on the web", 15);

                MoveInDelay = 0.1f + extrasScreenMoveInMod;
                MoveOutDelay = 0.2f + extrasScreenMoveOutMod;
                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = -1;

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 3;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (3);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = -1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 2;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (2);
                }     
            }
            else if (Index == 4 || Index == NumberOfButtons / 2 + 4)
            {
                if (Game1.Platform_LinksToStoreEnabled == true)
                {
                    scale = ScreenResolution.X / 2200;
                    vTargetLocation = new Vector2(ScreenResolution.X * 0.85f, ScreenResolution.Y * 0.85f);
                    vOriginLocation = new Vector2(ScreenResolution.X * 0.85f, ScreenResolution.Y * 1.5f);

                    stringscale = ScreenResolution.X / 8000;
                    ButtonString = Localization.GetText("More Games", 18);

                    MoveInDelay = 0.1f + extrasScreenMoveInMod;
                    MoveOutDelay = 0.2f + extrasScreenMoveOutMod;

                    if (HiriganaFullyUnlocked == false || KatakanaUnlocked == false || BonusSongUnlocked == false)
                    {
                        vTargetLocation = new Vector2(ScreenResolution.X * 0.85f, ScreenResolution.Y * 0.91f);
                    }
                }
            }
            else if (Index == 3 || Index == NumberOfButtons / 2 + 3)
            {
                scale = ScreenResolution.X / 2200;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.15f, ScreenResolution.Y * 0.85f);
                vOriginLocation = new Vector2(ScreenResolution.X * 0.15f, ScreenResolution.Y * 1.5f);

                stringscale = ScreenResolution.X / 7000;

                ButtonString = Localization.GetText("Back", 37);

                MoveInDelay = 0.1f + extrasScreenMoveInMod;
                MoveOutDelay = 0.0f + extrasScreenMoveOutMod;

                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = -1;

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 2;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (2);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = -1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (1);
                }
            }
            else
            {
                vLocation = new Vector2(-1000, -1000);
                ButtonString = "";

                scale = ScreenResolution.X / 2000;
                vTargetLocation = vLocation;
                vOriginLocation = vLocation;

                stringscale = ScreenResolution.X / 8000;

                MoveInDelay = 0f + extrasScreenMoveInMod;
                MoveOutDelay = 0f + extrasScreenMoveOutMod;
            }
        }
        private void SetUpGameSettingsButtons(Vector2 ScreenResolution, int NumberOfButtons)
        {
            secondstringscale = ScreenResolution.X / 7600;
            if (Index == 0 || Index == NumberOfButtons / 2)
            {
                scale = ScreenResolution.X / 1600;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.2f);
                vOriginLocation = new Vector2(-ScreenResolution.X * 0.2f, ScreenResolution.Y * 0.2f);

                stringscale = ScreenResolution.X / 7600;
                ButtonString = "Romaji";
                ButtonSecondString = null;

                MoveInDelay = 0.0f;
                MoveOutDelay = 0.5f;
            }
            else if (Index == 2 || Index == NumberOfButtons / 2 + 2)
            {
                scale = ScreenResolution.X / 1600;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.2f);
                vOriginLocation = new Vector2(ScreenResolution.X * 2, ScreenResolution.Y * 0.2f);

                stringscale = ScreenResolution.X / 7600;
                ButtonString = "Hiragana";

                MoveInDelay = 0.0f;
                MoveOutDelay = 0.5f;
            }
            else if (Index == 4 || Index == NumberOfButtons / 2 + 4)
            {
                if (FlagSettings.Platform_InAppPurchasesEnabled == true)
                {
                    scale = ScreenResolution.X / 2200;
                    ButtonString = Localization.GetText("Upgrades", 4);
                    vTargetLocation = new Vector2(ScreenResolution.X * 0.85f, ScreenResolution.Y * 0.85f);
                    vOriginLocation = new Vector2(vTargetLocation.X + ScreenResolution.X * 2, vTargetLocation.Y);

                    stringscale = ScreenResolution.X / 7000;

                    MoveInDelay = 0.4f;
                    MoveOutDelay = 0f;
                }
            }
            else if (Index == 3 || Index == NumberOfButtons / 2 + 3)
            {
                scale = ScreenResolution.X / 2200;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.15f, ScreenResolution.Y * 0.85f);
                vOriginLocation = new Vector2(ScreenResolution.X * 0.15f, ScreenResolution.Y * 1.5f);

                stringscale = ScreenResolution.X / 7000;

                ButtonString = Localization.GetText("Back", 37);

                MoveInDelay = 0.2f;
                MoveOutDelay = 0f;
            }
        }
        private void SetUpOptionsButtons(Vector2 ScreenResolution, int NumberOfButtons)
        {
            secondstringscale = ScreenResolution.X / 7600;
            if (Index == 0 || Index == NumberOfButtons / 2)
            {
                scale = ScreenResolution.X / 1400;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.2f);
                vOriginLocation = new Vector2(-ScreenResolution.X * 0.2f, ScreenResolution.Y * 0.2f);

                stringscale = ScreenResolution.X / 7600;
                secondstringscale = ScreenResolution.X / 7600;

                ButtonString = Localization.GetText("Music Volume", 8);
                ButtonSecondString = Localization.GetText("Max >", 26);

                MoveInDelay = 0.0f + optionsScreenMoveInMod;
                MoveOutDelay = 0.5f + optionsScreenMoveOutMod;
                isButtonSelected = true;
                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = 3;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = (NumberOfButtons / 2) + (3);

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 2;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (2);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = 1;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = (NumberOfButtons / 2) + (1);
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 2;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (2);
                }
            }
            else if (Index == 1 || Index == NumberOfButtons / 2 + 1)
            {
                scale = ScreenResolution.X / 1400;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.4f);
                vOriginLocation = new Vector2(-ScreenResolution.X * 0.2f, ScreenResolution.Y * 0.4f);

                stringscale = ScreenResolution.X / 7600;
                secondstringscale = ScreenResolution.X / 7600;
                ButtonString = Localization.GetText("SFX Volume", 9);
                ButtonSecondString = Localization.GetText("Max >", 26);

                MoveInDelay = 0.1f + optionsScreenMoveInMod;
                MoveOutDelay = 0.5f + optionsScreenMoveOutMod;

                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = 0;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = (NumberOfButtons / 2) + (0);

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 4;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (4);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = 6;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = (NumberOfButtons / 2) + (6);
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 4;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (4);
                }
            }
            else if (Index == 2 || Index == NumberOfButtons / 2 + 2)
            {
                scale = ScreenResolution.X / 1400;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.2f);
                vOriginLocation = new Vector2(ScreenResolution.X * 2, ScreenResolution.Y * 0.2f);

                stringscale = ScreenResolution.X / 7600;
                secondstringscale = ScreenResolution.X / 7600;
                ButtonString = Localization.GetText("Graphics", 10);
                ButtonSecondString = Localization.GetText("Max >", 26);

                MoveInDelay = 0.2f + optionsScreenMoveInMod;
                MoveOutDelay = 0.5f + optionsScreenMoveOutMod;
                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = 5;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = (NumberOfButtons / 2) + (5);

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 0;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (0);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = 4;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = (NumberOfButtons / 2) + (4);
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 0;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (0);
                }
            }
            else if (Index == 4 || Index == NumberOfButtons / 2 + 4)
            {
                scale = ScreenResolution.X / 1400;

                ButtonString = Localization.GetText("Delete All", 11);
                ButtonSecondString = Localization.GetText("Save Data", 12);

                vTargetLocation = new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.4f);
                vOriginLocation = new Vector2(ScreenResolution.X * 2, ScreenResolution.Y * 0.4f);

                stringscale = ScreenResolution.X / 7600;
                secondstringscale = ScreenResolution.X / 7600;

                MoveInDelay = 0.3f + optionsScreenMoveInMod;
                MoveOutDelay = 0.0f + optionsScreenMoveOutMod;
                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = 2;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = (NumberOfButtons / 2) + (2);

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 1;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (1);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = 5;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = (NumberOfButtons / 2) + (5);
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (1);
                }
            }
            else if(Index == 5 || Index == NumberOfButtons / 2 + 5)
            {
                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    scale = ScreenResolution.X / 1400;

                    ButtonString = Localization.GetText("Controller Mode", 14);
                    ButtonSecondString = Localization.GetText("On >", 24);

                    vTargetLocation = new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.6f);
                    vOriginLocation = new Vector2(ScreenResolution.X * 2, ScreenResolution.Y * 0.6f);

                    stringscale = ScreenResolution.X / 7600;
                    secondstringscale = ScreenResolution.X / 7600;

                    MoveInDelay = 0.3f + optionsScreenMoveInMod;
                    MoveOutDelay = 0.0f + optionsScreenMoveOutMod;

                    
                    if (FlagSettings.Platform_GamePadSupported == true)
                    {
                        ///link up all buttons!
                        buttonLinks[(int)(MenuButtonDir.Up)].id1 = 4;
                        buttonLinks[(int)(MenuButtonDir.Up)].id2 = (NumberOfButtons / 2) + (4);

                        buttonLinks[(int)(MenuButtonDir.Right)].id1 = 6;
                        buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (6);

                        buttonLinks[(int)(MenuButtonDir.Down)].id1 = 3;
                        buttonLinks[(int)(MenuButtonDir.Down)].id2 = (NumberOfButtons / 2) + (3);
                        buttonLinks[(int)(MenuButtonDir.Left)].id1 = 6;
                        buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (6);
                    }
                }
            }
            else if (Index == 3 || Index == NumberOfButtons / 2 + 3)
            {
                scale = ScreenResolution.X / 2200;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.15f, ScreenResolution.Y * 0.85f);
                vOriginLocation = new Vector2(ScreenResolution.X * 0.15f, ScreenResolution.Y * 1.5f);

                stringscale = ScreenResolution.X / 7000;

                ButtonString = Localization.GetText("Back", 37);

                MoveInDelay = 0.2f + optionsScreenMoveInMod;
                MoveOutDelay = 0.0f + optionsScreenMoveOutMod;

                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = 6;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = (NumberOfButtons / 2) + (6);

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = -1;

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = 0;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = (NumberOfButtons / 2) + (0);
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = -1;

                }
            }
            else if (Index == 6 || Index == NumberOfButtons / 2 + 6)
            {
                scale = ScreenResolution.X / 1400;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.6f);
                vOriginLocation = new Vector2(-ScreenResolution.X * 0.2f, ScreenResolution.Y * 0.6f);

                stringscale = ScreenResolution.X / 7600;
                secondstringscale = ScreenResolution.X / 7600;
                ButtonString = Localization.GetText("Randomize Songs", 13);
                ButtonSecondString = Localization.GetText("No >", 32);

                MoveInDelay = 0.1f+ optionsScreenMoveInMod;
                MoveOutDelay = 0.5f  + optionsScreenMoveOutMod;
                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = 1;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = (NumberOfButtons / 2) + (1);

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 5;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (5);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = 3;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = (NumberOfButtons / 2) + (3);
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 5;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (5);
                }
            }
        }
        private void SetUpDeleteSaveButtons(Vector2 ScreenResolution, int NumberOfButtons)
        {
            secondstringscale = ScreenResolution.X / 7600;
            if (Index == 0 || Index == NumberOfButtons / 2)
            {
                scale = ScreenResolution.X / 1400;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.5f);
                vOriginLocation = new Vector2(ScreenResolution.X * 2, ScreenResolution.Y * 0.5f);

                stringscale = ScreenResolution.X / 7600;
                secondstringscale = ScreenResolution.X / 4600;

                ButtonString = Localization.GetText("Confirm Delete", 34);
                ButtonSecondString = null;

                MoveInDelay = 0f;
                MoveOutDelay = 0f;

                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = -1;

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 1;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (1);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = -1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (1);

                }
            }
            else if (Index == 1 || Index == NumberOfButtons / 2 + 1)
            {
                scale = ScreenResolution.X / 1400;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.5f);
                vOriginLocation = new Vector2(-ScreenResolution.X, ScreenResolution.Y * 0.5f);

                stringscale = ScreenResolution.X / 7600;
                ButtonString = Localization.GetText("Cancel", 33);

                MoveInDelay = 0f;
                MoveOutDelay = 0f;
                isButtonSelected = true;
                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = -1;

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 0;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (0);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = -1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 0;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (0);
                }

            }
        }
        private void SetUpDeleteCompleteButtons(Vector2 ScreenResolution, int NumberOfButtons)
        {
            secondstringscale = ScreenResolution.X / 7600;
            if (Index == 0 || Index == NumberOfButtons / 2)
            {
                scale = ScreenResolution.X / 1600;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.5f);
                vOriginLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 1.2f);

                stringscale = ScreenResolution.X / 7600;
                secondstringscale = ScreenResolution.X / 7600;

                ButtonString = Localization.GetText("Ok", 35);
                ButtonSecondString = null;

                MoveInDelay = 0f;
                MoveOutDelay = 0f;
                isButtonSelected = true;
            }
        }
        public void SetUpMissionSelectUpgradeButton(Vector2 ScreenResolution, int NumberOfButtons, bool Enter)
        {
            if (Index == 4 || Index == NumberOfButtons / 2 + 4)
            {
                ButtonSecondString = null;
                Locked = false;
                scale = ScreenResolution.X / 1500;

                ButtonString = Localization.GetText("Upgrades", 4);

                if (Enter == true)
                {
                    bActive = true;
                    vLocation = new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.1f);
                    vTargetLocation = new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.1f);
                    vOriginLocation = new Vector2(-ScreenResolution.X * 0.2f, ScreenResolution.Y * 0.1f);

                    vOriginLocation = vLocation;
                    vTargetLocation = vLocation;
                    LerpTimer = 0;

                    MoveOutDelay = 0.0f;
                    MoveInDelay = 0.0f;
                }
                else
                {

                    vLocation = new Vector2(-ScreenResolution.X * 0.2f, ScreenResolution.Y * 0.1f);
                    vTargetLocation = new Vector2(-ScreenResolution.X * 0.2f, ScreenResolution.Y * 0.1f);
                    vOriginLocation = new Vector2(-ScreenResolution.X * 0.4f, ScreenResolution.Y * 0.1f);

                    vOriginLocation = vLocation;
                    vTargetLocation = vLocation;
                }

                MoveInDelay = 0.0f;
                MoveOutDelay = 0.0f;
            }
        }

        private void SetUpMissionSelectButtonLocations(Vector2 ScreenResolution, int NumberOfButtons, bool KatakanaUnlocked)
        {

            if (Index == 2 || Index == NumberOfButtons / 2 + 2)
            {
                if (KatakanaUnlocked == true)
                {
                    scale = ScreenResolution.X / 2200;
                    vTargetLocation = new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.1f);
                    vOriginLocation = new Vector2(ScreenResolution.X * 2, ScreenResolution.Y * 0.3f);

                    stringscale = ScreenResolution.X / 10400;
                    secondstringscale = stringscale;
                    ButtonString = "Hiragana";
                    ButtonSecondString = Localization.GetText("Missions >", 84);
                    MoveInDelay = 0.0f;
                    MoveOutDelay = 0.5f;
                }
            }
            else if (Index == 3 || Index == NumberOfButtons / 2 + 3)
            {
                scale = ScreenResolution.X / 2100;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.14f, ScreenResolution.Y * 0.9f);
                vOriginLocation = new Vector2(0 - ScreenResolution.X / 2, ScreenResolution.Y * 0.95f);

                stringscale = ScreenResolution.X / 7000;

                ButtonString = Localization.GetText("Back", 37);

                MoveInDelay = 0.1f;
                MoveOutDelay = 0f;
            }
            else
            {
                vLocation = new Vector2(-1000, -1000);
                ButtonString = "";

                scale = ScreenResolution.X / 2000;
                vTargetLocation = vLocation;
                vOriginLocation = vLocation;

                stringscale = ScreenResolution.X / 8000;

                MoveInDelay = 0f;
                MoveOutDelay = 0f;
            }

        }
        private void SetUpMissionInfoButtonLocations(Vector2 ScreenResolution, int NumberOfButtons, bool KatakanaUnlocked, bool HraganaUnlocked, bool BonusSongUnlocked)
        {
            if (Index == 3 || Index == NumberOfButtons / 2 + 3)
            {
                scale = ScreenResolution.X / 2100;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.14f, ScreenResolution.Y * 0.9f);
                vOriginLocation = new Vector2(0 - ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.95f);

                stringscale = ScreenResolution.X / 7000;

                ButtonString = Localization.GetText("Back", 37);

                MoveInDelay = 0f;
                MoveOutDelay = 0f;
            }
            else if (Index == 4 || Index == NumberOfButtons / 2 + 4)
            {
                if (KatakanaUnlocked == false || HraganaUnlocked == false || BonusSongUnlocked == false)
                {
                    scale = ScreenResolution.X / 2100;
                    ButtonString = Localization.GetText("Upgrades", 4);
                    vTargetLocation = new Vector2(ScreenResolution.X * 0.86f, ScreenResolution.Y * 0.9f);
                    vOriginLocation = new Vector2(ScreenResolution.X * 1.5f, ScreenResolution.Y * 0.1f);
                    stringscale = ScreenResolution.X / 7000;
                    MoveInDelay = 0f;
                    MoveOutDelay = 0f;
                }
            }
            else if (Index == 2 || Index == NumberOfButtons / 2 + 2)
            {
            }
            else
            {
                vLocation = new Vector2(-1000, -1000);
                ButtonString = "";

                scale = ScreenResolution.X / 2000;
                vTargetLocation = vLocation;
                vOriginLocation = vLocation;

                stringscale = ScreenResolution.X / 8000;

                MoveInDelay = 0f;
                MoveOutDelay = 0f;
            }
        }
        private void SetUpStudyMissionInfo(Vector2 ScreenResolution, int NumberOfButtons)
        {
            if (Index == 3 || Index == NumberOfButtons / 2 + 3)
            {
                scale = ScreenResolution.X / 2100;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.14f, ScreenResolution.Y * 0.9f);
                vOriginLocation = new Vector2(0 - ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.95f);

                stringscale = ScreenResolution.X / 7000;

                ButtonString = Localization.GetText("Back", 37);

                MoveInDelay = 0f;
                MoveOutDelay = 0f;

                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = -1;

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 2;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (2);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = -1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 2;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (2);
                }
            }
            else if (Index == 2 || Index == NumberOfButtons / 2 + 2)
            {
                scale = ScreenResolution.X / 2100;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.86f, ScreenResolution.Y * 0.9f);
                vOriginLocation = new Vector2(ScreenResolution.X * 1.5f, ScreenResolution.Y * 0.95f);

                stringscale = ScreenResolution.X / 7600;
                secondstringscale = ScreenResolution.X / 7600;
                ButtonString = Localization.GetText("Let's Go!", 36);
                ButtonSecondString = null;

                MoveInDelay = 0f;
                MoveOutDelay = 0f;
                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    isButtonSelected = true;
                    ///link up all buttons!
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = -1;

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 3;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (3);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = -1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 3;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (3);

                }
            }
            else
            {
                vLocation = new Vector2(-1000, -1000);
                ButtonString = "";

                scale = ScreenResolution.X / 2000;
                vTargetLocation = vLocation;
                vOriginLocation = vLocation;

                stringscale = ScreenResolution.X / 8000;

                MoveInDelay = 0f;
                MoveOutDelay = 0f;
            }
        }
        private void SetUpPauseMenu(Vector2 ScreenResolution, int NumberOfButtons, float ScreenRatioReductionMultiplier, bool unpauseAvailable)
        {
            if (Index == 0 || Index == NumberOfButtons / 2)
            {
                scale = ScreenResolution.X / 1200 * ScreenRatioReductionMultiplier;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.5f);
                vOriginLocation = new Vector2(ScreenResolution.X * -0.25f, ScreenResolution.Y * 0.5f);

                stringscale = ScreenResolution.X / 5600 * ScreenRatioReductionMultiplier;

                ButtonString = Localization.GetText("Restart Song", 40);

                MoveInDelay = 0f;
                MoveOutDelay = 0f;

                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    isButtonSelected = true;
                    if (unpauseAvailable)
                    {
                        buttonLinks[(int)(MenuButtonDir.Up)].id1 = 2;
                        buttonLinks[(int)(MenuButtonDir.Up)].id2 = (NumberOfButtons / 2) + (2);
                        buttonLinks[(int)(MenuButtonDir.Down)].id1 = 2;
                        buttonLinks[(int)(MenuButtonDir.Down)].id2 = (NumberOfButtons / 2) + (2);
                    }
                    else
                    {
                        buttonLinks[(int)(MenuButtonDir.Up)].id1 = -1;
                        buttonLinks[(int)(MenuButtonDir.Up)].id2 = -1;
                        buttonLinks[(int)(MenuButtonDir.Down)].id1 = -1;
                        buttonLinks[(int)(MenuButtonDir.Down)].id2 = -1;
                    }

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 1;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (1);
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (1);

                }

            }
            else if (Index == 1 || Index == NumberOfButtons / 2 + 1)
            {
                scale = ScreenResolution.X / 1200 * ScreenRatioReductionMultiplier;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.5f);
                vOriginLocation = new Vector2(ScreenResolution.X * 1.75f, ScreenResolution.Y * 0.5f);

                stringscale = ScreenResolution.X / 5600 * ScreenRatioReductionMultiplier;

                ButtonString = Localization.GetText("Exit to Menu", 38);

                MoveInDelay = 0f;
                MoveOutDelay = 0f;

                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    if (unpauseAvailable)
                    {
                        buttonLinks[(int)(MenuButtonDir.Up)].id1 = 2;
                        buttonLinks[(int)(MenuButtonDir.Up)].id2 = (NumberOfButtons / 2) + (2);
                        buttonLinks[(int)(MenuButtonDir.Down)].id1 = 2;
                        buttonLinks[(int)(MenuButtonDir.Down)].id2 = (NumberOfButtons / 2) + (2);
                    }
                    else
                    {
                        buttonLinks[(int)(MenuButtonDir.Up)].id1 = -1;
                        buttonLinks[(int)(MenuButtonDir.Up)].id2 = -1;
                        buttonLinks[(int)(MenuButtonDir.Down)].id1 = -1;
                        buttonLinks[(int)(MenuButtonDir.Down)].id2 = -1;
                    }

                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 0;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (0);
                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 0;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (0);

                }
            }
            else if (Index == 2 || Index == NumberOfButtons / 2 + 2)
            {

                if (unpauseAvailable)
                {
                    scale = ScreenResolution.X / 1200 * ScreenRatioReductionMultiplier;

                    vTargetLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.7f);
                    vOriginLocation = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 1.7f);

                    stringscale = ScreenResolution.X / 5600 * ScreenRatioReductionMultiplier;

                    ButtonString = Localization.GetText("Resume", 39);

                    MoveInDelay = 0f;
                    MoveOutDelay = 0f;

                    if (FlagSettings.Platform_GamePadSupported == true)
                    {
                        ///link up all buttons!
                        buttonLinks[(int)(MenuButtonDir.Up)].id1 = -1;
                        buttonLinks[(int)(MenuButtonDir.Up)].id2 = -1;

                        buttonLinks[(int)(MenuButtonDir.Right)].id1 = 1;
                        buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (1);

                        buttonLinks[(int)(MenuButtonDir.Down)].id1 = -1;
                        buttonLinks[(int)(MenuButtonDir.Down)].id2 = -1;
                        buttonLinks[(int)(MenuButtonDir.Left)].id1 = 0;
                        buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (0);
                    }
                }
            }
            else if (Index == 3 || Index == NumberOfButtons / 2 + 3)
            {
               scale = ScreenResolution.X / 2100;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.50f, ScreenResolution.Y * 0.2f);
                vOriginLocation = new Vector2(ScreenResolution.X * 0.50f, ScreenResolution.Y * -0.2f);

                stringscale = ScreenResolution.X / 3600 * ScreenRatioReductionMultiplier;
                ButtonString = Localization.GetText("Game Paused", 113);

                MoveInDelay = 0f;
                MoveOutDelay = 0f;

                isButtonTextOnly = true;


                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!

                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = -1;
                   
                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = -1;

                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = -1;
                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = -1;
                }
            }
        }
        private void SetUpPauseMenuConfirmExit(Vector2 ScreenResolution, int NumberOfButtons, float ScreenRatioReductionMultiplier)
        {
            if (Index == 0 || Index == NumberOfButtons / 2)
            {
                scale = ScreenResolution.X / 1200 * ScreenRatioReductionMultiplier;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.5f);
                vOriginLocation = new Vector2(ScreenResolution.X * -0.25f, ScreenResolution.Y * 0.5f);

                stringscale = ScreenResolution.X / 5600 * ScreenRatioReductionMultiplier;

                ButtonString = Localization.GetText("Yes", 29);

                MoveInDelay = 0f;
                MoveOutDelay = 0f;

                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!
                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = -1;

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 1;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (1);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = -1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (1);
                }

            }
            else if (Index == 1 || Index == NumberOfButtons / 2 + 1)
            {
                scale = ScreenResolution.X / 1200 * ScreenRatioReductionMultiplier;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.5f);
                vOriginLocation = new Vector2(ScreenResolution.X * 1.75f, ScreenResolution.Y * 0.5f);

                stringscale = ScreenResolution.X / 5600 * ScreenRatioReductionMultiplier;

                ButtonString = Localization.GetText("No", 31);

                MoveInDelay = 0f;
                MoveOutDelay = 0f;

                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!

                    isButtonSelected = true;

                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = -1;

                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = 0;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = (NumberOfButtons / 2) + (0);

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = -1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = 0;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = (NumberOfButtons / 2) + (0);
                }
            }
            else if (Index == 3 || Index == NumberOfButtons / 2 + 3)
            {
                scale = ScreenResolution.X / 2100;

                vTargetLocation = new Vector2(ScreenResolution.X * 0.50f, ScreenResolution.Y * 0.2f);
                vOriginLocation = new Vector2(ScreenResolution.X * 0.50f, ScreenResolution.Y * -0.2f);

                stringscale = ScreenResolution.X / 3600 * ScreenRatioReductionMultiplier;
                ButtonString = Localization.GetText("Are You Sure?", 23);

                MoveInDelay = 0f;
                MoveOutDelay = 0f;
                isButtonTextOnly = true;


                if (FlagSettings.Platform_GamePadSupported == true)
                {
                    ///link up all buttons!

                    buttonLinks[(int)(MenuButtonDir.Up)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Up)].id2 = -1;

                    buttonLinks[(int)(MenuButtonDir.Down)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Down)].id2 = -1;

                    buttonLinks[(int)(MenuButtonDir.Left)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Left)].id2 = -1;
                    buttonLinks[(int)(MenuButtonDir.Right)].id1 = -1;
                    buttonLinks[(int)(MenuButtonDir.Right)].id2 = -1;
                }
            }
        }
        #endregion

        #region Button Functions
        public void GetUpgradeColours(bool ReturnButtonClr, bool HiriganaFullyUnlocked, bool KatakanaUnlocked, bool BonusSongUnlocked, MenuModeenum MenuMode)
        {
            TextDrawColor = Color.White;
            Color YellowColour = Color.White;
            Color RedColour = Color.White;
            Color GreyColor = new Color(120,120,120);
            if (Locked == true) { TextDrawColor = Color.Black; }

            if (MenuMode == MenuModeenum.Four)
            {
                if (ReturnButtonClr == false)
                {
                    YellowColour = Color.Yellow;
                    RedColour = new Color(0, 120, 0);
                }


                if (ButtonString == Localization.GetText("Unlock all Hiragana", 66))
                {
                    if (HiriganaFullyUnlocked == false)
                    {
                        TextDrawColor = YellowColour;
                    }
                    else
                    {
                        TextDrawColor = RedColour;
                        SetUnlockedButtonCLR();
                        DrawUnlockTick = true;
                    }
                }
                else if (ButtonString == Localization.GetText("Unlock all Katakana", 68))
                {
                    if (KatakanaUnlocked == false)
                    {
                        TextDrawColor = YellowColour;
                    }
                    else
                    {
                        TextDrawColor = RedColour;
                        SetUnlockedButtonCLR();
                        DrawUnlockTick = true;
                    }
                }
                else if (ButtonString == Localization.GetText("Unlock an additional", 70))
                {
                    if (BonusSongUnlocked == false)
                    {
                        TextDrawColor = YellowColour;
                    }
                    else
                    {
                        TextDrawColor = RedColour;
                        SetUnlockedButtonCLR();
                        DrawUnlockTick = true;
                    }
                }
                else if (ButtonString == Localization.GetText("Mega Pack - ", 72))
                {
                    if ((BonusSongUnlocked == false && KatakanaUnlocked == false) || (BonusSongUnlocked == false && HiriganaFullyUnlocked == false) || (HiriganaFullyUnlocked == false && KatakanaUnlocked == false))
                    {
                        TextDrawColor = YellowColour;
                    }
                    else
                    {
                        if (HiriganaFullyUnlocked == false || KatakanaUnlocked == false || BonusSongUnlocked == false)
                        {
                            TextDrawColor = GreyColor;
                            Locked = true;
                        }
                        else
                        {
                            Locked = false;
                            TextDrawColor = RedColour;
                            SetUnlockedButtonCLR();
                            DrawUnlockTick = true;
                        }
                    }
                }
            }
        }
        private void SetUnlockedButtonCLR()
        {
            SetColours(true, 0.5f, 0, 0, 0, 0, 0.5f, 0);
        }

        public virtual void DrawMenuButtons(SpriteBatch spritebatch, SpriteFont BigFont, Vector2 ScreenResolution, Texture2D tMihiroWalkcycle, bool HiriganaFullyUnlocked, bool KatakanaUnlocked, bool BonusSongUnlocked, MenuModeenum MenuMode, bool DrawUpgrade, Game1 Game1Instance)
        {
            Vector2 drawpos = Game1Instance.Reposition(vLocation);

            float rescale = Game1Instance.Rescale(scale);
            float rescalestring = Game1Instance.Rescale(stringscale);
            float rescalesecondstring = Game1Instance.Rescale(secondstringscale);

            if (vLocation != vTargetLocation || vTargetLocation != vOriginLocation)
            {
                if (TopButton == true)
                {

                    if (DrawUpgrade == true || (DrawUpgrade == false && ButtonString != Localization.GetText("Coming Soon", 116)) && (DrawUpgrade == false && ButtonString != Localization.GetText("Upgrades", 4)))
                    {
                        if (MenuMode == MenuModeenum.One && FlagSettings.ReplaceMenuButtonWithKickStarter == true)
                        {
                            if (Index == 2 || Index == 17)
                            {
                                SetColours(false, 0, 0.3f, 0.5f, 0.8f, 0.4f, 0.5f, 0.5f);
                                SetAlpha(false, 0f, 1, 1);
                            }
                        }
                        Draw(spritebatch, tSprite, drawpos, rescale, 0, true);
                 
                        if (Locked == false)
                        {
                            
                            float textalphamod = 1f;
                            bool drawwithdropshadow = true;
                            if (ButtonSecondString == null)
                            {
                                if (ButtonString == Localization.GetText("Upgrades", 4))
                                {
                                    TextDrawColor = Color.Yellow;
                                    DrawCustomColourNonUniform(spritebatch, tSprite, drawpos, new Vector2(rescale, rescale), Color.Yellow, 0.5f, 0, true);
                                    DrawJustifiedText(ButtonString, rescalestring, drawpos, TextDrawColor, textalphamod, BigFont, spritebatch, ScreenResolution, drawwithdropshadow);
                                }
                                else if (ButtonString == Localization.GetText("Coming Soon", 116))
                                {
                                    TextDrawColor = Color.White;
                                    textalphamod = 0.4f;
                                    drawwithdropshadow = false;
                                    DrawJustifiedText(ButtonString, rescalestring, drawpos, TextDrawColor, textalphamod, BigFont, spritebatch, ScreenResolution, drawwithdropshadow);
                                }
                                else if (MenuMode == MenuModeenum.One && Index == 17 && ButtonString != Localization.GetText("Upgrades", 4))
                                {
                                    if (FlagSettings.ReplaceMenuButtonWithKickStarter == true)
                                    {
                                        KickStarterButtonIcon.DrawKickStarterLogo(drawpos, Game1Instance.tMissionModeButton, spritebatch, Game1Instance);
                                    }
                                }
                                else
                                {
                                    DrawJustifiedText(ButtonString, rescalestring, drawpos, TextDrawColor, textalphamod, BigFont, spritebatch, ScreenResolution, drawwithdropshadow);
                                }
                            }
                            else
                            {
                                DrawJustifiedText(ButtonString, rescalestring, new Vector2(drawpos.X, drawpos.Y - rescalestring * 120f), TextDrawColor, 1f, BigFont, spritebatch, ScreenResolution, true);

                                if (ButtonSecondString == Localization.GetText("Unlock Everything!", 73))
                                {
                                    DrawJustifiedText(ButtonSecondString, rescalesecondstring*0.7f, new Vector2(drawpos.X, drawpos.Y + rescalesecondstring * 120f), TextDrawColor, 1f, BigFont, spritebatch, ScreenResolution, true);
                                }
                                else
                                { 
                                      DrawJustifiedText(ButtonSecondString, rescalesecondstring, new Vector2(drawpos.X, drawpos.Y + rescalesecondstring * 120f), TextDrawColor, 1f, BigFont, spritebatch, ScreenResolution, true);
                                }
                            }

                            if (DrawUnlockTick == true)
                            {
                                float MihiroSize = rescale * 4.8f;
                                DrawCustomColourNonUniformRectangle(spritebatch, tMihiroWalkcycle, drawpos, new Vector2(MihiroSize * 1.3f, MihiroSize), Color.White, 1f, 0f, new Rectangle(160, 0, 32, 32), new Vector2(16, 16));
                            }
                        }
                        else
                        {
                            float MihiroSize = rescale * 4.8f;
                            DrawJustifiedText(ButtonString, rescalestring, drawpos, Color.Black, 0.5f, BigFont, spritebatch, ScreenResolution, false);
                            DrawCustomColourNonUniformRectangle(spritebatch, tMihiroWalkcycle, drawpos, new Vector2(MihiroSize, MihiroSize), Color.Black, 0.6f, 0f, new Rectangle(128, 0, 32, 32), new Vector2(16, 16));
                        }
                    }
                }
            }
        }
        #endregion
   
    }
}
