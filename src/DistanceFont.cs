/*
 * Loads a distance-field font from two sources: a texture through the content manager, and a
 * binary ".fnt" file beside it in the content root. The binary file has a header of line height,
 * field range and generation scale as floats and a glyph count as an int, followed by one
 * fixed-layout record per glyph. The glyphs are indexed by character in a dictionary, which
 * FindGlyph reads and MeasureString uses to add up advances. Load must finish before any lookup,
 * because the constructor is what fills the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using System.IO;

namespace Hirigana_Beat
{
    class DistanceFont
    {
        readonly Texture2D texture;
        readonly Glyph[] glyphs;

        /// <summary>
        /// Built once in the constructor from the glyph array and keyed by each glyph's character,
        /// so a lookup costs one dictionary probe instead of a scan of the array.
        /// </summary>
        readonly Dictionary<char, Glyph> lookup;

        /// <summary>
        /// Height of a line of text in virtual resolution pixels.
        /// </summary>
        readonly float height;

        /// <summary>
        /// Distance Field range in virtual resolution pixels.
        /// </summary>
        readonly float range;

        /// <summary>
        /// Scale used when generating the distance field.
        /// </summary>
        readonly float scale;

        /// <summary>
        /// The glyph array is stored as passed in. Each character must appear only once, because
        /// Dictionary.Add throws an ArgumentException on a duplicate key, and that would fail the
        /// whole load.
        /// </summary>
        public DistanceFont(Texture2D texture, Glyph[] glyphs, float height, float range, float scale)
        {
            this.texture = texture;
            this.glyphs = glyphs;

            lookup = new Dictionary<char, Glyph>();

            this.height = height;
            this.range = range;
            this.scale = scale;

            for (int i = 0; i < glyphs.Length; i++)
            {
                lookup.Add(glyphs[i].character, glyphs[i]);
            }
        }

        public static DistanceFont Load(ContentManager content, string name)
        {
            var texture = content.Load<Texture2D>(name);

            // These are all in "pixels" relating to Distance Font's virtual resolution (which you can get from DistanceFont.Scale).
            using (var stream = TitleContainer.OpenStream(Path.Combine(content.RootDirectory, name + ".fnt")))
            using (var reader = new BinaryReader(stream))
            {
                // The header is read in a fixed order: height, range, scale, then the glyph count.
                // Reading in any other order would misread every later field.
                var height = reader.ReadSingle();
                var range = reader.ReadSingle();
                var scale = reader.ReadSingle();
                var count = reader.ReadInt32();
                // A count of zero gives an empty font in which every character is missing and
                // every measured width is zero.
                var glyphs = new Glyph[count];

                for (int i = 0; i < count; i++)
                {
                    var glyph = new Glyph();
                    // Each record is 36 bytes: an int character code, the ox and oy floats, four
                    // ints for the rectangle, and the advance float. The int-to-char cast runs
                    // unchecked, so only the low 16 bits of the code are kept.
                    glyph.character = (char)reader.ReadInt32();
                    glyph.ox = reader.ReadSingle();
                    glyph.oy = reader.ReadSingle();
                    var x = reader.ReadInt32();
                    var y = reader.ReadInt32();
                    var w = reader.ReadInt32();
                    var h = reader.ReadInt32();
                    glyph.rectangle = new Rectangle(x, y, w, h);
                    glyph.advance = reader.ReadSingle();
                    glyphs[i] = glyph;
                }

                return new DistanceFont(texture, glyphs, height, range, scale);
            }
        }

        /// <summary>
        /// Returns the summed advances as X and the fixed line height as Y, with no kerning. For
        /// example, "ab" with advances 10 and 12 gives (22, height), and an empty string gives (0,
        /// height).
        /// </summary>
        public Vector2 MeasureString(string text)
        {
            float offset = 0f;

            for (int i = 0; i < text.Length; i++)
            {
                var character = text[i];

                var glyph = FindGlyph(character);

                // A character without a glyph adds no width, so unknown characters are dropped
                // from the measurement.
                if (glyph != null)
                {
                    offset += glyph.advance;
                }
            }

            return new Vector2(offset, height);
        }

        public Texture2D Texture
        {
            get { return texture; }
        }

        public Glyph[] Glyphs
        {
            get { return glyphs; }
        }

        public float Range
        {
            get { return range; }
        }

        public float Scale
        {
            get { return scale; }
        }

        #region Internal

        /// <summary>
        /// Returns null for a missing character instead of throwing, so every caller has to check
        /// the result.
        /// </summary>
        public Glyph FindGlyph(char character)
        {
            Glyph glyph;

            if (!lookup.TryGetValue(character, out glyph))
            {
                return null;
            }

            return glyph;
        }

        public class Glyph
        {
            public char character;
            public float ox;
            public float oy;
            public Rectangle rectangle;
            public float advance;
        }

        #endregion
    }
}
