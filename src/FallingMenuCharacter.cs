/*
 * Animates one reusable hiragana particle for menu and feedback effects. A caller picks one of
 * three Spawn methods, each of which fills the fields only when the instance is inactive and
 * returns whether it claimed it, so an array of these works as a pool. UpdatefallingHiragana then
 * moves the active particle each frame. It adds downward acceleration only when told the particle
 * is exploding, and it deactivates the particle once it leaves the screen. DrawFallingHiragana and
 * DrawExplodingHiragana render the same state: the first always as distance-font text, the second
 * as text or as a sprite depending on the character set.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hirigana_Beat
{
    internal class FallingMenuCharacter
    {
        private Vector2 Location;
        /// <summary>
        /// Velocity per second; UpdatefallingHiragana adds Speed * DeltaTime to Location each
        /// frame.
        /// </summary>
        private Vector2 Speed;
        /// <summary>
        /// Set by the Spawn methods and cleared by UpdatefallingHiragana when the particle leaves
        /// the screen; nothing moves or draws while it is false.
        /// </summary>
        public bool Active;
        private float scale;
        private Game1.StructCharacterArray Character;
        private Color DrawColor;
        private float AlphaValue;
        /// <summary>
        /// Downward acceleration added to Speed.Y per second, but only in updates passed Exploding
        /// = true; each Spawn method resets it (800, or 2000 for tap bursts).
        /// </summary>
        float yFallSpeed = 800f;

        public FallingMenuCharacter()
        {

        }

        /// <summary>
        /// Claims this slot for a burst after an answer, with a random velocity whose components
        /// each fall in -305..304, half alpha, and a colour chosen from Correct unless the special
        /// case below applies. Returns false and changes nothing when the slot is already active.
        /// </summary>
        public bool SpawnExplodingHiragana(Random Rnd, Vector2 ScreenResolution, Button[] ButtonArray, Game1.StructCharacterArray CurrentCharacter, bool Correct, Vector2 SpawnLocation)
        {
            bool FoundOne = false;
            if (!Active)
            {
                AlphaValue = 0.5f;
                // Scale follows screen width with 1300 as the reference: a width of 1300 gives
                // 1.0, and 650 gives 0.5.
                scale = (ScreenResolution.X / 1300f);
                Character = CurrentCharacter;
                Location = SpawnLocation;
                Speed = new Vector2(Rnd.Next(-305, 305), Rnd.Next(-305, 305));
                yFallSpeed = 800f;
                // Character was just copied from CurrentCharacter, so this tests the passed
                // character; that one case overrides the colour, is flung 2.5 times faster and is
                // drawn at 0.4 of the scale.
                if (Character.StoredCharacter == 6 && CurrentCharacter.CharacterSet == 0)
                {
                    DrawColor = Color.Yellow;
                    Speed *= 2.5f;
                    AlphaValue = 0.5f;
                    scale *= 0.4f;
                }
                else if (Correct)
                {
                    DrawColor = (new Color(20, 140, 20));
                }
                else
                {
                    DrawColor = (new Color(160, 20, 20));
                }
                Active = true;
                FoundOne = true;
            }
            return FoundOne;
        }

        public bool SpawnTapExplodingHiragana(Random Rnd, Vector2 ScreenResolution, Vector2 SpawnLocation, int NumberOfStandardHiragana)
        {
            bool FoundOne = false;
            if (!Active)
            {
                AlphaValue = 0.5f;
                scale = (ScreenResolution.X / 1300f);
                // The random pick is in 0..NumberOfStandardHiragana-1, and CharacterSet 1 makes
                // DrawExplodingHiragana use distancefonts[0] and text entry 3.
                Character.StoredCharacter = Rnd.Next(0, NumberOfStandardHiragana);
                Character.CharacterSet = 1;
                Location = SpawnLocation;
                Speed = new Vector2(Rnd.Next(-305, 305), Rnd.Next(-305, 305));
                // A stronger pull than the other spawns, so tap bursts drop away sooner; each
                // colour channel is random in 0..255 with full opacity.
                yFallSpeed = 2000f;
                scale *= 0.8f;
                DrawColor = (new Color(Rnd.Next(0,256), Rnd.Next(0, 256), Rnd.Next(0, 256), 255));
                Active = true;
                FoundOne = true;
            }
            return FoundOne;
        }

        public bool SpawnFallingHiragana(Random Rnd, Vector2 ScreenResolution, Button[] ButtonArray, int NumberOfStandardHiragana)
        {
            float ImageFrameWidth = 128f;
            bool FoundOne = false;
            if (!Active)
            {
                scale = ScreenResolution.X / 1300f;
                FoundOne = true;
                // X is drawn from -128*scale up to just under width+128, so some particles start
                // partly off either side; Y places the glyph one frame height above the top edge.
                Location.X = Rnd.Next((int)(-ImageFrameWidth * scale), (int)(ScreenResolution.X + ImageFrameWidth));
                Location.Y = -(ImageFrameWidth * scale);
                Character.StoredCharacter = Rnd.Next(0, NumberOfStandardHiragana);
                Character.CharacterSet = 1;
                AlphaValue = 0.1f;
                // ButtonArray must hold an entry for every index below NumberOfStandardHiragana,
                // since the chosen character indexes it here.
                ButtonArray[Character.StoredCharacter].SetColours(false, 0f, 1f, 1f, 1f, 1f, 1f, 1f);
                // Only vertical speed, 20..54 per second; falling menu particles get no
                // acceleration, so this stays a constant drift.
                Speed = new Vector2(0, Rnd.Next(20, 55));
                yFallSpeed = 800f;
                DrawColor = Color.White;
                Active = true;
            }
            return FoundOne;
        }

        public void UpdatefallingHiragana(float DeltaTime, Vector2 ScreenResolution, bool Exploding)
        {
            if (Active)
            {
                Location += (Speed * DeltaTime);
                float SuppliedYRes = ScreenResolution.Y;
                // On dual-screen platforms the particle may fall through both stacked screens, so
                // the bottom limit doubles.
                if (FlagSettings.Platform_DualScreen)
                {
                    SuppliedYRes *= 2f;
                }
                // Deactivates only past the bottom or either side, with a 256*scale margin; there
                // is no top limit, so an upward burst stays active until it comes back down or
                // exits sideways.
                if ((Location.Y > (SuppliedYRes + (256f * scale))) || (Location.X < (0f - (256f * scale))) || (Location.X > (256f * scale) + ScreenResolution.X))
                {
                    Active = false;
                }
                if (Exploding)
                {
                    // Acceleration is added after the position step, so it affects movement from
                    // the next frame on; at 800 and a DeltaTime of 0.016, Speed.Y grows by 12.8
                    // per frame.
                    Speed.Y += (yFallSpeed * DeltaTime);
                }
            }
        }

        public void DrawFallingHiragana(Button[] ButtonArray, DistanceFont[] distancefonts, DistanceFontSpriteBatch hiraganaSpriteBatch)
        {
            if (Active)
            {
                float CenteringOffsetX = 0f;
                float CenteringOffsetY = 0f;
                // On 3DS the second viewport is drawn shifted up by one screen height, and the
                // other viewport is shifted right by half the top-screen offset times the zoom, so
                // one coordinate space spans both screens.
                if (FlagSettings.PlatformIs3DS)
                {
                    if (SplitScreenController.CurrentViewport == 1)
                    {
                        CenteringOffsetY = -Game1.ScreenResolution.Y;
                    }
                    else
                    {
                        CenteringOffsetX = (SplitScreenController.TopScreenOffsetFor3DS * 0.5f) * SplitScreenController.WindowsScreenResZoom;
                    }
                }
                // The colour is multiplied by AlphaValue rather than given a separate alpha, so
                // falling glyphs draw at 0.1 opacity.
                hiraganaSpriteBatch.DrawString(distancefonts[0], Button.characterstrings[Character.StoredCharacter].ReturnLanguage(Character.CharacterSet + 2), Location.X + CenteringOffsetX, Location.Y + CenteringOffsetY, scale, DistanceFontAlign.Center, (DrawColor * AlphaValue));
            }
        }
        public void DrawExplodingHiragana(Button[] ButtonArray, SpriteBatch spritebatch, Texture2D GestureSheet, DistanceFont[] distancefonts, DistanceFontSpriteBatch hiraganaSpriteBatch)
        {
            if (Active)
            {
                // Set 0 draws a fixed sprite from GestureSheet through the character's button: its
                // DrawRect is swapped for the sprite's rectangle and restored right after, so the
                // button's own drawing is unaffected.
                if (Character.CharacterSet == 0)
                {
                    Rectangle OriginalRect = ButtonArray[Character.StoredCharacter].DrawRect;
                    ButtonArray[Character.StoredCharacter].DrawRect = (new Rectangle(529, 152, 64, 64));
                    ButtonArray[Character.StoredCharacter].DrawCustomColourNonUniform(spritebatch, GestureSheet, Location, new Vector2(scale,scale), DrawColor, AlphaValue, 0f, true);
                    ButtonArray[Character.StoredCharacter].DrawRect = OriginalRect;
                }
                else  if (Character.CharacterSet >= 1)
                {
                    // Sets from 1 upward choose distancefonts[CharacterSet - 1].
                    hiraganaSpriteBatch.DrawString(distancefonts[Character.CharacterSet - 1], Button.characterstrings[Character.StoredCharacter].ReturnLanguage(Character.CharacterSet + 2), Location.X, Location.Y, scale, DistanceFontAlign.Center, (DrawColor * AlphaValue));
                }
            }
        }
    }
}
