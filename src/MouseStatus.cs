/*
 * Polls the mouse and passes each button's pressed state to GamePadState_PreMap.UpdateButtonState,
 * keeping held, released and clicked flags in static fields that PlayerInputState reads for player
 * 0.
 */
using Microsoft.Xna.Framework.Input;

namespace Hirigana_Beat
{
    internal class MouseStatus
    {
        internal static bool LMouseClicked;
        internal static bool RMouseClicked;
        internal static bool LMouseReleased;
        internal static bool RMouseReleased;
        internal static bool LMouseHeld;
        internal static bool RMouseHeld;

        internal static void SetMouse()
        {
            // Must run before PlayerInputState reads these flags.
            MouseState mouseState = Mouse.GetState();
            GamePadState_PreMap.UpdateButtonState(ref LMouseHeld, ref LMouseReleased, ref LMouseClicked, mouseState.LeftButton == ButtonState.Pressed);
            GamePadState_PreMap.UpdateButtonState(ref RMouseHeld, ref RMouseReleased, ref RMouseClicked, mouseState.RightButton == ButtonState.Pressed);
        }
    }
}
