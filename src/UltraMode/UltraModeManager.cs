/*
 * Declares an empty manager class for the ultra mode; constructing it does nothing, and it holds
 * no state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace Hirigana_Beat.UltraMode
{
    class UltraModeManager
    {
        public UltraModeManager()
        {

        }
    }
}
