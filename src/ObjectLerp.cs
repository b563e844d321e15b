using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using System;
using System.Linq;

namespace Hirigana_Beat
{
    /// <summary>
    /// This Class moves a location towards a target location, easing in over time, and can send it back to its origin location.
    /// </summary>
    class ObjectLerp
    {



        public float LerpTimer;

        public Vector2 vLocation;
        public Vector2 vTargetLocation;
        public Vector2 vOriginLocation;



        /// <summary>
        /// This method gradually moves an objects location towards a new location based on an ease speed and the time the lerp has been taking place
        /// </summary>
        public void Lerp(float DeltaTime, float EaseOutSpeed,float EaseInSpeed)
        {
            if (EaseInSpeed == 0)
            {
                LerpTimer = 1;
            }
            else
            {
                LerpTimer += DeltaTime / EaseInSpeed;
                // The floor of 0.05 makes sure movement starts even on the first frame.
                LerpTimer = MathHelper.Clamp(LerpTimer, .05f, 1);
            }
            
            if (vLocation != vTargetLocation)
            {
                // The step fraction is capped at 1, so it never overshoots; the factor 30
                // normalises to a 30 fps step.
                vLocation += ((vTargetLocation - vLocation) * Math.Min(EaseOutSpeed * DeltaTime*30 * LerpTimer, 1f));
               
                   
                    // Snaps each axis once within 0.3 so the != check can become false and
                    // movement stops.
                    if (Math.Abs(vLocation.X - vTargetLocation.X) < .3)
                    {
                        vLocation.X = vTargetLocation.X;
                    }
                    if (Math.Abs(vLocation.Y - vTargetLocation.Y) < .3)
                    {
                        vLocation.Y = vTargetLocation.Y;
                    }
           
              
            }


           
           

        }
        /// <summary>
        /// Sends the object back to its origin and restarts the ease-in.
        /// </summary>
        public void BeginExitLerp()
        {
            vTargetLocation = vOriginLocation;
            LerpTimer = 0;
        }


    

    }
}
