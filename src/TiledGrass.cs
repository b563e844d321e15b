/*
 * Draws a grass strip along the screen bottom, repeated across the width and scrolled left with
 * wraparound.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Hirigana_Beat
{
    class TiledGrass : GameObject
    {
        public TiledGrass(Texture2D grasstexture)
        {
            tSprite = grasstexture;
            fTargetAlpha = 1;
            fAlpha = 1;
        }

        //-------------------------------------------------------------------------

        public virtual void Update(Vector2 ScrollSpeed, Vector2 ScreenResolution, float DeltaTime)
        {
            scale = ScreenResolution.X / 400;

            vLocation.X += ScrollSpeed.X;

            // Once scrolled one full tile past the left edge, X moves back by a tile width, so the
            // repeat looks seamless.
            if (vLocation.X < -tSprite.Width * scale)
            {
                vLocation.X += tSprite.Width * scale;
            }

            UpdateColours(DeltaTime);
        }

        //-------------------------------------------------------------------------

        public virtual void DrawGrass(Vector2 ScreenResolution, SpriteBatch spriteBatch)
        {
            // Tiles are drawn from the offset X until past the right edge. Each one is
            // bottom-aligned, with scale set so 400 source pixels span the screen width.
            for (float f = vLocation.X; f <= ScreenResolution.X; f += tSprite.Width * scale)
            {
                Draw(spriteBatch, tSprite, new Vector2(f, ScreenResolution.Y - (tSprite.Height * scale)), scale, 0, DrawtoRectangle);
            }
        }
    }
}
