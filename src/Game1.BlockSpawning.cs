/*
 * Spawns the falling block for each upcoming button event once playback comes within a lead time
 * of that event's time. It moves through SongButtonsArray by at most one event per call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace Hirigana_Beat
{
    partial class Game1 : Microsoft.Xna.Framework.Game
    {

        public void MusicTimer_CheckForBlockSpawn(float AudioPosition)
        {

            // The lead time is 2 / TargetbeatLengthinSeconds. With a value of 0.5 that is 4, so a
            // button at 10 spawns once AudioPosition passes 6. Nothing spawns after the player
            // dies.
            if (AudioPosition > SongButtonsArray[CurrentBlockSpawnEvent] - (2 / TargetbeatLengthinSeconds) && CurrentBlockSpawnEvent < NumberOfButtonEvents + 1 && PlayerDead == false)
            {
                bool BlockWasSpawned = false;

                foreach (Block b in Blocks)
                {
                    if (b.SpawnOrder == blockspawnorder && b.SetUpForSpawn == true && BlockWasSpawned == false)
                    {                        
                        float boxAlpha = 0f;
                        if (Difficulty_Arcade_Normal_Hard == 3)
                        {
                            boxAlpha = MissionData[CurrentMission].BoxAlpha;
                        }
                        BlockWasSpawned = b.SpawnBox(ScreenResolution,

                            ProgressHiragana,
                            Difficulty_Arcade_Normal_Hard, boxAlpha, Mode_TutorialMode,
                            SongButtonsArray[CurrentBlockSpawnEvent] - (2 / TargetbeatLengthinSeconds), SongButtonsArray[CurrentBlockSpawnEvent]);                       
                        // The order counter advances even when SpawnBox returns false. A later
                        // block in the collection that matches the next order can then still be
                        // tried in this same pass.
                        blockspawnorder++;
                    }

                }

                // This advances once per call whenever the time is reached, whether or not a block
                // was spawned.
                CurrentBlockSpawnEvent++;
            }
        }



    }



}
