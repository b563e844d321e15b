/*
 * Holds one player's input state and multiplayer standing. SetInputMap forwards the pre-mapped
 * gamepad, rear touchpad and tap data, along with the player index, to that input state.
 */
namespace Hirigana_Beat {
    
    
    public class Player {
        
        public PlayerInputState inputstate;
        
        public int MultiPlayer_Position;
        
        public float Multiplayer_StatToMeasureVictoryBy;
        
        /// <summary>
        /// Creating inputstate here means a newly built Player already has input state to read.
        /// </summary>
        public Player() {
            this.inputstate = new PlayerInputState();
        }
        
        private void PlayerResetForMultiplayer() {
        }
        
        public void SetInputMap(GamePadState_PreMap gamepadstates_premapped, RearTouchPad_PreMap reartouchpad_premapped, int PlayerIndex, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray) {
            this.inputstate.SetPlayerInputState(gamepadstates_premapped, reartouchpad_premapped, PlayerIndex, MultiTouchTapArray);
        }
    }
}
