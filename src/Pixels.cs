#region using directives

using Engine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace Hirigana_Beat
{
    /// <summary>
    /// Empty class with no members; nothing uses it.
    /// </summary>
    class Pixels
    {
    }
}
