/*
 * Runs a word round on a grid, 8×8 for non-negative levels. The constructor builds the dictionary,
 * pools the words whose levelsUsedFor contains the active level, sizes the grid and spawns the
 * first batch. Up to MaximumNumberofActiveWords words are live at once, all sharing the
 * SpaceFilled occupancy array by reference. Each update passes the tap to every word; when one
 * completes, it is removed, targets are reset, replacements come from the remaining pool, and a
 * word is marked as the current solution. Drawing renders every word, then a translucent grid on
 * top.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Hirigana_Beat
{
    class TetrisGameLoop
    {
        public List<tetrisWordsDictionary> dictionary = new List<tetrisWordsDictionary>();
        public List<CurrentlyActiveWord> CurrentWords = new List<CurrentlyActiveWord>();
        private Vector2 GridSize;
        private int MaximumNumberofActiveWords;
        private int CurrentlyActiveWords;
        private int SpawnedWords;
        private bool[,] SpaceFilled;
        /// <summary>
        /// Dictionary indexes not yet spawned this round; AddWords removes each one it uses, so no
        /// word spawns twice.
        /// </summary>
        List<int> wordindexes = new List<int>();
        public int wordsinround;
        
        /// <summary>
        /// Margins of a fifth of the screen on each side of the grid; static, so they are shared by
        /// every instance and set by the latest constructor.
        /// </summary>
        public static float XBuffer;
        public static float YBuffer;

        public TetrisGameLoop(Random Rnd, Vector2 ScreenResolution)
        {
            XBuffer = ScreenResolution.X / 5.0f;
            YBuffer = ScreenResolution.Y / 5.0f;
            // The order matters: SetWordsAndOrderForLevel reads the dictionary, and AddWords needs
            // the word pool, grid size and word limit already in place.
            CreateDictionary();
            
            SetWordsAndOrderForLevel();
            SetGridSize();
            CurrentlyActiveWords = 0;
            SpawnedWords = 0;
            
            AddWords(Rnd, ScreenResolution);
        }

        public void SetGridSize()
        {
            // Only levels of zero or more set a size and limit; otherwise GridSize stays zero and
            // the occupancy array is empty.
            if (TetrisMode.ActiveTetrisLevel >= 0)
            {
                GridSize = new Vector2(8, 8);
                MaximumNumberofActiveWords = 5;
            }
            SpaceFilled = new bool[(int)GridSize.X, (int)GridSize.Y];
        }

        public void CreateDictionary()
        {   
            for (int i = 0; i < tetrisWordsDictionary.NumberOfWordsIndictionary; i++)
            {
               dictionary.Add(new tetrisWordsDictionary(i));
            }
        }

        /// <summary>
        /// Spawning stops once wordsinround words have been spawned or the pool is empty, even if
        /// fewer than the limit are live.
        /// </summary>
        public void AddWords(Random Rnd, Vector2 ScreenResolution)
        {
            SetTargetsForFallingLetters();

            if (SpawnedWords < wordsinround)
            {
                while (CurrentlyActiveWords < MaximumNumberofActiveWords && wordindexes.Count > 0)
                {
                    int selectedword = Rnd.Next(0, wordindexes.Count);
                    int indexcounter = 0;
                    bool wordhasbeenadded = false;
                    // The list is walked backwards while indexcounter counts up, so selectedword k
                    // picks wordindexes[Count − 1 − k]; e.g. with 4 entries, 1 picks entry 2. The
                    // dictionary is then searched for the word with that index.
                    for (int i = wordindexes.Count - 1; i >= 0; i--)
                    {
                        if (indexcounter == selectedword && !wordhasbeenadded)
                        {
                            foreach (tetrisWordsDictionary word in dictionary)
                            {

                                if (wordindexes.Count != 0 && CurrentlyActiveWords < MaximumNumberofActiveWords && !wordhasbeenadded && word.index == wordindexes[i])
                                {
                                    CurrentWords.Add(new CurrentlyActiveWord(word.StringsForWord, ref SpaceFilled, GridSize, Rnd, ScreenResolution));
                                    CurrentlyActiveWords++;
                                    SpawnedWords++;          
                                    wordindexes.RemoveAt(i);
                                    wordhasbeenadded = true;
                                }
                            }
                        }
                        indexcounter++;
                    }
                }
            }
            ActivateRandomWord(Rnd);
        }

        private void SetTargetsForFallingLetters()
        {
            for (int y = (int)GridSize.Y; y > -1; y--)
            {
                for (int x = 0; x < (int)GridSize.X; x++)
                {  
                }
            }
        }

        /// <summary>
        /// With no words, Rnd.Next(0, 0) returns 0 and the loop does nothing; otherwise activeword
        /// counts down per word, and the word at which it is zero is flagged.
        /// </summary>
        public void ActivateRandomWord(Random Rnd)
        {

            // Exactly one word gets CurrentSolution set here, and earlier targets are cleared.
            int activeword = Rnd.Next(0, CurrentWords.Count);
            foreach (CurrentlyActiveWord tempword in CurrentWords)
            {
                tempword.CurrentSolution = false;
                if (activeword == 0)
                {
                    tempword.CurrentSolution = true;
                }
                activeword--;
            }
        }

        /// <summary>
        /// wordsinround counts every word tagged for the active level, so it is the round's total,
        /// not the number live at once.
        /// </summary>
        private void SetWordsAndOrderForLevel()
        {
            wordsinround = 0;
            foreach (tetrisWordsDictionary word in dictionary)
            {
                if (word.levelsUsedFor.Contains(TetrisMode.ActiveTetrisLevel))
                {
                    wordindexes.Add(word.index);
                    wordsinround++;
                }
            }
        }

        public void UpdateTetrisGameLoop(ref Vector2 GestureTapLocation, float DeltaTime, Random Rnd, Vector2 ScreenResolution, Game1 Game1Instance)
        {
            bool ContainsCompleteWord = false;
            foreach (CurrentlyActiveWord tempword in CurrentWords)
            {
                bool ThisWordIsComplete = tempword.UpdateWord(GestureTapLocation, DeltaTime, ref SpaceFilled, Game1Instance);
                if (ThisWordIsComplete)
                {
                    ContainsCompleteWord = true;
                }
            }

            // replace completed words wimth new words
            if (ContainsCompleteWord)
            {
                // Only the first completed word in list order is removed per call, and
                // CurrentlyActiveWords drops by one to match; any other completed word stays in
                // the list for a later update.
                bool wordremoved = false;
                for (int i = 0; i < CurrentWords.Count; i++)
                {
                    if (!wordremoved && CurrentWords[i].ThisWordIsComplete)
                    {
                        CurrentWords.RemoveAt(i);
                        wordremoved = true;
                        i--;
                    }
                }
            }

            if (ContainsCompleteWord)
            {
                CurrentlyActiveWords--;
                // SetNewTargets runs on the shared grid before AddWords places new words into the
                // freed space.
                CurrentlyActiveWord.SetNewTargets(ref SpaceFilled, GridSize, ScreenResolution);
                AddWords(Rnd, ScreenResolution);
                // AddWords already ends with ActivateRandomWord, so this second call picks the one
                // target again.
                ActivateRandomWord(Rnd);
            }
        }

        public void DrawTetrisLoop(DistanceFontSpriteBatch hiraganaSpriteBatch, DistanceFont[] distancefonts, Vector2 ScreenResolution, Texture2D WhitePixel, SpriteBatch pointSpriteBatch)
        {
            foreach (CurrentlyActiveWord tempword in CurrentWords)
            {
                tempword.DrawWord(hiraganaSpriteBatch, distancefonts, ScreenResolution, WhitePixel, pointSpriteBatch);
            }
            DrawGrid(ScreenResolution, WhitePixel, pointSpriteBatch);
        }

        /// <summary>
        /// A dark translucent backing covers the play area, then GridSize.X + 1 vertical and
        /// GridSize.Y + 1 horizontal lines are drawn so both outer edges appear. E.g. at 800 wide:
        /// XBuffer is 160, the play width 480 and the column spacing 60; line thickness scales with
        /// ScreenResolution.X × 0.003.
        /// </summary>
        private void DrawGrid(Vector2 ScreenResolution, Texture2D WhitePixel, SpriteBatch pointSpriteBatch)
        { 
            pointSpriteBatch.Draw(WhitePixel, new Vector2(XBuffer, YBuffer), Game1.WhitePixelRectangle, Color.Black * 0.2f, 0.0f, new Vector2(0,0),
                    new Vector2(ScreenResolution.X - XBuffer * 2, ScreenResolution.Y - YBuffer * 2),
                    SpriteEffects.None, 0);
            
            for (int x = 0; x < (int)GridSize.X + 1; x ++)
            {   
                Vector2 TempPos = new Vector2(XBuffer + x * ((ScreenResolution.X - XBuffer * 2) / GridSize.X), YBuffer);
                pointSpriteBatch.Draw(WhitePixel, TempPos, Game1.WhitePixelRectangle, Color.White * 0.3f, 0.0f, new Vector2(0.5f, 0),
                    new Vector2(ScreenResolution.X * 0.003f, ScreenResolution.Y - YBuffer * 2), SpriteEffects.None, 0);
            }
            
            for (int y = 0; y < (int)GridSize.Y + 1; y++)
            {
                Vector2 TempPos = new Vector2(XBuffer , YBuffer + y * ((ScreenResolution.Y - YBuffer * 2) / GridSize.Y));
                pointSpriteBatch.Draw(WhitePixel, TempPos, Game1.WhitePixelRectangle, Color.White * 0.3f, 0.0f, new Vector2(0, 0.5f),
                    new Vector2(ScreenResolution.X - XBuffer * 2, ScreenResolution.X * 0.003f), SpriteEffects.None, 0);
            }
             
        }

    }
}
