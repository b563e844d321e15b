/*
 * Manages one word's letter tiles on a column grid, tracked in a bool occupancy array that the
 * caller owns. The constructor appends a tile for each letter to a static list shared by all
 * instances and drops each one into a random column. UpdateWord matches taps against the word's
 * letters in order and, once the whole word is found, frees its cells and removes its tiles.
 * SetNewTargets then lets tiles fall into any emptied cells. DrawWord draws every tile in the
 * shared list plus a row showing the letters found so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;


namespace Hirigana_Beat
{
    class CurrentlyActiveWord
    {
        /// <summary>
        /// Gates both tap handling in UpdateWord and the progress row in DrawWord.
        /// </summary>
        public bool CurrentSolution;
        /// <summary>
        /// Index of the next letter of word that a tap must match.
        /// </summary>
        private int correctlettersfound;
        /// <summary>
        /// Static, so it holds the tiles of every live word. Placement, gravity and drawing all act
        /// on tiles from earlier words too.
        /// </summary>
        static List<TetrisButton> characterbuttons = new List<TetrisButton>();
        /// <summary>
        /// Set true when the last letter is found; nothing here sets it back to false.
        /// </summary>
        public bool ThisWordIsComplete;
        string[] word;


        public CurrentlyActiveWord(string[] Word, ref bool[,] SpaceFilled, Vector2 GridSize, Random Rnd, Vector2 ScreenResolution)
        {
            CurrentSolution = false;
            this.word = Word;
            

                for (int i = 0; i < Word.Length; i++)
                {
                 
                    characterbuttons.Add(new TetrisButton(Word[i]));
                }
            
            
            SetUpSpawnLocations(ref SpaceFilled, GridSize, Word, Rnd,ScreenResolution);
            ThisWordIsComplete = false;
            
        }

        /// <summary>
        /// First counts free cells per column, then places one unplaced tile per successful pass
        /// until charcount reaches 0. A column is only tried while its free count is above 0.
        /// </summary>
        public void SetUpSpawnLocations(ref bool[,] SpaceFilled, Vector2 GridSize, string[] Word, Random Rnd, Vector2 ScreenResolution)
        {
            int[] FreeCellsPerColumn = new int[(int)GridSize.X];

            // find out max hieght of each column to spwan on
            for (int x = 0; x < (int)GridSize.X; x++)
            {
                for (int y = 0; y < (int)GridSize.Y; y++)
                {
                    if (SpaceFilled[x, y] == false)
                    {

                        FreeCellsPerColumn[x]++;
                    }
                }
            }





            //spawn all the neccesary tetris bricks
            int charcount = Word.Length;

            while (charcount > 0)
            {

                int rndcolumn = Rnd.Next(0, (int)GridSize.X);


                if (FreeCellsPerColumn[rndcolumn] > 0)
                {
                    // A tile is placed only when this draw is 0. CharIndex starts at 0 and
                    // increments only after a placement, so each pass places at most one tile, the
                    // first in the list still at (-1,-1). Other draws place nothing and the loop
                    // draws again.
                    int RandChar = Rnd.Next(0, charcount);


                    int CharIndex = 0;
                    bool FoundFirstOpenSpace = false;

                    if (FoundFirstOpenSpace == false)
                    {
                        foreach (TetrisButton tetrisbutton in characterbuttons)
                        {
                            // The (-1,-1) check skips tiles that are already on the grid,
                            // including those left over from earlier words in the shared list.
                            if (CharIndex == RandChar && tetrisbutton.GridLocation == new Vector2(-1, -1))
                            {

                                tetrisbutton.GridLocation.X = rndcolumn;

                                // Scans from the highest y down, so the tile lands in the largest
                                // free row index of that column.
                                for (int y = (int)GridSize.Y - 1; y >= 0; y--)
                                {
                                    if (FoundFirstOpenSpace == false)
                                    {
                                        if (SpaceFilled[rndcolumn, y] == false)
                                        {

                                            FoundFirstOpenSpace = true;

                                            SpaceFilled[rndcolumn, y] = true;
                                            tetrisbutton.GridLocation.Y = y;
                                            charcount--;
                                            tetrisbutton.SetTargetLocation(ScreenResolution, GridSize);
                                            FreeCellsPerColumn[rndcolumn]--;
                                        }
                                    }
                                }


                                CharIndex++;
                            }
                        }




                    }





                }


                }


            }

        /// <summary>
        /// Applies gravity column by column. Scanning from the largest y, it finds an empty cell
        /// and moves the tile directly above it (row y-1) down by one, updating both occupancy
        /// cells and the tile's target.
        /// </summary>
        public static void SetNewTargets(ref bool[,] SpaceFilled, Vector2 GridSize, Vector2 ScreenResolution)
        {
            for (int x = 0; x < (int)GridSize.X; x++)
            {
                for (int y = (int)GridSize.Y - 1; y >= 0; y--)
                {
                    bool TileMoved = false;
                    if (SpaceFilled[x, y] == false)
                    {

                        foreach (TetrisButton t in characterbuttons)
                        {
                            if (!TileMoved)
                            {
                                if ((int)t.GridLocation.X == x && (int)t.GridLocation.Y == y - 1)
                                {
                                    t.GridLocation.Y = y;
                                    SpaceFilled[x, y] = true;
                                    SpaceFilled[x, y - 1] = false;
                                    TileMoved = true;

                                    t.SetTargetLocation(ScreenResolution, GridSize);
                                }
                            }
                        }


                    }

                    if (TileMoved == true)
                    {
                        // Restarts the column scan after a move; the loop's y-- brings it back to
                        // the last row. Example with height 4: a tile at y=2 over an empty y=3
                        // moves to 3, then the column is rescanned until nothing falls.
                        y = (int)GridSize.Y;
                    }

                }

            }
            return;
        }

        public bool UpdateWord(Vector2 GestureTapLocation,float DeltaTime,ref bool[,] SpaceFilled,Game1 Game1Instance)
        {

           
            bool ThisWordIsDone = false;

            if (CurrentSolution == true)
            {
                // A negative X means there was no tap this update. Taps are ignored once every
                // letter is found.
                if (correctlettersfound < word.Count()&& GestureTapLocation.X>=0)
                {




                    bool LetterClickedThisUpdate = false;

                  

                    foreach (TetrisButton tetrisBtn in characterbuttons)
                    {

                        // Only the first not-yet-found tile under the tap is considered per
                        // update, so overlapping tiles cannot both react.
                        if (LetterClickedThisUpdate == false&&tetrisBtn.found==false)
                        {


                            LetterClickedThisUpdate = MathStuff.CheckPointCollision(true, tetrisBtn.vLocation, 1, TetrisButton.BTNSize.X, TetrisButton.BTNSize.Y, GestureTapLocation);
                            if (LetterClickedThisUpdate)
                            {

                                // Any tile whose character equals the next expected letter counts.
                                // With repeated letters, either tile carrying that letter is
                                // accepted.
                                if (tetrisBtn.character == word[correctlettersfound])
                                {
                                    correctlettersfound++;
                                    tetrisBtn.found = true;
                                    tetrisBtn.SetColours(true, .5f, 0, 0, 0, .2f, 1, .2f);
                                    if (correctlettersfound == word.Length)
                                    {
                                        ThisWordIsDone = true;
                                        ThisWordIsComplete = true;
                                    }

                                }


                                // Plays on every hit, correct or not.
                                Game1Instance.PlayVoiceSample(tetrisBtn.CharacterIndex, tetrisBtn.CharacterSet, true);

                            }
                        }

                    }
                }


            }

            foreach (TetrisButton tetrisBtn in characterbuttons)
            {
                tetrisBtn.UpdateButton(DeltaTime);
               
            }

            if (ThisWordIsDone == true)
            {
                // Resets the counter, frees the grid cells of found tiles and removes those tiles.
                // The i-- keeps the index on the element that slid into the removed slot.
                correctlettersfound = 0;
                for (int i = 0; i < characterbuttons.Count(); i++)
                {
                    if (characterbuttons[i].found)
                    {
                        SpaceFilled[(int)characterbuttons[i].GridLocation.X, (int)characterbuttons[i].GridLocation.Y] = false;
                        characterbuttons.RemoveAt(i);
                        i--;
                    }
                }
            }
            return ThisWordIsDone;
        }

        public void DrawWord(DistanceFontSpriteBatch hiraganaSpriteBatch,DistanceFont[] distancefonts,Vector2 ScreenResolution,Texture2D WhitePixel,SpriteBatch pointSpriteBatch)
        {


            foreach (TetrisButton tetrisBtn in characterbuttons)
            {
                 tetrisBtn.DrawCharacter(hiraganaSpriteBatch,distancefonts);
                
            }

            if (CurrentSolution)
            {

                // Leaves a fifth of the width as margin on each side and splits the middle 60%
                // evenly. With width 1000 and 4 letters, x=200 and spacing is 150, giving centres
                // at 275, 425, 575 and 725.
                float x =ScreenResolution.X / 5;
                float LetterSpacing = (ScreenResolution.X - (x*2))/ word.Count();
                float y = ScreenResolution.Y * .1f;
                float scale = ScreenResolution.X * .001f;
                for (int i = 0; i < word.Count();i++ )
                {
                    // Letters not yet found show as a bar 0.6 by 0.05 of the spacing (90 by 7.5 in
                    // the example), drawn lower at 1.3 times y. Found letters are drawn as text at
                    // 10% of the height.
                    if (i >= correctlettersfound)
                    {

                      pointSpriteBatch.Draw(WhitePixel, new Vector2( x+ LetterSpacing*.5f+ LetterSpacing*i, y*1.3f), Game1.WhitePixelRectangle, Color.White, 0f,
new Vector2(.5f), new Vector2(LetterSpacing*.6f,LetterSpacing*.05f), SpriteEffects.None, 0f);
                    }
                    else
                    {
                       hiraganaSpriteBatch.DrawString(distancefonts[0], word[i], x + LetterSpacing * .5f + LetterSpacing * i, y, scale, DistanceFontAlign.Center, Color.White);

                    }
                }

               

            }
        }
    
    }
}
