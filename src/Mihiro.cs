/*
 * Controls the player character: it slides in from beyond the right edge to a fixed X, jumps when
 * a correct character is tapped, lands on active blocks, shows a short flashing fallen state after
 * FallOver, and carries one flapping bird for each Level from 1 to 5. Positions scale with screen
 * width through scale = width / 400. Every sprite comes from one sheet of 32-pixel cells: row 0
 * for running, row 1 for fallen or Level 0, row 3 for flash, mark and dead cells, and row 4 for
 * bird frames. SetUpMihiroForLevel must run before Update, because it sets scale, the stop point,
 * the bird offsets and the starting Level. Each frame, Update advances the birds, the fall timer,
 * the jump and the slide-in, and DrawMihiro renders from that shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Hirigana_Beat
{
    internal class Mihiro : GameObject
    {
        /// <summary>
        /// Side in pixels of one square cell in the sprite sheet; source rectangles pick cells by
        /// multiples of it, and on-screen sizes multiply it by scale.
        /// </summary>
        public int charactersize;
        /// <summary>
        /// Column of the current running cell, cycling 0 to 3 in UpdateAnimationFrame.
        /// </summary>
        public int AnimationFrame;
        public float TargetLocationX;
        /// <summary>
        /// Seconds left in the current jump, counting down to 0; a new jump is allowed once it has
        /// dropped to half of DefaultJumpTime.
        /// </summary>
        public float JumpTime;
        /// <summary>
        /// Vertical draw offset from the ground line; negative is upward, and UpdateJump never lets
        /// it rise above 0.
        /// </summary>
        public float JumpOffset;
        private float DefaultJumpTime;
        /// <summary>
        /// Set by FallOver for FallTimer seconds; while set, the row 1 cell is drawn with the
        /// alternating flash overlay.
        /// </summary>
        private bool Fallen;
        private float FallTimer;
        private Rectangle FlashRect1;
        private Rectangle FlashRect2;
        private Rectangle ExcRect;

        private Rectangle Bird1Rect;
        private Rectangle Bird2Rect;
        private Rectangle Bird3Rect;
        private Rectangle Bird4Rect;
        private Rectangle Bird5Rect;

        /// <summary>
        /// Toggled on every UpdateAnimationFrame call while fallen or at Level 0, so the overlays
        /// blink.
        /// </summary>
        private bool flash;

        /// <summary>
        /// Number of birds drawn, capped at 5 by LevelUp; it is 0 in invincible mode, and
        /// level-downs can take it below 0.
        /// </summary>
        public int Level;
        /// <summary>
        /// Bird positions relative to vLocation; the negative Y places each bird above the
        /// character.
        /// </summary>
        private Vector2 Level1BirdLocation;
        private Vector2 Level2BirdLocation;
        private Vector2 Level3BirdLocation;
        private Vector2 Level4BirdLocation;
        private Vector2 Level5BirdLocation;

        /// <summary>
        /// Each bird has its own timer, seconds per wing frame and frame index 0 to 3, so the five
        /// birds flap out of step.
        /// </summary>
        private float B1Timer;
        private float B2Timer;
        private float B3Timer;
        private float B4Timer;
        private float B5Timer;
        private float B1Rate;
        private float B2Rate;
        private float B3Rate;
        private float B4Rate;
        private float B5Rate;
        private int B1Frame;
        private int B2Frame;
        private int B3Frame;
        private int B4Frame;
        private int B5Frame;

        /// <summary>
        /// Upward speed of the jump, scaled to screen height and reduced by gravity each frame; a
        /// negative value means falling.
        /// </summary>
        private float JumpForce;

        public Mihiro(Texture2D Sprite)
        {
            tSprite = Sprite;
            charactersize = 32;
            DrawtoRectangle = true;
            DrawRect = new Rectangle(0, 0, charactersize, charactersize);
            fTargetAlpha = 1;
            fAlpha = 1;
            // The starting flap intervals differ per bird, from 0.05 to 0.2 seconds, so the birds
            // begin out of phase.
            B1Rate = 0.1f;
            B2Rate = 0.15f;
            B3Rate = 0.05f;
            B4Rate = 0.2f;
            B5Rate = 0.17f;
        }

        /// <summary>
        /// After a resolution change the location keeps its fraction of the old screen, then Y is
        /// pinned 35 scaled pixels above the bottom edge. Example: going from 400x240 to 800x480
        /// with X 100 gives X 200, scale 2 and Y = 480 - 35 * 2 = 410.
        /// </summary>
        public void SetScreenPosition(Vector2 ScreenResolution, Vector2 OldScreenResolution)
        {
            scale = ScreenResolution.X / 400;
            Vector2 PercentageFromLeftCorner = (vLocation / OldScreenResolution);
            vLocation = PercentageFromLeftCorner * ScreenResolution;
            vLocation.Y = ScreenResolution.Y - ((charactersize + 3) * scale);
        }

        public void SetUpMihiroForLevel(Vector2 ScreenResolution, bool Mode_Invincible)
        {
            // 100 lies above the 0 to 3 cycle, so the first UpdateAnimationFrame call wraps it to
            // 0 and starts on the first running cell.
            AnimationFrame = 100;
            scale = ScreenResolution.X / 400;
            // Stop point is half the width minus 31 scaled pixels; at 800 wide with scale 2 this
            // gives 400 - 62 = 338.
            TargetLocationX = ScreenResolution.X * 0.5f;
            TargetLocationX -= ((charactersize - 1) * scale);
            vLocation = new Vector2((ScreenResolution.X / 4) - (charactersize + 10) * scale, ScreenResolution.Y - (charactersize + 3) * scale);
            // This overwrites the X from the line above and starts the character 20 scaled pixels
            // past the right edge, so Update slides it in.
            vLocation.X = ScreenResolution.X + (20 * scale);

            if (Mode_Invincible)
            {
                Level = 0;
            }
            else
            {
                Level = 1;
            }
            // Offsets are fractions of the screen; at 800x480 the first bird sits 120 pixels right
            // of the character and 48 above it.
            Level1BirdLocation = new Vector2(ScreenResolution.X * 0.15f, -(ScreenResolution.Y * 0.1f));
            Level2BirdLocation = new Vector2(ScreenResolution.X * 0.1f, -(ScreenResolution.Y * 0.12f));
            Level3BirdLocation = new Vector2(ScreenResolution.X * 0.1f, -(ScreenResolution.Y * 0.08f));
            Level4BirdLocation = new Vector2(ScreenResolution.X * 0.05f, -(ScreenResolution.Y * 0.14f));
            Level5BirdLocation = new Vector2(ScreenResolution.X * 0.05f, -(ScreenResolution.Y * 0.06f));
        }

        /// <summary>
        /// Returns the bird offset for levels 1 to 5; any other value returns Vector2.Zero.
        /// </summary>
        public Vector2 ReturnBirdOffset(int BirdLvlToReturn)
        {
            Vector2 TemporaryBirdOffset = Vector2.Zero;
            if (BirdLvlToReturn == 1)
            {
                TemporaryBirdOffset = Level1BirdLocation;
            }
            else if (BirdLvlToReturn == 2)
            {
                TemporaryBirdOffset = Level2BirdLocation;
            }
            else if (BirdLvlToReturn == 3)
            {
                TemporaryBirdOffset = Level3BirdLocation;
            }
            else if (BirdLvlToReturn == 4)
            {
                TemporaryBirdOffset = Level4BirdLocation;
            }
            else if (BirdLvlToReturn == 5)
            {
                TemporaryBirdOffset = Level5BirdLocation;
            }
            return TemporaryBirdOffset;
        }

        /// <summary>
        /// Does nothing in invincible mode. Raising the level past 5 keeps it at 5 and spawns no
        /// star; any other raise spawns a star where the new bird appears. Lowering subtracts one
        /// with no lower bound.
        /// </summary>
        public void LevelUp(bool LevelDown, List<Star> stars, Vector2 VerticalScrollDrawOffset, Vector2 ScreenResolution, bool Mode_Invincible)
        {
            if (Mode_Invincible == false)
            {
                if (LevelDown == false)
                {
                    Level++;
                    if (Level > 5)
                    {
                        Level = 5;
                    }
                    else                    
                    {
                        // Half a cell in integer math, 16 * scale, moves the point to the sprite's
                        // centre before the location and the new bird's offset are added.
                        Vector2 StarLocation = new Vector2((charactersize / 2) * scale, (charactersize / 2) * scale);

                        if (Level == 1)
                        {
                            StarLocation += vLocation + Level1BirdLocation;
                        }
                        else if (Level == 2)
                        {
                            StarLocation += vLocation + Level2BirdLocation;
                        }
                        else if (Level == 3)
                        {
                            StarLocation += vLocation + Level3BirdLocation;
                        }
                        else if (Level == 4)
                        {
                            StarLocation += vLocation + Level4BirdLocation;
                        }
                        else if (Level == 5)
                        {
                            StarLocation += vLocation + Level5BirdLocation;
                        }

                        // Stars are tried in list order until one SpawnStar call returns true, and
                        // later stars are skipped; if none accepts, no star appears.
                        bool StarSpawned = false;
                        foreach (Star star in stars)
                        {
                            if (StarSpawned == false)
                            {
                                StarSpawned = star.SpawnStar(StarLocation, ScreenResolution, VerticalScrollDrawOffset, true, 1f);
                            }
                        }
                    }
                }
                else
                {
                    Level--;
                    // Dropping below 0 clears the fallen state.
                    if (Level < 0)
                    {
                        Fallen = false;
                    }
                }
            }
        }

        public void FallOver()
        {
            // Ignored while Level is negative. Starts a 0.6-second fall and takes the overlay
            // cells from row 3: columns 0 and 1 alternate as the flash, and column 2, minus its
            // top pixel row, is the mark drawn above the head at Level 0.
            if (Level >= 0)
            {
                Fallen = true;
                FallTimer = 0.6f;
                FlashRect1 = new Rectangle(0, (charactersize * 3), charactersize, charactersize);
                FlashRect2 = new Rectangle(charactersize, (charactersize * 3), charactersize, charactersize);
                ExcRect = new Rectangle(2 * charactersize, (charactersize * 3) + 1, charactersize, charactersize - 1);
            }
        }

        private void UpdateBirdAnimations(float DeltaTime, Random Rnd)
        {
            // Each bird keeps the remainder after subtracting its rate, so timing does not drift,
            // but it advances at most one frame per call. Example: with rate 0.1 and 0.016-second
            // frames, the seventh frame reaches 0.112 and leaves 0.012.
            B1Timer += DeltaTime;
            if (B1Timer > B1Rate)
            {
                B1Timer -= B1Rate;
                B1Frame++;
                if (B1Frame > 3)
                {
                    B1Frame = 0;
                    // A new flap speed can only be picked when the four-frame cycle wraps.
                    B1Rate = CheckFlightRate(Rnd, B1Rate);
                }
                // Row 4 cells inset by one pixel at the left and top, giving 31 by 31 at cell size
                // 32.
                Bird1Rect = new Rectangle((B1Frame * charactersize) + 1, (charactersize * 4) + 1, charactersize - 1, charactersize - 1);
            }
            B2Timer += DeltaTime;
            if (B2Timer > B2Rate)
            {
                B2Timer -= B2Rate;
                B2Frame++;
                if (B2Frame > 3)
                {
                    B2Frame = 0;
                    B2Rate = CheckFlightRate(Rnd, B2Rate);
                }
                Bird2Rect = new Rectangle((B2Frame * charactersize) + 1, (charactersize * 4) + 1, charactersize - 1, charactersize - 1);
            }
            B3Timer += DeltaTime;
            if (B3Timer > B3Rate)
            {
                B3Timer -= B3Rate;
                B3Frame++;
                if (B3Frame > 3)
                {
                    B3Frame = 0;
                    B3Rate = CheckFlightRate(Rnd, B3Rate);
                }
                Bird3Rect = new Rectangle((B3Frame * charactersize) + 1, (charactersize * 4) + 1, charactersize - 1, charactersize - 1);
            }
            B4Timer += DeltaTime;
            if (B4Timer > B4Rate)
            {
                B4Timer -= B4Rate;
                B4Frame++;
                if (B4Frame > 3)
                {
                    B4Frame = 0;
                    B4Rate = CheckFlightRate(Rnd, B4Rate);
                }
                Bird4Rect = new Rectangle((B4Frame * charactersize) + 1, (charactersize * 4) + 1, charactersize - 1, charactersize - 1);
            }
            B5Timer += DeltaTime;
            if (B5Timer > B5Rate)
            {
                B5Timer -= B5Rate;
                B5Frame++;
                if (B5Frame > 3)
                {
                    B5Frame = 0;
                    B5Rate = CheckFlightRate(Rnd, B5Rate);
                }
                Bird5Rect = new Rectangle((B5Frame * charactersize) + 1, (charactersize * 4) + 1, charactersize - 1, charactersize - 1);
            }
        }

        private float CheckFlightRate(Random Rnd, float CurrentRate)
        {
            // Rnd.Next(0, 10) returns 0 to 9, so there is a 1 in 10 chance of a new rate from 0.07
            // to 0.20 seconds in steps of 0.01; otherwise the current rate is kept.
            int WingFlapRateChance = Rnd.Next(0, 10);
            if (WingFlapRateChance == 1)
            {
                CurrentRate = Rnd.Next(7, 21) / 100f;
            }
            return CurrentRate;
        }

        private void UpdateJump(float DeltaTime, Vector2 ScreenResolution, List<Block> Boxes, bool PlayerDead, bool CorrectCharacterTapped, bool CharacterTapped )
        {
            // A jump needs both tap flags and at least half the previous jump's time spent; before
            // the first jump both times are 0, so the check passes. Jump force is 12 at a screen
            // height of 480 and scales with height.
            if (CorrectCharacterTapped == true)
            {
                if (CharacterTapped == true)
                {
                    if (JumpTime <= (DefaultJumpTime / 2))
                    {
                        DefaultJumpTime = 0.5f;
                        JumpTime = 0.5f;
                        JumpOffset = 0;
                        Fallen = false;
                        JumpForce = 12 * (ScreenResolution.Y / 480);
                    }
                }
            }

            //Check block coliders
            bool Colliding = false;
            // A block counts when the character's X lies between 10 scaled units left of the
            // block's X and 4 right of it, and only once 49 percent or less of the jump time is
            // left. With 0.5 seconds that means JumpTime of 0.245 or less, so the rising part
            // ignores blocks.
            foreach (Block block in Boxes)
            {
                if (block.bActive == true)
                {
                    if ((block.vLocation.X - (10 * block.scale)) < vLocation.X && (block.vLocation.X + (4 * block.scale)) > vLocation.X)
                    {
                        if (JumpTime <= (DefaultJumpTime * 0.49f))
                        {
                            Colliding = true;
                        }
                    }
                }
            }

            JumpTime -= DeltaTime;
            JumpTime = Math.Max(JumpTime, 0);
            // Gravity is 41 per second at height 480, and the offset moves by 30 times the force
            // per second. At 480 tall with 0.016-second frames, the first frame gives force 11.344
            // and an offset of about -5.4; the force turns negative after about 0.29 seconds.
            JumpForce -= DeltaTime * (41 * (ScreenResolution.Y / 480));
            JumpOffset -= DeltaTime * 30 * JumpForce;

            // While alive over a block, a falling character below the block top at -16 * scale is
            // lifted to that height with zero force, so it stands there; at 800 wide that height
            // is -32.
            if (PlayerDead == false)
            {
                if (Colliding == true)
                {
                    if (JumpForce < 0)
                    {
                        if (JumpOffset > -(ScreenResolution.X / 400 * 16))
                        {
                            JumpForce = 0;
                            JumpOffset = -(ScreenResolution.X / 400 * 16);
                        }
                    }
                }
            }

            // The ground line stops the fall, since a positive offset would put the sprite below
            // it.
            JumpOffset = MathHelper.Min(JumpOffset, 0);
        }

        public virtual void Update(float DeltaTime, Vector2 ScreenResolution, bool animationFrameUpdated, Vector2 ScrollSpeed, bool CharacterTapped, bool CorrectCharacterTapped, bool PlayerDead, SoundEffect SFX_CollisionA, SoundEffect SFX_Swoosh, bool Mode_Invincible, Random Rnd, List<Block> Boxes)
        {
            UpdateColours(DeltaTime);
            UpdateBirdAnimations(DeltaTime, Rnd);

            // The fall timer runs before UpdateJump, so a jump started this frame clears Fallen
            // after the timer check.
            if (Fallen == true)
            {
                FallTimer -= DeltaTime;
                if (FallTimer < 0)
                {
                    Fallen = false;
                }
            }
            UpdateJump(DeltaTime, ScreenResolution, Boxes, PlayerDead, CorrectCharacterTapped, CharacterTapped);

            // X moves by ScrollSpeed.X and snaps to the target once it drops below it, so arriving
            // from the right needs a negative ScrollSpeed.X. Animation frames change only after
            // arrival.
            if (vLocation.X != TargetLocationX)
            {
                vLocation.X += ScrollSpeed.X;
                if (vLocation.X < TargetLocationX)
                {
                    vLocation.X = TargetLocationX;
                }
            }
            else
            {
                // A dead player updates the frame on every call, not only on animation ticks.
                if (animationFrameUpdated == true || PlayerDead == true)
                {
                    UpdateAnimationFrame(animationFrameUpdated, PlayerDead, Mode_Invincible);
                }
            }
        }

        /// <summary>
        /// Running cells come from row 0 and the dead pose from row 3, column 3. The last check
        /// runs after both, so when fallen or at Level 0 outside invincible mode it replaces either
        /// one with the row 1 cell and toggles flash.
        /// </summary>
        public virtual void UpdateAnimationFrame(bool animationFrameUpdated, bool PlayerDead, bool Mode_Invincible)
        {
            AnimationFrame += 1;
            if (AnimationFrame > 3)
            {
                AnimationFrame = 0;
            }
            if (PlayerDead == true)
            {
                DrawRect = new Rectangle(3 * charactersize, 3 * charactersize, charactersize, charactersize);
            }
            else
            {
                if (Fallen == false)
                {
                    DrawRect = new Rectangle(AnimationFrame * charactersize, 0, charactersize, charactersize);
                }
            }
            if (Fallen == true || Level == 0)
            {
                if (Mode_Invincible == false)
                {
                    DrawRect = new Rectangle(AnimationFrame * charactersize, charactersize, charactersize, charactersize);
                    flash = !flash;
                }
            }
        }

        //function that draws the character and their birds
        public virtual void DrawMihiro(SpriteBatch spriteBatch, Vector2 VerticalScrollDrawOffset, Vector2 ScreenResolution, bool PlayerDead, bool Mode_Invincible, float PositionMultiplier)
        {
            // The jump offset applies to the main sprite, and PositionMultiplier scales the
            // position (scroll offset included) as well as the scale.
            Draw(spriteBatch, tSprite, new Vector2((vLocation.X + VerticalScrollDrawOffset.X), (vLocation.Y + JumpOffset + VerticalScrollDrawOffset.Y)) * PositionMultiplier, scale * PositionMultiplier, 0f, DrawtoRectangle);
            // At Level 0 outside invincible mode, the ExcRect cell blinks 23 scaled pixels above
            // the sprite on the calls where flash is set.
            if (Level == 0)
            {
                if (Mode_Invincible == false)
                {
                    if (flash == true)
                    {
                        DrawCustomColourNonUniformRectangle(spriteBatch, tSprite, (new Vector2((vLocation.X + VerticalScrollDrawOffset.X), vLocation.Y + JumpOffset + VerticalScrollDrawOffset.Y - (23 * scale))) * PositionMultiplier, (new Vector2(scale, scale)) * PositionMultiplier, Color.White, 0.8f, 0f, ExcRect, DrawOrigin);
                    }
                }
            }
            // While fallen, the two flash cells alternate with flash and are drawn over the sprite
            // at the same position.
            if (Fallen == true)
            {
                if (flash == true)
                {
                    DrawCustomColourNonUniformRectangle(spriteBatch, tSprite, (new Vector2((vLocation.X + VerticalScrollDrawOffset.X), (vLocation.Y + JumpOffset + VerticalScrollDrawOffset.Y))) * PositionMultiplier, (new Vector2(scale, scale)) * PositionMultiplier, Color.White, 0.8f, 0f, FlashRect1, DrawOrigin);
                }
                else
                {
                    DrawCustomColourNonUniformRectangle(spriteBatch, tSprite, (new Vector2((vLocation.X + VerticalScrollDrawOffset.X), (vLocation.Y + JumpOffset + VerticalScrollDrawOffset.Y))) * PositionMultiplier, (new Vector2(scale, scale)) * PositionMultiplier, Color.White, 0.8f, 0f, FlashRect2, DrawOrigin);
                }
            }
            // Birds use vLocation without JumpOffset, so they stay put while the character jumps,
            // and they take the current fRed, fGreen and fBlue tint. Level n draws birds 1 to n
            // through the nested checks.
            if (Level >= 1)
            {
                Vector2 DrawScale = new Vector2(scale, scale);
                DrawScale *= PositionMultiplier;
                DrawCustomColourNonUniformRectangle(spriteBatch, tSprite, (PositionMultiplier * (new Vector2((vLocation.X + Level1BirdLocation.X + VerticalScrollDrawOffset.X), vLocation.Y + Level1BirdLocation.Y + VerticalScrollDrawOffset.Y))), DrawScale, new Color(fRed, fGreen, fBlue), 0.8f, 0f, Bird1Rect, DrawOrigin);
                if (Level >= 2)
                {
                    DrawCustomColourNonUniformRectangle(spriteBatch, tSprite, (PositionMultiplier * (new Vector2((vLocation.X + Level2BirdLocation.X + VerticalScrollDrawOffset.X), vLocation.Y + Level2BirdLocation.Y + VerticalScrollDrawOffset.Y))), DrawScale, new Color(fRed, fGreen, fBlue), 0.8f, 0f, Bird2Rect, DrawOrigin);
                    if (Level >= 3)
                    {
                        DrawCustomColourNonUniformRectangle(spriteBatch, tSprite, (PositionMultiplier * (new Vector2((vLocation.X + Level3BirdLocation.X + VerticalScrollDrawOffset.X), vLocation.Y + Level3BirdLocation.Y + VerticalScrollDrawOffset.Y))), DrawScale, new Color(fRed, fGreen, fBlue), 0.8f, 0f, Bird3Rect, DrawOrigin);
                        if (Level >= 4)
                        {
                            DrawCustomColourNonUniformRectangle(spriteBatch, tSprite, (PositionMultiplier * (new Vector2((vLocation.X + Level4BirdLocation.X + VerticalScrollDrawOffset.X), vLocation.Y + Level4BirdLocation.Y + VerticalScrollDrawOffset.Y))), DrawScale, new Color(fRed, fGreen, fBlue), 0.8f, 0f, Bird4Rect, DrawOrigin);
                            if (Level >= 5)
                            {
                                DrawCustomColourNonUniformRectangle(spriteBatch, tSprite, (PositionMultiplier * (new Vector2((vLocation.X + Level5BirdLocation.X + VerticalScrollDrawOffset.X), vLocation.Y + Level5BirdLocation.Y + VerticalScrollDrawOffset.Y))), DrawScale, new Color(fRed, fGreen, fBlue), 0.8f, 0f, Bird5Rect, DrawOrigin);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the fallen state at once, ending the flash overlay before FallTimer runs out.
        /// </summary>
        public void ResetStance()
        {
            Fallen = false;
        }
    }
}
