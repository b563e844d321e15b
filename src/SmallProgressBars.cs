/*
 * Draws a horizontal progress bar from four layers cut from one sprite sheet. A tinted solid fill
 * and a gradient are sized to the percentage, a dark translucent overlay covers the unfilled
 * remainder, and the frame goes on top. The constructor sets the sheet, full opacity and the
 * source rectangles. DrawProgressBars expects progress from 0 to 100.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace Hirigana_Beat
{
    /// <summary>
    /// Class that creates a small progress bar to be used in the game.
    /// </summary>
    class SmallProgressBars : GameObject
    {
        

       
        public SmallProgressBars(Texture2D Frame)
        {
            
            tSprite = Frame;
            
            SetColours(false, 0f, 1, 1, 1, 1, 1, 1);
            SetAlpha(false, 0f, 1f, 1);
            DrawtoRectangle = true;


            // Source areas inside the Frame texture. All three are 100 by 24, so the fill, overlay
            // and frame share one base size.
            BarFrameRect = new Rectangle(143, 74, 100, 24);
            gradientRect = new Rectangle(145, 100, 100, 24);
            SolidBarRect = new Rectangle(145, 127, 100, 24);

        }
        Rectangle gradientRect;
        Rectangle SolidBarRect;
        Rectangle BarFrameRect;
        

        public virtual void DrawProgressBars(SpriteBatch spritebatch,float SavedProgress)
        {
            Vector2 size = new Vector2(scale * (SavedProgress/100), scale);
            // The tint runs from white at 0 to pure green at 100; at 50 it is (0.5, 1, 0.5).
            Color col = new Color(1 - (SavedProgress / 100), 1, 1 - (SavedProgress / 100));
            DrawRect = SolidBarRect;


            DrawCustomColourNonUniform(spritebatch, tSprite, vLocation, size, col, 1, 0f, true);


          
             DrawRect = gradientRect;
             DrawCustomColourNonUniform(spritebatch, tSprite, vLocation, size, Color.White, 1, 0f, true);

             size = new Vector2(scale * ((100-SavedProgress ) / 100), scale);
             Vector2 loc = vLocation;
             // Shifts the overlay right past the filled part. With scale 2 and progress 25, the
             // fill factor is 0.5 and the overlay factor 1.5, so the offset is (2 - 1.5) × 100 =
             // 50.
             loc.X += ((scale-size.X) * SolidBarRect.Width);
             DrawRect = SolidBarRect;
             DrawCustomColourNonUniform(spritebatch, tSprite, loc, size, new Color(10,10,10,100), 1, 0f, false);


             DrawRect = BarFrameRect;
             DrawCustomColourNonUniform(spritebatch, tSprite, vLocation, new Vector2(scale, scale), Color.White , 1, 0f, false);

        }

    }
}
