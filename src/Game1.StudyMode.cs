/*
 * Sets up the study screen, the first tutorial song's timing data, and the scenery and background
 * motion for the game. SetUpTutorialSongOne fills the shared event, character-time, button-time
 * and button-counter arrays, then records their counts and ends two of them with a far-future
 * time. SetUpStudyMode lays out one screen position per character of the current mission and picks
 * a character scale. CheckButtonTaps and DrawTappyCharacters both map position i to button i plus
 * the mission's StartCharacter, so SetUpStudyMode must run before either is used. The remaining
 * methods move the world's target height, spawn pooled scenery pieces, and scroll blocks at a
 * speed that follows audio time and an eased beat length.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;
using Localization = Hirigana_Beat.Engine.Localization;

namespace Hirigana_Beat
{
    public partial class Game1
    {
        /// <summary>
        /// The four int parameters are starting write indexes into the shared arrays. They are
        /// passed by value and advanced only locally, so the caller's variables stay unchanged. The
        /// results reach other code only through NumberOfEvents, NumberOfCharacterEvents and
        /// NumberOfButtonEvents. Each array must have room for every write below, or the indexing
        /// throws IndexOutOfRangeException.
        /// </summary>
        void SetUpTutorialSongOne(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
        {
            // Only the target beat length is set here. MoveBackground then eases
            // beatLengthinSeconds toward this 1-second target a little on each call, rather than
            // jumping to it.
            TargetbeatLengthinSeconds = 1f;
            BeatLength = 1f;
            DefaultTapWindow = 0.22f;
            //this is the placing of the events, how many characters to use
            SongEventsArray[SongEvents++] = new SongEvent(1.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(4.0f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(4.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(8.0f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(9.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(10.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(12.2f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(12.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(13.0f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(13.5f, 2);

            SongEventsArray[SongEvents++] = new SongEvent(16.5f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(17.25f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(19.0f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(20.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(21.0f, 3);

            SongEventsArray[SongEvents++] = new SongEvent(23.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(25.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(27.5f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(28.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(28.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(29.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(29.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(30.0f, 2);

            SongEventsArray[SongEvents++] = new SongEvent(32.5f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(34.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(35.5f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(36.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(36.6f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(37.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(37.5f, 3);

            SongEventsArray[SongEvents++] = new SongEvent(40.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(41.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(43.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(43.5f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(44.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(44.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(45.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(45.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(46.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(46.5f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(47.0f, 2);

            SongEventsArray[SongEvents++] = new SongEvent(50.0f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(51.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(52.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(52.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(53.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(53.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(54.5f, 2);

            SongEventsArray[SongEvents++] = new SongEvent(56.0f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(56.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(58.0f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(58.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(60.0f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(60.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(62.0f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(62.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(64.0f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(64.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(66.0f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(66.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(68.0f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(68.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(70.0f, 3);
            SongEventsArray[SongEvents++] = new SongEvent(70.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(72.0f, 3);

            SongEventsArray[SongEvents++] = new SongEvent(75.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(76.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(76.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(77.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(77.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(79.5f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(81.0f, 2);
            SongEventsArray[SongEvents++] = new SongEvent(84.0f, 3);


            //this is the placing of characters, which button counter to use
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 2);
            // Each NextButtonCounter entry is followed by its group's character times and button
            // times. Every button time is 4 later than its matching character time, for example
            // 8.5 to 12.5 and 24.5 to 28.5. The first three constructor arguments equal the number
            // of character times in the group: 1 here and 2 in the later groups.
            SongCharactersArray[SongCharacters++] = 8.5f;
            SongButtonsArray[SongButtons++] = 12.5f;
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 3);
            SongCharactersArray[SongCharacters++] = 16.5f;
            SongButtonsArray[SongButtons++] = 20.5f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 4);
            SongCharactersArray[SongCharacters++] = 24.5f;
            SongCharactersArray[SongCharacters++] = 25.5f;
            SongButtonsArray[SongButtons++] = 28.5f;
            SongButtonsArray[SongButtons++] = 29.5f;

            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 4);
            SongCharactersArray[SongCharacters++] = 32.5f;
            SongCharactersArray[SongCharacters++] = 33.5f;
            SongButtonsArray[SongButtons++] = 36.5f;
            SongButtonsArray[SongButtons++] = 37.5f;
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 5);
            SongCharactersArray[SongCharacters++] = 40.5f;
            SongCharactersArray[SongCharacters++] = 41.5f;
            SongButtonsArray[SongButtons++] = 44.5f;
            SongButtonsArray[SongButtons++] = 45.5f;
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 3);
            SongCharactersArray[SongCharacters++] = 48.5f;
            SongCharactersArray[SongCharacters++] = 49.5f;
            SongButtonsArray[SongButtons++] = 52.5f;
            SongButtonsArray[SongButtons++] = 53.5f;
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 2);
            // The character times skip from 49.5 to 72.5, so the song has no character or button
            // entries between 53.5 and 72.5.
            SongCharactersArray[SongCharacters++] = 72.5f;
            SongCharactersArray[SongCharacters++] = 73.5f;
            SongButtonsArray[SongButtons++] = 76.5f;
            SongButtonsArray[SongButtons++] = 77.5f;
            NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 2);
            SongCharactersArray[SongCharacters++] = 80.5f;
            SongCharactersArray[SongCharacters++] = 81.5f;
            SongButtonsArray[SongButtons++] = 84.5f;
            SongButtonsArray[SongButtons++] = 85.5f;


            // This event is added after the character groups, but its time of 91.0 is later than
            // every earlier event, so the event list stays in ascending time order.
            SongEventsArray[SongEvents++] = new SongEvent(91.0f, 1);

            // The counts are taken before the sentinel writes below. This keeps the 10000 entries
            // out of the counts. Each count equals the number of entries only when the matching
            // start index was 0.
            NumberOfCharacterEvents = SongCharacters;
            NumberOfButtonEvents = SongButtons;
            NumberOfEvents = SongEvents;
            // Each sentinel goes into the slot just past the last counted entry. A read one past
            // the end therefore finds a time far later than any real one.
            SongCharactersArray[SongCharacters++] = 10000;
            SongButtonsArray[SongButtons] = 10000;
        }

        /// <summary>
        /// The character count is EndCharacter minus StartCharacter, so EndCharacter is exclusive,
        /// the same as the loop in DrawTappyCharacters. If EndCharacter is less than
        /// StartCharacter, the array allocation throws OverflowException.
        /// </summary>
        public void SetUpStudyMode()
        {
            MissionTargetAlpha = 1;
            NumberofCharactersinThisMission = MissionData[CurrentMission].EndCharacter - MissionData[CurrentMission].StartCharacter;
            StudyScreenPositions = new Vector2[NumberofCharactersinThisMission];

            int NumberOfRows = 1, CharactersPerRow;
            bool uneven = false;
            int ExtraCharacters = 0;
            // Every button in ButtonArray gets these colour settings, not just the ones in this
            // mission's range. This means no earlier colour state carries over into the study
            // screen.
            for (int i = 0; i < ButtonArray.Length; i++)
            {
                ButtonArray[i].SetColours(false, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
            }

            // These defaults apply to 5 or fewer characters: one row at 60% of the screen height.
            // The spacing is 0 and is never used with a single row.
            float fYOffset = ScreenResolution.Y * 0.6f, fYSpacing = 0;
            // Row count by character count: more than 30 gives 5 rows, 21 to 30 gives 4, 11 to 20
            // gives 3, and 6 to 10 gives 2. Each band has its own top offset and row spacing, so
            // more rows start higher and sit closer together.
            if (NumberofCharactersinThisMission > 30)
            {
                NumberOfRows = 5;
                fYOffset = ScreenResolution.Y * 0.41f;
                fYSpacing = ScreenResolution.Y * 0.09f;
            }
            else if (NumberofCharactersinThisMission > 20)
            {
                NumberOfRows = 4;
                fYOffset = ScreenResolution.Y * 0.43f;
                fYSpacing = ScreenResolution.Y * 0.12f;
            }
            else if (NumberofCharactersinThisMission > 10)
            {
                NumberOfRows = 3;
                fYOffset = ScreenResolution.Y * 0.43f;
                fYSpacing = ScreenResolution.Y * 0.15f;
            }
            else if (NumberofCharactersinThisMission > 5)
            {
                NumberOfRows = 2;
                fYOffset = ScreenResolution.Y * 0.48f;
                fYSpacing = ScreenResolution.Y * 0.28f;
            }
            // Leftover characters go to the first rows, one extra each. For example, 13 characters
            // in 3 rows gives 13/3 = 4 with 1 extra. Row 0 then holds 5 and rows 1 and 2 hold 4
            // each, for 13 in total, which exactly fills StudyScreenPositions.
            CharactersPerRow = NumberofCharactersinThisMission / NumberOfRows;
            if (CharactersPerRow * NumberOfRows != NumberofCharactersinThisMission)
            {
                uneven = true;
                ExtraCharacters = NumberofCharactersinThisMission - CharactersPerRow * NumberOfRows;
            }
            int SSPCounter = 0;
            for (int i = 0; i < NumberOfRows; i++)
            {
                float yPos = fYOffset + fYSpacing * i;
                // The per-row base count is recomputed from the total here. It has the same value
                // as CharactersPerRow.
                int MaxHorizontalThisRow = NumberofCharactersinThisMission / NumberOfRows;
                if (uneven)
                {
                    MaxHorizontalThisRow++;
                    ExtraCharacters--;
                    // Once the extras run out, uneven is cleared, so the later rows use only the
                    // base count.
                    if (ExtraCharacters == 0)
                    {
                        uneven = false;
                    }
                }
                for (int j = 0; j < MaxHorizontalThisRow; j++)
                {
                    // The screen width is split into MaxHorizontalThisRow equal cells, and each
                    // character sits at the centre of its cell. For example, a 1280-wide screen
                    // with 4 characters in a row gives X = 160, 480, 800 and 1120.
                    StudyScreenPositions[SSPCounter].X = ScreenResolution.X / (MaxHorizontalThisRow * 2) + ScreenResolution.X / MaxHorizontalThisRow * j;
                    StudyScreenPositions[SSPCounter].Y = yPos;
                    SSPCounter++;
                }
                // The scale depends only on the total character count and the row count, so each
                // pass of the row loop sets it to the same value. For example, width 1280 with 13
                // characters gives 1280/77/13 ≈ 1.28, which stays under the cap of 6.4, and 3 rows
                // multiplies it to about 2.05. With 2 characters the raw value of about 8.31 is
                // capped to 6.4.
                StudyCharacterScale = ScreenResolution.X / 77f / NumberofCharactersinThisMission;
                if (StudyCharacterScale > ScreenResolution.X / 200f)
                {
                    StudyCharacterScale = ScreenResolution.X / 200f;
                }
                // The row multipliers are applied after the cap, so layouts with 3 or more rows
                // can end up above ScreenResolution.X / 200.
                if (NumberOfRows == 5)
                {
                    StudyCharacterScale *= 2.1f;
                }
                else if (NumberOfRows == 4)
                {
                    StudyCharacterScale *= 1.7f;
                }
                else if (NumberOfRows == 3)
                {
                    StudyCharacterScale *= 1.6f;
                }
            }
        }
        /// <summary>
        /// Taps are checked after the colour update. A colour change started by a tap is therefore
        /// first advanced on the next call.
        /// </summary>
        public void UpdateStudyMode(float DeltaTime)
        {
            UpdateMissionTargetAlpha(DeltaTime);
            for (int i = 0; i < ButtonArray.Length; i++)
            {
                ButtonArray[i].UpdateColours(DeltaTime);
            }
            CheckButtonTaps();
        }
        /// <summary>
        /// Each of this mission's screen positions is hit-tested against the current tap. There is
        /// no break, so when hit areas overlap, every character that contains the tap gets the
        /// flash and the voice sample. GestureTapLocation is only read here, never cleared.
        /// </summary>
        public void CheckButtonTaps()
        {
            for (int i = 0; i < NumberofCharactersinThisMission; i++)
            {
                // A negative X means there is no tap this frame. In that case the loop runs
                // without testing anything.
                if (GestureTapLocation.X >= 0)
                 {
                    // The hit area is a 64 by 64 box scaled by the same StudyCharacterScale used
                    // to draw the characters. This keeps the tap area matched to the drawn size.
                    bool TapInCollision = MathStuff.CheckPointCollision(true, StudyScreenPositions[i], StudyCharacterScale,
                        64f, 64f, GestureTapLocation);

                    //buttons collision
                    if (TapInCollision)
                    {
                        // Position i maps to button i plus StartCharacter. This is the same
                        // mapping DrawTappyCharacters uses through PositionIndex.
                        int CharacterIndex = i + MissionData[CurrentMission].StartCharacter;
                        // The button's own current target colour and alpha are passed as the end
                        // values. The tap flash therefore settles back on whatever colour the
                        // button was already heading to.
                        ButtonArray[CharacterIndex].SetColours(false, 1.5f, 0, 1.0f, 0, ButtonArray[CharacterIndex].fTargetRed, ButtonArray[CharacterIndex].fTargetGreen, 
                            ButtonArray[CharacterIndex].fTargetBlue);
                        ButtonArray[CharacterIndex].SetAlpha(false, 1.0f, 1.0f, ButtonArray[CharacterIndex].fTargetAlpha);
                        // The character-set value passed here is the same MDataCharacterSet plus
                        // HiraganaMissionModifier sum that DrawTappyCharacters uses to choose the
                        // text it shows.
                        PlayVoiceSample(CharacterIndex, MissionData[CurrentMission].MDataCharacterSet + HiraganaMissionModifier, true);
                        CharacterSoundEffectTapped = true;
                    }
                }
            }
        }
        /// <summary>
        /// Each draw method has its own dual-screen guard. On dual-screen platforms the text
        /// appears only in viewport 0 and the characters only in viewport 1. Otherwise both draw in
        /// the same pass.
        /// </summary>
        public void DrawStudyMode()
        {
            DrawStudyText();
            DrawTappyCharacters();
        }

        // The explanation shown before a first free-play round.
        public void UpdateInfoScreen(float DeltaTime)
        {
            UpdateMissionTargetAlpha(DeltaTime);
        }

        public void DrawInfo()
        {
            // Headings use scale ScreenResolution.X / 5400 and body lines use X / 10400, so a
            // heading is about 1.9 times larger. Each GetText call passes both the English text
            // and a numeric text id.
            DrawJustifiedText(Localization.Localization.GetText("How to play...", 147), ScreenResolution.X / 5400f,
                new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.1f),
                Color.White, MissionAlpha, true, ScreenResolution);
            DrawJustifiedText(Localization.Localization.GetText("Listen to the timing of the sound", 148), ScreenResolution.X / 10400f,
                new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.3f),
                Color.White, MissionAlpha, true, ScreenResolution);
            DrawJustifiedText(Localization.Localization.GetText("Tap the translation to the music", 149), ScreenResolution.X / 10400f,
                new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.35f),
                Color.White, MissionAlpha, true, ScreenResolution);
        }

        public void DrawStudyText()
        {
            // Viewport 1 on a dual-screen platform is left to DrawTappyCharacters, so no text is
            // drawn there.
            if (SplitScreenController.CurrentViewport == 1 && FlagSettings.Platform_DualScreen)
            {
                return;
            }

            if (Mode_TutorialMode)
            {
                // The origin (256, 128) is the centre of the 512 by 256 source rectangle, so the
                // panel is centred on the screen. The horizontal scale makes it about 512 ×
                // 0.00181 ≈ 0.93 of the screen width.
                pointSpriteBatch.Draw(tMissionModeButton, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.5f),
                    new Rectangle(512, 320, 512, 256), Color.Gray * (0.2f * MissionAlpha), 0,
                    new Vector2(256f, 128), new Vector2(ScreenResolution.X * 0.00181f, ScreenResolution.Y * 0.0048f), SpriteEffects.None, 0);

                // Lines start at 27% of the screen height and move down 4.3% each. The double
                // increment before the closing lines leaves one blank line. The final increment is
                // not read afterwards.
                float TextOffset = 0.27f;
                float LineSpacing = 0.043f;



                DrawJustifiedText("Hiragana Pixel Party!", ScreenResolution.X / 5400f,
                    new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.1f),
                    Color.White, MissionAlpha, true, ScreenResolution);


                DrawJustifiedText(Localization.Localization.GetText("Hiragana is one of two main Writing alphabets", 85), ScreenResolution.X / 10400f,
                   new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * TextOffset),
                   Color.White, MissionAlpha, true, ScreenResolution);
                TextOffset += LineSpacing;
                DrawJustifiedText(Localization.Localization.GetText("used in Japan. All Japanese is written", 86), ScreenResolution.X / 10400f,
                   new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * TextOffset),
                   Color.White, MissionAlpha, true, ScreenResolution);
                TextOffset += LineSpacing;
                DrawJustifiedText(Localization.Localization.GetText("Phonetically, so if you learn the sounds of the", 87), ScreenResolution.X / 10400f,
                    new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * TextOffset),
                    Color.White, MissionAlpha, true, ScreenResolution);
                TextOffset += LineSpacing;
                DrawJustifiedText(Localization.Localization.GetText("letters through this game you will be able", 88), ScreenResolution.X / 10400f,
                    new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * TextOffset),
                    Color.White, MissionAlpha, true, ScreenResolution);
                TextOffset += LineSpacing;
                DrawJustifiedText(Localization.Localization.GetText("to read almost any Japanese word!", 89), ScreenResolution.X / 10400f,
                    new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * TextOffset),
                    Color.White, MissionAlpha, true, ScreenResolution);
                TextOffset += LineSpacing;
                DrawJustifiedText(Localization.Localization.GetText("Hiragana is used for native Japanese words,", 90), ScreenResolution.X / 10400f,
                    new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * TextOffset),
                    Color.White, MissionAlpha, true, ScreenResolution);
                TextOffset += LineSpacing;
                DrawJustifiedText(Localization.Localization.GetText("While Katakana is used for writing foreign words.", 91), ScreenResolution.X / 10400f,
                    new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * TextOffset),
                    Color.White, MissionAlpha, true, ScreenResolution);
                TextOffset += LineSpacing;
                DrawJustifiedText(Localization.Localization.GetText("like Guitar.", 92), ScreenResolution.X / 10400f,
                    new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * TextOffset),
                    Color.White, MissionAlpha, true, ScreenResolution);
                TextOffset += LineSpacing;
                TextOffset += LineSpacing;

                DrawJustifiedText(Localization.Localization.GetText("So, go for it, and dont give up...", 93), ScreenResolution.X / 10400f,
                   new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * TextOffset),
                   Color.White, MissionAlpha, true, ScreenResolution);
                TextOffset += LineSpacing;
                DrawJustifiedText(Localization.Localization.GetText("Ganbatte!! (good luck)", 94), ScreenResolution.X / 10400f,
                    new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * TextOffset),
                    Color.White, MissionAlpha, true, ScreenResolution);
                TextOffset += LineSpacing;
            }
            else
            {
                // The panel here is centred at 20% of the screen height. Its vertical scale makes
                // it about 256 × 0.0025 = 0.64 of the screen height.
                pointSpriteBatch.Draw(tMissionModeButton, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.2f),
                        new Rectangle(512, 320, 512, 256), Color.Gray * (0.2f * MissionAlpha), 0,
                        new Vector2(256, 128), new Vector2(ScreenResolution.X * 0.00181f, ScreenResolution.Y * 0.0025f), SpriteEffects.None, 0);

                // The heading and description are chosen by the pair of ReadingMode and
                // CharacterEntryMode. Any pair not listed below draws only the panel, with no
                // text.
                if (MissionData[CurrentMission].ReadingMode == 0 &&
                MissionData[CurrentMission].CharacterEntryMode == 0)
                {
                    DrawJustifiedText(Localization.Localization.GetText("Standard Mission", 95), ScreenResolution.X / 5400f,
                        new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.1f),
                        Color.White, MissionAlpha, true, ScreenResolution);
                    DrawJustifiedText(Localization.Localization.GetText("Letters will be displayed in English, then tap", 96), ScreenResolution.X / 10400f,
                        new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.15f),
                        Color.White, MissionAlpha, true, ScreenResolution);
                    DrawJustifiedText(Localization.Localization.GetText("the correct Japanese Characters in the same order", 97), ScreenResolution.X / 10400f,
                        new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.20f),
                        Color.White, MissionAlpha, true, ScreenResolution);
                }
                else if (MissionData[CurrentMission].ReadingMode == 1 &&
                MissionData[CurrentMission].CharacterEntryMode == 0)
                {
                    DrawJustifiedText(Localization.Localization.GetText("Memory Mission", 98), ScreenResolution.X / 5400f,
                        new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.1f),
                        Color.White, MissionAlpha, true, ScreenResolution);

                    DrawJustifiedText(Localization.Localization.GetText("Remember the Japanese characters displayed,", 99), ScreenResolution.X / 10400f,
                        new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.15f),
                        Color.LightGray, MissionAlpha, true, ScreenResolution);
                    DrawJustifiedText(Localization.Localization.GetText("then tap them in the same order", 100), ScreenResolution.X / 10400f,
                        new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.20f),
                        Color.LightGray, MissionAlpha, true, ScreenResolution);

                }
                else if (MissionData[CurrentMission].ReadingMode == 2 &&
                MissionData[CurrentMission].CharacterEntryMode == 0)
                {
                    DrawJustifiedText(Localization.Localization.GetText("Audio Mission", 101), ScreenResolution.X / 5400f,
                        new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.1f),
                        Color.White, MissionAlpha, true, ScreenResolution);
                    DrawJustifiedText(Localization.Localization.GetText("Using only sound, listen to the voice,", 102), ScreenResolution.X / 10400f,
                        new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.15f),
                        Color.White, MissionAlpha, true, ScreenResolution);
                    DrawJustifiedText(Localization.Localization.GetText("then tap the correct characters to succeed.", 103), ScreenResolution.X / 10400f,
                        new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.20f),
                        Color.White, MissionAlpha, true, ScreenResolution);
                }
                else if (MissionData[CurrentMission].ReadingMode == 3 &&
                MissionData[CurrentMission].CharacterEntryMode == 0)
                {
                    DrawJustifiedText(Localization.Localization.GetText("Translation Mission", 104), ScreenResolution.X / 5400f,
                        new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.1f),
                        Color.White, MissionAlpha, true, ScreenResolution);
                    DrawJustifiedText(Localization.Localization.GetText("If Hiragana is displayed, translate it to Katakana", 105), ScreenResolution.X / 10400f,
                        new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.15f),
                        Color.White, MissionAlpha, true, ScreenResolution);
                    DrawJustifiedText(Localization.Localization.GetText("If Katakana is displayed translate it to hiragana", 106), ScreenResolution.X / 10400f,
                        new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.20f),
                        Color.White, MissionAlpha, true, ScreenResolution);
                }
                else if (MissionData[CurrentMission].ReadingMode == 1 &&
                MissionData[CurrentMission].CharacterEntryMode == 3)
                {
                    DrawJustifiedText(Localization.Localization.GetText("Inverted Mission", 107), ScreenResolution.X / 5400f,
                        new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.1f),
                        Color.White, MissionAlpha, true, ScreenResolution);
                    DrawJustifiedText(Localization.Localization.GetText("Read the Japanese, then tap", 108), ScreenResolution.X / 10400f,
                        new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.15f),
                        Color.White, MissionAlpha, true, ScreenResolution);
                    DrawJustifiedText(Localization.Localization.GetText("the correct English letters", 109), ScreenResolution.X / 10400f,
                        new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.20f),
                        Color.White, MissionAlpha, true, ScreenResolution);

                }
            }
        }
        public void DrawTappyCharacters()
        { 
            // Viewport 0 on a dual-screen platform belongs to DrawStudyText, so no characters are
            // drawn there.
            if(SplitScreenController.CurrentViewport == 0 && FlagSettings.Platform_DualScreen)
            {
                return;
            }
            if (Mode_TutorialMode == false)
            {
                // The character count is placed between two separately localised pieces of text.
                DrawJustifiedText(Localization.Localization.GetText("This mission features up to ", 110) + NumberofCharactersinThisMission + Localization.Localization.GetText(" Characters", 112), ScreenResolution.X / 10400f,
                    new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.27f),
                    Color.White, MissionAlpha, true, ScreenResolution);
                DrawJustifiedText(Localization.Localization.GetText("selected from the following (tap to play):", 111), ScreenResolution.X / 10400f,
                    new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.32f),
                    Color.White, MissionAlpha, true, ScreenResolution);

                int PositionIndex = 0;
                // This walks the same StartCharacter to EndCharacter range as SetUpStudyMode.
                // PositionIndex advances alongside it, so the i-th button in the range is drawn at
                // the i-th stored position.
                for (int i = MissionData[CurrentMission].StartCharacter; i < MissionData[CurrentMission].EndCharacter; i++)
                {
                    // The button's float colour channels are scaled to 0 to 255. The next step
                    // swaps the alpha for MissionAlpha, so the characters fade with the text.
                    Color Temp = new Color((int)(ButtonArray[i].fRed * 255), (int)(ButtonArray[i].fGreen * 255), (int)(ButtonArray[i].fBlue * 255));
                    float XModifier = 1.0f;
                    // With character set 3 or 6 and fewer than 6 characters in the mission, the
                    // characters are drawn at half the usual scale.
                    if(MissionData[CurrentMission].MDataCharacterSet + HiraganaMissionModifier == 3||
                         MissionData[CurrentMission].MDataCharacterSet + HiraganaMissionModifier == 6)
                    {
                        if(MissionData[CurrentMission].EndCharacter - MissionData[CurrentMission].StartCharacter < 6)
                        {
                            XModifier = 0.5f;
                        }
                    }
                    Color tempcol = new Color((int)Temp.R, (int)Temp.G, (int)Temp.B, (int)(MissionAlpha * 255));
                    if (NumberofCharactersinThisMission > 0)
                    {
                        // The font index is set − 1 + modifier, and the language index passed to
                        // ReturnLanguage is set + 2 + modifier. For example, set 1 with modifier 0
                        // picks font 0 and language 3.
                        hiraganaSpriteBatch.DrawString(distancefonts[MissionData[CurrentMission].MDataCharacterSet - 1 + HiraganaMissionModifier],
                            Button.characterstrings[i].ReturnLanguage(MissionData[CurrentMission].MDataCharacterSet + 2 + HiraganaMissionModifier),
                            StudyScreenPositions[PositionIndex].X, StudyScreenPositions[PositionIndex].Y,
                            (StudyCharacterScale * XModifier) * ScreenRatioReductionMultiplier, DistanceFontAlign.Center, tempcol);

                    }
                    PositionIndex++;
                }
            }
        }

        /// <summary>
        /// The flags are checked in priority order: Sky, then ground, then underground, then
        /// ResultsLevel. Only the first true flag applies. If all four are false, the target is
        /// left unchanged.
        /// </summary>
        public void SetWorldHeight(bool Sky, bool ground, bool underground, bool ResultsLevel)
        {
            // The blend timer is reset only when the previous move has finished, meaning the
            // target already equals the current offset. A call made during an ongoing move does
            // not restart its timer.
            if (VerticalTargetOffset == VerticalScrollOffset)
            {
                VerticalScrollBlendTimer = 0;
            }

            if (Sky)
            {
                VerticalTargetOffset = 1;
            }
            else if (ground)
            {
                VerticalTargetOffset = 0;
            }
            else if (underground)
            {
                VerticalTargetOffset = -1;
            }
            else if (ResultsLevel)
            {
                VerticalTargetOffset = -0.03f;
            }
        }

        /////////////***********Scenery pieces***********///
        private void LoadWorldPieces()
        {
            // A fixed pool of 200 scenery objects, all sharing the tWorldPieces texture, is
            // created once. Spawning later reuses these objects instead of allocating new ones.
            for (int i = 0; i < 200; i++)
            {
                ScrollingWorldObject sw = new ScrollingWorldObject(tWorldPieces);
                scrollingWorldObjects.Add(sw);
            }
        }

        /// <summary>
        /// Each pooled object is asked to spawn in turn, until one reports success. After that the
        /// loop keeps going but makes no more spawn calls, so at most one piece is created per
        /// call. If no object reports success, nothing spawns.
        /// </summary>
        public void CreateWorldPieces(float DeltaTime, int Type)
        {
            bool worldpiecescreated = false;
            foreach (ScrollingWorldObject swo in scrollingWorldObjects)
            {
                if (worldpiecescreated == false)
                {
                    worldpiecescreated = swo.SpawnWorldObject(ScreenResolution, Type, Rnd, CurrentSong);
                }
            }
        }


        ////////////**********BACKGROUND MOTION*************//////////////////////////////////

        public virtual void MoveBackground(float DeltaTime, float deltaAudioTime)
        {
            // Each call closes 5% of the remaining gap to the target, then snaps to the target
            // once within 0.001. The rate is per call, not per second. For example, closing a 0.5
            // gap takes about 122 calls, because the gap shrinks by a factor of 0.95 each time.
            if (beatLengthinSeconds != TargetbeatLengthinSeconds)
            {
                beatLengthinSeconds += (TargetbeatLengthinSeconds - beatLengthinSeconds) * 0.05f;
                if (beatLengthinSeconds > TargetbeatLengthinSeconds - 0.001f &&
                    beatLengthinSeconds < TargetbeatLengthinSeconds + 0.001f)
                {
                    beatLengthinSeconds = TargetbeatLengthinSeconds;
                }
            }
            // This simplifies to −(width / 4) × deltaAudioTime × beatLengthinSeconds, so the world
            // moves left. For example, width 1280, an audio step of 1/60 and beat length 1 give
            // about −5.33 pixels. Using audio time means the scroll follows the music's playback
            // rather than frame time.
            ScrollSpeed.X = -((ScreenResolution.X / 2.0f / 60) * (30 * deltaAudioTime) * beatLengthinSeconds);
            UpdateScreenOffset(DeltaTime, 0.1f, 0.1f, 0.001f);

            // Every block gets the same scroll speed plus the song and player state. This lets
            // each block react to the song ending or the player dying.
            foreach (Block block in Blocks)
            {
                block.Update(ScrollSpeed, DeltaTime, AudioPosition, ScreenResolution, SongOver, PlayerDead);
            }
        }

        /// <summary>
        /// The three sky layers are updated in order: base, mid, then top. All three get the same
        /// frame time and resolution.
        /// </summary>
        private void UpdateSkies(float DeltaTime)
        {
            backgroundbase.UpdateBackground(DeltaTime, ScreenResolution);
            backgroundmid.UpdateBackground(DeltaTime, ScreenResolution);
            backgroundtop.UpdateBackground(DeltaTime, ScreenResolution);
        }
    }
}
