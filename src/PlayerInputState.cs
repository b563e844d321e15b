/*
 * Turns one player's gamepad state for the current call into named game actions, and adds
 * keyboard, mouse and touch input only for player index 0. SetPlayerInputState sets each flag it
 * handles to true or false on every call, so those flags describe only the current call. Keyboard
 * and mouse come from the static PC_KeyState and MouseStatus, which need updating before this
 * runs. FlagSettings.IsAButtonUsedForControllerMenuSelect swaps the A and B buttons between
 * confirming and cancelling or going back.
 */
using Microsoft.Xna.Framework;



namespace Hirigana_Beat
{
    public class PlayerInputState
    {
        public bool ConfirmPressed;
        public bool CancelPressed;
        public bool PausePressed;
        public bool MenuNavigateDownTapped;
        public bool MenuNavigateUpTapped;
        public bool MenuNavigateRightTapped;
        public bool MenuNavigateLeftTapped;
        /// <summary>
        /// Uses the same buttons and keys as CancelPressed, so the two are always set together.
        /// </summary>
        public bool MenuNavigateBackTapped;

        public bool MenuNavigateDownHeld;
        public bool MenuNavigateUpHeld;
        public bool MenuNavigateDownReleased;
        public bool MenuNavigateUpReleased;

        public bool MenuNavigateLeftHeld;
        public bool MenuNavigateRightHeld;
        public bool MenuNavigateLeftReleased;
        public bool MenuNavigateRightReleased;

        public bool MenuNavigateSwitchPageLeftTapped;
        public bool MenuNavigateSwitchPageLeftHeld;
        public bool MenuNavigateSwitchPageLeftReleased;

        public bool MenuNavigateSwitchPageRightTapped;
        public bool MenuNavigateSwitchPageRightHeld;
        public bool MenuNavigateSwitchPageRightReleased;

        public bool MenuNavigateSwitchModeTapped;

        public bool LeftActionButtonHeld;
        public bool RightActionButtonHeld;

        public bool LeftActionButtonReleased;
        public bool RightActionButtonReleased;

        /// <summary>
        /// Set by the A button whatever the menu-select setting, by Enter, by a touch tap or by a
        /// left click.
        /// </summary>
        public bool DetonationButtonPressed;

        public bool StartPressed;

        /// <summary>
        /// Positions pair face buttons with WASD in the same top, right, bottom, left order: Y and
        /// W, B and D, A and S, X and A.
        /// </summary>
        public bool CharacterPosition1Tapped;
        public bool CharacterPosition2Tapped;
        public bool CharacterPosition3Tapped;
        public bool CharacterPosition4Tapped;

        /// <summary>
        /// Vector2.Zero when that touch is absent, so a touch at the origin reads the same as no
        /// touch.
        /// </summary>
        public Vector2 RearTouchPadPosition1;
        public Vector2 RearTouchPadPosition2;

        /// <summary>
        /// Comes from LB_Held, the same source as MenuNavigateSwitchPageLeftHeld.
        /// </summary>
        public bool LeftBumperHeld;

        /// <summary>
        /// Gamepad only; keyboard, mouse and touch never set it.
        /// </summary>
        public bool AnyButtonTapped;

        /// <summary>
        /// Escape sets this together with PausePressed, CancelPressed and MenuNavigateBackTapped on
        /// the same call.
        /// </summary>
        public bool QuitGame;

        /// <summary>
        /// For player 0, MultiTouchTapArray must hold at least one element; a negative X in element
        /// 0 counts as no tap.
        /// </summary>
        public void SetPlayerInputState(GamePadState_PreMap gamepadstateforthisplayer, RearTouchPad_PreMap reartouchpadstate, int PlayerIndex, Vector2[] MultiTouchTapArray)
        {
            // With the flag set, A confirms and B cancels; otherwise the roles swap. Enter
            // confirms either way.
            if (FlagSettings.IsAButtonUsedForControllerMenuSelect == true)
            {
                if (gamepadstateforthisplayer.A_buttonPressed || (PlayerIndex == 0 && PC_KeyState.Enter_Pressed == true))
                {
                    ConfirmPressed = true;
                }
                else
                {
                    ConfirmPressed = false;
                }
            }
            else
            {
                if (gamepadstateforthisplayer.B_buttonPressed || (PlayerIndex == 0 && PC_KeyState.Enter_Pressed == true))
                {
                    ConfirmPressed = true;
                }
                else
                {
                    ConfirmPressed = false;
                }
            }

            if (gamepadstateforthisplayer.startbutton_pressed || (PlayerIndex == 0 && PC_KeyState.Escape_Pressed == true))
            {
                PausePressed = true;
            }
            else
            {
                PausePressed = false;
            }

            // Enter sets StartPressed as well as ConfirmPressed, while Escape goes to PausePressed
            // instead.
            if (gamepadstateforthisplayer.startbutton_pressed || (PlayerIndex == 0 && PC_KeyState.Enter_Pressed == true))
            {
                StartPressed = true;
            }
            else
            {
                StartPressed = false;
            }

            if (FlagSettings.IsAButtonUsedForControllerMenuSelect == true)
            {
                if (gamepadstateforthisplayer.B_buttonPressed || ((PlayerIndex == 0 && PC_KeyState.Escape_Pressed == true) || (PlayerIndex == 0 && PC_KeyState.BackSpace_Pressed == true)))
                {
                    CancelPressed = true;
                }
                else
                {
                    CancelPressed = false;
                }
            }
            else
            {
                if (gamepadstateforthisplayer.A_buttonPressed || ((PlayerIndex == 0 && PC_KeyState.Escape_Pressed == true) || (PlayerIndex == 0 && PC_KeyState.BackSpace_Pressed == true)))
                {
                    CancelPressed = true;
                }
                else
                {
                    CancelPressed = false;
                }
            }

            // && binds tighter than ||, so each keyboard, touch and mouse term pairs with its own
            // player-0 check, and for other players the touch array is never read.
            if (gamepadstateforthisplayer.A_buttonPressed || ((PlayerIndex == 0 && PC_KeyState.Enter_Pressed == true) || (PlayerIndex == 0 && (MultiTouchTapArray[0].X >= 0) || (PlayerIndex == 0 && (MouseStatus.LMouseClicked == true)))))
            {
                DetonationButtonPressed = true;
            }
            else
            {
                DetonationButtonPressed = false;
            }

            // Menu directions accept the d-pad, arrow keys and WASD. The letter keys also drive
            // the action and character-position flags below, so one key press can set several
            // flags.
            if (gamepadstateforthisplayer.DPad_U_Pressed || ((PlayerIndex == 0 && PC_KeyState.Up_Pressed == true) || (PlayerIndex == 0 && PC_KeyState.W_Pressed == true)))
            {
                MenuNavigateUpTapped = true;
            }
            else
            {
                MenuNavigateUpTapped = false;
            }

            if (gamepadstateforthisplayer.DPad_D_Pressed || ((PlayerIndex == 0 && PC_KeyState.Down_Pressed == true) || (PlayerIndex == 0 && PC_KeyState.S_Pressed == true)))
            {
                MenuNavigateDownTapped = true;
            }
            else
            {
                MenuNavigateDownTapped = false;
            }

            if (gamepadstateforthisplayer.DPad_R_Pressed || ((PlayerIndex == 0 && PC_KeyState.Right_Pressed == true) || (PlayerIndex == 0 && PC_KeyState.D_Pressed == true)))
            {
                MenuNavigateRightTapped = true;
            }
            else
            {
                MenuNavigateRightTapped = false;
            }

            if (gamepadstateforthisplayer.DPad_L_Pressed || ((PlayerIndex == 0 && PC_KeyState.Left_Pressed == true) || (PlayerIndex == 0 && PC_KeyState.A_Pressed == true)))
            {
                MenuNavigateLeftTapped = true;
            }
            else
            {
                MenuNavigateLeftTapped = false;
            }

            if (FlagSettings.IsAButtonUsedForControllerMenuSelect == true)
            {
                if (gamepadstateforthisplayer.B_buttonPressed || ((PlayerIndex == 0 && PC_KeyState.BackSpace_Pressed == true) || (PlayerIndex == 0 && PC_KeyState.Escape_Pressed == true)))
                {
                    MenuNavigateBackTapped = true;
                }
                else
                {
                    MenuNavigateBackTapped = false;
                }
            }
            else
            {
                if (gamepadstateforthisplayer.A_buttonPressed || ((PlayerIndex == 0 && PC_KeyState.BackSpace_Pressed == true) || (PlayerIndex == 0 && PC_KeyState.Escape_Pressed == true)))
                {
                    MenuNavigateBackTapped = true;
                }
                else
                {
                    MenuNavigateBackTapped = false;
                }
            }

            // Page switching, mode switching and the bumper flags read the gamepad only.
            if (gamepadstateforthisplayer.LB_Pressed)
            {
                MenuNavigateSwitchPageLeftTapped = true;
            }
            else
            {
                MenuNavigateSwitchPageLeftTapped = false;
            }

            if (gamepadstateforthisplayer.RB_Pressed)
            {
                MenuNavigateSwitchPageRightTapped = true;
            }
            else
            {
                MenuNavigateSwitchPageRightTapped = false;
            }

            if (gamepadstateforthisplayer.Y_buttonPressed)
            {
                MenuNavigateSwitchModeTapped = true;
            }
            else
            {
                MenuNavigateSwitchModeTapped = false;
            }

            if (gamepadstateforthisplayer.LB_Held)
            {
                LeftBumperHeld = true;
            }
            else
            {
                LeftBumperHeld = false;
            }

            // Held and released flags use the same key sets as the matching tapped flags.
            if (gamepadstateforthisplayer.DPad_L_Held || ((PlayerIndex == 0 && PC_KeyState.Left_Held == true) || (PlayerIndex == 0 && PC_KeyState.A_Held == true)))
            {
                MenuNavigateLeftHeld = true;
            }
            else
            {
                MenuNavigateLeftHeld = false;
            }

            if (gamepadstateforthisplayer.DPad_L_Released || ((PlayerIndex == 0 && PC_KeyState.Left_Released == true) || (PlayerIndex == 0 && PC_KeyState.A_Released == true)))
            {
                MenuNavigateLeftReleased = true;
            }
            else
            {
                MenuNavigateLeftReleased = false;
            }

            if (gamepadstateforthisplayer.DPad_R_Held || ((PlayerIndex == 0 && PC_KeyState.Right_Held == true) || (PlayerIndex == 0 && PC_KeyState.D_Held == true)))
            {
                MenuNavigateRightHeld = true;
            }
            else
            {
                MenuNavigateRightHeld = false;
            }

            if (gamepadstateforthisplayer.DPad_R_Released || ((PlayerIndex == 0 && PC_KeyState.Right_Released == true) || (PlayerIndex == 0 && PC_KeyState.D_Released == true)))
            {
                MenuNavigateRightReleased = true;
            }
            else
            {
                MenuNavigateRightReleased = false;
            }

            if (gamepadstateforthisplayer.DPad_U_Held || ((PlayerIndex == 0 && PC_KeyState.Up_Held == true) || (PlayerIndex == 0 && PC_KeyState.W_Held == true)))
            {
                MenuNavigateUpHeld = true;
            }
            else
            {
                MenuNavigateUpHeld = false;
            }

            if (gamepadstateforthisplayer.DPad_U_Released || ((PlayerIndex == 0 && PC_KeyState.Up_Released == true) || (PlayerIndex == 0 && PC_KeyState.W_Released == true)))
            {
                MenuNavigateUpReleased = true;
            }
            else
            {
                MenuNavigateUpReleased = false;
            }

            if (gamepadstateforthisplayer.DPad_D_Held || ((PlayerIndex == 0 && PC_KeyState.Down_Held == true) || (PlayerIndex == 0 && PC_KeyState.S_Held == true)))
            {
                MenuNavigateDownHeld = true;
            }
            else
            {
                MenuNavigateDownHeld = false;
            }

            if (gamepadstateforthisplayer.DPad_D_Released || ((PlayerIndex == 0 && PC_KeyState.Down_Released == true) || (PlayerIndex == 0 && PC_KeyState.S_Released == true)))
            {
                MenuNavigateDownReleased = true;
            }
            else
            {
                MenuNavigateDownReleased = false;
            }

            // Left action uses the A button, the left mouse button or the A key; right action uses
            // the B button, the right mouse button or the D key. Both ignore the menu-select
            // setting.
            if (gamepadstateforthisplayer.A_buttonHeld || (PlayerIndex == 0 && MouseStatus.LMouseHeld == true) || (PlayerIndex == 0 && PC_KeyState.A_Held == true))
            {
                LeftActionButtonHeld = true;
            }
            else
            {
                LeftActionButtonHeld = false;
            }

            if (gamepadstateforthisplayer.A_buttonReleased || (PlayerIndex == 0 && MouseStatus.LMouseReleased == true) || (PlayerIndex == 0 && PC_KeyState.A_Released == true))
            {
                LeftActionButtonReleased = true;
            }
            else
            {
                LeftActionButtonReleased = false;
            }

            if (gamepadstateforthisplayer.B_buttonHeld || (PlayerIndex == 0 && MouseStatus.RMouseHeld == true) || (PlayerIndex == 0 && PC_KeyState.D_Held == true))
            {
                RightActionButtonHeld = true;
            }
            else
            {
                RightActionButtonHeld = false;
            }

            if (gamepadstateforthisplayer.B_buttonReleased || (PlayerIndex == 0 && MouseStatus.RMouseReleased == true) || (PlayerIndex == 0 && PC_KeyState.D_Released == true))
            {
                RightActionButtonReleased = true;
            }
            else
            {
                RightActionButtonReleased = false;
            }

            if (gamepadstateforthisplayer.LB_Held)
            {
                MenuNavigateSwitchPageLeftHeld = true;
            }
            else
            {
                MenuNavigateSwitchPageLeftHeld = false;
            }

            if (gamepadstateforthisplayer.RB_Held)
            {
                MenuNavigateSwitchPageRightHeld = true;
            }
            else
            {
                MenuNavigateSwitchPageRightHeld = false;
            }

            if (gamepadstateforthisplayer.Y_buttonPressed || (PlayerIndex == 0 && PC_KeyState.W_Pressed == true))
            {
                CharacterPosition1Tapped = true;
            }
            else
            {
                CharacterPosition1Tapped = false;
            }

            if (gamepadstateforthisplayer.B_buttonPressed || (PlayerIndex == 0 && PC_KeyState.D_Pressed == true))
            {
                CharacterPosition2Tapped = true;
            }
            else
            {
                CharacterPosition2Tapped = false;
            }

            if (gamepadstateforthisplayer.A_buttonPressed || (PlayerIndex == 0 && PC_KeyState.S_Pressed == true))
            {
                CharacterPosition3Tapped = true;
            }
            else
            {
                CharacterPosition3Tapped = false;
            }

            if (gamepadstateforthisplayer.X_buttonPressed || (PlayerIndex == 0 && PC_KeyState.A_Pressed == true))
            {
                CharacterPosition4Tapped = true;
            }
            else
            {
                CharacterPosition4Tapped = false;
            }

            // rearTouchPadInputs counts active rear touches; only the first two positions are
            // copied, and each slot with no touch gets Vector2.Zero.
            if (reartouchpadstate.rearTouchPadInputs > 0)
            {
                RearTouchPadPosition1 = reartouchpadstate.rearTouchPadPositions[0];
            }
            else
            {
                RearTouchPadPosition1 = Vector2.Zero;
            }

            if (reartouchpadstate.rearTouchPadInputs > 1)
            {
                RearTouchPadPosition2 = reartouchpadstate.rearTouchPadPositions[1];
            }
            else
            {
                RearTouchPadPosition2 = Vector2.Zero;
            }

            // Select on any player's gamepad also quits, while Escape counts only for player 0.
            if ((PlayerIndex == 0 && PC_KeyState.Escape_Pressed == true) || gamepadstateforthisplayer.selectbutton_pressed == true)
            {
                QuitGame = true;
            }
            else
            {
                QuitGame = false;
            }

            // Checks fourteen gamepad press flags; sticks and triggers are not included unless L3
            // and R3 count as stick clicks.
            if (gamepadstateforthisplayer.A_buttonPressed || gamepadstateforthisplayer.B_buttonPressed
                || gamepadstateforthisplayer.DPad_D_Pressed || gamepadstateforthisplayer.DPad_L_Pressed
                || gamepadstateforthisplayer.DPad_R_Pressed || gamepadstateforthisplayer.DPad_U_Pressed
                || gamepadstateforthisplayer.L3_Pressed || gamepadstateforthisplayer.LB_Pressed
                || gamepadstateforthisplayer.R3_Pressed || gamepadstateforthisplayer.RB_Pressed
                || gamepadstateforthisplayer.selectbutton_pressed || gamepadstateforthisplayer.startbutton_pressed
                || gamepadstateforthisplayer.X_buttonPressed || gamepadstateforthisplayer.Y_buttonPressed)
            {
                AnyButtonTapped = true;
            }
            else
            {
                AnyButtonTapped = false;
            }
        }
    }
}
