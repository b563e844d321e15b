/*
 * Defines one on-screen character tile and the shared table of the characters it can show.
 * CreateButtons gives a tile its Index, a cell of the sprite sheet and a romanized label.
 * SetLocation then picks the tile's resting point and scale and parks it just off screen. Each
 * frame, UpdateButtonArray slides it in with LerpButtonPosition, tests it against a tap or a
 * controller face button, and updates its colours. Inactive tiles can also be reused as falling
 * characters through SpawnKillerCharacters, which LerpButtonPosition drops when the player is
 * dead.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hirigana_Beat
{
    class Button : GameObject
    {
        /// <summary>
        /// ReturnLanguage reads each row's nine entries back: columns 0-2 are the English strings,
        /// 3-5 hiragana and 6-8 katakana. A single row index therefore yields one character from
        /// each of three separate sets. For example, row 5 with language 4 returns ん.
        /// </summary>
        public static CharacterStrings[] characterstrings = new CharacterStrings[]
            {
                 //characters with no extra sounds
                     //english1, english2, english3, hiragana1, hiragana2, hiragana3, katakana1, katakana2, katakana3
                     new CharacterStrings("A", "RU", "KYA", "あ", "る", "きゃ", "ア", "ル", "キャ"),
                     new CharacterStrings("I", "RE", "KYU", "い", "れ", "きゅ", "イ", "レ", "キュ"),
                     new CharacterStrings("U", "RO", "KYO", "う", "ろ", "きょ", "ウ", "ロ", "キョ"),
                     new CharacterStrings("E", "WA", "GYA", "え", "わ", "ぎゃ", "エ", "ワ", "ギャ"),
                     new CharacterStrings("O", "WO", "GYU", "お", "を", "ぎゅ", "オ", "ヲ", "ギュ"),
                     new CharacterStrings("KA", "N", "GYO", "か", "ん", "ぎょ", "カ", "ン", "ギョ"), 
                     new CharacterStrings("KI", "GA", "NYA", "き", "が", "にゃ", "キ", "ガ", "ニャ"),
                     new CharacterStrings("KU", "GI", "NYU", "く", "ぎ", "にゅ", "ク", "ギ", "ニュ"),
                     new CharacterStrings("KE", "GU", "NYO", "け", "ぐ", "にょ", "ケ", "グ", "ニョ"),
                     new CharacterStrings("KO", "GE", "HYA", "こ", "げ", "ひゃ", "コ", "ゲ", "ヒャ"),
                     new CharacterStrings("SA", "GO", "HYU", "さ", "ご", "ひゅ", "サ", "ゴ", "ヒュ"),
                     new CharacterStrings("SHI", "ZA", "HYO", "し", "ざ", "ひょ", "シ", "ザ", "ヒョ"),
                     new CharacterStrings("SU", "JI", "BYA", "す", "じ", "びゃ", "ス", "ジ", "ビャ"),
                     new CharacterStrings("SE", "ZU", "BYU", "せ", "ず", "びゅ", "セ", "ズ", "ビュ"),
                     new CharacterStrings("SO", "ZE", "BYO", "そ", "ぜ", "びょ", "ソ", "ゼ", "ビョ"),
                     new CharacterStrings("TA", "ZO", "PYA", "た", "ぞ", "ぴゃ", "タ", "ゾ", "ピャ"), 
                     new CharacterStrings("CHI", "DA", "PYU", "ち", "だ", "ぴゅ", "チ", "ダ", "ピュ"),
                     new CharacterStrings("TSU", "(JI)", "PYO", "つ", "ぢ", "ぴょ", "ツ", "ヂ", "ピョ"),
                     new CharacterStrings("TE", "(ZU)", "MYA", "て", "づ", "みゃ", "テ", "ヅ", "ミャ"),
                     new CharacterStrings("TO", "DE", "MYU", "と", "で", "みゅ", "ト", "デ", "ミュ"),
                     new CharacterStrings("NA", "DO", "MYO", "な", "ど", "みょ", "ナ", "ド", "ミョ"),
                     new CharacterStrings("NI", "BA", "RYA", "に", "ば", "りゃ", "ニ", "バ", "リャ"),
                     new CharacterStrings("NU", "BI", "RYU", "ぬ", "び", "りゅ", "ヌ", "ビ", "リュ"),
                     new CharacterStrings("NE", "BU", "RYO", "ね", "ぶ", "りょ", "ネ", "ブ", "リョ"),
                     new CharacterStrings("NO", "BE", "JA", "の", "べ", "じゃ", "ノ", "ベ", "ジャ"),
                     new CharacterStrings("HA", "BO", "JU", "は", "ぼ", "じゅ", "ハ", "ボ", "ジュ"),
                     new CharacterStrings("HI", "PA", "JO", "ひ", "ぱ", "じょ", "ヒ", "パ", "ジョ"),
                     new CharacterStrings("FU", "PI", "CHA", "ふ", "ぴ", "ちゃ", "フ", "ピ", "チャ"),
                     new CharacterStrings("HE", "PU", "CHU", "へ", "ぷ", "ちゅ", "ヘ", "プ", "チュ"),
                     new CharacterStrings("HO", "PE", "CHO", "ほ", "ぺ", "ちょ", "ホ", "ペ", "チョ"), 
                     new CharacterStrings("MA", "PO", "SHA", "ま", "ぽ", "しゃ", "マ", "ポ", "シャ"),
                     new CharacterStrings("MI", "", "SHU", "み", "", "しゅ", "ミ", "", "シュ"),
                     new CharacterStrings("MU", "", "SHO", "む", "", "しょ", "ム", "", "ショ"),
                     new CharacterStrings("ME", "", "", "め", "", "", "メ", "", ""),
                     new CharacterStrings("MO", "", "", "も", "", "", "モ", "", ""),
                     new CharacterStrings("YA", "", "", "や", "", "", "ヤ", "", ""),
                     new CharacterStrings("YU", "", "", "ゆ", "", "", "ユ", "", ""),
                     new CharacterStrings("YO", "", "", "よ", "", "", "ヨ", "", ""),
                     new CharacterStrings("RA", "", "", "ら", "", "", "ラ", "", ""),
                     new CharacterStrings("RI", "", "", "り", "", "", "リ", "", ""),

                     new CharacterStrings("", "", "", "", "", "", "", "", ""),
                     new CharacterStrings("", "", "", "", "", "", "", "", ""),
                     new CharacterStrings("", "", "", "", "", "", "", "", ""),
                     new CharacterStrings("", "", "", "", "", "", "", "", ""),
                     new CharacterStrings("", "", "", "", "", "", "", "", ""),
                     new CharacterStrings("", "", "", "", "", "", "", "", ""),
                     new CharacterStrings("", "", "", "", "", "", "", "", "")
            };

        //variables for calculating where to draw each hiragana

        public String CurrentCharacterString;
        /// <summary>
        /// Side length in pixels of one sprite-sheet cell. It is the unit for DrawRect, DrawOrigin,
        /// the collision box and every scale calculation below.
        /// </summary>
        public float CharacterSize;
        public bool found;
        /// <summary>
        /// Point the tile eases toward in LerpButtonPosition; vLocation starts elsewhere and
        /// converges on it.
        /// </summary>
        public Vector2 vTargetLocation;
        /// <summary>
        /// Off-screen spawn point recorded by SetLocation after vLocation has been pushed out of
        /// view.
        /// </summary>
        public Vector2 vStartLocation;
        /// <summary>
        /// The X value last passed to CreateButtons; SetLocation reports it through
        /// controllerButtonIndexInUse.
        /// </summary>
        public int Index;
        public bool ResultsScreenLevelingUp, ResultsScreenLevelingDown, ResultsScreenWasLevelingUp, ResultsScreenWasLevellingDown;
        /// <summary>
        /// Speed in the dead-player fall of LerpButtonPosition; grows 20 per second and is reset to
        /// 0 by SpawnKillerCharacters.
        /// </summary>
        public float Velocity;
        /// <summary>
        /// Face-button slot 0-3 given by SetLocation; UpdateButtonArray matches it against
        /// CharacterPosition1Tapped to CharacterPosition4Tapped.
        /// </summary>
        public int controllerButton;

        /// <summary>
        /// Draws from DrawRect rather than the whole texture, with the origin at the cell centre,
        /// so vLocation marks the middle of the tile.
        /// </summary>
        public Button()
        {
            DrawtoRectangle = true;

            scale = 0.5f;

            SetColours(false, 0, 1, 1, 1, 1, 1, 1);
            CharacterSize = 64;
            bActive = false;
            DrawOrigin = new Vector2(CharacterSize / 2, CharacterSize / 2);

            fTargetAlpha = 1.0f;
            fAlpha = 1f;

            ResultsScreenLevelingUp = false;
            ResultsScreenWasLevellingDown = false;
        }

        /// <summary>
        /// Holds one row of the character table as nine strings, one per language column.
        /// </summary>
        public class CharacterStrings
        {
            public String english1, english2, english3, hiragana1, hiragana2, hiragana3, katakana1, katakana2, katakana3;


            public CharacterStrings(string English1, string English2, string English3, string Hiragana1, string Hiragana2, string Hiragana3,
                string Katakana1, string Katakana2, string Katakana3)
            {
                english1 = English1;
                english2 = English2;
                english3 = English3;
                hiragana1 = Hiragana1;
                hiragana2 = Hiragana2;
                hiragana3 = Hiragana3;
                katakana1 = Katakana1;
                katakana2 = Katakana2;
                katakana3 = Katakana3;
            }

            /// <summary>
            /// Maps a column 0-8 to its string; any value outside that range falls through to
            /// katakana3, the same as 8.
            /// </summary>
            public String ReturnLanguage(int language)
            {
                switch (language)
                {
                    case (0):
                        return english1;
                    case (1):
                        return english2;
                    case (2):
                        return english3;
                    case (3):
                        return hiragana1;
                    case (4):
                        return hiragana2;
                    case (5):
                        return hiragana3;
                    case (6):
                        return katakana1;
                    case (7):
                        return katakana2;
                    case (8):
                        return katakana3;
                }
                return katakana3;
            }
        }

        /// <summary>
        /// Restores the colour, size, active flag, alpha and origin that the constructor sets. It
        /// leaves scale, DrawtoRectangle and ResultsScreenWasLevellingDown as they are.
        /// </summary>
        public virtual void ResetButtons()
        {
            SetColours(false, 0, 1, 1, 1, 1, 1, 1);
            CharacterSize = 64;
            bActive = false;
            DrawOrigin = new Vector2(CharacterSize / 2, CharacterSize / 2);

            fTargetAlpha = 1.0f;
            fAlpha = 1f;

            ResultsScreenLevelingUp = false;
        }

        /// <summary>
        /// Selects the square sprite-sheet cell at column X and row YRow. For example, X=3 and
        /// YRow=2 give the rectangle (192, 128, 64, 64) at size 64.
        /// </summary>
        void SetDrawRectangle(int X, int YRow)
        {
            DrawRect = new Rectangle((int)CharacterSize * X, (int)(CharacterSize * YRow), (int)CharacterSize, (int)CharacterSize);
        }

        /// <summary>
        /// Converts a character number into a cell of a sheet eight columns wide. X=19 falls past
        /// 15, so DrawX becomes 3 and the row 2. The NumberOfStandardHiragana test comes first, so
        /// any X above that count goes to row 6 at column X minus the count. With a count of 46,
        /// X=47 lands at column 1 of row 6.
        /// </summary>
        public virtual void CreateButtons(int X, int NumberOfStandardHiragana)
        {
            Index = X;
            int Y = 0;
            int DrawX = X;

            if (X > NumberOfStandardHiragana)
            {
                DrawX -= NumberOfStandardHiragana;
                Y = 6;
            }
            else if (X > 39)
            {
                DrawX -= 40;
                Y = 5;
            }
            else if (X > 31)
            {
                DrawX -= 32;
                Y = 4;
            }
            else if (X > 23)
            {
                DrawX -= 24;
                Y = 3;
            }
            else if (X > 15)
            {
                DrawX -= 16;
                Y = 2;
            }
            else if (X > 7)
            {
                DrawX -= 8;
                Y = 1;
            }

            SetDrawRectangle(DrawX, Y);

                        // Labels are assigned only for X from 1 to 46; any other X, including 0,
                        // leaves CurrentCharacterString as it was.
                        if (X == 1)
                         CurrentCharacterString = "A";
                        else if (X == 2)
                          CurrentCharacterString = "E";
                        else if (X == 3)
                            CurrentCharacterString = "I";
                        else if (X == 4)
                           CurrentCharacterString = "O";
                        else if (X == 5)
                            CurrentCharacterString = "U";
                        else if (X == 6)
                            CurrentCharacterString = "KA";
                        else if (X == 7)
                            CurrentCharacterString = "KI";
                        else if (X == 8)
                            CurrentCharacterString = "KU";
                        else if (X == 9)
                            CurrentCharacterString = "KE";
                       else if (X == 10)
                           CurrentCharacterString = "KO";
                       else if (X == 11)
                           CurrentCharacterString = "SA";
                        else if (X == 12)
                          CurrentCharacterString = "SHI";
                        else if (X == 13)
                           CurrentCharacterString = "SU";
                        else if (X == 14)
                            CurrentCharacterString = "SE";
                        else if (X == 15)
                            CurrentCharacterString = "SO";
                        else if (X == 16)
                            CurrentCharacterString = "TA";
                        else if (X == 17)
                            CurrentCharacterString = "CHI";
                        else if (X == 18)
                           CurrentCharacterString = "TSU";
                        else if (X == 19)
                           CurrentCharacterString = "TE";
                        else if (X == 20)
                            CurrentCharacterString = "TO";
                        else if (X == 21)
                            CurrentCharacterString = "SO";
                        else if (X == 22)
                            CurrentCharacterString = "NA";
                        else if (X == 23)
                            CurrentCharacterString = "NI";
                        else if (X == 24)
                            CurrentCharacterString = "NU";
                        else if (X == 25)
                            CurrentCharacterString = "NE";
                        else if (X == 26)
                            CurrentCharacterString = "NO";
                        else if (X == 27)
                            CurrentCharacterString = "HA";
                        else if (X == 28)
                            CurrentCharacterString = "HI";
                        else if (X == 29)
                            CurrentCharacterString = "FU";
                        else if (X == 30)
                            CurrentCharacterString = "HE";
                        else if (X == 31)
                            CurrentCharacterString = "HO";
                        else if (X == 32)
                            CurrentCharacterString = "MA";
                        else if (X == 33)
                            CurrentCharacterString = "MI";
                        else if (X == 34)
                            CurrentCharacterString = "MU";
                        else if (X == 35)
                            CurrentCharacterString = "ME";
                        else if (X == 36)
                           CurrentCharacterString = "MO";
                        else if (X == 37)
                            CurrentCharacterString = "YA";
                        else if (X == 38)
                            CurrentCharacterString = "YU";
                        else if (X == 39)
                            CurrentCharacterString = "YO";
                        else if (X == 40)
                           CurrentCharacterString = "RA";
                        else if (X == 41)
                            CurrentCharacterString = "RI";
                        else if (X == 42)
                           CurrentCharacterString = "RU";
                        else if (X == 43)
                           CurrentCharacterString = "RE";
                        else if (X == 44)
                           CurrentCharacterString = "RO";
                        else if (X == 45)
                            CurrentCharacterString = "WA";
                        else if (X == 46)
                            CurrentCharacterString = "WO";


        }

        /// <summary>
        /// Positions a button for slot LocationCounter out of numberofbuttons. Five or more buttons
        /// split into two rows, the top taking the larger half: 7 gives 4 on top and 3 below.
        /// </summary>
        public virtual void SetLocation(int LocationCounter, Vector2 ScreenResolution, int numberofbuttons, bool isControllerEnabled, Vector2[] controllerDiamondPoint, ref int controllerButtonIndexInUse, ref int controllerFaceButtonIndexInUse, float controllerButtonScale, int readingMode, int characterEntryMode)
        {
            // In controller gameplay on a dual-screen platform, the layout uses the top screen's
            // size instead of the resolution passed in.
            if (FlagSettings.Platform_DualScreen && FlagSettings.IsGameplayControllerMode)
			{
                ScreenResolution = Game1.SplitScreen_TopScreenSize;
			}

            int toprowcount;

            int bottomrowcount = 0;
            int row = 0;

            int rowcount = 1;

            // Four or fewer buttons share one row. bottomrowcount uses integer division, so the
            // bottom row never holds more buttons than the top.
            if (numberofbuttons >= 5)
            {
                rowcount = 2;

                bottomrowcount = numberofbuttons / 2;
                toprowcount = numberofbuttons - bottomrowcount;
                if (LocationCounter >= toprowcount)
                    row = 1;
            }
            else
                toprowcount = numberofbuttons;

            if (row == 0)
            {
                // Splits the width into toprowcount+1 equal gaps and places the slot on gap line
                // LocationCounter+1. At width 1280 with four buttons, slot 0 sits at X=256 and
                // slot 3 at X=1024. Y falls at the middle for one row, or at one third and two
                // thirds for two rows.
                vTargetLocation = new Vector2(ScreenResolution.X / (toprowcount + 1) * (LocationCounter + 1), ScreenResolution.Y / (rowcount + 1) * (row + 1));
            }
            else
            {
                // Bottom-row slots restart their count at toprowcount, so the first bottom button is
                // placed like slot 0 of a row of bottomrowcount.
                vTargetLocation = new Vector2(ScreenResolution.X / (bottomrowcount + 1) * (LocationCounter - toprowcount + 1), ScreenResolution.Y / (rowcount + 1) * (row + 1));
            }

            // vLocation is copied only so its X matches the target; its Y is replaced below with
            // an off-screen value.
            vLocation = vTargetLocation;
            // Scale fits one cell into the top row's column spacing, less a small width-based
            // margin. At width 1280 with four buttons: 1280/5/64 = 4, minus 0.16, gives 3.84.
            scale = ScreenResolution.X / (toprowcount + 1) / CharacterSize - ScreenResolution.X / 8000;

            // Caps the scale at about 6 for a 64-pixel cell, so few buttons on a wide screen don't
            // produce huge tiles.
            if (scale > CharacterSize / 10.66667f)
                scale = CharacterSize / 10.66667f;


            // Pushes the tile one full scaled cell past an edge so it starts out of view. In a
            // single row, odd slots come from below and even slots from above, alternating sides.
            // With two rows, the top row enters from above and the bottom row from below.
            if (rowcount == 1)
            {
                if (LocationCounter % 2 != 0)
                    vLocation.Y = ScreenResolution.Y + CharacterSize * scale;
                else
                    vLocation.Y = 0 - CharacterSize * scale;
            }
            else if (row == 0)
                vLocation.Y = 0 - CharacterSize * scale;
            else if (row == 1)
                vLocation.Y = ScreenResolution.Y + CharacterSize * scale;

            // Records the spawn point before the controller branch, which may replace it.
            vStartLocation = vLocation;


            // Only the first four slots get controller placement on the diamond points, at
            // controllerButtonScale. The ref outputs are overwritten by each qualifying call, so
            // after a loop they hold the values of the last such button.
            if (isControllerEnabled == true)
            {
                if (LocationCounter < 4)
                {
                    scale = controllerButtonScale;
                    controllerButton = LocationCounter;
                    controllerButtonIndexInUse = Index;

                    Vector2 controllerButtonOffset = Vector2.Zero;

                    // In this reading and entry mode combination the diamond shifts left by
                    // width/192, which is 10 pixels at width 1920.
                    if (readingMode == 1 && characterEntryMode == 3)
                        controllerButtonOffset = new Vector2(-ScreenResolution.X / 192, 0);


                    // Each slot starts half a screen beyond the edge nearest its diamond point:
                    // slot 0 from above, 1 from the right, 2 from below and 3 from the left.
                    if (controllerButton == 0)
                    {
                        controllerFaceButtonIndexInUse = 0;
                        vTargetLocation = controllerDiamondPoint[0] + controllerButtonOffset;
                        vLocation = new Vector2(controllerDiamondPoint[0].X, -ScreenResolution.Y / 2) + controllerButtonOffset;
                    }
                    else if (controllerButton == 1)
                    {
                        controllerFaceButtonIndexInUse = 1;
                        vTargetLocation = controllerDiamondPoint[1] + controllerButtonOffset;
                        vLocation = new Vector2(ScreenResolution.X + (ScreenResolution.X / 2), controllerDiamondPoint[1].Y) + controllerButtonOffset;
                    }
                    else if (controllerButton == 2)
                    {
                        controllerFaceButtonIndexInUse = 2;
                        vTargetLocation = controllerDiamondPoint[2] + controllerButtonOffset;
                        vLocation = new Vector2(controllerDiamondPoint[0].X, ScreenResolution.Y + (ScreenResolution.Y / 2)) + controllerButtonOffset;
                    }
                    else if (controllerButton == 3)
                    {
                        controllerFaceButtonIndexInUse = 3;
                        vTargetLocation = controllerDiamondPoint[3] + controllerButtonOffset;
                        vLocation = new Vector2(-ScreenResolution.X / 2, controllerDiamondPoint[3].Y) + controllerButtonOffset;
                    }


                    // Overwrites the row-layout spawn point with the controller one.
                    vStartLocation = vLocation;
                }
            }
        }

        /// <summary>
        /// Deactivating stops movement and hit tests in UpdateButtonArray, but colours keep
        /// updating there.
        /// </summary>
        public void DestroyButtonsForDeathScreen()
        {
            bActive = false;
        }

        /// <summary>
        /// Claims this button only if it is inactive, and returns whether it did so the caller can
        /// tell a spawn happened. Rnd.Next(10, 100) excludes 100, so RandomScale runs from 0.10 to
        /// 0.99. At width 1280, a RandomScale of 0.5 gives scale 3.2. The target X lies between 23%
        /// and 56% of the width. The target Y puts the character's centre half a scaled cell above
        /// 1.03 times the height. The start is a random X, 500 pixels above the screen, with
        /// Velocity 0, so the fall accelerates from rest.
        /// </summary>
        public bool SpawnKillerCharacters(Vector2 ScreenResolution,Random Rnd)
        {
            bool returnvalue = false;

            if (bActive == false)
            {
                bActive = true;
                float RandomScale = (float)Rnd.Next(10, 100) / 100;
                scale = (ScreenResolution.X / 200) * RandomScale;
                SetColours(false, 0, 0, 0, 0, 0, 0, 0);
                SetAlpha(false, 0.2f, 1, 1);
                vTargetLocation = new Vector2(ScreenResolution.X * Rnd.Next(23, 57) / 100, ScreenResolution.Y * 1.03f - scale * (CharacterSize / 2));

                float XLocation = Rnd.Next((int)(-(scale * (CharacterSize / 2))), (int)ScreenResolution.X);
                vLocation = new Vector2(XLocation, -500);
                Velocity = 0;
                returnvalue = true;
            }


            return returnvalue;
        }

        /// <summary>
        /// collided is cleared first, so an inactive button or an active romanji mode never reports
        /// a hit. A TapLocation with negative X means no tap this frame. In controller mode,
        /// pressing this button's face slot counts as a hit even without a tap. UpdateColours runs
        /// every frame, whether or not the button is active.
        /// </summary>
        public virtual void UpdateButtonArray(float DeltaTime, bool RomanjiActive, Vector2 TapLocation, Game1.StructCharacterArray[] CurrentCharacters, out bool collided, bool PlayerDead,
            SoundEffect SFX_CollisionA, SoundEffect SFX_Swoosh, Random Rnd, float SfXVolume, Game1 Game1Instance)
        {
            collided = false;

            if (bActive == true && RomanjiActive == false)
            {
                LerpButtonPosition(DeltaTime, PlayerDead, SFX_CollisionA, SFX_Swoosh, Rnd, SfXVolume, Game1Instance);

                if (TapLocation.X >= 0)
                {
                    collided = MathStuff.CheckPointCollision(true, vLocation, scale, CharacterSize, CharacterSize, TapLocation);
                }

                if (FlagSettings.IsGameplayControllerMode)
                {
                    if ((controllerButton == 0 && Game1Instance.players[0].inputstate.CharacterPosition1Tapped == true) ||
                   (controllerButton == 1 && Game1Instance.players[0].inputstate.CharacterPosition2Tapped == true) ||
                   (controllerButton == 2 && Game1Instance.players[0].inputstate.CharacterPosition3Tapped == true) ||
                   (controllerButton == 3 && Game1Instance.players[0].inputstate.CharacterPosition4Tapped == true))
                        collided = true;
                }

            }
            

            UpdateColours(DeltaTime);
        }
        /// <summary>
        /// While the player is alive, the tile moves a fraction of the remaining distance each
        /// frame, so it eases out and slows as it nears the target. At DeltaTime 1/30 that fraction
        /// is exactly a quarter. When the player is dead, the tile accelerates along the unit
        /// direction to the target. Once it passes the target's Y, it snaps there and plays the
        /// collision sound; because vLocation then equals the target, the sound plays only once.
        /// The 0.3-pixel snaps end the easing, which would otherwise never reach the target exactly
        /// and leave the inequality test true forever.
        /// </summary>
        public virtual void LerpButtonPosition(float DeltaTime, bool PlayerDead, SoundEffect SFX_CollisionA, SoundEffect SFX_Swoosh, Random Rnd, float SFXVolume, Game1 Game1Instance)
        {
            if (vLocation != vTargetLocation)
            {

                    if (PlayerDead == false)
                    {
                        vLocation += (vTargetLocation - vLocation) / 4 * DeltaTime * 30;
                    }
                    else
                    {
                        Velocity += DeltaTime * 20;
                        Vector2 DirectionVector = vTargetLocation - vLocation;
                        DirectionVector.Normalize();
                        vLocation += (DeltaTime * 30) * (DirectionVector * Velocity);
                        if (vLocation.Y > vTargetLocation.Y)
                        {
                            vLocation = vTargetLocation;
                            Game1Instance.PlaySoundEffect(SFX_CollisionA, SFXVolume);
                        }
                    }
                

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
    }
}
