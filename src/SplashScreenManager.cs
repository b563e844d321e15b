/*
 * Draws the splash screen as layered sprites over a solid backdrop. The constructor fixes each
 * layer's source rectangle, origin, colour and full alpha, and centres the overlay and green
 * background on the reference resolution. Only the first split-screen viewport gets the full
 * stack; the other gets just the backdrop.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hirigana_Beat
{
    class SplashScreenManager
    {
        GameObject GreenBackGround;
        GameObject Logo;
        GameObject LogoMask;
        GameObject OverLay;
        
        public SplashScreenManager()
        {
            OverLay = new GameObject();
            OverLay.DrawRect = new Rectangle(0, 0, 400, 400);
            OverLay.SetDrawOriginToCenter();
            OverLay.SetColours(false, 0f, 1f, 1f, 1f, 1f, 1f, 1f);
            OverLay.SetAlpha(false, 0f, 1f, 1f);

            LogoMask = new GameObject();
            LogoMask.DrawRect = new Rectangle(0, 200, 20, 20);
            // These fractions equal the backdrop colour (239, 241, 255) drawn in DrawSplashScreen,
            // so the mask matches the backdrop.
            LogoMask.SetColours(false, 0f, 0.9372549f, 0.94509804f, 1f, 0.9372549f, 0.94509804f, 1f);
            LogoMask.DrawOrigin = new Vector2(10f, 10f);
            LogoMask.SetAlpha(false, 0f, 1f, 1f);

            Logo = new GameObject();
            Logo.SetAlpha(false, 0f, 1f, 1f);
            Logo.DrawRect = new Rectangle(42, 192, 216, 43);
            Logo.SetColours(false, 0f, 1f, 1f, 1f, 1f, 1f, 1f);
            Logo.DrawOrigin = new Vector2(108f, 21f);

            GreenBackGround = new GameObject();
            GreenBackGround.SetAlpha(false, 0f, 1f, 1f);
            GreenBackGround.SetColours(false, 0f, 0.7529412f, 0.8666667f, 0.2627451f, 0.7529412f, 0.8666667f, 0.2627451f);
            GreenBackGround.DrawRect = new Rectangle(0, 200, 20, 20);
            GreenBackGround.DrawOrigin = new Vector2(10f, 10f);

            // The green background shares the overlay's centre, and both are stored in reference
            // coordinates that are converted by Reposition at draw time.
            OverLay.vLocation = Game1.ReferenceScreenRes * 0.5f;
            GreenBackGround.vLocation = OverLay.vLocation;
        }

        public void UpdateSplashScreen(Vector2 ScreenResolution)
        {
            
        }

        public void DrawSplashScreen(float RenderScale, SpriteBatch pointSpriteBatch, Texture2D SRSplashOverLay, Texture2D tMihiroWalkcycle, Vector2 ScreenResolution, Vector2 YOffset, Game1 Game1instance)
        {
            if (SplitScreenController.CurrentViewport == 0)
            {
                // The RenderScale argument is always replaced: 1 normally, or screen height over
                // 480 on 3DS, so a height of 240 halves every layer.
                RenderScale = 1f;
                if (FlagSettings.PlatformIs3DS)
                {
                    RenderScale = (Game1.ScreenResolution.Y / 480f);
                }
                // The 20x20 source region, centred with origin (10, 10) and scaled by width/20,
                // becomes a square as wide as the screen around its centre; a width of 1280 gives
                // a scale of 64.
                pointSpriteBatch.Draw(tMihiroWalkcycle, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.5f), new Rectangle(0, 200, 20, 20), new Color(239, 241, 255), 0f, new Vector2(10f, 10f), ScreenResolution.X / 20f, SpriteEffects.None, 0f);
                // Draw order sets the layering: green background, logo, the mask placed 400 scaled
                // units above centre, then the overlay on top of everything.
                GreenBackGround.Draw(pointSpriteBatch, tMihiroWalkcycle, Game1instance.Reposition(GreenBackGround.vLocation), 20f * RenderScale, 0f, true);
                Logo.Draw(pointSpriteBatch, tMihiroWalkcycle, YOffset + (ScreenResolution * 0.5f), RenderScale, 0f, true);
                LogoMask.Draw(pointSpriteBatch, tMihiroWalkcycle, new Vector2(ScreenResolution.X * 0.5f, (ScreenResolution.Y * 0.5f) - (400f * RenderScale)), RenderScale * 20f, 0f, true);
                OverLay.Draw(pointSpriteBatch, SRSplashOverLay, Game1instance.Reposition(OverLay.vLocation), RenderScale, 0f, true);
            }
            else
            {
                pointSpriteBatch.Draw(tMihiroWalkcycle, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.5f), new Rectangle(0, 200, 20, 20), new Color(239, 241, 255), 0f, new Vector2(10f, 10f), ScreenResolution.X / 20f, SpriteEffects.None, 0f);
            }
        }
    }
}
