/*
 * Watches one player's input for a held left bumper plus the tapped sequence up, down, left,
 * right. Completing the sequence sets the global Game1.SaveDisabled_CheatEnabled flag and returns
 * true for that frame. Progress lives in Step between calls, so UpdateCheatCodeManager has to be
 * called every frame with the same player.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Hirigana_Beat
{
    class CheatCodeManager 
    {
         /// <summary>
         /// Counts matched directions, from 0 to 4. It returns to 0 after a completed code or
         /// whenever the bumper is not held.
         /// </summary>
         int Step = 0;
        public bool UpdateCheatCodeManager(Player localplayer)
        {
            bool CheatEnabledThisFrame=false;

            if (localplayer.inputstate.LeftBumperHeld)
            {
                if (localplayer.inputstate.MenuNavigateUpTapped && Step == 0)//up
                {
                       
                    Step = 1;

                }
                else if (Step == 1 && localplayer.inputstate.MenuNavigateDownTapped)//Down
                {

                    Step = 2;
                       
                }
                else if (Step == 2 && localplayer.inputstate.MenuNavigateLeftTapped)//left
                {
                        
                    Step = 3;
                       
                }
                else if (Step == 3 && localplayer.inputstate.MenuNavigateRightTapped)//Right
                {
                    Step = 4;
                        
                }
                else
                {
                    if (localplayer.inputstate.AnyButtonTapped)//Incorrect Input
                    {
                    }
                }
                // Checked in the same call that set Step to 4, so the flag is raised on the very
                // frame the right tap arrives.
                if (Step == 4)
                {
                    Game1.SaveDisabled_CheatEnabled = true;
                    CheatEnabledThisFrame=true;
                    Step = 0;
                }


            }
            else
            {
                // Releasing the bumper at any point throws away partial progress.
                Step = 0;
            }

          
            return CheatEnabledThisFrame;
        }

    }
}
