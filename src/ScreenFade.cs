/*
 * Drives a full-screen fade overlay drawn from a single white pixel. FadeOut and FadeIn start an
 * alpha animation and set the direction flags, and Update advances it. Once alpha reaches its
 * target, Update settles the flags: a target of 1 leaves FadingOut set, any other target leaves
 * Fadingin set, and FadeActive clears. DrawFade draws only while alpha is above zero and either a
 * fade is running or the screen is faded out.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hirigana_Beat
{
    class ScreenFade : GameObject
    {
        public bool FadingOut;
        public bool Fadingin;
        public bool FadeActive;

        public ScreenFade()
        {
            SetColours(false, 0.0f, 0, 0, 0, 0, 0, 0);
            SetAlpha(true, 0, 0, 0);
            DrawRect = Game1.WhitePixelRectangle;
        }

        public void FadeOut()
        {
            FadeActive = true;
            FadingOut = true;
            Fadingin = false;
            SetAlpha(true, 0.3f, 0f, 1f);
        }

        public void FadeIn()
        {
            FadeActive = true;
            FadingOut = false;
            Fadingin = true;
            SetAlpha(true, 0.2f, 1f, 0f);
        }

        /// <summary>
        /// Sets the same flags as FadeIn, but passes false as the first SetAlpha argument and 0.3
        /// in place of 0.2.
        /// </summary>
        public void ForcedFadeIn()
        {
            FadeActive = true;
            FadingOut = false;
            Fadingin = true;
            SetAlpha(false, 0.3f, 1f, 0f);
        }

        public void Update(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            // Flags are recomputed every frame from the alpha values, so they end up the same
            // whichever method started the fade.
            if (fAlpha == fTargetAlpha)
            {
                if (fTargetAlpha == 1f)
                {
                    Fadingin = false;
                    FadingOut = true;
                }
                else
                {
                    Fadingin = true;
                    FadingOut = false;
                }
                FadeActive = false;
            }
            else
            {
                FadeActive = true;
            }
        }

        /// <summary>
        /// Uses the larger side so the one-pixel rectangle, drawn from the top-left corner, becomes
        /// a square covering the screen; 1280x720 gives a 1280x1280 square.
        /// </summary>
        public void SetScale(Vector2 ScreenResolution)
        {
            if (ScreenResolution.X > ScreenResolution.Y)
            {
                scale = ScreenResolution.X;
            }
            else
            {
                scale = ScreenResolution.Y;
            }
        }

        public void DrawFade(SpriteBatch spriteBatch, Texture2D tMissionModeButton)
        {
            if (fAlpha > 0f)
            {
                if (fAlpha != 100f)
                {
                    fBlue = 0f;
                }
                if (FadeActive || FadingOut)
                {
                    Draw(spriteBatch, tMissionModeButton, Vector2.Zero, scale, 0f, true);

                }
            }
        }

    }
}
