/*
 * Helpers for drawing SpriteFont text and for formatting a number. Each draw routine measures the
 * string at unscaled size and multiplies by scale to position it. It then issues one
 * SpriteBatch.DrawString per pass, drawing any black shadow passes first so the main text lands on
 * top. The wrapper overloads all funnel into the ten-argument DrawTextWithDropShadow, which
 * anchors at the top-left corner or, when right-justified, the bottom-right corner.
 * DrawJustifiedText centres text on both axes, and DrawConcatenatedJustifiedText centres a row of
 * three strings.
 */
using System;
using System.Text;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hirigana_Beat
{
    internal static class TextFunctions
    {
        public static void DrawVerticalCentredTextWithDropShadow(String stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow, bool RightJustified)
        {
            // Raises the text by 42% of its scaled height so Location sits near its vertical
            // middle, then draws it uppercased.
            Vector2 JustifyOffset = ThisFont.MeasureString(stringToDraw) * scale;
            Location.Y -= JustifyOffset.Y * 0.42f;
            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, ThisFont, spritebatch, ScreenResolution, DrawWithDropShadow, RightJustified);
        }

        public static void DrawTextWithDropShadow(String stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow, bool RightJustified)
        {
            // ScreenResolution is not used here, and this overload always uppercases.
            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, ThisFont, spritebatch, DrawWithDropShadow, RightJustified, true);
        }

        public static void DrawWorldOffsetTextWithDropShadow(String stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified, bool ConvertToUpper)
        {
            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, ThisFont, spritebatch, DrawWithDropShadow, RightJustified, ConvertToUpper);
        }

        public static void DrawTextWithDropShadow(String stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified, bool ConvertToUpper)
        {
            Vector2 OffsetSetting = Vector2.Zero;
            if (ConvertToUpper)
            {
                stringToDraw = stringToDraw.ToUpper();
            }
            if (RightJustified)
            {
                // The full measured size is subtracted, height included, so right-justified text
                // ends at Location horizontally and sits above it; a 100x20 measure at scale 2
                // draws from Location minus (200, 40).
                OffsetSetting = ThisFont.MeasureString(stringToDraw);
            }
            // Three black copies at fixed offsets of 4 units left, down, and both, which do not
            // scale with the text; they use opaque black and ignore Alpha, unlike the main pass.
            if (DrawWithDropShadow)
            {
                spritebatch.DrawString(ThisFont, stringToDraw, (new Vector2(Location.X - 4f, Location.Y + 4f) - (OffsetSetting * scale)), Color.Black, 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0f);
                spritebatch.DrawString(ThisFont, stringToDraw, (new Vector2(Location.X + 0f, Location.Y + 4f) - (OffsetSetting * scale)), Color.Black, 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0f);
                spritebatch.DrawString(ThisFont, stringToDraw, (new Vector2(Location.X - 4f, Location.Y + 0f) - (OffsetSetting * scale)), Color.Black, 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0f);
            }
            spritebatch.DrawString(ThisFont, stringToDraw, Location - (OffsetSetting * scale), (clr * Alpha), 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Builds a six-character string by copying characters by position out of the float's
        /// default string form, which follows the current culture, and filling missing positions
        /// with '0'. The template depends on 60 minus Value: at least 10, at least 1, or less.
        /// </summary>
        public static string GetFloatTo3DecimalPoints(float Value)
        {
            String ValueString = Convert.ToString(Value);
            StringBuilder ValueStringBld = new StringBuilder("      ");
            // Covers a Value of at most 50; 5 gives "5", which is shorter than two characters, so
            // the result is "05.000".
            if ((60f - Value) >= (10f))
            {
                ValueStringBld[0] = ValueString.Length > 1 ? ValueString[0] : '0';
                ValueStringBld[1] = ValueString[ValueString.Length > 1 ? 1 : 0];
                ValueStringBld[2] = '.';
                if (ValueString.Length > 2)
                {
                    ValueStringBld[3] = ValueString[2];
                }
                else
                {
                    ValueStringBld[3] = '0';
                }
                if (ValueString.Length > 3)
                {
                    ValueStringBld[4] = ValueString[3];
                }
                else
                {
                    ValueStringBld[4] = '0';
                }
                if (ValueString.Length > 4)
                {
                    ValueStringBld[5] = ValueString[4];
                }
                else
                {
                    ValueStringBld[5] = '0';
                }
            }
            else if ((60f - Value) >= (1f))
            {
                // Covers a Value between 50 and 59: one leading character, then '.', then the next
                // two characters, with the last two places left as spaces.
                ValueStringBld[0] = ValueString[0];
                ValueStringBld[1] = '.';
                if (ValueString.Length > 1)
                {
                    ValueStringBld[2] = ValueString[1];
                }
                else
                {
                    ValueStringBld[2] = '0';
                }
                if (ValueString.Length > 2)
                {
                    ValueStringBld[3] = ValueString[2];
                }
                else
                {
                    ValueStringBld[3] = '0';
                }
                ValueStringBld[4] = ' ';
            }
            else
            {
                // Covers a Value above 59: "0." followed by the first two characters of the
                // string, with the rest left as spaces.
                ValueStringBld[0] = '0';
                ValueStringBld[1] = '.';
                if (ValueString.Length > 0)
                {
                    ValueStringBld[2] = ValueString[0];
                }
                else
                {
                    ValueStringBld[2] = '0';
                }
                if (ValueString.Length > 1)
                {
                    ValueStringBld[3] = ValueString[1];
                }
                else
                {
                    ValueStringBld[3] = '0';
                }
            }
            return ValueStringBld.ToString();
        }

        public static void DrawConcatenatedJustifiedText(String FirststringToDraw, float Firstscale, Color Firstclr, float FirstAlpha, String SecondstringToDraw, float Secondscale, Color Secondclr, float SecondAlpha, String ThirdstringToDraw, float Thirdscale, Color Thirdclr, float ThirdAlpha, Vector2 Location, SpriteFont BigFont, SpriteBatch spritebatch, bool Uppercase)
        {
            if (Uppercase)
            {
                FirststringToDraw = FirststringToDraw.ToUpper();
                SecondstringToDraw = SecondstringToDraw.ToUpper();
                ThirdstringToDraw = ThirdstringToDraw.ToUpper();
            }
            // Each measure is scaled by its own string's scale before summing, so strings of
            // different sizes still centre as a group.
            Vector2 FirststringMeasure = BigFont.MeasureString(FirststringToDraw) * Firstscale;
            Vector2 SecondstringMeasure = BigFont.MeasureString(SecondstringToDraw) * Secondscale;
            Vector2 ThirdstringMeasure = BigFont.MeasureString(ThirdstringToDraw) * Thirdscale;
            // Only X of this is used; with scaled widths of 100, 50 and 30, the total is 180, so
            // the first string starts 90 left of Location.X and the others follow at +100 and +150
            // from there.
            Vector2 Justify = Location - (FirststringMeasure + SecondstringMeasure + ThirdstringMeasure) * 0.5f;
            Justify.Y = Location.Y;
            // Each string is raised by 80% of its own scaled height, so Location.Y falls 80% of
            // the way down each one and strings of differing heights line up.
            float VerticalCenter = 0.8f;
            spritebatch.DrawString(BigFont, FirststringToDraw, new Vector2(Justify.X, Location.Y - FirststringMeasure.Y * VerticalCenter), Firstclr * FirstAlpha, 0f, new Vector2(0, 0), Firstscale, SpriteEffects.None, 0f);
            spritebatch.DrawString(BigFont, SecondstringToDraw, new Vector2(Justify.X + FirststringMeasure.X, Location.Y - SecondstringMeasure.Y * VerticalCenter), Secondclr * SecondAlpha, 0f, new Vector2(0, 0), Secondscale, SpriteEffects.None, 0f);
            spritebatch.DrawString(BigFont, ThirdstringToDraw, new Vector2(Justify.X + FirststringMeasure.X + SecondstringMeasure.X, Location.Y - ThirdstringMeasure.Y * VerticalCenter), Thirdclr * ThirdAlpha, 0f, new Vector2(0, 0), Thirdscale, SpriteEffects.None, 0f);
        }

        public static void DrawJustifiedText(String stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont BigFont, SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow, bool Uppercase)
        {
            if (Uppercase)
            {
                stringToDraw = stringToDraw.ToUpper();
            }
            Vector2 JustifyOffset = BigFont.MeasureString(stringToDraw);
            if (DrawWithDropShadow)
            {
                // Shadow alpha drops to a third whenever the text is partly transparent, so
                // shadows fade out ahead of the text; at full Alpha they are opaque black.
                float Pass2Alpha = Alpha;
                if (Alpha < 1f)
                {
                    Pass2Alpha = Alpha * 0.33f;
                }
                
                // The shadow offset is ScreenResolution.X / 400, so it scales with the display:
                // 3.2 units at a width of 1280, applied down, left, and both.
                spritebatch.DrawString(BigFont, stringToDraw, new Vector2(((Location.X - ((JustifyOffset.X / 2f) * scale)) - (ScreenResolution.X / 400f)), (Location.Y - ((JustifyOffset.Y / 2f) * scale) + (ScreenResolution.X / 400f))), Color.Black * Pass2Alpha, 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0f);
                spritebatch.DrawString(BigFont, stringToDraw, new Vector2(((Location.X - ((JustifyOffset.X / 2f) * scale))), (Location.Y - ((JustifyOffset.Y / 2f) * scale) + (ScreenResolution.X / 400f))), Color.Black * Pass2Alpha, 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0f);
                spritebatch.DrawString(BigFont, stringToDraw, new Vector2(((Location.X - ((JustifyOffset.X / 2f) * scale)) - (ScreenResolution.X / 400f)), (Location.Y - ((JustifyOffset.Y / 2f) * scale))), Color.Black * Pass2Alpha, 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0f);
            }
            // Centred on Location in both axes by subtracting half the scaled measure.
            spritebatch.DrawString(BigFont, stringToDraw, new Vector2(((Location.X - ((JustifyOffset.X / 2f) * scale))), (Location.Y - ((JustifyOffset.Y / 2f) * scale))), (clr * Alpha), 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0f);
        }
    }
}
