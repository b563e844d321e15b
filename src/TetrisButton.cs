/*
 * A falling character tile placed on a grid. The constructor finds which kana column and row the
 * character belongs to. SetTargetLocation turns the grid cell into a screen target and, on first
 * placement, starts the tile one screen height above it. UpdateButton then pulls the tile down
 * with growing speed until it lands. The static BTNSize holds the cell size from the most recent
 * SetTargetLocation call, and every instance shares it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Hirigana_Beat
{
    class TetrisButton : GameObject
    {
        public string character;
        /// <summary>
        /// A value of (-1, -1) means not yet placed.
        /// </summary>
        public Vector2 GridLocation;
        public Vector2 TargetLocation;

        public bool found;

        private float Velocity;
        private float Acceleration = 25;

        public static Vector2 BTNSize;

        /// <summary>
        /// Index into Button.characterstrings, paired with CharacterSet, which runs from 1 to 3 for
        /// the hiragana fields and 4 to 6 for the katakana fields.
        /// </summary>
        public int CharacterIndex;
        public int CharacterSet;

        public TetrisButton(string Ch)
        {
            GridLocation = new Vector2(-1, -1);
            // The -1 X value is the marker SetTargetLocation uses to detect the first placement.
            vLocation = new Vector2(-1, -1);

            found = false;

            SetColours(false, 0, 1, 1, 1, 1, 1, 1);
            SetAlpha(false, 0, 1, 1);

            character = Ch;

            SetCharacterSet();
        }

        //-------------------------------------------------------------------------

        private void SetCharacterSet()
        {
            // The loop never breaks, so the last entry that matches wins. If nothing matches,
            // CharacterIndex and CharacterSet stay at 0.
            for(int i = 0; i < Button.characterstrings.Length; i++)
            {
                if(Button.characterstrings[i].hiragana1 == character)
                {
                    CharacterIndex = i;
                    CharacterSet = 1;
                }

                else
                {
                    if (Button.characterstrings[i].hiragana2 == character)
                    {
                        CharacterIndex = i;
                        CharacterSet = 2;
                    }

                    else
                    {
                        if (Button.characterstrings[i].hiragana3 == character)
                        {
                            CharacterIndex = i;
                            CharacterSet = 3;
                        }
                        else
                        {
                            if (Button.characterstrings[i].katakana1 == character)
                            {
                                CharacterIndex = i;
                                CharacterSet = 4;
                            }

                            else
                            {
                                if (Button.characterstrings[i].katakana2 == character)
                                {
                                    CharacterIndex = i;
                                    CharacterSet = 5;
                                }

                                else
                                {
                                    if (Button.characterstrings[i].katakana3 == character)
                                    {
                                        CharacterIndex = i;
                                        CharacterSet = 6;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //-------------------------------------------------------------------------

        public void UpdateButton(float DeltaTime)
        {
            UpdateColours(DeltaTime);

            // Motion is downward only. A tile already below its target is left where it is.
            if ((vLocation.Y != TargetLocation.Y))
            {
                if(vLocation.Y < TargetLocation.Y)
                {
                    // Speed grows by 25 per unit of DeltaTime and is added to Y on each call.
                    Velocity += DeltaTime * Acceleration;
                    vLocation.Y += Velocity;

                    // Overshoot is clamped onto the target and the speed is reset, so the next
                    // fall starts from rest.
                    if(vLocation.Y > TargetLocation.Y)
                    {
                        vLocation.Y = TargetLocation.Y;
                        Velocity = 0;
                    }
                }
            }
        }

        //-------------------------------------------------------------------------

        public void SetTargetLocation(Vector2 ScreenResolution, Vector2 GridSize)
        {
            float XBuffer = TetrisGameLoop.XBuffer;
            // Example: a 1280-wide screen with XBuffer 40 and 10 columns gives cells 120 wide, so
            // column 2 is centred at 40 + 60 + 240 = 340.
            float XGridSize = (ScreenResolution.X - XBuffer * 2) / GridSize.X;

            TargetLocation.X = XBuffer + (XGridSize / 2) + (XGridSize * GridLocation.X);

            float YBuffer = TetrisGameLoop.YBuffer;
            float YGridSize = (ScreenResolution.Y - YBuffer * 2) / GridSize.Y;

            TargetLocation.Y = YBuffer + (YGridSize / 2) + (YGridSize * GridLocation.Y);

            // The character scale follows the cell width: 120 gives 1.2.
            scale = XGridSize * 0.01f;
            BTNSize = new Vector2(XGridSize, YGridSize);

            // Only on first placement does the tile jump to one screen height above its target.
            // Later calls update the target only, and the tile keeps its current position.
            if (vLocation.X == -1)
            {
                vLocation = TargetLocation;
                vLocation.Y -= ScreenResolution.Y;
            }
        }

        //-------------------------------------------------------------------------

        public void DrawCharacter(DistanceFontSpriteBatch hiraganaSpriteBatch, DistanceFont[] distancefonts)
        {
            hiraganaSpriteBatch.DrawString(distancefonts[0], character, vLocation.X, vLocation.Y,
                scale * Game1.ScreenRatioReductionMultiplier, DistanceFontAlign.Center, GetColour());
        }
    }
}
