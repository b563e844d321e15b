/*
 * Base state and drawing helpers for a sprite-based object: position, an active flag, RGB and
 * alpha values that fade linearly toward targets, and sprite draw parameters. SetAlpha and
 * SetColours store targets and durations. UpdateColours, called once per frame with the elapsed
 * time, moves the current values toward those targets until the time runs out. The draw methods
 * turn the 0–1 channel floats into a Color scaled by alpha, and two text helpers draw uppercased
 * text at eight times the given scale with an optional black drop shadow.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Hirigana_Beat
{
    public class GameObject
    {
        public Vector2 vLocation;
       
        public bool bActive;

        // Colour and alpha
        public float fRed, fGreen, fBlue;
        public float fTargetRed, fTargetGreen, fTargetBlue;
        public float fAlpha;
        /// <summary>
        /// Seconds left in the colour fade; UpdateColours counts it down and also divides the
        /// remaining gap by it to size each step.
        /// </summary>
        public float fColourTransitionTime;
        public float fTargetAlpha;
        public float fAlphaTransitionTime;

        // Drawing
        public Texture2D tSprite;
        public bool DrawtoRectangle;
        public Rectangle DrawRect;
        public float scale;
        public Vector2 DrawOrigin;
        public float Rotation;
        public float LerpTimer;
        public float ZDepth;
        
        /// <summary>
        /// Opaque white with a zero blend time and current values equal to the targets, so
        /// UpdateColours has nothing to interpolate.
        /// </summary>
        public void SetDefaults()
        {
            SetAlpha(false, 0, 1, 1);
            SetColours(false, 0, 1, 1, 1, 1, 1, 1);
        }

        /// <summary>
        /// Needs DrawRect set first; e.g. a 64×32 rectangle gives origin (32, 16).
        /// </summary>
        public void SetDrawOriginToCenter()
        {
            DrawOrigin = new Vector2(DrawRect.Width * 0.5f, DrawRect.Height * 0.5f);
        }

        /// <summary>
        /// With AlphaTargetOnly true the current alpha is kept, so a new fade starts from wherever
        /// the previous one had reached; blendTime is how many seconds UpdateColours takes to reach
        /// AlphaTarget.
        /// </summary>
        public virtual void SetAlpha(bool AlphaTargetOnly, float blendTime, float CurrentAlpha, float AlphaTarget)
        {

            fTargetAlpha = AlphaTarget;
            fAlphaTransitionTime = blendTime;


            if (AlphaTargetOnly == false)
            {
                fAlpha = CurrentAlpha;
            }
        }
        
        public virtual void SetColours(bool TargetColoursOnly, float blendTime, float Red, float Green, float Blue,
            float TargetRed, float TargetGreen, float TargetBlue)
        {
            
            fColourTransitionTime = blendTime;

            fTargetRed = TargetRed;
            fTargetGreen = TargetGreen;
            fTargetBlue = TargetBlue;

            

            if (TargetColoursOnly == false)
            {
                
                fRed = Red;
                fGreen = Green;
                fBlue = Blue;
                
            }

        }

        /// <summary>
        /// Linear fade: each call moves a channel by (target − current) / remaining time ×
        /// DeltaTime, then shortens the remaining time. E.g. red 0→1 over 1 s in 0.25 s frames
        /// steps by 0.25 each time, because the gap and the time shrink in proportion. A zero or
        /// negative DeltaTime changes nothing.
        /// </summary>
        public virtual void UpdateColours(float DeltaTime)
        {
            if (DeltaTime > 0)
            {
                if (fRed != fTargetRed || fGreen != fTargetGreen || fBlue != fTargetBlue)
                {
                    fRed += ((fTargetRed - fRed) / fColourTransitionTime) * DeltaTime;
                    fGreen += ((fTargetGreen - fGreen) / fColourTransitionTime) * DeltaTime;
                    fBlue += ((fTargetBlue - fBlue) / fColourTransitionTime) * DeltaTime;
                    fColourTransitionTime -= DeltaTime;

                    // Once the timer overshoots, the channels snap to the targets, so the exact
                    // inequality test above stops firing.
                    if (fColourTransitionTime < 0)
                    {
                        fColourTransitionTime = 0;
                        fRed = fTargetRed;
                        fGreen = fTargetGreen;
                        fBlue = fTargetBlue;
                    }
                }

                if (fAlpha != fTargetAlpha)
                {
                    
                    fAlpha += ((fTargetAlpha - fAlpha) / fAlphaTransitionTime) * DeltaTime;
                    fAlphaTransitionTime -= DeltaTime;
                    // Snapping to exactly fTargetAlpha lets callers detect the end of a fade with
                    // an equality test, as Star.UpdateStars does.
                    if (fAlphaTransitionTime < 0)
                    {
                        fAlphaTransitionTime = 0;
                        fAlpha = fTargetAlpha;
                    }
                }
            }
        }

        /// <summary>
        /// Channels are truncated, e.g. 0.5 × 255 = 127.5 becomes 127; alpha is left out here and
        /// is applied by the draw methods instead.
        /// </summary>
        public Color GetColour()
        {
            return new Color( ((int)(fRed * 255)), ((int)(fGreen * 255)), ((int)(fBlue * 255)));
        }

        public virtual void DrawCustomColourNonUniformRectangle(SpriteBatch spritebatch, Texture2D SpriteToDraw, 
            Vector2 Location, Vector2 Scale, Color Clr, float Alpha, float DrawRotation, Rectangle rectan, Vector2 ThisDrawOrigin)
        {
            spritebatch.Draw(SpriteToDraw, Location, rectan, Clr * Alpha, DrawRotation, ThisDrawOrigin, Scale, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Colour and per-axis scale come from the caller, but the origin comes from DrawOrigin,
        /// and DrawRect is the source when DrawToRect is true; a null source draws the whole
        /// texture.
        /// </summary>
        public virtual void DrawCustomColourNonUniform(SpriteBatch spritebatch, Texture2D SpriteToDraw, Vector2 Location, 
            Vector2 Scale, Color Clr, float Alpha, float DrawRotation, bool DrawToRect)
        {
            if (DrawToRect == false)
            {
                spritebatch.Draw(SpriteToDraw, Location, null, Clr * Alpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0);
            }
            else
            {
                spritebatch.Draw(SpriteToDraw, Location, DrawRect, Clr * Alpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0);
            }
        }
        
        /// <summary>
        /// Uses the object's current faded colour, with alpha applied by multiplying the Color,
        /// which scales all four channels.
        /// </summary>
        public virtual void Draw(SpriteBatch spritebatch, Texture2D SpriteToDraw, 
            Vector2 Location, float Scale, float DrawRotation, bool DrawInToRectangle)
        {
            Color tempColour = new Color(((int)(fRed * 255)), ((int)(fGreen * 255)), ((int)(fBlue * 255)));
            if (DrawInToRectangle == false)
            {
                spritebatch.Draw(SpriteToDraw, Location, null, tempColour * fAlpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0);
            }
            else
            {
                spritebatch.Draw(SpriteToDraw, Location, DrawRect, tempColour * fAlpha, DrawRotation, DrawOrigin, Scale, SpriteEffects.None, 0);
            }
        }
        
        /// <summary>
        /// Centres the text on Location. The text is drawn at scale × 8 and the measured size is
        /// multiplied by the same 8, so subtracting half the size times scale puts the middle of
        /// the drawn text at Location.
        /// </summary>
        public static void DrawJustifiedText(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont BigFont, SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow)
        {
            // The uppercased text is drawn, and centring measures that same uppercased text.
            string temp = stringToDraw.ToUpper();

            float StringMultiplier = 8;
            Vector2 TextSize = BigFont.MeasureString(temp) * StringMultiplier;

            // Three black copies, offset by ScreenResolution.X / 400 (2 pixels at 800 wide) to the
            // left, downward and both, form a shadow toward the lower left; the coloured text
            // drawn last sits on top.
            if (DrawWithDropShadow)
            {
                spritebatch.DrawString(BigFont, temp, new Vector2(Location.X - (((TextSize.X / 2) * scale) + ScreenResolution.X / 400f), Location.Y - ((TextSize.Y / 2) * scale) + ScreenResolution.X / 400.0f), Color.Black * Alpha, 0, new Vector2(0, 0), scale * StringMultiplier, SpriteEffects.None, 0);
                spritebatch.DrawString(BigFont, temp, new Vector2(Location.X - (((TextSize.X / 2) * scale)), Location.Y - ((TextSize.Y / 2) * scale) + ScreenResolution.X / 400.0f), Color.Black * Alpha, 0, new Vector2(0, 0), scale * StringMultiplier, SpriteEffects.None, 0);
                spritebatch.DrawString(BigFont, temp, new Vector2(Location.X - (((TextSize.X / 2) * scale) + ScreenResolution.X / 400f), Location.Y - ((TextSize.Y / 2) * scale)), Color.Black * Alpha, 0, new Vector2(0, 0), scale * StringMultiplier, SpriteEffects.None, 0);
            }

            spritebatch.DrawString(BigFont, temp, new Vector2(Location.X - ((TextSize.X / 2) * scale),
                Location.Y - ((TextSize.Y / 2) * scale)), clr * Alpha, 0, new Vector2(0, 0), scale * StringMultiplier, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Like DrawJustifiedText, but Location is the top-left corner, so no measuring is needed;
        /// the shadow uses the same three offsets.
        /// </summary>
        public void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha,
            SpriteFont BigFont, SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow)
        {
            stringToDraw = stringToDraw.ToUpper();
            float StringMultiplier = 8;

            if (DrawWithDropShadow)
            {
                spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X - (ScreenResolution.X / 400f), Location.Y + ScreenResolution.X / 400.0f), Color.Black * Alpha, 0, new Vector2(0, 0), scale * StringMultiplier, SpriteEffects.None, 0);
                spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X, Location.Y + ScreenResolution.X / 400.0f), Color.Black * Alpha, 0, new Vector2(0, 0), scale * StringMultiplier, SpriteEffects.None, 0);
                spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X - (ScreenResolution.X / 400f), Location.Y), Color.Black * Alpha, 0, new Vector2(0, 0), scale * StringMultiplier, SpriteEffects.None, 0);
            }
            spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X,
                Location.Y), clr * Alpha, 0, new Vector2(0, 0), scale * StringMultiplier, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Ping-pong fade between Min and Max, TimeLength seconds per leg, run each frame alongside
        /// UpdateColours. It retargets only at the ends, which UpdateColours reaches exactly;
        /// between them the running fade continues untouched.
        /// </summary>
        public void AlphaCycle(float TimeLength, float Max, float Min)
        {
            if (fAlpha >= Max)
            {
                SetAlpha(true, TimeLength, fAlpha, Min);
            }
            else if (fAlpha <= Min)
            {
                SetAlpha(true, TimeLength, fAlpha, Max);
            }
        }
    }
}
