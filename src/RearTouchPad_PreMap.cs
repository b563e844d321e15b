using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;

namespace Hirigana_Beat
{
    /// <summary>
    /// Stands in for a rear touchpad on PC using the mouse.
    /// </summary>
    public class RearTouchPad_PreMap
    {
        public const int maxRearTouchPadInputs = 5;

        /// <summary>
        /// Only this many simulated touches are supported, fewer than the device maximum of five.
        /// </summary>
        private const int simMaxRearTouchPadInputAmount = 3;//sets how many finger touches should the rear touchpad support on PC

        public Vector2[] rearTouchPadPositions = new Vector2[maxRearTouchPadInputs];
        public int rearTouchPadInputs;

        public Vector2[] simRearTouchPadPositions = new Vector2[simMaxRearTouchPadInputAmount];
        private int simRearTouchPadInputAmount;

        // Make a new touch state for rear touch panel using simulated touches.
        public void SetNewState()
        {
            var state = Mouse.GetState();
            // Holding the right mouse button gives exactly one touch, at slot 0, in window pixel
            // coordinates.
            if (state.RightButton == ButtonState.Pressed)
            {
                rearTouchPadPositions[0] = new Vector2(state.X, state.Y);
                rearTouchPadInputs = 1;
            }
            else
            {
                // On release every slot is zeroed, so stale positions are never read as touches.
                this.rearTouchPadInputs = 0;
                for (int i = 0; i < maxRearTouchPadInputs; i++)
                    this.rearTouchPadPositions[i] = Vector2.Zero;
            }
        }
    }
}
