/*
 * Implements a tappable button drawn from repeated frame tiles with a text label, which can
 * optionally slide in from off-screen. When transitions are on, the constructor moves the button
 * outward from the screen centre and sets its on-screen spot as the lerp goal. UpdateButton then
 * moves it each frame once spawndelay runs out, enables taps when it is close to that spot, and
 * consumes the tap it handles. LerpOffScreen turns the goal back to the off-screen start.
 * UpdateButtonAction flips the toggle state or flashes the colours, then refreshes the label.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
namespace Hirigana_Beat
{
    class FramedButton : GameObject
    {
        /// <summary>
        /// A non-zero value replaces the localized label with the number, but only when
        /// SetButtonName next runs; the constructor runs it before a caller can assign this field.
        /// </summary>
        public int LevelIndex;
        int TileCount;
        String ButtonName;
        public ButtonResult buttonresult;
        bool CanToggle = false;
        public bool ToggledOn;
        GameObject ButtonText;
        bool Transitiononandoffscreen;
        /// <summary>
        /// TargetLocation is the on-screen spot given to the constructor, OriginalLocation is the
        /// off-screen start, and ActiveTargetLocation is whichever of the two the lerp currently
        /// heads for.
        /// </summary>
        Vector2 TargetLocation;
        Vector2 OriginalLocation;
        Vector2 ActiveTargetLocation;
        static float TileWidth = 8f;
        /// <summary>
        /// Seconds UpdateButton waits, counting down, before movement starts; it only counts down
        /// while the button is away from its goal.
        /// </summary>
        public float spawndelay;
        public float spawndelaydefault;
        /// <summary>
        /// Becomes true only once a moving button gets within 30 units of its on-screen spot;
        /// buttons without transitions ignore it and always take taps.
        /// </summary>
        bool CanClick;

        public FramedButton(ButtonResult btnr, Vector2 location, bool Toggleable, int tilecount, Vector2 ScreenResolution, bool bTransitiononandoffscreen)
        {
            Transitiononandoffscreen = bTransitiononandoffscreen;
            buttonresult = btnr;
            vLocation = location;
            CanToggle = Toggleable;
            ToggledOn = false;
            ButtonText = new GameObject();
            ButtonText.scale = ScreenResolution.X * 0.001f;
            TileCount = tilecount;
            DrawtoRectangle = true;
            DrawRect = new Rectangle(72, 32, Convert.ToInt32(TileWidth), Convert.ToInt32(TileWidth));
            DrawOrigin = new Vector2(4, 12);
            scale = ScreenResolution.X * 0.003f;
            CanClick = false;
            LerpTimer = 0f;
            if (Transitiononandoffscreen)
            {
                setTargetLocation(ScreenResolution);
            }
            else
            {
                bActive = true;
                TargetLocation = vLocation;
                OriginalLocation = vLocation;
                ActiveTargetLocation = vLocation;
            }
            ButtonText.SetDefaults();
            SetDefaults();
            SetColours(false, 0.0f, 0, 0, 0, 0, 0, 0);
            SetButtonName();
            // Overrides what setTargetLocation stored, so a transitioning button begins at its
            // off-screen start and heads on-screen; in the other case the value is unchanged.
            ActiveTargetLocation = TargetLocation;
        }

        public void setTargetLocation(Vector2 ScreenResolution)
        {
            bActive = false;
            CanClick = false;
            // Direction from the screen centre to the button, used to push it straight outward.
            Vector2 NormLocation = vLocation - (ScreenResolution * 0.5f);
            if (NormLocation == Vector2.Zero)
            {
                // A button exactly at the centre would give a zero vector, which cannot be
                // normalized, so it is sent downward instead.
                NormLocation = new Vector2(0, 1);
            }
            NormLocation.Normalize();
            TargetLocation = vLocation;
            // The offset is 0.6 of the resolution per axis along that direction; with 1280x720 and
            // a button at (640, 600), the direction is (0, 1), so it starts at (640, 1032).
            OriginalLocation = vLocation + (NormLocation * (ScreenResolution * 0.6f));
            vLocation = OriginalLocation;
            ActiveTargetLocation = vLocation;
        }

        /// <summary>
        /// Restarts the lerp timer and aims the button back at its off-screen start; CanClick is
        /// cleared on the next moving update.
        /// </summary>
        public void LerpOffScreen()
        {
            LerpTimer = 0f;
            ActiveTargetLocation = OriginalLocation;
        }

        public void SetButtonName()
        {
            ButtonName = "NULL STRING";
            if (buttonresult == ButtonResult.GoBack)
            {
                ButtonName = GameText.Localize(1);
            }
            else if (buttonresult == ButtonResult.StartLevel)
            {
                ButtonName = GameText.Localize(2);
            }
            // Runs after the result-based choice, so a level number wins over it.
            if (LevelIndex != 0)
            {
                ButtonName = Convert.ToString(LevelIndex);
            }
        }

        public bool UpdateButton(ref Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            ButtonText.UpdateColours(DeltaTime);
            UpdateColours(DeltaTime);
            bool TapCollided = false;
            if (vLocation != ActiveTargetLocation)
            {
                if (spawndelay <= 0f)
                {
                    float LerpSpeed = 0.8f;
                    if(ActiveTargetLocation == OriginalLocation)
                    {
                        // Leaving the screen uses a faster rate than arriving.
                        LerpSpeed = 1.3f;
                    }
                    CanClick = false;
                    MathStuff.LerpVector(DeltaTime * LerpSpeed, 0.5f, 0.2f, ref LerpTimer, ActiveTargetLocation, ref vLocation);
                    // Measured to TargetLocation rather than the current goal, so a button sliding
                    // off never becomes clickable.
                    if (!CanClick && ((TargetLocation - vLocation).Length() < 30f))
                    {
                        CanClick = true;
                    }
                }
                else
                {
                    spawndelay -= DeltaTime;
                }
            }
            if (CanClick || (!Transitiononandoffscreen))
            {
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    // Entries with negative X count as empty, and only the first hit is taken per
                    // call.
                    if ((MultiTouchTapArray[i].X >= 0) && (TapCollided == false))
                    {
                        TapCollided = MathStuff.CheckPointCollision(true, vLocation, scale, TileWidth * (TileCount + 1), 30f, MultiTouchTapArray[i]);
                        if (TapCollided)
                        {
                            // Moves the used tap far off-screen so other buttons checking the same
                            // array later this frame cannot react to it.
                            MultiTouchTapArray[i] = new Vector2(-2000);
                        }
                    }
                }
                if (TapCollided == true)
                {
                    UpdateButtonAction();
                }
            }
            return TapCollided;
        }

        public void UpdateButtonAction()
        {
            // Toggle buttons flip ToggledOn and set colours for the new state; other buttons get a
            // single colour flash.
            if (CanToggle)
            {
                ToggledOn = !ToggledOn;
                if (ToggledOn)
                {
                    ButtonText.SetColours(true, 0.2f, 0.5f, 1f, 0.5f, 0.5f, 1f, 0.5f);
                    SetColours(true, 0.2f, 0, 0, 0, 0.7f, 1f, 0.7f);
                }
                else
                {
                    ButtonText.SetColours(true, 0.2f, 0.5f, 1f, 0.5f, 1f, 1f, 1f);
                    SetColours(true, 0.2f, 0, 0, 0, 1f, 1f, 1f);
                }
            }
            else
            {
                ButtonText.SetColours(true, 0.8f, 0.5f, 1f, 0.5f, 1, 1, 1);
                SetColours(true, 0.8f, 0.7f, 1f, 0.7f, 1, 1, 1);
            }
            SetButtonName();
        }

        public void DrawButton(SpriteBatch pointspritebatch, Texture2D TileSheet, SpriteFont gamefont, Vector2 ScreenResolution)
        {
            // DrawRect is shared with Draw, so it is reset for each piece: middle tiles, left cap,
            // right cap. With TileCount 4 and a tile width times scale of 24, the middle tiles
            // land at X-36, X-12, X+12 and X+36, the left cap at X-60 and the right cap at X+60,
            // counting the fixed 12 added to every piece.
            DrawRect = new Rectangle(232, 24, 8, 24);
            for (int i = 0; i < TileCount; i++)
            {
                Draw(pointspritebatch, TileSheet, new Vector2(vLocation.X - (((TileCount * 0.5f) * (TileWidth * scale))) + (i * (TileWidth * scale)) + ((TileWidth * 1.5f) * 1f), vLocation.Y), scale, 0f, true);
            }
            DrawRect = new Rectangle(224, 24, 8, 24);
            Draw(pointspritebatch, TileSheet, new Vector2(vLocation.X - ((((TileCount + 2) * 0.5f) * (TileWidth * scale))) + ((TileWidth * 1.5f) * 1f), vLocation.Y), scale, 0f, true);
            DrawRect = new Rectangle(240, 24, 8, 24);
            Draw(pointspritebatch, TileSheet, new Vector2((vLocation.X + ((((TileCount + 0) * 0.5f) * (TileWidth * scale))) + ((TileWidth * 1.5f) * 1f)), vLocation.Y), scale, 0f, true);
            // The label is centred on vLocation, uppercased and drawn with the button's own fade
            // alpha.
            TextFunctions.DrawJustifiedText(ButtonName, ButtonText.scale, vLocation, ButtonText.GetColour(), fAlpha, gamefont, pointspritebatch, ScreenResolution, false, true);
        }
    }
}
