/*
 * A pooled, short-lived sparkle effect. SpawnStar claims an inactive Star and starts its fade-out,
 * UpdateStars spins, grows and optionally scrolls it each frame until the fade ends, and DrawStars
 * renders it as four stacked, counter-rotating copies.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Hirigana_Beat
{
    class Star : GameObject
    {

        private bool ScrollWithWorld;
        
        public Star(Texture2D sprite)
        {
            tSprite = sprite;
            DrawOrigin = new Vector2(tSprite.Width / 2, tSprite.Width / 2);

        }

        /// <summary>
        /// Returns false and changes nothing when the star is in use, so a caller can try another
        /// one. Alpha fades 1→0 over Multiplier seconds; scale starts at ScreenResolution.X / 2400
        /// × Multiplier, e.g. 0.5 at 1200 wide.
        /// </summary>
        public bool SpawnStar(Vector2 Location, Vector2 ScreenResolution, Vector2 VerticalOffset, bool Bird, float Multiplier)
        {
            float TransitionTime = 1 * Multiplier;

            bool UsingStar = false;


            if (bActive == false)
            {
                UsingStar = true;
                vLocation = Location;

                // Non-bird stars fade from black to red over 1 s and scroll with the world; bird
                // stars stay white, are shifted by VerticalOffset and do not scroll.
                if (Bird == false)
                {
                    SetAlpha(false, TransitionTime, 1, 0);
                    SetColours(false, 1, 0, 0, 0, 1, 0, 0);
                    ScrollWithWorld = true;
                }
                else
                {
                    vLocation += VerticalOffset;
                    SetAlpha(false, TransitionTime, 1, 0);
                    SetColours(false, 1, 1, 1, 1, 1, 1, 1);
                    ScrollWithWorld = false;
                }
                scale = (ScreenResolution.X / 2400) * Multiplier;
                bActive = true;
            }

            return UsingStar;
        }

        public void UpdateStars(float DeltaTime, Vector2 ScreenResolution, Vector2 ScrollSpeed)
        {
            if (bActive)
            {
                UpdateColours(DeltaTime);

                // One full turn per second and growth of ScreenResolution.X / 800 per second,
                // while the scroll step below is added per call, not scaled by time.
                Rotation += DeltaTime * MathHelper.TwoPi;

                scale += DeltaTime * ((ScreenResolution.X / 800));

                if (ScrollWithWorld)
                {
                    vLocation.X += ScrollSpeed.X;
                }

                // UpdateColours snaps alpha to its target when the timer runs out, so this frees
                // the star after about Multiplier seconds.
                if (fAlpha == fTargetAlpha)
                {
                    bActive = false;
                }
            }
        }

        public void DrawStars(SpriteBatch spritebatch)
        {
            if (bActive)
            {
                Vector2 Offset = Vector2.Zero;
                // On dual screen, viewport 1 is drawn one screen height lower and viewport 0 is
                // shifted horizontally.
                if (FlagSettings.Platform_DualScreen)
                {
                    if (SplitScreenController.CurrentViewport == 1)
                    {
                        Offset.Y += Game1.ScreenResolution.Y;
                    }
                    if (SplitScreenController.CurrentViewport == 0)
                    {
                        Offset.X = SplitScreenController.TopScreenOffsetFor3DS * 0.5f * SplitScreenController.WindowsScreenResZoom;
                    }
                }

                // Four layers at full, 1/1.5, 1/2 and 1/3 scale, alternating spin direction.
                Draw(spritebatch, tSprite, vLocation + Offset, scale, Rotation, DrawtoRectangle);
                Draw(spritebatch, tSprite, vLocation + Offset, scale / 1.5f, -Rotation, DrawtoRectangle);
                Draw(spritebatch, tSprite, vLocation + Offset, scale / 2, Rotation, DrawtoRectangle);
                Draw(spritebatch, tSprite, vLocation + Offset, scale / 3, -Rotation, DrawtoRectangle);
            }
        }
        

    }
}
