/*
 * Draws a scrolling-free sky backdrop from one texture, either as horizontal tiles or, on 3DS, as
 * one stretched gradient strip. The constructor picks the source rectangle from the layer kind and
 * platform. UpdateBackground advances the colour blend and derives the scale from the screen
 * height. DrawBackground then uses that scale, so UpdateBackground must run at least once before
 * the first draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace Hirigana_Beat
{
    class Background : GameObject
    {
        /// <summary>
        /// Copied from the constructor's IsBaseLayer argument and read only by DrawBaseBackground.
        /// </summary>
        private bool IsBottomLayer;
        /// <summary>
        /// Set only when FlagSettings.PlatformIs3DS is true. It switches both the source rectangle
        /// and the drawing path to a single 1-pixel-wide column stretched across the screen instead
        /// of repeated tiles.
        /// </summary>
        private bool IsSmoothGradient;

        //-------------------------------------------------------------------------

        public Background(Texture2D texture, bool IsBaseLayer)
        {
            IsBottomLayer = IsBaseLayer;

            tSprite = texture;

            DrawtoRectangle = true;

            SetColours(false, 0, 1, 1, 1, 1, 1, 1);
            fColourTransitionTime = 60;

            fTargetAlpha = 1;
            fAlpha = 1;

            if (FlagSettings.PlatformIs3DS)
            {
                IsSmoothGradient = true;
            }

            // Base and upper layers read different 256x256 regions of the shared texture, or
            // different 1x512 strips when the gradient path is in use.
            if (IsBaseLayer)
            {
                DrawRect = new Rectangle(1, 256, 256, 256);

                if (IsSmoothGradient)
                {
                    DrawRect = new Rectangle(286, 0, 1, 512);
                }
            }
            else
            {
                DrawRect = new Rectangle(1, 0, 256, 256);

                if (IsSmoothGradient)
                {
                    DrawRect = new Rectangle(334, 0, 1, 512);
                }
            }
        }

        //--------------------------------------------------------------------------------

        public void WrongCharacterRedSky()
        {
            // Red stays at 1 while green and blue drop to 0.6. The current fTargetRed,
            // fTargetGreen and fTargetBlue are passed back as the last three arguments.
            SetColours(false, 0.5f, 1, 0.6f, 0.6f, fTargetRed, fTargetGreen, fTargetBlue);
        }

        //-------------------------------------------------------------------------

        public virtual void UpdateBackground(float DeltaTime, Vector2 ScreenResolution)
        {
            UpdateColours(DeltaTime);

            // The source height fills the screen height: a 720-high screen over a 256-high
            // rectangle gives a scale of 2.8125.
            scale = ScreenResolution.Y / DrawRect.Height;
        }

        //-------------------------------------------------------------------------

        public virtual void DrawBackground(SpriteBatch spritebatch, Vector2 ScreenResolution)
        {
            Int32 TileIndex = 0;
            bool loop = true;

            vLocation.Y = 0;

            while (loop)
            {
                if (IsSmoothGradient == true)
                {
                    loop = false;

                    float GradientYMult = 1;
                    float GradientYLoc = 0;

                    // On the 3DS second viewport, the strip starts at the screen bottom with a
                    // negative vertical scale, so the gradient is drawn upside down.
                    if (FlagSettings.PlatformIs3DS && SplitScreenController.CurrentViewport == 1)
                    {
                        GradientYLoc = Game1.ScreenResolution.Y;
                        GradientYMult = -1;
                    }

                    // The horizontal scale equals the screen width in pixels, which stretches the
                    // 1-pixel-wide source across the whole screen.
                    spritebatch.Draw(tSprite, new Vector2(0, GradientYLoc),
                        DrawRect,
                        GetColour(), 0, new Vector2(0, 0), new Vector2(Game1.ScreenResolution.X, scale * GradientYMult), SpriteEffects.None, 0);
                }
                else
                {
                    // Tile positions are multiples of the scaled tile width. At scale 2.8125 a
                    // 256-wide tile is 720 wide, so on a 1280-wide screen tiles go at 0 and 720,
                    // and the loop stops when the next start, 1440, passes 1280.
                    vLocation.X = TileIndex * (DrawRect.Width * scale);

                    Draw(spritebatch, tSprite, vLocation, scale, 0, DrawtoRectangle);

                    TileIndex++;

                    if ((TileIndex * (DrawRect.Width * scale)) > ScreenResolution.X)
                    {
                        loop = false;
                    }
                }

            }
        }

        //-------------------------------------------------------------------------

        public virtual void DrawBaseBackground(SpriteBatch spritebatch, Vector2 ScreenResolution)
        {
            if(IsBottomLayer || IsSmoothGradient)
            {
                Draw(spritebatch, tSprite, vLocation, ScreenResolution.X, 0, true);
            }
            else
            {
                Draw(spritebatch, tSprite, vLocation, ScreenResolution.X, 0, true);
            }
        }
    }
}
