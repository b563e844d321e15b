/*
 * Draws text from a DistanceFont texture in two passes that share one AlphaTestEffect, which keeps
 * only texels whose alpha is at least 128. The darken pass multiplies what is already on screen by
 * one minus the text colour's alpha. The lighten pass then adds the text colour on top. Callers
 * must call Begin, then any DrawString calls, then End. End submits every darken draw before any
 * lighten draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Hirigana_Beat {
	/// <summary>
	/// Alignment value v gives a horizontal factor of v%3 and a vertical factor of v/3, each in
	/// half sizes: Center (4) shifts text left and up by half its size.
	/// </summary>
	enum DistanceFontAlign { TopLeft = 0, Center = 4 }

	class DistanceFontSpriteBatch {
		GraphicsDevice device;
		AlphaTestEffect effect;
		SpriteBatch darken;
		SpriteBatch lighten;
		
		public DistanceFontSpriteBatch(GraphicsDevice device, ContentManager content) {
			this.device = device;
			this.effect = new AlphaTestEffect(device);
			this.darken = new SpriteBatch(device);
			this.lighten = new SpriteBatch(device);
		}
		
		public void Begin() {
			// A custom effect replaces SpriteBatch's own transform, so this projection maps pixels
			// from the top-left with Y pointing down. The half-pixel shift aligns texels with
			// screen pixels.
			var projection = Matrix.CreateOrthographicOffCenter(0, Game1.ScreenResolution.X, Game1.ScreenResolution.Y, 0, 0, 1);
			var halfPixelOffset = Matrix.CreateTranslation(-0.5f, -0.5f, 0);
			
			effect.VertexColorEnabled = true;
			effect.World = Matrix.Identity;
			effect.View = Matrix.Identity;
			effect.Projection = halfPixelOffset * projection;
			effect.ReferenceAlpha = 128;
			effect.AlphaFunction = CompareFunction.GreaterEqual;
			
			var darkenBlendState = new BlendState();
			darkenBlendState.ColorSourceBlend = Blend.Zero;
			darkenBlendState.AlphaSourceBlend = Blend.Zero;
			darkenBlendState.ColorDestinationBlend = Blend.SourceColor;
			darkenBlendState.AlphaDestinationBlend = Blend.SourceAlpha;
			darken.Begin(SpriteSortMode.Deferred, darkenBlendState, SamplerState.LinearClamp, DepthStencilState.None, RasterizerState.CullNone, effect);
			
			var lightenBlendState = new BlendState();
			lightenBlendState.ColorSourceBlend = Blend.One;
			lightenBlendState.AlphaSourceBlend = Blend.One;
			lightenBlendState.ColorDestinationBlend = Blend.One;
			lightenBlendState.AlphaDestinationBlend = Blend.One;
			lighten.Begin(SpriteSortMode.Deferred, lightenBlendState, SamplerState.LinearClamp, DepthStencilState.None, RasterizerState.CullNone, effect);
		}
		
		public void DrawString(DistanceFont font, String text, float x, float y, float scale, Color color) {
			DrawString(font, text, x, y, scale, DistanceFontAlign.TopLeft, color);
		}
		
		/// <summary>
		/// Each glyph is placed at its offset times the scale, then the pen advances. Characters
		/// with no glyph in the font are skipped, and they add no advance.
		/// </summary>
		public void DrawString(DistanceFont font, String text, float x, float y, float scale, DistanceFontAlign align, Color color) {
			scale *= font.Scale;
			Vector2 size = font.MeasureString(text) * scale;
			float offsetX = x - (int)align % 3 * size.X * 0.5f;
			float offsetY = y - (int)align / 3 * size.Y * 0.5f;
			for(int i = 0; i < text.Length; i++) {
				var glyph = font.FindGlyph(text[i]);
				if(glyph != null) {
					var rect = new Rectangle((int)(offsetX + glyph.ox * scale), (int)(offsetY + glyph.oy * scale), (int)(glyph.rectangle.Width * scale), (int)(glyph.rectangle.Height * scale));
					darken.Draw(font.Texture, rect, glyph.rectangle, new Color(255 - color.A, 255 - color.A, 255 - color.A, 255));
					lighten.Draw(font.Texture, rect, glyph.rectangle, new Color(color.R, color.G, color.B, (byte)255));
					offsetX += glyph.advance * scale;
				}
			}
		}
		
		public void End() {
			darken.End();
			lighten.End();
		}
	}
}
