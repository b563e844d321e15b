/*
 * Holds the menu-navigation directions and the small value types behind the mission select buttons
 * and their score-level layout.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using Hirigana_Beat.Engine.Localization;
using Hirigana_Beat.Engine;


namespace Hirigana_Beat
{
    partial class Game1 
    {
       
        private enum MenuNavigationDir
        {
            Up,
            Down,
            Left,
            Right,
            NoDir
        }

        /// <summary>
        /// Each button carries its current position, a target position and a lerp timer, so that it
        /// can be moved toward the target over time.
        /// </summary>
        public struct StructMissionButton
        {
            public Vector2 Location;
            public Vector2 vTargetLocation;
            public Vector2 Offset;
            public int Level;
            public float LerpTimer;
            public float scale;
            public bool selected;
        }

        public struct StructMissionScoreLevels//for laying out the clount distribution
        {
            public int level;
            public bool Locked;
        }  
    }
}
