/*
 * Turns the keyboard state into per-key pressed, held and released flags that the rest of the game
 * reads as static fields. SetUpKeyboardState is meant to run once per frame. It takes one keyboard
 * snapshot and feeds each watched key through UpdateKeyboardState. That method compares the new
 * reading with the Held flag kept from the previous call, so the results depend on being called
 * exactly once per frame.
 */
using Microsoft.Xna.Framework.Input;

namespace Hirigana_Beat
{
    class PC_KeyState
    {
         /// <summary>
         /// Each key has three flags. Pressed is true only on the first frame the key is down, Held
         /// stays true while it is down, and Released is true only on the frame it comes up.
         /// </summary>
         internal static bool Up_Pressed = false;
         internal static bool Up_Held = false;
         internal static bool Up_Released = false;

         internal static bool Right_Pressed = false;
         internal static bool Right_Held = false;
         internal static bool Right_Released = false;

         internal static bool Left_Pressed = false;
         internal static bool Left_Held = false;
         internal static bool Left_Released = false;

         internal static bool Down_Pressed = false;
         internal static bool Down_Held = false;
         internal static bool Down_Released = false;

         internal static bool Enter_Pressed = false;
         internal static bool Enter_Held = false;
         internal static bool Enter_Released = false;

         internal static bool W_Pressed = false;
         internal static bool W_Held = false;
         internal static bool W_Released = false;

         internal static bool A_Pressed = false;
         internal static bool A_Held = false;
         internal static bool A_Released = false;

         internal static bool S_Pressed = false;
         internal static bool S_Held = false;
         internal static bool S_Released = false;

         internal static bool D_Pressed = false;
         internal static bool D_Held = false;
         internal static bool D_Released = false;

         internal static bool R_Pressed = false;
         internal static bool R_Held = false;
         internal static bool R_Released = false;

         internal static bool Escape_Pressed = false;
         internal static bool Escape_Held = false;
         internal static bool Escape_Released = false;

        internal static bool BackSpace_Pressed = false;
        internal static bool BackSpace_Held = false;
        internal static bool BackSpace_Released = false;

        internal static bool Control_Pressed = false;
        internal static bool Control_Held = false;
        internal static bool Control_Released = false;

        //--------------------------------------------------------------------------------

        internal static void SetUpKeyboardState()
        {
            // One snapshot is shared by every key, so all flags for a frame describe the same
            // instant.
            var key_state = Keyboard.GetState();

            UpdateKeyboardState(ref Down_Held, ref Down_Released, ref Down_Pressed, key_state.IsKeyDown(Keys.Down), key_state.IsKeyUp(Keys.Down));
            UpdateKeyboardState(ref Up_Held, ref Up_Released, ref Up_Pressed, key_state.IsKeyDown(Keys.Up), key_state.IsKeyUp(Keys.Up));
            UpdateKeyboardState(ref Left_Held, ref Left_Released, ref Left_Pressed, key_state.IsKeyDown(Keys.Left), key_state.IsKeyUp(Keys.Left));
            UpdateKeyboardState(ref Right_Held, ref Right_Released, ref Right_Pressed, key_state.IsKeyDown(Keys.Right), key_state.IsKeyUp(Keys.Right));

            UpdateKeyboardState(ref Enter_Held, ref Enter_Released, ref Enter_Pressed, key_state.IsKeyDown(Keys.Enter), key_state.IsKeyUp(Keys.Enter));

            UpdateKeyboardState(ref W_Held, ref W_Released, ref W_Pressed, key_state.IsKeyDown(Keys.W), key_state.IsKeyUp(Keys.W));
            UpdateKeyboardState(ref A_Held, ref A_Released, ref A_Pressed, key_state.IsKeyDown(Keys.A), key_state.IsKeyUp(Keys.A));
            UpdateKeyboardState(ref S_Held, ref S_Released, ref S_Pressed, key_state.IsKeyDown(Keys.S), key_state.IsKeyUp(Keys.S));
            UpdateKeyboardState(ref D_Held, ref D_Released, ref D_Pressed, key_state.IsKeyDown(Keys.D), key_state.IsKeyUp(Keys.D));
            UpdateKeyboardState(ref R_Held, ref R_Released, ref R_Pressed, key_state.IsKeyDown(Keys.R), key_state.IsKeyUp(Keys.R));

            // The backspace flags read Keys.Back.
            UpdateKeyboardState(ref BackSpace_Held, ref BackSpace_Released, ref BackSpace_Pressed, key_state.IsKeyDown(Keys.Back), key_state.IsKeyUp(Keys.Back));
            UpdateKeyboardState(ref Escape_Held, ref Escape_Released, ref Escape_Pressed, key_state.IsKeyDown(Keys.Escape), key_state.IsKeyUp(Keys.Escape));

            // Only the left Control key is watched; right Control never sets these flags.
            UpdateKeyboardState(ref Control_Held, ref Control_Released, ref Control_Pressed, key_state.IsKeyDown(Keys.LeftControl), key_state.IsKeyUp(Keys.LeftControl));
        }

        //--------------------------------------------------------------------------------

        internal static void UpdateKeyboardState(ref bool ButtonHeld, ref bool ButtonReleased, ref bool ButtonPressed, bool KeyPressed, bool KeyUp)
        {
            // Pressed is computed before Held is updated, so it sees the previous frame's Held
            // value. Reversing these steps would make Pressed never become true.
            ButtonPressed = false;
            if (KeyPressed)
            {
                if (!ButtonHeld)
                {
                    ButtonPressed = true;
                }
            }

            ButtonReleased = false;

            // KeyPressed and KeyUp come from IsKeyDown and IsKeyUp, so they are opposites. Trace:
            // frame 1 down gives Pressed true and Held true; frame 2 down gives Pressed false and
            // Held true; frame 3 up gives Released true and Held false; frame 4 up clears
            // Released.
            if (!KeyUp)
            {
                ButtonHeld = true;
            }
            else
            {
                if (ButtonHeld)
                {
                    ButtonReleased = true;
                    ButtonHeld = false;
                }
            }
        }
    }
}
