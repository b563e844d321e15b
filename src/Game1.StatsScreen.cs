/*
 * Sets up split-screen rendering and handles the statistics screen. initializeViewPorts must run
 * before RenderGame, which hands every sprite batch to the controller it builds.
 * IncrementStatScreenPage sets CurrentStatsPage and rebuilds the layout that UpdateStatsScreen
 * then hit-tests on each tap.
 */
using System.Collections.Concurrent;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hirigana_Beat
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// The controller is sized from the preferred back-buffer width and height as they are when
        /// this is called.
        /// </summary>
        public void initializeViewPorts()
        {
            splitscreencontroller = new SplitScreenController(graphics.PreferredBackBufferWidth, graphics.PreferredBackBufferHeight);
        }
        
        /// <summary>
        /// Passes the sprite batches by ref, so the controller can replace them.
        /// </summary>
        public void RenderGame()
        {
            splitscreencontroller.BeginRenderSplitScreen(GraphicsDevice, ref pointSpriteBatch, ref spriteBatch, ref pointSpriteBatchTopLayer, ref hiraganaSpriteBatch, this, FpsCounter, DeltaTime, BigFont);
        }


        /// <summary>
        /// Advances the stats page through 0 to 7 and wraps back to 0. Without katakana, pages 4 to
        /// 6 are skipped, so page 3 goes to 7 and then to 0.
        /// </summary>
        public void IncrementStatScreenPage()
        {
            // Loop through pages
            CurrentStatsPage++;

            // Skip completely locked tables, but still allow user to toggle ahead 1 step
            if (KatakanaUnlocked == false && CurrentStatsPage == 4)
            {
                CurrentStatsPage = 7;
            }
            if (CurrentStatsPage > 7)
            {
                CurrentStatsPage = 0;
            }

            // Every menu button's text is refreshed, because its label depends on CurrentStatsPage
            // among the other settings passed.
            foreach (MenuButton tempbutton in menubuttonsArray)
            {
                tempbutton.UpdateButtonText(
                    CurrentSong,
                    MenuMode,
                    Difficulty_Arcade_Normal_Hard,
                    Mode_TutorialMode,
                    HiraganaFullyUnlocked,
                    KatakanaUnlocked,
                    BonusSongUnlocked,
                    CurrentStatsPage,
                    ScreenResolution,
                    ReadingMode,
                    CharacterEntryMode,
                    MusicVol,
                    SFXVolume,
                    HiraganaMissionModifier,
                    GraphicsFidelity,
                    TotalButtons,
                    RandomSongPlayback,
                    FlagSettings.IsGameplayControllerMode
                    );
            }
            // Pages 1 to 3 and 4 to 6 share layouts 1 to 3 in order. Pages 0 and 7 get no layout
            // after the arrays are emptied.
            EmptyProgressArrays(false);
            if (CurrentStatsPage == 1 || CurrentStatsPage == 4)
            {
                CreateProgressScreenLayout(ScreenResolution, 1);
            }
            else if (CurrentStatsPage == 2 || CurrentStatsPage == 5)
            {
                CreateProgressScreenLayout(ScreenResolution, 2);
            }
            else if (CurrentStatsPage == 3 || CurrentStatsPage == 6)
            {
                CreateProgressScreenLayout(ScreenResolution, 3);
            }
        }

        /// <summary>
        /// Plays the voice sample for a tapped character button, then advances every button's
        /// colour fade.
        /// </summary>
        void UpdateStatsScreen(float DeltaTime)
        {
            // Non-negative X means a tap. Pages 0 and 7 leave the button count at 0, so taps there
            // do nothing.
            if (GestureTapLocation.X >= 0)
            {
                int NumberOfProperButtons = 0;
                if (CurrentStatsPage == 1 || CurrentStatsPage == 4)
                {
                    NumberOfProperButtons = NumberOfStandardHiragana;
                }
                else if (CurrentStatsPage == 2 || CurrentStatsPage == 5)
                {
                    NumberOfProperButtons = NumberOfStage2Hiragana;
                }
                else if (CurrentStatsPage == 3 || CurrentStatsPage == 6)
                {
                    NumberOfProperButtons = NumberOfStage3Hiragana;
                }
                for (int i = 0; i < NumberOfProperButtons; i++)
                {
                    
                    // Each hit resets the button's colour and alpha, passing its own targets back
                    // in, and plays sample i for this page. Overlapping boxes would each fire.
                    if (MathStuff.CheckPointCollision(true, ProgressViewerPositionsArray[i], ScreenResolution.X / 800f * 0.8f, 84, 84, GestureTapLocation))
                    {
                        ButtonArray[i].SetColours(false, 1.5f, 0f, 1, 0f, ButtonArray[i].fTargetRed, ButtonArray[i].fTargetGreen, ButtonArray[i].fTargetBlue);
                        ButtonArray[i].SetAlpha(false, 1, 1f, ButtonArray[i].fTargetAlpha);
                        PlayVoiceSample(i, CurrentStatsPage, true);
                    }
                }
            }
            // update button colours
            foreach (Button currentbutton in ButtonArray)
            {
                // Runs every frame, tap or not, so fades started by a hit keep advancing.
                currentbutton.UpdateColours(DeltaTime);
            }
        }
    }
}
