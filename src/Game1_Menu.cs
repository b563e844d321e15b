/*
 * Draws the main menu and prepares mission mode for the game class. DrawMenu draws the background
 * effects, the logo in menu modes Zero and One, and the top buttons, then one mode-specific
 * overlay chosen from MenuMode or, for most screens, the incoming NextMenuMode. Overlay text uses
 * alpha 1 - LogoAlpha, so it fades in as the logo fades out. SetUpMissionMode must run before
 * setUpMissionModeMenu, because the latter and MissionModeSetUpEntryTransition index the 12
 * MissionButton and 2 ArrowButton entries it allocates. Mission scores are turned into ranks 0 to
 * 3, and those ranks drive the medal totals and the locking of mission groups.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Hirigana_Beat;
using Hirigana_Beat.Engine.Localization;

namespace Hirigana_Beat
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// One slide-in lerp per world page, allocated on the first setUpMissionModeMenu call and
        /// reused after that. MissionModeSetUpEntryTransition positions 2*(NumberOfWorldPages/2) of
        /// them on the way in, but exits every entry.
        /// </summary>
        ObjectLerp[] missionModeProgressBarLerp;
        /// <summary>
        /// DrawMenu multiplies the logo scale by this value, so the default of 1 leaves the logo
        /// scale unchanged.
        /// </summary>
        public static float ScreenRatioReductionMultiplier = 1; //16:9 ratio needed for 3DS
        /// <summary>
        /// The arrow buttons are positioned in these units rather than in ScreenResolution. For
        /// example, the left arrow sits at 666 * 0.03 = 19.98 by 187.5.
        /// </summary>
        public static Vector2 ReferenceScreenRes = new Vector2(666, 375);  //The menu icons were all laid out with this in mind.

        /// <summary>
        /// Draw order sets the layering: effects first, then logo and buttons, with the mode
        /// overlay on top. The else-if chain draws at most one overlay, so with MenuMode Three and
        /// NextMenuMode Six only the stats screen appears. The RateOurApp, LevelSelect,
        /// DrawRPGMode, study and OneHundred branches test MenuMode only, so they draw nothing
        /// while their mode is only the incoming one.
        /// </summary>
        void DrawMenu()
        {
            DrawFallingCharacters();
            DrawExplodingTapCharacters();

            if (MenuMode == MenuModeenum.One || MenuMode == MenuModeenum.Zero)
            {
                // The logo is skipped only on viewport 0 when the platform is both dual-screen and
                // 3DS. Every other viewport and platform draws it.
                if (FlagSettings.Platform_DualScreen == false || FlagSettings.PlatformIs3DS == false || SplitScreenController.CurrentViewport != 0)
                {
                    // The logo scale is ScreenResolution.X / MenuLogoScale.X, so the logo grows
                    // with screen width.
                    menulogo.DrawMenuLogo(pointSpriteBatch, tLogoBoth, (ScreenResolution.X / MenuLogoScale.X) * ScreenRatioReductionMultiplier, LogoAlpha, MenuLogoLocation, this);
                }
            }

            DrawButtonsTop();

            if (MenuMode == MenuModeenum.Three || NextMenuMode == MenuModeenum.Three)
            {
                DrawMenu_StatsScreen();
            }
            else if (MenuMode == MenuModeenum.Six || NextMenuMode == MenuModeenum.Six)
            {
                // These two lines are fixed English text, drawn at 40% and 50% of screen height.
                Color Temp = Color.White;
                string temp = "Complete the tutorial level";
                DrawJustifiedText(temp, (ScreenResolution.X / 6000f), new Vector2(ScreenResolution.X / 2f, ScreenResolution.Y * 0.4f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                temp = "before trying anything else.";
                DrawJustifiedText(temp, (ScreenResolution.X / 6000f), new Vector2(ScreenResolution.X / 2f, ScreenResolution.Y * 0.5f), Temp, 1 - LogoAlpha, true, ScreenResolution);
            }
            else if (MenuMode == MenuModeenum.Four || NextMenuMode == MenuModeenum.Four)
            {
                Color Temp = Color.White;
                // Unlike the Six screen, this heading goes through Localization.GetText.
                string temp = Localization.GetText("Upgrades", 4);
                DrawJustifiedText(temp, (ScreenResolution.X / 5000f), new Vector2(ScreenResolution.X / 2f, ScreenResolution.Y * 0.1f), Temp, 1 - LogoAlpha, true, ScreenResolution);
            }
            else if (MenuMode == MenuModeenum.Seven || NextMenuMode == MenuModeenum.Seven)
            {
                DrawOptionsScreenInfo();
            }
            else if (MenuMode == MenuModeenum.RateOurApp_MenuScreen)
            {
                DrawRateOurApp();
            }
            else if (MenuMode == MenuModeenum.Eight || NextMenuMode == MenuModeenum.Eight)
            {
                DrawSettingsText();
            }
            else if (MenuMode == MenuModeenum.Nine || NextMenuMode == MenuModeenum.Nine)
            {
                DrawOptionsText();
            }
            else if (MenuMode == MenuModeenum.ConfirmDeleteSave || NextMenuMode == MenuModeenum.ConfirmDeleteSave)
            {
                DrawConfirmDeleteText();
            }
            else if (MenuMode == MenuModeenum.Eleven || NextMenuMode == MenuModeenum.Eleven)
            {
                DrawDeleteHappenedText();
            }
            else if (MenuMode == MenuModeenum.LevelSelect)
            {
                DrawMissionSelect();
            }

            else if (MenuMode == MenuModeenum.DrawRPGMode)
            {
                DrawInfo();
            }
            else if (MenuMode == MenuModeenum.CharacterDisplay_StudyMode)
            {
                DrawStudyMode();
            }
            else if (MenuMode == MenuModeenum.OneHundred || MenuMode == MenuModeenum.OneHundredAndOne)
            {
                // Both OneHundred modes share one draw call, and every resource it needs is passed
                // in.
                tetrismode.DrawTetrisMode(hiraganaSpriteBatch, distancefonts, ScreenResolution, BigFont, pointSpriteBatch, tMihiroWalkcycle, LogoAlpha, tMissionModeButton);
            }
        }

        void DrawSettingsText()
        {
            Color Temp = Color.White;
            string temp = "Game Settings";
            DrawJustifiedText(temp, (ScreenResolution.X / 5000f), new Vector2((ScreenResolution.X * 0.3f), ScreenResolution.Y * 0.06f), Temp, 1 - LogoAlpha, true, ScreenResolution);
            pointSpriteBatch.Draw(tMissionModeButton, new Vector2((ScreenResolution.X * 0.5f) - (ScreenResolution.X / 400f), (ScreenResolution.Y * 0.5f) + (ScreenResolution.X / 400f)), new Rectangle(512, 676, 512, 256), Color.Black, 0, new Vector2(256,128), new Vector2(ScreenResolution.X * 0.00001f, ScreenResolution.Y * 0.005f), SpriteEffects.None, 0);
            pointSpriteBatch.Draw(tMissionModeButton, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.5f), new Rectangle(512, 676, 512, 256), Color.White, 0, new Vector2(256, 128), new Vector2(ScreenResolution.X * 0.00001f, ScreenResolution.Y * 0.005f), SpriteEffects.None, 0);
            // ReadingMode options 0 to 2 are always described; option 3 also needs
            // KatakanaUnlocked.
            if (ReadingMode == 0)
            {
                DrawJustifiedText("Default:", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.4f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("The characters to", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.45f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("memorize will be", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.5f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("read out loud, and", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.55f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("displayed using the", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.6f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("English Alphabet.", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.65f), Temp, 1 - LogoAlpha, true, ScreenResolution);
            }
            else if (ReadingMode == 1)
            {
                DrawJustifiedText("The Characters to", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.4f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("memorize will be", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.45f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("displayed as their", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.5f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("correct non", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.55f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("translated Japanese", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.6f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("character.", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.65f), Temp, 1 - LogoAlpha, true, ScreenResolution);
            }
            else if (ReadingMode == 2)
            {
                DrawJustifiedText("No text will be", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.4f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("displayed, you", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.45f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("will need to rely", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.5f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("on the sound of", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.55f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("the voice to play", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.6f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("play the game.", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.65f), Temp, 1 - LogoAlpha, true, ScreenResolution);
            }
            else if (ReadingMode == 3)
            {
                // Option 3 has nine lines, so it starts at 35% instead of 40% and ends at 75%.
                if (KatakanaUnlocked)
                {
                    DrawJustifiedText("The Characters to", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.35f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                    DrawJustifiedText("memorize will be", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.4f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                    DrawJustifiedText("displayed in the", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.45f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                    DrawJustifiedText("opposing form, so", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.5f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                    DrawJustifiedText("Hiragana will be", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.55f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                    DrawJustifiedText("displayed as Katakana,", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.6f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                    DrawJustifiedText("and Katakana will be", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.65f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                    DrawJustifiedText("displayed as Hiragana.", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.70f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                    DrawJustifiedText("For experts only!", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.25f, ScreenResolution.Y * 0.75f), Color.Red, 1 - LogoAlpha, true, ScreenResolution);
                }
                else
                {
                    // If Katakana is locked, the left column shows the shared locked notice
                    // instead of the description.
                    DrawLockedText(0.25f, Temp);
                }
            }

            // CharacterEntryMode 0 needs no unlock, while modes 1 and 2 fall back to the locked
            // notice at 75%.
            if (CharacterEntryMode == 0)
            {
                DrawJustifiedText("The game will only", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.45f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("challenge you with", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.5f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                DrawJustifiedText("Hiragana characters.", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.55f), Temp, 1 - LogoAlpha, true, ScreenResolution);
            }
            else if (CharacterEntryMode == 1)
            {
                if (KatakanaUnlocked)
                {
                    DrawJustifiedText("The game will only", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.45f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                    DrawJustifiedText("challenge you with", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.5f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                    DrawJustifiedText("Katakana characters.", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.55f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                }
                else
                {
                    DrawLockedText(0.75f, Temp);
                }
            }
            else if (CharacterEntryMode == 2)
            {
                if (KatakanaUnlocked)
                {
                    DrawJustifiedText("The game will display", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.45f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                    DrawJustifiedText("a mixture of both", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.5f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                    DrawJustifiedText("Hiragana and Katakana", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.55f), Temp, 1 - LogoAlpha, true, ScreenResolution);
                    DrawJustifiedText("for maximum challenge!", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * 0.75f, ScreenResolution.Y * 0.6f), Color.Red, 1 - LogoAlpha, true, ScreenResolution);
                }
                else
                {
                    DrawLockedText(0.75f, Temp);
                }
            }
        }

        /// <summary>
        /// PosX is a fraction of screen width: callers pass 0.25 for the left settings column and
        /// 0.75 for the right one. The three lines sit at 45%, 50% and 55% of height, the same rows
        /// the CharacterEntryMode text uses.
        /// </summary>
        void DrawLockedText(float PosX, Color DrawColour)
        {
            DrawJustifiedText("Katakana is locked", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * PosX, ScreenResolution.Y * 0.45f), DrawColour, 1 - LogoAlpha, true, ScreenResolution);
            DrawJustifiedText("until the upgrade", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * PosX, ScreenResolution.Y * 0.50f), DrawColour, 1 - LogoAlpha, true, ScreenResolution);
            DrawJustifiedText("has been purchased.", (ScreenResolution.X / 9000f), new Vector2(ScreenResolution.X * PosX, ScreenResolution.Y * 0.55f), DrawColour, 1 - LogoAlpha, true, ScreenResolution);
        }

        void DrawOptionsText()
        {
            Color Temp = Color.White;
            string temp = Localization.GetText("Options", 3);
            DrawJustifiedText(temp, (ScreenResolution.X / 5000f), new Vector2((ScreenResolution.X * 0.3f), ScreenResolution.Y * 0.06f), Temp, 1 - LogoAlpha, true, ScreenResolution);
        }

        /// <summary>
        /// A red heading (255,20,20) is centred at the top, followed by two smaller warning lines
        /// at scale X/7000.
        /// </summary>
        void DrawConfirmDeleteText()
        {
            Color Temp = new Color(255, 20, 20);
            string temp = Localization.GetText("Delete Save?", 19);
            DrawJustifiedText(temp, (ScreenResolution.X / 5000f), new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.06f), Temp, 1 - LogoAlpha, true, ScreenResolution);
            temp = Localization.GetText("Warning, Are You Sure?", 20);
            DrawJustifiedText(temp, (ScreenResolution.X / 7000f), new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.2f), Temp, 1 - LogoAlpha, true, ScreenResolution);
            temp = Localization.GetText("This will erase all of your progress", 21);
            DrawJustifiedText(temp, (ScreenResolution.X / 7000f), new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.3f), Temp, 1 - LogoAlpha, true, ScreenResolution);
        }

        void DrawDeleteHappenedText()
        {
            Color Temp = Color.White;
            string temp = Localization.GetText("Your save was deleted", 22);
            DrawJustifiedText(temp, (ScreenResolution.X / 7000f), new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.2f), Temp, 1 - LogoAlpha, true, ScreenResolution);
        }


        public void AddGamerComponent()
        {
        }



        /// <summary>
        /// Builds the mission list, allocates the 12 mission buttons and 2 arrow buttons as fresh
        /// structs, and resets every navigation flag and timer. Any selection or lerp state from
        /// earlier mission-mode visits is discarded.
        /// </summary>
        public void SetUpMissionMode()
        {
            CreateHiraganaMissions();

            // The 12 buttons make two rows of six. MissionModeSetUpEntryTransition numbers them
            // 0-5 on the top row and 6-11 on the bottom row.
            MissionButton = new StructMissionButton[12];
            for (int i = 0; i < 12; i++)
            {
                MissionButton[i] = new StructMissionButton();
            }


            ArrowButton = new StructMissionButton[2];
            for (int i = 0; i < 2; i++)
            {
                ArrowButton[i] = new StructMissionButton();
            }
            // With index 0 and isMissionButtonSelected true, setUpMissionModeMenu later marks
            // button 0 as selected.
            missionButtonSelectedIndex = 0;
            arrowButtonSelectedIndex = 0;
            topRowLastMissionButtonSet = 0;
            // 12 / 2 = 6, the index of the first bottom-row button.
            bottomRowLastMissionButtonSet = MissionButton.Count() / 2;
            isMissionButtonSelected = true;
            moveFromButtonToArrowFromBottomRow = false;
            wasModeButtonSelected = false;
            wasBackButtonSelected = false;

            // These are the first-press and held-repeat intervals for menu navigation.
            // missionModeMenuNavigateHeldTimer starts at 0 against them.
            missionModeMenuNavigateFirstPressTime = 0.3f;
            missionModeMenuNavigateHeldTime = 0.1f;
            missionModeMenuNavigateHeldTimer = 0;
            isMissionModeFirstPress = true;
            isMissionModeDirectionHeld = false;
            isMissionModeShoulderHeld = false;
            isMissionModeFirstWait = true;
            shoulderHeldSwitch = false;
            isMissionModeFirstPressShoulder = false;
            shoulderHeldSwitch = false;
        }

        /// <summary>
        /// A page counts as complete only when every one of its 12 missions scores at least 100.
        /// Mission j of page i reads MissionScores[j + 12*i + missionScoreArrayModifier]; for
        /// example, page 1, mission 0 reads index 12 plus the modifier. MissionScores must
        /// therefore hold 12 * MaxNumberOfWorldPages entries past the modifier.
        /// </summary>
        public void createPageIconArray()
        {
            PageComplete = new bool[MaxNumberOfWorldPages];
            for (int i = 0; i < MaxNumberOfWorldPages; i++)
            {
                bool Complete = true;
                for (int j = 0; j < 12; j++)
                {
                    // After the first score below 100, the remaining scores on the page are not
                    // read.
                    if (Complete)
                    {
                        int X = j + (i * 12);
                        if (MissionScores[X + missionScoreArrayModifier] < 100)
                        {
                            Complete = false;
                        }
                    }
                    // This is written on each inner pass, so the value that remains is the one
                    // after j = 11.
                    PageComplete[i] = Complete;
                }
            }
        }

        /// <summary>
        /// When the flag is true, X is a mission index and the score is read from MissionScores
        /// with the modifier applied. When it is false, X is already a score. Both paths rank the
        /// score with GetThisRank.
        /// </summary>
        public int GetLevel(int X, bool levelNumberpassedinNotScore)
        {
            int MissionScore = 0;

            if (levelNumberpassedinNotScore)
            {
                MissionScore = MissionScores[X + missionScoreArrayModifier];
            }
            else
            {
                MissionScore = X;
            }

          

            return GetThisRank(MissionScore);
        }

        /// <summary>
        /// Maps a score to a rank from 0 to 3 using strict less-than comparisons, so a score equal
        /// to a threshold moves up a rank. The thresholds must be in ascending order. If they were
        /// 50, 75 and 100, then 74 gives 1, 75 gives 2 and 100 gives 3.
        /// </summary>
        public int GetThisRank(int ThisScore)
        {
            int i = 0;
            if (ThisScore < rank1Threshold)
            {
                i = 0;
            }
            else if (ThisScore < rank2Threshold)
            {
                i = 1;
            }
            else if (ThisScore < rank3Threshold)
            {
                i = 2;
            }
            else
            {
                i = 3;
            }

            return i;
        }

        /// <summary>
        /// Steps in order: refresh the unlock data and page completion, allocate the bar lerps
        /// before the entry transition writes to them, start the slide-in and fade-in, optionally
        /// jump to a page, rebuild ranks and medals, then pick tutorial flags. Call
        /// SetUpMissionMode first so the buttons exist.
        /// </summary>
        public void setUpMissionModeMenu()
        {
            CheckUnlockData();
            createPageIconArray();

            GameReadytoStart = false;

            if (missionModeProgressBarLerp == null)
            {
                missionModeProgressBarLerp = new ObjectLerp[MaxNumberOfWorldPages];
                for (int i = 0; i < MaxNumberOfWorldPages; i++)
                {
                    missionModeProgressBarLerp[i] = new ObjectLerp();
                }
            }
            // The transition leaves MissionLerpSpeed at 0.25; the next line overrides it to 0.5.
            MissionModeSetUpEntryTransition(true);
            MissionLerpSpeed = 0.5f;

            // MissionAlpha rises from 0 toward 1 through UpdateMissionTargetAlpha.
            MissionAlpha = 0;
            MissionTargetAlpha = 1f;
            InSlideTransition = false;

            Difficulty_Arcade_Normal_Hard = 3;

            //Calculate Medals numbers
            TotalMedalsAvailable = 0;
            // Both totals must be reset here because SetUpRankLevels adds to them with +=.
            MedalsEarned = 0;

            // Picks the highest page, among the first NumberOfWorldPages, that has any positive
            // score, or page 0 if none does. The flag is cleared right after, so this happens once
            // per request.
            if (GoToLastMissionPage)
            {
                MissionWorldPage = 0;
                for (int i = 0; i < NumberOfWorldPages; i++)
                {
                    for (int j = 0; j < 12; j++)
                    {
                        int X = j + (i * 12);
                        if (MissionScores[X + missionScoreArrayModifier] > 0)
                        {
                            MissionWorldPage = i;
                        }
                    }
                }
            }
            GoToLastMissionPage = false;

            SetUpRankLevels();

            SetBackgroundColours(2, HiraganaMissionModifier + 1);

            // Index 0 is read directly, without missionScoreArrayModifier. Mode_TapOnly is cleared
            // only in the else branch and is left as it was when the tutorial is chosen.
            if (MissionScores[0] == 0)
            {
                Mode_TutorialMode = true;
                Mode_Invincible = true;
            }
            else
            {
                Mode_TutorialMode = false;
                Mode_Invincible = false;
                Mode_TapOnly = false;
            }

            // The transition cleared every button's selected flag, so the current selection is
            // restored here.
            if (isMissionButtonSelected)
            {
                MissionButton[missionButtonSelectedIndex].selected = true;
            }
        }

        
        /// <summary>
        /// The first loop ranks every mission, clears all locks, adds 3 available medals for each
        /// mission on the first NumberOfWorldPages pages, and sums earned ranks over all
        /// TotalMissions. The second loop visits i = 1, 4, 7 and so on, the centre of each group of
        /// three.
        /// </summary>
        public void SetUpRankLevels()
        {
            for (int i = 0; i < TotalMissions; i++)
            {
                MissionScoreLevels[i].level = GetLevel(i, true);
                MissionScoreLevels[i].Locked = false;
                if (i < NumberOfWorldPages * 12)
                {
                    TotalMedalsAvailable += 3;
                }
                MedalsEarned += MissionScoreLevels[i].level;
            }

            for (int i = 1; i < TotalMissions; i += 3)
            {
                // Groups 0-2 and 3-5 are never locked. From i = 7 onward, a group locks when the
                // previous group's ranks sum to less than 6 out of a possible 9. For example, if
                // missions 3, 4 and 5 have ranks 2, 2 and 1, the sum is 5, so missions 6 to 8
                // lock.
                if (i > 3)
                {
                    int temp = GetGroupScore(i, true);
                    if (temp < 6)
                    {
                        MissionScoreLevels[i - 1].Locked = true;
                        MissionScoreLevels[i].Locked = true;
                        // This reads i + 1, so the last centre index visited plus one must still
                        // be below TotalMissions.
                        MissionScoreLevels[i + 1].Locked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Sums the ranks of the three missions centred on y, or on y - 3 when previousgroup is
        /// true. For example, y = 4 with previousgroup true sums indices 0, 1 and 2. With
        /// previousgroup true and y of 3 or less, the result is 0 and no index is read.
        /// </summary>
        public int GetGroupScore(int y, bool previousgroup)
        {
            int j = 0;
            int k = 0;
            if (previousgroup)
            {
                k = 3;
            }

            if (y > 3 || previousgroup == false)
            {
                j = MissionScoreLevels[y - 1 - k].level + MissionScoreLevels[y - k].level + MissionScoreLevels[y + 1 - k].level;
            }
            return j;
        }

        /// <summary>
        /// Gives each mission button an off-screen point and an on-screen point, and swaps which
        /// one is the start and which the target depending on LerpIn. Rows sit at 1/3 and 2/3 of
        /// the height, sides are centred at 27% and 72% of the width, and columns are offset by
        /// -X/8, 0 and +X/8. Button index runs row, then side, then column.
        /// </summary>
        public void MissionModeSetUpEntryTransition(bool LerpIn)
        {
            int Curbutton = 0;
            for (int DownLine = 0; DownLine < 2; DownLine++) //down a row for the 2 lines
            {
                float YPos = (ScreenResolution.Y / 3f) * (DownLine + 1);
                for (int Side = 0; Side < 2; Side++)
                {
                    float XPos = ScreenResolution.X * 0.27f;
                    if (Side == 1)
                    {
                        XPos = ScreenResolution.X * 0.72f;
                    }
                    for (int Col = -1; Col < 2; Col++)
                    {
                        float FinalX = (ScreenResolution.X / 8f) * Col;
                        Vector2 vtargetlocation = new Vector2(FinalX + XPos, YPos);
                        MissionButton[Curbutton].LerpTimer = 1;
                        // The off-screen x pushes the button away from the screen centre by a
                        // factor of X/400. At 1280 width, the top-left button at 185.6 is 454.4
                        // left of centre; times 3.2 that gives a start x of about -1268.
                        Vector2 Origin = new Vector2(vtargetlocation.X + ((vtargetlocation.X - (ScreenResolution.X * 0.5f)) * (ScreenResolution.X / 400f)), 0);
                        if (DownLine == 0)
                        {
                            // The top row enters from above and the bottom row from below. This
                            // uses the scale left by the previous call, because the new scale is
                            // assigned further down.
                            Origin.Y = -60 * MissionButton[Curbutton].scale;
                        }
                        else
                        {
                            Origin.Y = ScreenResolution.Y + (60 * MissionButton[Curbutton].scale);
                        }
                        if (LerpIn)
                        {
                            MissionButton[Curbutton].Location = Origin;
                            MissionButton[Curbutton].vTargetLocation = vtargetlocation;
                            // This is set on every button, so the value after the loop is 0.25
                            // when entering and 0.6 when leaving.
                            MissionLerpSpeed = 0.25f;
                        }
                        else
                        {
                            MissionLerpSpeed = 0.6f;
                            MissionButton[Curbutton].Location = vtargetlocation;
                            MissionButton[Curbutton].vTargetLocation = Origin;
                        }
                        MissionButton[Curbutton].scale = ScreenResolution.X / 900f;
                        MissionButton[Curbutton].selected = false;
                        Curbutton++;
                    }
                }
            }

            Vector2 ArrowPosition = new Vector2(ReferenceScreenRes.X * 0.03f, ReferenceScreenRes.Y * 0.5f);
            Vector2 OffscreenArrowPosition = new Vector2(ArrowPosition.X - (ReferenceScreenRes.X * 0.2f), ArrowPosition.Y);
            // The left arrow slides in from 0.2 of the reference width further left; the right
            // arrow uses the mirror image.
            if (LerpIn)
            {
                ArrowButton[0].Location = OffscreenArrowPosition;
                ArrowButton[0].vTargetLocation = ArrowPosition;
            }
            else
            {
                ArrowButton[0].Location = ArrowPosition;
                ArrowButton[0].vTargetLocation = OffscreenArrowPosition;
            }

            ArrowPosition = new Vector2(ReferenceScreenRes.X * 0.97f, ReferenceScreenRes.Y * 0.5f);
            OffscreenArrowPosition = new Vector2(ArrowPosition.X + (ReferenceScreenRes.X * 0.2f), ArrowPosition.Y);

            if (LerpIn)
            {
                ArrowButton[1].Location = OffscreenArrowPosition;
                ArrowButton[1].vTargetLocation = ArrowPosition;
            }
            else
            {
                ArrowButton[1].Location = ArrowPosition;
                ArrowButton[1].vTargetLocation = OffscreenArrowPosition;
            }
            ArrowButton[0].LerpTimer = 0.5f;
            ArrowButton[1].LerpTimer = 3f;



            if (LerpIn)
            {
                float BarXLocation;
                int ii = 0;
                // Bars are spaced 2.5% of the width apart around the centre at 80% height and
                // start one tenth of a height below the screen. With 4 pages, i runs -2 to 1,
                // giving x at 45%, 47.5%, 50% and 52.5%. An odd page count positions one fewer bar
                // than pages.
                for (int i = -(NumberOfWorldPages / 2); i < (NumberOfWorldPages / 2); i++)
                {
                    BarXLocation = (ScreenResolution.X * 0.5f) + (i * ScreenResolution.X * 0.025f);
                    missionModeProgressBarLerp[ii].vTargetLocation = new Vector2(BarXLocation, ScreenResolution.Y * 0.8f);
                    missionModeProgressBarLerp[ii].vOriginLocation = new Vector2(BarXLocation, ScreenResolution.Y + (ScreenResolution.Y / 10));
                    missionModeProgressBarLerp[ii].vLocation = missionModeProgressBarLerp[ii].vOriginLocation;
                    ii++;
                }
                missionModeProgressTextLerp.vTargetLocation = new Vector2(ScreenResolution.X * 0.7f, ScreenResolution.Y * 0.93f);
                missionModeProgressTextLerp.vOriginLocation = new Vector2(ScreenResolution.X * 0.7f, ScreenResolution.Y + (ScreenResolution.Y / 10));
                missionModeProgressTextLerp.vLocation = missionModeProgressTextLerp.vOriginLocation;
            }
            else
            {
                // Exit runs BeginExitLerp on every allocated bar, not just the positioned ones.
                for (int i = 0; i < missionModeProgressBarLerp.Count(); i++)
                {
                    missionModeProgressBarLerp[i].BeginExitLerp();
                }
                missionModeProgressTextLerp.BeginExitLerp();
            }
        }

        /// <summary>
        /// Moves MissionAlpha toward MissionTargetAlpha, falling at 4 and rising at 1.5 per unit of
        /// DeltaTime, and clamps it so it never overshoots. With DeltaTime 0.016, a fade-in adds
        /// 0.024 per call and reaches 1 in about 42 calls, while a fade-out from 1 to 0 takes about
        /// 16 calls.
        /// </summary>
        public void UpdateMissionTargetAlpha(float DeltaTime)
        {
            if (MissionAlpha != MissionTargetAlpha)
            {
                if (MissionAlpha > MissionTargetAlpha)
                {
                    MissionAlpha -= DeltaTime * 4;
                    MissionAlpha = MathHelper.Max(MissionTargetAlpha, MissionAlpha);
                }
                else if (MissionAlpha < MissionTargetAlpha)
                {
                    MissionAlpha += DeltaTime * 1.5f;
                    MissionAlpha = MathHelper.Min(MissionTargetAlpha, MissionAlpha);
                }
            }
        }

        // Callers size their text for GameObject's eight-times font multiplier.
        public void DrawJustifiedText(string text, float scale, Vector2 location, Color colour, float alpha, bool dropShadow, Vector2 screenResolution)
        {
            // Always draws with BigFont on spriteBatch, whereas the settings divider draws on
            // pointSpriteBatch.
            GameObject.DrawJustifiedText(text, scale, location, colour, alpha, BigFont, spriteBatch, screenResolution, dropShadow);
        }



      
    }
}
