/*
 * Shared movement and hit-test helpers for screen objects: easing a position toward a target,
 * testing a point against a scaled rectangle, and stepping a velocity toward a target value.
 * LerpVector and CheckPointCollision are static; MathLerp is a virtual instance method, so calling
 * it needs a MathStuff or subclass instance.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Hirigana_Beat
{
    class MathStuff
    {
        public static void LerpVector(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, Vector2 vTargetLocation, ref Vector2 vLocation)
        {
            if (EaseInSpeed == 0)
            {
                LerpTimer = 1;
            }
            else
            {
                // LerpTimer ramps the easing up from 0.05 to 1 over EaseInSpeed seconds of
                // DeltaTime; an EaseInSpeed of 0 starts at full strength.
                LerpTimer += DeltaTime / EaseInSpeed;
                LerpTimer = MathHelper.Clamp(LerpTimer, 0.05f, 1);
            }

            if (vLocation != vTargetLocation)
            {
                // Moves a fraction of the gap each call, capped at the whole gap so it cannot
                // overshoot: EaseOutSpeed 0.1, DeltaTime 1/30 and timer 1 move 10% of the gap per
                // call.
                vLocation += (vTargetLocation - vLocation) * Math.Min(EaseOutSpeed * DeltaTime * 30 * LerpTimer, 1);

                // Each axis snaps to the target within 0.3 so the approach ends instead of
                // shrinking forever.
                if (Math.Abs(vLocation.X - vTargetLocation.X) < 0.3)
                {
                    vLocation.X = vTargetLocation.X;
                }

                if (Math.Abs(vLocation.Y - vTargetLocation.Y) < 0.3)
                {
                    vLocation.Y = vTargetLocation.Y;
                }
            }
        }

        public static bool CheckPointCollision(bool CollisionFromCentre, Vector2 Location, float scale, float Width, float Height, Vector2 TouchPoint)
        {
            bool Tempbool = true;

            // Converts a top-left Location to the centre: top-left (0,0), width 10, height 10 and
            // scale 2 give centre (10,10), so X and Y must lie strictly between 0 and 20, and
            // points on an edge miss.
            if (CollisionFromCentre == false)
            {
                Location.X += Width * scale / 2;
                Location.Y += Height * scale / 2;
            }

            if (TouchPoint.X <= Location.X - (Width * scale) / 2 || TouchPoint.X >= Location.X + (Width * scale) / 2)
            {
                Tempbool = false;
            }
            else
            {
                if (TouchPoint.Y <= Location.Y - (Height * scale) / 2 || TouchPoint.Y >= Location.Y + (Height * scale) / 2)
                {
                    Tempbool = false;
                }
            }

            return Tempbool;
        }

        /// <summary>
        /// Returns a new velocity toward TargetValue, capped at TerminalVelocity. Inside
        /// SlowDownRange it scales down in proportion to the remaining distance. Within
        /// CancelTolerance it becomes exactly the remaining gap.
        /// </summary>
        public virtual float MathLerp(float DeltaTime, float Velocity, float acceleration, float SlowDownRange, float TerminalVelocity, float TargetValue, float CurrentValue, float CancelTolerance)
        {
            Velocity += acceleration * DeltaTime;

            // Reaching the cap sets Velocity to TerminalVelocity, taking its sign as well.
            if (Math.Abs(Velocity) >= Math.Abs(TerminalVelocity))
            {
                Velocity = TerminalVelocity;
            }

            if (TargetValue - CurrentValue < SlowDownRange)
            {
                Velocity = Velocity * ((TargetValue - CurrentValue) / SlowDownRange);
            }           

            if (TargetValue - CurrentValue < CancelTolerance)
            {
                Velocity = TargetValue - CurrentValue;
            }

            return Velocity;
        }
    }
}
