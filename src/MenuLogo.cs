/*
 * Draws the menu logo from two 1024x512 halves of one texture sheet, the top half at 90% of the
 * given alpha and the bottom half at full alpha. Both get the same location, origin and scale each
 * call, so they are drawn over each other at one spot rather than stacked.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;


namespace Hirigana_Beat
{
    class MenuLogo
    {
        private GameObject LogoTop;
        private GameObject LogoBottom;

        public MenuLogo() 
        {
            LogoTop = new GameObject();

            LogoTop.DrawRect = new Rectangle(0, 0, 1024, 512);

            LogoBottom = new GameObject();
            LogoBottom.DrawRect = new Rectangle(0, 512, 1024, 512);

            // Sharing the origin anchors both halves to the same point of MenuLogoLocation.
            LogoTop.DrawOrigin = new Vector2(512, 152);
            LogoBottom.DrawOrigin = new Vector2(512, 152);

            LogoTop.SetColours(false, 0, 1, 1, 1, 1, 1, 1);
            LogoBottom.SetColours(false, 0, 1, 1, 1, 1, 1, 1);
        }

        public void DrawMenuLogo(SpriteBatch pointspritebatch, Texture2D MenuLogo, float scale, float LogoAlpha, Vector2 MenuLogoLocation, Game1 Game1Instance)
        {
            LogoTop.scale = scale;

            LogoTop.fAlpha = LogoAlpha * 0.9f;
            LogoTop.vLocation = MenuLogoLocation;
            
            LogoBottom.scale = LogoTop.scale;

            LogoBottom.fAlpha = LogoAlpha;

            LogoBottom.vLocation = MenuLogoLocation;

            // Positions go through Game1Instance.Reposition before drawing; scale is passed on as
            // given.
            LogoTop.Draw(pointspritebatch, MenuLogo, Game1Instance.Reposition(LogoTop.vLocation), LogoTop.scale, 0f, true);
            LogoBottom.Draw(pointspritebatch, MenuLogo, Game1Instance.Reposition(LogoBottom.vLocation), LogoBottom.scale, 0f, true);
        }
    }
}
