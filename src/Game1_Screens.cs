/*
 * Drives the stats menu, the per-round progress screen and the bookkeeping of character progress,
 * and picks which characters spawn during play. Progress for each of six character sets is kept in
 * integer arrays with one entry per character in 0..100, where 0 means locked.
 * CountAvailableCharacters totals those arrays into unlock counts and mastery, which the stats
 * page, getUnlockedCharacters and the tutorial flags then read. On the progress screen,
 * CreateProgressScreenLayout builds the grid once, UpdateProgressScreen drains the round's hit and
 * miss counters into the arrays one step per flash, and DrawProgressScreen renders the same arrays
 * and button flags. SetUpCharacterArray chooses a set with getCurrentCharacterSetToTestAgainst,
 * picks indices biased toward weaker characters, and hands each one to the first block that
 * accepts it.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO.IsolatedStorage; 
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using Hirigana_Beat.Engine.Localization;


namespace Hirigana_Beat
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draws one page of the stats menu, chosen by CurrentStatsPage. Page 0 is the summary of
        /// unlocks and mastery, and page 7 is the per-level high-score list. Any other value is
        /// passed to DrawProgressScreen as a character set number, so pages 1 to 6 show one set's
        /// grid. Every string is drawn at alpha 1 - LogoAlpha, so the text fades in as LogoAlpha
        /// falls.
        /// </summary>
        public void DrawMenu_StatsScreen()
        {
            if (CurrentStatsPage == 0)
            {
                Color StatsColour = Color.White;

                string TempStatsString = Localization.GetText("Total unlocked characters:", 140);

                // Text scale is tied to screen width (width/6000) and positions are fractions of
                // the resolution, so the layout holds at any resolution.
                DrawJustifiedText(TempStatsString, ScreenResolution.X / 6000.0f, new Vector2(ScreenResolution.X / 2, ScreenResolution.Y * 0.42f), StatsColour, 1.0f - LogoAlpha, true, ScreenResolution);

                // Both counts come from CountAvailableCharacters. The total also includes the
                // three katakana sets whenever KatakanaUnlocked is set, while the unlocked count
                // covers hiragana only.
                TempStatsString = NumberOfUnlockedHiragana + Localization.GetText(" out of ", 141) + TotalNumberOfCharacters;

                DrawJustifiedText(TempStatsString, ScreenResolution.X / 6000.0f, new Vector2(ScreenResolution.X / 2, ScreenResolution.Y * 0.48f), StatsColour, 1.0f - LogoAlpha, true, ScreenResolution);

                TempStatsString = Localization.GetText("Current Mastery:", 142);
                DrawJustifiedText(TempStatsString, ScreenResolution.X / 6000.0f, new Vector2(ScreenResolution.X / 2, ScreenResolution.Y * 0.62f), StatsColour, 1.0f - LogoAlpha, true, ScreenResolution);
                // Mastery is the sum of progress values above 1 over 100 per counted character,
                // truncated by the int cast; e.g. CurrentMastery 1234 of MaximumMastery 4600 is
                // 26.8, shown as "26 %".
                TempStatsString = ((int)(((float)CurrentMastery / (float)MaximumMastery * 100.0f))) + " %";
                DrawJustifiedText(TempStatsString, ScreenResolution.X / 6000.0f, new Vector2(ScreenResolution.X / 2, ScreenResolution.Y * 0.68f), StatsColour, 1.0f - LogoAlpha, true, ScreenResolution);
                // Returning here keeps the shared DrawProgressScreen call at the end for the
                // character-set pages only.
                return;
            }

            if (CurrentStatsPage == 7)
            {
                DrawJustifiedText(Localization.GetText("High-Scores", 143), ScreenResolution.X / 6000.0f, new Vector2(ScreenResolution.X * 0.3f, ScreenResolution.Y * 0.2f), Color.White, 1.0f - LogoAlpha, true, ScreenResolution);
                string AddOn;
                // One row per level up to TotalSongs_WrongValueUsedInSave, reading each
                // PerSongScores entry as a percentage.
                for (int i = 0; i < TotalSongs_WrongValueUsedInSave; i++)
                {
                    AddOn = "Level " + (i + 1) + Localization.GetText(" High Score: ", 144) + PerSongScores[i] + "%";
                    Color AddOnColor = Color.White;
                    // A score of exactly 100 is drawn yellow and worded as perfect.
                    if (PerSongScores[i] == 100)
                    {
                        AddOnColor = Color.Yellow;
                        AddOn = "Level " + (i + 1) + Localization.GetText(" high Score: perfect ", 145) + PerSongScores[i] + "%";
                    }

                    // A score of 0 is drawn grey as not yet completed instead of showing "0%".
                    if (PerSongScores[i] == 0)
                    {
                        AddOnColor = new Color(180, 180, 180);
                        AddOn = "Level " + (i + 1) + Localization.GetText(" not yet completed", 146);
                    }

                    // Rows start at 6/20 (30%) of the height and step down 5% per level; e.g.
                    // level 3 (i = 2) sits at 8/20 = 40%. The smaller width/8000 scale fits more
                    // rows.
                    DrawJustifiedText(AddOn, ScreenResolution.X / 8000.0f, new Vector2(ScreenResolution.X / 2, ScreenResolution.Y * (((float)(i + 6)) / 20.0f)), AddOnColor, 1.0f - LogoAlpha, true, ScreenResolution);
                }
                return;
            }

            DrawProgressScreen(ResultsScreenFrame, CurrentStatsPage);
        }

        /// <summary>
        /// Decides how many new characters of the first set (ProgressHiragana) may be unlocked
        /// after this round, and raises the first two characters to at least 1. The scan counts,
        /// cumulatively, characters at or above NextCharacterThreshold; a locked character whose
        /// index is below that running count plus two is eligible. Example with threshold 50 and
        /// progress [60, 55, 0, 0, ...]: at i = 2 the count is 2 and 2 &lt; 4, so one is eligible;
        /// at i = 3 it would be two, clamped back to one.
        /// </summary>
        public virtual void SetUpProgression()
        {
            // At most this many characters may be unlocked per round.
            int MaximumNumberPerRound = 1;
            NumberOfCharactersUnlockedThisRound = 0;
            int AdditionalUnlockedCharsAtStart = 2;
            int unlockedCharacters = 0;
            for (int i = 0; i < NumberOfStandardHiragana; i++)
            {
                // This writes into the saved progress, so the first two characters can never read
                // as locked after this runs.
                if (i < AdditionalUnlockedCharsAtStart)
                {
                    if (ProgressHiragana[i] == 0)
                        ProgressHiragana[i] = 1;
                }
                // The count only covers characters up to index i, so the eligibility bound grows
                // as the scan moves past well-learned characters.
                if (ProgressHiragana[i] >= NextCharacterThreshold)
                    unlockedCharacters++;

                if (ProgressHiragana[i] == 0)
                {
                    if (i < unlockedCharacters + AdditionalUnlockedCharsAtStart)
                    {
                        NumberOfCharactersUnlockedThisRound++;
                        // Clamping keeps the result at MaximumNumberPerRound however many locked
                        // characters qualify.
                        if (NumberOfCharactersUnlockedThisRound > MaximumNumberPerRound)
                            NumberOfCharactersUnlockedThisRound = MaximumNumberPerRound;
                    }
                }
                
            }

            // A death this round cancels any unlock. The check comes after the loop, so the forced
            // minimum of 1 for the first two characters still applies.
            if (PlayerDiedThisRound == true)
            {
                NumberOfCharactersUnlockedThisRound = 0;
            }
        }

        /// <summary>
        /// Resets DeathTimer, which gates the Next tap and fades in the Next label. It then
        /// recomputes progression and levelling state and lays out the grid of cell centres in
        /// ProgressViewerPositionsArray, placing a smallProgressBars entry in each cell. The cs
        /// index runs row-major over all 10 columns of every row, including skipped cells, so a
        /// cell's index matches the character's index in its set.
        /// </summary>
        public virtual void CreateProgressScreenLayout(Vector2 ScreenResolution, int CharacterType)
        {            
            DeathTimer = 0.0f;
            SetUpProgression();

            SetUpLevellingUp(CharacterType);

            // The array is sized for the standard set; smaller sets leave trailing entries at
            // their default.
            ProgressViewerPositionsArray = new Vector2[NumberOfStandardHiragana];

            int RowCount = 5;
            int ColumnCount = 10;

            // The count of cells filled in the last row. With 0 (sets 1 and 4), only rows 0 to 3
            // get positions (40 cells); with four rows, rows 0 to 2 are full and row 3 gets
            // ColumnAlteration cells.
            int ColumnAlteration = 0;

            // Sets 2 and 3 of each kana (2, 3, 5 and 6) have fewer characters: four rows, with one
            // or six cells in the last row.
            if (CharacterType == 2 || CharacterType == 5)
            {
                RowCount = 4;
                ColumnAlteration = 1;
            }

            if (CharacterType == 3 || CharacterType == 6)
            {
                RowCount = 4;
                ColumnAlteration = 6;
            }

            int cs = 0;

            for (int i = 0; i < RowCount; i++)
            {
                for (int j = 0; j < ColumnCount; j++)
                {
                    if ((i < RowCount - 1) || ((i < RowCount) && (j < ColumnAlteration)))
                    {
                        // Cell centre: width/10 per column and height/5 per row, offset by half a
                        // cell; e.g. on 800x480, column 2 row 1 is (160 + 40, 96 + 48) = (200,
                        // 144).
                        ProgressViewerPositionsArray[cs] = new Vector2((ScreenResolution.X / 10.0f) * j + (ScreenResolution.X / 10.0f) / 2.0f, (ScreenResolution.Y / 5.0f) * i + (ScreenResolution.Y / 5.0f) / 2.0f);
                        // The bar's anchor is the row top plus height/6, below the cell centre; on
                        // 480 high, row 1 gives 96 + 80 = 176 against a centre of 144.
                        smallProgressBars[cs].vLocation = new Vector2(ProgressViewerPositionsArray[cs].X, (ScreenResolution.Y / 5.0f) * i + ScreenResolution.Y / 6.0f);

                        // Half of width/800, so 0.5 on an 800-pixel-wide screen.
                        smallProgressBars[cs].scale =  (ScreenResolution.X / 800.0f) * 0.5f;
                        // Subtracting half the scaled sprite size turns the anchor point into the
                        // top-left corner that centres the bar on it.
                        smallProgressBars[cs].vLocation.X -= (smallProgressBars[cs].tSprite.Width * smallProgressBars[cs].scale) / 2.0f;
                        smallProgressBars[cs].vLocation.Y -= (smallProgressBars[cs].tSprite.Height * smallProgressBars[cs].scale) / 2.0f;
                        
                        // Only the last row is true here. Its cells and bars are shifted right by
                        // ColumnAlteration × 5% of the width: 5% for one cell, 30% for six.
                        if ((i > RowCount - 2) && (j < ColumnAlteration))
                        {
                            smallProgressBars[cs].vLocation.X += ScreenResolution.X * (ColumnAlteration * 0.05f);
                            ProgressViewerPositionsArray[cs].X += ScreenResolution.X * (ColumnAlteration * 0.05f); 
                            
                        }

                    }
                    cs++;
                }
            }
        }

        /// <summary>
        /// Routes one character index to the hit counter, miss counter and progress array of the
        /// active set (1 to 6). Without flashUpdate, LevelingUp picks hits (true) or misses
        /// (false). With flashUpdate both are applied, misses last, and the result is whatever the
        /// last call returned. Any other set number returns false.
        /// </summary>
        public bool CheckForHits(int ArrayIndex, int CurrentlyActiveCharacterSet, float DrawTimer, bool LevelingUp, bool flashUpdate)
        {
            bool result = false;

            if (CurrentlyActiveCharacterSet == 1)
            {
                if ((LevelingUp) || (flashUpdate == true))
                    result = CheckForTheseSpecificHits(ref HitsThisRoundHiragana1, ArrayIndex, DrawTimer, ref ProgressHiragana, LevelingUp, flashUpdate);
                if ((!LevelingUp) || (flashUpdate == true))
                    result = CheckForTheseSpecificHits(ref MissesThisRoundHiragana1, ArrayIndex, DrawTimer, ref ProgressHiragana, LevelingUp, flashUpdate);
            }

            if (CurrentlyActiveCharacterSet == 2)
            {
                if ((LevelingUp) || (flashUpdate == true))
                    result = CheckForTheseSpecificHits(ref HitsThisRoundHiragana2, ArrayIndex, DrawTimer, ref ProgressHiragana2, LevelingUp, flashUpdate);
                if ((!LevelingUp) || (flashUpdate == true))
                    result = CheckForTheseSpecificHits(ref MissesThisRoundHiragana2, ArrayIndex, DrawTimer, ref ProgressHiragana2, LevelingUp, flashUpdate);
            }

            if (CurrentlyActiveCharacterSet == 3)
            {
                if ((LevelingUp) || (flashUpdate == true))
                    result = CheckForTheseSpecificHits(ref HitsThisRoundHiragana3, ArrayIndex, DrawTimer, ref ProgressHiragana3, LevelingUp, flashUpdate);
                if ((!LevelingUp) || (flashUpdate == true))
                    result = CheckForTheseSpecificHits(ref MissesThisRoundHiragana3, ArrayIndex, DrawTimer, ref ProgressHiragana3, LevelingUp, flashUpdate);
            }

            if (CurrentlyActiveCharacterSet == 4)
            {
                if ((LevelingUp) || (flashUpdate == true))
                    result = CheckForTheseSpecificHits(ref HitsThisRoundKatakana1, ArrayIndex, DrawTimer, ref ProgressKatakana, LevelingUp, flashUpdate);
                if ((!LevelingUp) || (flashUpdate == true))
                    result = CheckForTheseSpecificHits(ref MissesThisRoundKatakana1, ArrayIndex, DrawTimer, ref ProgressKatakana, LevelingUp, flashUpdate);
            }

            if (CurrentlyActiveCharacterSet == 5)
            {
                if ((LevelingUp) || (flashUpdate == true))
                    result = CheckForTheseSpecificHits(ref HitsThisRoundKatakana2, ArrayIndex, DrawTimer, ref ProgressKatakana2, LevelingUp, flashUpdate);
                if ((!LevelingUp) || (flashUpdate == true))
                    result = CheckForTheseSpecificHits(ref MissesThisRoundKatakana2, ArrayIndex, DrawTimer, ref ProgressKatakana2, LevelingUp, flashUpdate);
            }

            if (CurrentlyActiveCharacterSet == 6)
            {
                if ((LevelingUp) || (flashUpdate == true))
                    result = CheckForTheseSpecificHits(ref HitsThisRoundKatakana3, ArrayIndex, DrawTimer, ref ProgressKatakana3, LevelingUp, flashUpdate);
                if ((!LevelingUp) || (flashUpdate == true))
                    result = CheckForTheseSpecificHits(ref MissesThisRoundKatakana3, ArrayIndex, DrawTimer, ref ProgressKatakana3, LevelingUp, flashUpdate);
            }

            return result;
        }

        /// <summary>
        /// Applies pending hits or misses of one character to its progress and returns true while
        /// any are pending. Below 50 the low step is added, and from 50 up the high step, then the
        /// value is clamped to 1..100 so a played character never drops back to locked. With
        /// flashUpdate every pending count is applied in one pass and the counter is left as it is.
        /// Otherwise one count is applied and decremented only on frames where DrawTimer is exactly
        /// 0.
        /// </summary>
        private bool CheckForTheseSpecificHits(ref int[] HitsorMissesThisRound, int ArrayIndex, float DrawTimer, ref int[] ProgressArray, bool LevelingUp, bool flashUpdate)
        {
            bool result = false;
            int LowValue = 0;            
            int HighValue = 0;
            // The result is true even on frames where DrawTimer is not 0, so callers stop scanning
            // further characters while this one still has counts pending.
            if (HitsorMissesThisRound[ArrayIndex] > 0)
            {

                if (LevelingUp)
                {
                    // These flags make DrawProgressScreenCharacterSets draw the bright green or
                    // red frame for this character.
                    ButtonArray[ArrayIndex].ResultsScreenLevelingUp = true;
                    LowValue = LowLevelUpPoints;
                    HighValue = HighLevelUpPoints;
                }
                else
                {
                    ButtonArray[ArrayIndex].ResultsScreenLevelingDown = true;
                    LowValue = LowLevelDownPoints;
                    HighValue = HighLevelDownPoints;
                }
                if (flashUpdate == true)
                {
                    for (int z = 0; z < HitsorMissesThisRound[ArrayIndex]; z++)
                    {
                        // Steps are chosen per count; e.g. progress 48 with two hits adds LowValue
                        // first, then HighValue if that step reached 50.
                        if (ProgressArray[ArrayIndex] < 50)
                            ProgressArray[ArrayIndex] += LowValue;
                        else
                            ProgressArray[ArrayIndex] += HighValue;

                        // Clamping inside the loop makes each later step start from the clamped
                        // value.
                        ProgressArray[ArrayIndex] = (int)MathHelper.Clamp(ProgressArray[ArrayIndex], 1, 100);
                    }

                }
                else
                {
                    // UpdateProgressScreen resets DrawTimer to 0 each time it passes 0.2 s, so one
                    // step lands per flash interval.
                    if (DrawTimer == 0)
                    {
                        if (ProgressArray[ArrayIndex] < 50)
                            ProgressArray[ArrayIndex] += LowValue;
                        else
                            ProgressArray[ArrayIndex] += HighValue;

                        HitsorMissesThisRound[ArrayIndex]--;

                        // Alpha uses progress before the clamp, e.g. 73 gives 0.73. The colour is
                        // green for a gain and red for a loss.
                        float Alpha = ((float)ProgressArray[ArrayIndex]) / 100.0f;

                        if (LevelingUp)
                            ButtonArray[ArrayIndex].SetColours(false, 0.9f, 0.0f, 1.0f, 0.0f, Alpha, Alpha, Alpha);
                        else
                            ButtonArray[ArrayIndex].SetColours(false, 0.9f, 1.0f, 0.0f, 0.0f, Alpha, Alpha, Alpha);

                        // The clamp comes after the colour, so only the stored value is bounded.
                        ProgressArray[ArrayIndex] = (int)MathHelper.Clamp(ProgressArray[ArrayIndex], 1, 100);
                    }
                }
                result = true;
            }
           
            return result;
        }

        /// <summary>
        /// Advances the progress screen one frame and returns DrawTimer, which the caller must pass
        /// back next frame. All pending hits of every character are drained before any misses, and
        /// the first character with pending counts ends each scan, so characters animate one at a
        /// time. A tap with x at 60% of the width or more and y at 70% of the height or more, made
        /// after 2.5 s of DeathTimer, commits the round: it saves, recounts and reruns
        /// SetUpProgression.
        /// </summary>
        public virtual float UpdateProgressScreen(float DrawTimer, float DeltaTime, int CurrentlyActiveCharacterSet)
        {
            DeathTimer += DeltaTime;

            float FlashTime = 0.2f;

            DrawTimer += DeltaTime;

            // Wrapping to exactly 0, rather than subtracting FlashTime, creates the single frame
            // where CheckForTheseSpecificHits sees DrawTimer == 0; at 60 fps that is about every
            // 13th frame.
            if (DrawTimer > FlashTime)
            {
                DrawTimer = 0.0f;
            }


            //Update Character Sets
            int NumberOfCharactersToTestAgainst = NumberOfStandardHiragana;

            // Sets 2 and 5 share the stage-2 size, and 3 and 6 the stage-3 size.
            if ((CurrentlyActiveCharacterSet == 2) || (CurrentlyActiveCharacterSet == 5) )
            {
                NumberOfCharactersToTestAgainst = NumberOfStage2Hiragana;
            }

            if ((CurrentlyActiveCharacterSet == 3) || (CurrentlyActiveCharacterSet == 6))
            {
                NumberOfCharactersToTestAgainst = NumberOfStage3Hiragana;
            }


            bool CheckedLevellingUp = false;

            // Update LevellingUp
            for (int i = 0; i < NumberOfCharactersToTestAgainst; i++)
            {
                // Each frame clears the flag for every character; CheckForHits sets it again only
                // for the one being processed.
                ButtonArray[i].ResultsScreenLevelingUp = false;
                if (CheckedLevellingUp == false)
                    CheckedLevellingUp = CheckForHits(i, CurrentlyActiveCharacterSet, DrawTimer,true,false);
            }

            // Misses are only processed once no character has hits left.
            if (CheckedLevellingUp == false)
            {
                // Update LevellingDown
                for (int i = 0; i < NumberOfCharactersToTestAgainst; i++)
                {
                    ButtonArray[i].ResultsScreenLevelingDown = false;

                    if (CheckedLevellingUp == false)
                         CheckedLevellingUp = CheckForHits(i, CurrentlyActiveCharacterSet, DrawTimer, false,false);
                }


                // Once hits and misses are both drained, the dim red frames are dropped, so those
                // cells fall back to their other frame states.
                if (CheckedLevellingUp == false)
                {
                    for (int i = 0; i < NumberOfCharactersToTestAgainst; i++)
                    {
                        ButtonArray[i].ResultsScreenWasLevellingDown = false;
                    }
                }             
            }

            if ((GestureTapLocation.X >= ScreenResolution.X * 0.60f) && (GestureTapLocation.Y >= ScreenResolution.Y * 0.7f))
            {
                // DeathTimer restarts in CreateProgressScreenLayout, so taps in the first 2.5 s
                // are ignored; the Next label starts fading in at 2 s.
                if (DeathTimer > 2.5f)
                {
                    EmptyProgressArrays(true);

                    PlayButtonSound(2);

                    // Clearing both Was flags removes the dim result frames before the next
                    // showing of the grid.
                    for (int i = 0; i < NumberOfCharactersToTestAgainst; i++)
                    {
                        ButtonArray[i].ResultsScreenWasLevelingUp = false;
                        ButtonArray[i].ResultsScreenWasLevellingDown = false;
                    }

                    // Saving happens before the recount, and the recount before SetUpProgression
                    // recomputes the unlock for the next view.
                    Save_AllSaveData();
                    CountAvailableCharacters();

                    // Zeroed so SetUpProgression starts its count afresh.
                    NumberOfCharactersUnlockedThisRound = 0;

                    if (!PlayerDead)
                        SetUpProgression();
                    else
                    {
                        SetUpProgression();
                    }


                    UnlockCharacterView = true;
                    NewCharacterLerp = false;
                }
            }
            return DrawTimer;
        }

        /// <summary>
        /// Draws "Next" at the bottom right. Its opacity is DeathTimer minus FadeInDelay, so with a
        /// delay of 2 it starts appearing at 2 s. On platforms with gamepad support the opacity is
        /// also multiplied by alphaCycleSlave.fAlpha.
        /// </summary>
        public virtual void Draw_Next_TextButton(float FadeInDelay)
        {

            float DefaultValue = DeathTimer - FadeInDelay;
            MathHelper.Clamp(DefaultValue, 0.0f, 1.0f);

            Vector2 Nextsize;
            Nextsize = BigFont.MeasureString("Next");

            // The measured size times 8 matches the draw scale of scale × 8, so Nextsize.X × scale
            // is the drawn width. The label's right edge therefore sits width/20 from the screen
            // edge.
            Nextsize = Nextsize * 8.0f;

            // E.g. an 800-pixel width gives 0.2, drawn at 1.6.
            float scale = ScreenResolution.X / 4000.0f;

            if (FlagSettings.Platform_GamePadSupported)
                pointSpriteBatchTopLayer.DrawString(BigFont,"Next", new Vector2(ScreenResolution.X - (Nextsize.X * scale) - (ScreenResolution.X / 20.0f), ScreenResolution.Y - (ScreenResolution.Y / 6.2f)), Color.White * DefaultValue * alphaCycleSlave.fAlpha, 0, new Vector2(0, 0), scale * 8.0f, SpriteEffects.None, 0);
            else
                pointSpriteBatchTopLayer.DrawString(BigFont, "Next", new Vector2(ScreenResolution.X - (Nextsize.X * scale) - (ScreenResolution.X / 20.0f), ScreenResolution.Y - (ScreenResolution.Y / 6.2f)), Color.White * DefaultValue, 0, new Vector2(0, 0), scale * 8.0f, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Picks the progress array and character count for set 1 to 6 and draws that grid; any
        /// other value draws nothing. Sets 4 to 6 use the same counts as 1 to 3.
        /// </summary>
        public virtual void DrawProgressScreen(Texture2D ResultsScreenFrame, int CharacterType)
        {
            if (CharacterType == 1)
            {
                DrawProgressScreenCharacterSets(CharacterType, NumberOfStandardHiragana, ProgressHiragana);
            }
            if (CharacterType == 2)
            {
                DrawProgressScreenCharacterSets(CharacterType, NumberOfStage2Hiragana, ProgressHiragana2);
            }
            if (CharacterType == 3)
            {
                DrawProgressScreenCharacterSets(CharacterType, NumberOfStage3Hiragana, ProgressHiragana3);
            }

            if (CharacterType == 4)
            {
                DrawProgressScreenCharacterSets(CharacterType, NumberOfStandardHiragana, ProgressKatakana);
            }
            if (CharacterType == 5)
            {
                DrawProgressScreenCharacterSets(CharacterType, NumberOfStage2Hiragana, ProgressKatakana2);
            }
            if (CharacterType == 6)
            {
                DrawProgressScreenCharacterSets(CharacterType, NumberOfStage3Hiragana, ProgressKatakana3);
            }
        }

        /// <summary>
        /// For each character, draws its progress bar if unlocked, then a frame, then the glyph.
        /// The frame follows an else-if priority: bright green or red (alpha 0.5) while a step is
        /// active, then dim green (0.3) if it only rose, dim red if it fell, and grey if unlocked
        /// and unchanged. Locked characters with no flags get no frame.
        /// </summary>
        private void DrawProgressScreenCharacterSets(int CharacterSet, int NumberOfCharactersToTestAgainst, int[] ProgressArray)
        {
            for (int i = 0; i < NumberOfCharactersToTestAgainst; i++)
            {
                if (ProgressArray[i] > 0)
                {
                    smallProgressBars[i].DrawProgressBars(spriteBatch, ProgressArray[i]);
                }
                
                if (ButtonArray[i].ResultsScreenLevelingUp == true)
                {
                    // The frame sits height/60 below the cell centre and is stretched 1.0 by 1.3
                    // times width/800.
                    ButtonArray[i].DrawCustomColourNonUniform(spriteBatch, ResultsScreenFrame, new Vector2(ProgressViewerPositionsArray[i].X, ProgressViewerPositionsArray[i].Y + (ScreenResolution.Y / 60.0f)), new Vector2((ScreenResolution.X / 800.0f) * 1.0f, (ScreenResolution.X / 800.0f) * 1.3f), new Color(0, 100, 0), 0.5f, 0, false);
                }
                else if (ButtonArray[i].ResultsScreenLevelingDown == true)
                {
                    ButtonArray[i].DrawCustomColourNonUniform(spriteBatch, ResultsScreenFrame, new Vector2(ProgressViewerPositionsArray[i].X, ProgressViewerPositionsArray[i].Y + (ScreenResolution.Y / 60.0f)), new Vector2((ScreenResolution.X / 800.0f) * 1.0f, (ScreenResolution.X / 800.0f) * 1.3f), new Color(100, 0, 0), 0.5f, 0, false);
                }
                else if ((ButtonArray[i].ResultsScreenWasLevelingUp == true) && (ButtonArray[i].ResultsScreenWasLevellingDown == false))
                {
                    ButtonArray[i].DrawCustomColourNonUniform(spriteBatch, ResultsScreenFrame, new Vector2(ProgressViewerPositionsArray[i].X, ProgressViewerPositionsArray[i].Y + (ScreenResolution.Y / 60.0f)), new Vector2((ScreenResolution.X / 800.0f) * 1.0f, (ScreenResolution.X / 800.0f) * 1.3f), new Color(0, 100, 0), 0.3f, 0, false);
                }
                else if (ButtonArray[i].ResultsScreenWasLevellingDown == true)
                {
                    ButtonArray[i].DrawCustomColourNonUniform(spriteBatch, ResultsScreenFrame, new Vector2(ProgressViewerPositionsArray[i].X, ProgressViewerPositionsArray[i].Y + (ScreenResolution.Y / 60.0f)), new Vector2((ScreenResolution.X / 800.0f) * 1.0f, (ScreenResolution.X / 800.0f) * 1.3f), new Color(100, 0, 0), 0.3f, 0, false);
                }
                else if (ProgressArray[i] > 0)
                {
                    ButtonArray[i].DrawCustomColourNonUniform(spriteBatch, ResultsScreenFrame, new Vector2(ProgressViewerPositionsArray[i].X, ProgressViewerPositionsArray[i].Y + (ScreenResolution.Y / 60.0f)), new Vector2((ScreenResolution.X / 800.0f) * 1.0f, (ScreenResolution.X / 800.0f) * 1.3f), new Color(100, 100, 100), 0.3f, 0, false);
                }               
                // The glyph colour comes from the button's float channels, which SetColours sets
                // during a step, so the glyph turns green or red at an alpha equal to its
                // progress.
                Color tempred = new Color((int)(ButtonArray[i].fRed * 255f), (int)(ButtonArray[i].fGreen * 255f), (int)(ButtonArray[i].fBlue * 255f));
                // The font array is indexed from 0, so set 1 uses distancefonts[0].
                hiraganaSpriteBatch.DrawString(distancefonts[CharacterSet-1], Button.characterstrings[i].ReturnLanguage(CharacterSet + 2), ProgressViewerPositionsArray[i].X, ProgressViewerPositionsArray[i].Y, ScreenResolution.X / 800.0f * 0.8f, DistanceFontAlign.Center, tempred * ButtonArray[i].fAlpha);

                Draw_Next_TextButton(2);
                
            }
        }

        /// <summary>
        /// Adds one set's share to the totals that CountAvailableCharacters has just zeroed. Each
        /// character adds 1 to TotalNumberOfCharacters and 100 to MaximumMastery. Unlocked (&gt;0)
        /// characters increment counter, and only progress above 1 adds to CurrentMastery, so a
        /// character at 1 counts as unlocked with no mastery. When the flag is set, the first
        /// DefaultNumberofAvailableCharacters entries are raised from 0 to 1 in the array itself.
        /// </summary>
        private void CountThisCharacterSet(ref int[] ProgressArray, int ArrayLength, bool DefaultCharactersShouldBeunlockedForThisSet, ref int counter)
        {
            for (int i = 0; i < ArrayLength; i++)
            {
                TotalNumberOfCharacters++;
                MaximumMastery += 100;

                if ((DefaultCharactersShouldBeunlockedForThisSet) && (i < DefaultNumberofAvailableCharacters))
                {
                    if  (ProgressArray[i] == 0)
                        ProgressArray[i] = 1;
                }
                
                if (ProgressArray[i] > 0)
                    counter++;

                if (ProgressArray[i] > 1)
                    CurrentMastery += ProgressArray[i];
            }
        }


        /// <summary>
        /// Recomputes unlock counts and mastery from the progress arrays: the hiragana sets always,
        /// the katakana sets only when KatakanaUnlocked is set. It then switches tutorial,
        /// invincible and tap-only modes together, and in cheat mode overwrites the arrays after
        /// counting.
        /// </summary>
        public virtual void CountAvailableCharacters()
        {
            NumberOfUnlockedHiragana = 0;
            NumberOfUnlockedKatakana = 0;

            CurrentMastery = 0;
            MaximumMastery = 0;
            TotalNumberOfCharacters = 0;

            // Counting the stages in order makes NumberOfUnlockedHiragana cumulative across sets 1
            // to 3; getUnlockedCharacters depends on that order to split it per set.
            CountThisCharacterSet(ref ProgressHiragana, NumberOfStandardHiragana, true, ref NumberOfUnlockedHiragana);
            CountThisCharacterSet(ref ProgressHiragana2, NumberOfStage2Hiragana, false, ref NumberOfUnlockedHiragana);
            CountThisCharacterSet(ref ProgressHiragana3, NumberOfStage3Hiragana, false, ref NumberOfUnlockedHiragana);

            if (KatakanaUnlocked == true)
            {
                CountThisCharacterSet(ref ProgressKatakana, NumberOfStandardHiragana, true, ref NumberOfUnlockedKatakana);
                CountThisCharacterSet(ref ProgressKatakana2, NumberOfStage2Hiragana, false, ref NumberOfUnlockedKatakana);
                CountThisCharacterSet(ref ProgressKatakana3, NumberOfStage3Hiragana, false, ref NumberOfUnlockedKatakana);
            }

            // Tutorial modes stay on while both of the first two characters are at 1 or below, or
            // while MissionScores[0] is below 1.
            if ((ProgressHiragana[0] <= 1 && ProgressHiragana[1] <= 1) || (MissionScores[0] < 1))
            {
                Mode_TutorialMode = true;
                Mode_Invincible = true;
                Mode_TapOnly = true;
            }
            else
            {
                Mode_TutorialMode = false;
                Mode_Invincible = false;
                Mode_TapOnly = false;
            }
            // The random fill runs after counting, so mastery and totals keep the pre-cheat
            // values. Rnd.Next(1, 100) gives 1..99 for sets 1, 4, 5 and 6, set 2 keeps only its
            // first character unlocked, and set 3 is cleared.
            if (Debug_CheatMode == true)
            {
                for (int i = 0; i < ProgressHiragana.Length; i++)
                {
                    ProgressHiragana[i] = Rnd.Next(1, 100);
                }

                for (int i = 0; i < ProgressHiragana2.Length; i++)
                {
                    ProgressHiragana2[i] = 0;
                }
                ProgressHiragana2[0] = 1;

                for (int i = 0; i < ProgressHiragana3.Length; i++)
                {
                    ProgressHiragana3[i] = 0;
                }

                for (int i = 0; i < ProgressKatakana.Length; i++)
                {
                    ProgressKatakana[i] = Rnd.Next(1, 100);
                }

                for (int i = 0; i < ProgressKatakana2.Length; i++)
                {
                    ProgressKatakana2[i] = Rnd.Next(1, 100);
                }

                for (int i = 0; i < ProgressKatakana3.Length; i++)
                {
                    ProgressKatakana3[i] = Rnd.Next(1, 100);
                }

                // One past the standard set makes getUnlockedCharacters give the whole of set 1
                // and one character of set 2. The katakana count covers all three stages.
                NumberOfUnlockedHiragana = NumberOfStandardHiragana + 1;
                NumberOfUnlockedKatakana = NumberOfStandardHiragana + NumberOfStage2Hiragana + NumberOfStage3Hiragana;
            }
        }


        /// <summary>
        /// Splits the cumulative unlock count into the number available within one set, capped at
        /// that set's size. E.g. with a standard set of 40, a stage-2 set of 20 and 45 hiragana
        /// unlocked, set 1 gives 40 and set 2 gives 45 − 40 = 5. Set numbers outside 1 to 6 return
        /// -1.
        /// </summary>
        public int getUnlockedCharacters(int CharacterSetToBeUsed)
        {
            int NumberOfCharactersToTestAgainst = -1;

            if (CharacterSetToBeUsed == 1)
            {
                if (NumberOfUnlockedHiragana <= NumberOfStandardHiragana)
                {
                   NumberOfCharactersToTestAgainst = NumberOfUnlockedHiragana;
                }
                else
                {
                    NumberOfCharactersToTestAgainst = NumberOfStandardHiragana;
                }
            }
            else if (CharacterSetToBeUsed == 2)
            {
                if (NumberOfUnlockedHiragana <= NumberOfStandardHiragana + NumberOfStage2Hiragana)
                {
                    NumberOfCharactersToTestAgainst = NumberOfUnlockedHiragana - NumberOfStandardHiragana;
                }
                else
                {
                    NumberOfCharactersToTestAgainst = NumberOfStage2Hiragana;
                }
            }
            else if (CharacterSetToBeUsed == 3)
            {
                if (NumberOfUnlockedHiragana <= NumberOfStandardHiragana + NumberOfStage2Hiragana + NumberOfStage3Hiragana)
                {
                    NumberOfCharactersToTestAgainst = NumberOfUnlockedHiragana - NumberOfStandardHiragana - NumberOfStage2Hiragana;
                }
                else
                {
                    NumberOfCharactersToTestAgainst = NumberOfStage3Hiragana;
                }
            }
            else if (CharacterSetToBeUsed == 4)
            {
                if (NumberOfUnlockedKatakana <= NumberOfStandardHiragana)
                {
                    NumberOfCharactersToTestAgainst = NumberOfUnlockedKatakana;
                }
                else
                {
                    NumberOfCharactersToTestAgainst = NumberOfStandardHiragana;
                }
            }
            else if (CharacterSetToBeUsed == 5)
            {
                if (NumberOfUnlockedKatakana <= NumberOfStandardHiragana + NumberOfStage2Hiragana)
                {
                    NumberOfCharactersToTestAgainst = NumberOfUnlockedKatakana - NumberOfStandardHiragana;
                }
                else
                {
                    NumberOfCharactersToTestAgainst = NumberOfStage2Hiragana;
                }
            }
            else if (CharacterSetToBeUsed == 6)
            {
                if (NumberOfUnlockedKatakana <= NumberOfStandardHiragana + NumberOfStage2Hiragana + NumberOfStage3Hiragana)
                {
                    NumberOfCharactersToTestAgainst = NumberOfUnlockedKatakana - NumberOfStandardHiragana - NumberOfStage2Hiragana;
                }
                else
                {
                    NumberOfCharactersToTestAgainst = NumberOfStage3Hiragana;
                }
            }

            return NumberOfCharactersToTestAgainst;
        }
        /// <summary>
        /// Returns a set's full size: 1 and 4 give the standard size, 2 and 5 the stage-2 size, and
        /// every other value the stage-3 size, so -1 is never returned.
        /// </summary>
        public int getCurrentArrayLength(int CharacterSetToBeUsed)
        {
            int NumberOfCharactersToTestAgainst = -1;

            if (CharacterSetToBeUsed == 1 || CharacterSetToBeUsed == 4)
            {
                    NumberOfCharactersToTestAgainst = NumberOfStandardHiragana;
            }
            else if (CharacterSetToBeUsed == 2 || CharacterSetToBeUsed == 5)
            {
                NumberOfCharactersToTestAgainst = NumberOfStage2Hiragana;
            }
            else
            {
                NumberOfCharactersToTestAgainst = NumberOfStage3Hiragana;
            }
            return NumberOfCharactersToTestAgainst;
        }
        /// <summary>
        /// Returns 0 for sets 1 and 4 and for unknown values, NumberOfStandardHiragana for sets 2
        /// and 5, and twice that for sets 3 and 6.
        /// </summary>
        public int GetBaseLine(int CharacterSetToBeUsed)
        {
            //Needed for setting up the character array
            int baseline = 0;
            if (CharacterSetToBeUsed == 2 || CharacterSetToBeUsed == 5)
            {
                baseline = NumberOfStandardHiragana;
            }
            else if (CharacterSetToBeUsed == 3 || CharacterSetToBeUsed == 6)
            {
                baseline = NumberOfStandardHiragana + NumberOfStandardHiragana;
            }
            return baseline;
        }
        /// <summary>
        /// Chooses the set for the next characters. CharacterEntryMode 0 uses hiragana, 1 katakana
        /// and 2 a coin flip; any other mode leaves the count at 0. A draw in 0..RandomGen−1 then
        /// maps 0–4 to stage 1, 5–7 to stage 2 and 8 and up to stage 3. Only stage 1 is possible
        /// until the count passes the standard set; beyond it the odds are 5/8 and 3/8, and past
        /// stage 2 they are 5/11, 3/11 and 3/11.
        /// </summary>
        public int getCurrentCharacterSetToTestAgainst()
        {
            // value 1 = hiragana #1
            // value 2 = hiragana #2
            // value 3 = hiragana #3

            // value 4 = katakana #1
            // value 5 = katakana #2
            // value 6 = katakana #3

            int unlockedCharacterCount = 0;

            int OffsetForKatakana = 0;

            if (CharacterEntryMode == 0)
            {
                unlockedCharacterCount = NumberOfUnlockedHiragana;
            }
            else if (CharacterEntryMode == 1)
            {
                unlockedCharacterCount = NumberOfUnlockedKatakana;
                OffsetForKatakana = 3;
            }
            else if (CharacterEntryMode == 2)
            {
                // The upper bound is exclusive, so 0 and 1 are equally likely.
                int Choice = Rnd.Next(0, 2);

                if (Choice == 0)
                {
                    unlockedCharacterCount = NumberOfUnlockedHiragana;
                }
                else
                {
                    unlockedCharacterCount = NumberOfUnlockedKatakana;
                    OffsetForKatakana = 3;
                }
            }

            if (ReadingMode == 3)
            {
                // Reading mode 3 uses the smaller count but keeps the katakana offset chosen
                // above.
                unlockedCharacterCount = (int)MathHelper.Min(NumberOfUnlockedHiragana, NumberOfUnlockedKatakana);
            }


            int RandomGen = 5; // Choice and therefore how frequently various difficulty levels spawn, higher the number the more often easier cases are used
            if (unlockedCharacterCount > NumberOfStandardHiragana + NumberOfStage2Hiragana)
            {
                RandomGen = 11;
            }
            else if (unlockedCharacterCount > NumberOfStandardHiragana)
            {
                RandomGen = 8;
            }

            RandomGen = Rnd.Next(0, RandomGen);


            if (RandomGen < 5)
            {
                RandomGen = 1;
            }
            else
                if (RandomGen < 8)
                {
                    RandomGen = 2;
                }
                else
                {
                    RandomGen = 3;
                }

            // Adding 3 maps stages 1 to 3 onto katakana sets 4 to 6.
            RandomGen += OffsetForKatakana;

            return RandomGen;
        }
        /// <summary>
        /// Fills CurrentCharacters with NextNumberofButtonsCurrentSetUp.NumberOfCharacters picks
        /// and offers each one to the blocks for spawning. The set is chosen once per call, so
        /// every pick shares it unless mission data overrides it. Returns the set used, or 0 in
        /// tap-only mode.
        /// </summary>
        public virtual int SetUpCharacterArray()
        {
            CurrentCharacters = new StructCharacterArray[NextNumberofButtonsCurrentSetUp.NumberOfCharacters];
            int offset = 0;
            int CharactersInRow;
            
            
            
            
            int CharacterSet = getCurrentCharacterSetToTestAgainst();

            // Tap-only mode or difficulty 0 uses the simple picks below; other difficulties draw
            // from the unlocked range.
            if ((Mode_TapOnly == true) || (Difficulty_Arcade_Normal_Hard == 0))
                CharactersInRow = 0;
            else
                CharactersInRow = 1;

            for (int i = 0; i < NextNumberofButtonsCurrentSetUp.NumberOfCharacters; i++)
            {
                if (CharactersInRow == 0)
                {

                    if (Mode_TapOnly == true)
                    {
                        CurrentCharacters[i].StoredCharacter = 0;
                        offset = 0;
                    }
                    else
                    {
                        // A random index 0..4, independent of how many characters are unlocked.
                        offset = Rnd.Next(0, 5);
                        CurrentCharacters[i].StoredCharacter = offset;
                    }
                    CurrentCharacters[i].CharacterSet = CharactersInRow;

                }
                else
                if(CharactersInRow == 1)
                {
                    int NumberOfCharactersToTestAgainst, j, MaxExtraSamples;
                    int MinimumIndex = 0;

                    // Difficulty 3 takes the index range and set from MissionData[CurrentMission],
                    // offset by HiraganaMissionModifier; other difficulties draw from index 0 up
                    // to the unlocked count.
                    if (Difficulty_Arcade_Normal_Hard == 3)
                    {
                        NumberOfCharactersToTestAgainst = MissionData[CurrentMission].EndCharacter;
                        MinimumIndex = MissionData[CurrentMission].StartCharacter;

                        CharacterSet = MissionData[CurrentMission].MDataCharacterSet + HiraganaMissionModifier;
                    }
                    else
                    {
                        NumberOfCharactersToTestAgainst = getUnlockedCharacters(CharacterSet);
                    }
                    // Half the range, raised to at least 3; e.g. a range of 0..20 gives 10 (0 to 9
                    // extra draws), and a range of 4 gives 2, raised to 3.
                    MaxExtraSamples = (NumberOfCharactersToTestAgainst - MinimumIndex) / 2;

                    MaxExtraSamples = (int)MathHelper.Max(MaxExtraSamples, 3);

                    int extraSamples = Rnd.Next(0, MaxExtraSamples);
                    offset = Rnd.Next(MinimumIndex, NumberOfCharactersToTestAgainst);

                    // Missions draw uniformly, without the bias toward weak characters.
                    if (Difficulty_Arcade_Normal_Hard == 3)
                    {
                        extraSamples = 0;
                    }

                    // Of the first draw plus extraSamples more, the pick with the lowest progress
                    // is kept, and ties keep the earlier one, so weaker characters come up more
                    // often.
                    for (j = 0; j < extraSamples; j++)
                    {
                        int AltOffset = Rnd.Next(MinimumIndex, NumberOfCharactersToTestAgainst);

                        if (CharacterSet == 1)
                        {
                            if (ProgressHiragana[AltOffset] < ProgressHiragana[offset])
                            {
                                offset = AltOffset;
                            }
                        }
                        else if (CharacterSet == 2)
                        {
                            if (ProgressHiragana2[AltOffset] < ProgressHiragana2[offset])
                            {
                                offset = AltOffset;
                            }
                        }
                        else if (CharacterSet == 3)
                        {
                            if (ProgressHiragana3[AltOffset] < ProgressHiragana3[offset])
                            {
                                offset = AltOffset;
                            }
                        }
                        else if (CharacterSet == 4)
                        {
                            if (ProgressKatakana[AltOffset] < ProgressKatakana[offset])
                            {
                                offset = AltOffset;
                            }
                        }
                        else if (CharacterSet == 5)
                        {
                            if (ProgressKatakana2[AltOffset] < ProgressKatakana2[offset])
                            {
                                offset = AltOffset;
                            }
                        }
                        else if (CharacterSet == 6)
                        {
                            if (ProgressKatakana3[AltOffset] < ProgressKatakana3[offset])
                            {
                                offset = AltOffset;
                            }                        
                        }
                    }

                    CurrentCharacters[i].StoredCharacter = offset;                    
                    CurrentCharacters[i].CharacterSet = CharacterSet;
                }

                // tutorial mode procedure, set it so the player must press only 2 characters
                if ((Mode_TutorialMode == true) && (NextNumberofButtonsCurrentSetUp.NumberOfCharacters == 2) && (NumberOfUnlockedHiragana == 2))
                {
                    if (i == 0)
                    {
                        CurrentCharacters[i].StoredCharacter = 0;
                        offset = 0;
                    }
                    else if (i == 1)
                    {
                        CurrentCharacters[i].StoredCharacter = 1;
                        offset = 1;
                    }
                }


                bool SpawnHasHappened = false;

                // Each pick is offered to the blocks in order until one accepts it.
                // blockSpawnCounter advances only on success, and if no block accepts, the pick
                // stays in CurrentCharacters without spawning.
                foreach (Block ThisBlock in Blocks)
                {
                    if (!SpawnHasHappened)
                    {
                        SpawnHasHappened = ThisBlock.SetUpBoxForSpawning(offset, CharacterSet, blockSpawnCounter);   
                        if(SpawnHasHappened == true)
                            blockSpawnCounter++;
                    }
                }

                
            }

            // The blocks have already received the chosen set; only the returned value becomes 0.
            if (Mode_TapOnly == true)
                CharacterSet = 0;

            return CharacterSet;
        }
        
     }

}
