/*
 * Builds one shared logo object and draws it. CreateButton must run before DrawKickStarterLogo,
 * otherwise the static field is still null when Draw is called.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Hirigana_Beat
{
    class KickStarterButtonIcon
    {
        static GameObject kickstarterlogo;

        internal static void CreateButton()
        {
            kickstarterlogo = new GameObject();
            kickstarterlogo.DrawRect = new Rectangle(264, 308, 121, 14);
            kickstarterlogo.SetDrawOriginToCenter();
            kickstarterlogo.SetAlpha(false, 0, 1, 1);
            kickstarterlogo.SetColours(false, 0, 1, 1, 1, 1, 1, 1);
            // A scale of 2 is passed through Game1.Rescale at draw time, so the drawn size follows
            // the screen resolution.
            kickstarterlogo.scale = 2;
        }
         
        internal static void DrawKickStarterLogo(Vector2 DrawPos, Texture2D TextureToDraw, SpriteBatch pointspritebatch, Game1 Game1Instance)
        {
            kickstarterlogo.Draw(pointspritebatch, TextureToDraw, DrawPos, Game1Instance.Rescale(kickstarterlogo.scale), 0, true);
        }
    }
}
