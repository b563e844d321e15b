/*
 * Turns each frame's raw gamepad reading into edge flags for every button. Pressed is true only on
 * the first frame a button is down, Held is true on every frame it is down, and Released is true
 * only on the first frame it is up again. SetNewState must be called exactly once per frame,
 * because the flags persist between calls and Held doubles as the memory of the previous frame;
 * skipping or repeating a call shifts or loses edges. Thumbstick positions are copied through with
 * no edge logic.
 */
#region using directives

using Engine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

#endregion

namespace Hirigana_Beat
{
    /// <summary>
    /// Game code reads the public flags directly after SetNewState has run for the current frame.
    /// </summary>
    public class GamePadState_PreMap
    {

        // Goes through GP input, takes that info, and checks it vs above and below frames to decide which helper variables to turn on/off.
        // USEFUL = when it is where you want it. Adjust as needed. Once adjusted to your liking, you can check the button state for 
        // pressed, held, and released very easily.
        #region Declarations for BreakAssist


        public bool A_buttonPressed;
        public bool B_buttonPressed;
        public bool X_buttonPressed;
        public bool Y_buttonPressed;

        /// <summary>
        /// Held is also true on the first-press frame, so a caller checking Held alone also sees
        /// that frame.
        /// </summary>
        public bool A_buttonHeld;
        public bool B_buttonHeld;
        public bool X_buttonHeld;
        public bool Y_buttonHeld;

        /// <summary>
        /// Released lasts for a single call and is cleared on the next one.
        /// </summary>
        public bool A_buttonReleased;
        public bool B_buttonReleased;
        public bool X_buttonReleased;
        public bool Y_buttonReleased;

        public bool L3_Pressed;
        public bool L3_Held;
        public bool L3_Released;

        public bool R3_Pressed;
        public bool R3_Held;
        public bool R3_Released;

        public bool startbutton_pressed;
        public bool startbutton_held;
        public bool startbutton_released;

        public bool selectbutton_pressed;
        public bool selectbutton_released;
        public bool selectbutton_held;

        public bool LB_Pressed;
        public bool LB_Held;
        public bool LB_Released;

        public bool RB_Pressed;
        public bool RB_Held;
        public bool RB_Released;

        public bool DPad_L_Pressed;
        public bool DPad_L_Held;
        public bool DPad_L_Released;

        public bool DPad_U_Pressed;
        public bool DPad_U_Held;
        public bool DPad_U_Released;

        public bool DPad_R_Pressed;
        public bool DPad_R_Held;
        public bool DPad_R_Released;

        public bool DPad_D_Pressed;
        public bool DPad_D_Held;
        public bool DPad_D_Released;

        /// <summary>
        /// Copied unchanged from the pad each frame, with no dead zone or scaling applied here.
        /// </summary>
        public Vector2 LStickLocation;
        public Vector2 RStickLocation;
        #endregion


        // This is how we turn IsDown/IsUp into Pressed, Held, Released structures.
        // - Pre-populate the structure HERE, so that you aren't doing the same check all over the place in the game code.

        #region Button Status
        public void SetNewState(GamePadState padstate)
        {
            LStickLocation = new Vector2(padstate.ThumbSticks.Left.X, padstate.ThumbSticks.Left.Y);
            RStickLocation = new Vector2(padstate.ThumbSticks.Right.X, padstate.ThumbSticks.Right.Y);


            // The A button is handled inline with the same logic UpdateButtonState applies to the
            // other buttons.
            if (padstate.Buttons.A == ButtonState.Pressed)
            {
                A_buttonReleased = false;
                A_buttonPressed = false;
                // Held still holds the previous frame's value here, so Pressed fires only on the
                // transition from up to down.
                if (!A_buttonHeld)
                    A_buttonPressed = true;

                // Held is set after the check so the next call sees the button as already down.
                A_buttonHeld = true;

            }
            else  // Button is not pressed.
            {
                A_buttonReleased = false;
                // A release edge exists only if the button was down on the previous call.
                if (A_buttonHeld)
                    A_buttonReleased = true;
                else
                    A_buttonReleased = false;


                A_buttonHeld = false;
                A_buttonPressed = false;
            }

            // The fields are passed by ref, so the static helper writes straight into this
            // instance; the argument order is Held, Released, Pressed, then the current down
            // state.
            UpdateButtonState(ref B_buttonHeld, ref B_buttonReleased, ref B_buttonPressed, (padstate.Buttons.B == ButtonState.Pressed));
            UpdateButtonState(ref X_buttonHeld, ref X_buttonReleased, ref X_buttonPressed, (padstate.Buttons.X == ButtonState.Pressed));
            UpdateButtonState(ref Y_buttonHeld, ref Y_buttonReleased, ref Y_buttonPressed, (padstate.Buttons.Y == ButtonState.Pressed));
            UpdateButtonState(ref startbutton_held, ref startbutton_released, ref startbutton_pressed, (padstate.Buttons.Start == ButtonState.Pressed));
            // The select flags follow the pad's Back button.
            UpdateButtonState(ref selectbutton_held, ref selectbutton_released, ref selectbutton_pressed, (padstate.Buttons.Back == ButtonState.Pressed));

            UpdateButtonState(ref L3_Held, ref L3_Released, ref L3_Pressed, (padstate.Buttons.LeftStick == ButtonState.Pressed));
            UpdateButtonState(ref R3_Held, ref R3_Released, ref R3_Pressed, (padstate.Buttons.RightStick == ButtonState.Pressed));

            UpdateButtonState(ref DPad_L_Held, ref DPad_L_Released, ref DPad_L_Pressed, (padstate.DPad.Left == ButtonState.Pressed));
            UpdateButtonState(ref DPad_U_Held, ref DPad_U_Released, ref DPad_U_Pressed, (padstate.DPad.Up == ButtonState.Pressed));
            UpdateButtonState(ref DPad_R_Held, ref DPad_R_Released, ref DPad_R_Pressed, (padstate.DPad.Right == ButtonState.Pressed));
            UpdateButtonState(ref DPad_D_Held, ref DPad_D_Released, ref DPad_D_Pressed, (padstate.DPad.Down == ButtonState.Pressed));

            UpdateButtonState(ref LB_Held, ref LB_Released, ref LB_Pressed, (padstate.Buttons.LeftShoulder == ButtonState.Pressed));
            UpdateButtonState(ref RB_Held, ref RB_Released, ref RB_Pressed, (padstate.Buttons.RightShoulder == ButtonState.Pressed));

        }


        /// <summary>
        /// For a button that is down, down, up, up over four calls, the result is Pressed+Held,
        /// then Held only, then Released, then all false.
        /// </summary>
        internal static void UpdateButtonState(ref bool Held, ref bool Released, ref bool Pressed, bool ButtonStatePressed)
        {
            if (ButtonStatePressed)
            {
                Released = false;
                Pressed = false;
                if (!Held)
                    Pressed = true;

                // Held is the only flag carried into the next call's decision.
                Held = true;

            }
            else  // Button is not pressed.
            {
                Released = false;
                if (Held)
                    Released = true;
                else
                    Released = false;


                // Pressed is cleared so a press edge cannot survive into a frame where the button
                // is up.
                Held = false;
                Pressed = false;
            }
        }
        #endregion
    }
}
