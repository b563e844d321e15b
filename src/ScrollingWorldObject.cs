#region using directives

using System;
using System.Linq;
using Engine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

#endregion

// This is the texture2d class with helper members enabled, including scrolling ability


namespace Hirigana_Beat
{
    /// <summary>
    /// One pooled scenery or particle piece. It stays inactive until SpawnWorldObject claims it, and
    /// a non-tiled piece becomes inactive again once it scrolls off the left edge.
    /// </summary>
    class ScrollingWorldObject : GameObject
    {
        #region Declarations
        bool Tiled;
        float speed;
        bool SpeedIsClamped;
        public int ObjectTypeIndex;
        bool ScrollWithWorld;

        #endregion


        #region Initialization
        public ScrollingWorldObject(Texture2D tWorldPieces)
        {
            DrawtoRectangle = true;
            tSprite = tWorldPieces;
            Rotation = 0.0f;
        }

        public void ResetPositions(Vector2 ScreenResolution, Vector2 OldScreenResolution, Vector2 ReferenceScreenRes)
        {
            if (this.bActive)
            {
                // Keeps the on-screen proportion after a resolution change. At x=200 of 400 the
                // location becomes 320 at 640.
                Vector2 RelativeLocation = vLocation / OldScreenResolution;
                vLocation = RelativeLocation * ScreenResolution;

                if (ObjectTypeIndex == 1)
                {
                    // The scale is updated first, so the land strip's Y uses the new scale and
                    // the strip sits flush with the bottom edge, as when it spawns.
                    scale = ScreenResolution.X / 400;
                    vLocation.Y = ScreenResolution.Y - 16f * scale;
                }
            }
        }
        /// <summary>
        /// Returns false and changes nothing if the object is already active, so callers can probe
        /// through a pool until one spawns.
        /// </summary>
        public bool SpawnWorldObject(Vector2 ScreenResolution, int ObjectType, System.Random Rnd, int CurrentSong)
        {
            // Rnd.Next has an exclusive upper bound, so this gives 0.40 to 0.59. Only types 2 and
            // above use it, and GenerateObject may override it.
            float RandomSpeed = (Rnd.Next(40, 60) / 100f);
            bool WasSpawnedResult = false;

            if (!bActive)
            {
                ScrollWithWorld = true;
                WasSpawnedResult = true;
                bActive = true;
                ObjectTypeIndex = ObjectType;
                // Base scale maps 400 texture pixels onto the screen width. At 800 wide, scale is
                // 2.
                scale = ScreenResolution.X / 400;

                if (ObjectType >= 2)
                {
                    speed = RandomSpeed;
                }
                // Type 1 is the tiled ground strip: 128x16 pixels, kept flush with the bottom
                // edge.
                if (ObjectType == 1) // First land scroll
                {
                    Tiled = true;
                    vLocation = new Vector2(0.0f, ScreenResolution.Y - 16f * scale);
                    DrawRect = new Rectangle(0, 0, 128, 16);

                    SetAlpha(false, 0.0f, 1f, 1);
                    speed = 1f;     // Set the vertical speed to the state scroll speed right away.
                }
                else if (ObjectType >= 2)
                {
                    // Types 2 and up pick their sprite, scale, position and colours in
                    // GenerateObject. The checks for types 5 and 6 below override part of that.
                    GenerateObject(Rnd, ScreenResolution, CurrentSong);
                }

                if (ObjectType == 5) // Clouds
                {
                    // Clouds move at 7 to 13 on their own, driven by time instead of world scroll.
                    speed = Rnd.Next(7, 14);
                    ScrollWithWorld = false;
                }

                if (ObjectType == 6) // background Mt fuji etc
                {
                    Tiled = true;
                    vLocation = new Vector2(0.0f, ScreenResolution.Y - ScreenResolution.Y / 960f);
                    DrawRect = new Rectangle(0, 480, 496, 128);

                    SetAlpha(false, 0.0f, 1f, 1);
                    speed = 1f;     // Set the vertical speed to the state scroll speed right away.
                    DrawOrigin = Vector2.Zero;
                }
            }
            return WasSpawnedResult;
        }
        /// <summary>
        /// XPosition and YPosition are fractions of the screen size. 1 places the object at the
        /// right or bottom edge.
        /// </summary>
        private void CalculateDefaultPosition(Vector2 ScreenResolution, float XPosition, float YPosition)
        {
            vLocation = new Vector2(ScreenResolution.X * XPosition, ScreenResolution.Y * YPosition);

            if (FlagSettings.PlatformIs3DS)
                vLocation.X += SplitScreenController.TopScreenOffsetFor3DS * SplitScreenController.WindowsScreenResZoom;
        }
        #endregion


        #region Scrolling
        public void UpdateScrollingWorldObjects(Vector2 ScrollDistance, float DeltaTime, Vector2 ScreenResolution, Vector2 ReferenceScreenRes)
        {
            if (ScrollWithWorld)
                this.vLocation += (ScrollDistance * speed);
            else
                this.vLocation.X -= (ScreenResolution.X / 800f) * speed * (DeltaTime);

            // An object counts as off-screen once its whole scaled width has passed x=0.
            float MaxScrollDistanceThenDestroyOrReset = -DrawRect.Width * scale;
            if (FlagSettings.PlatformIs3DS)
                MaxScrollDistanceThenDestroyOrReset -= SplitScreenController.TopScreenOffsetFor3DS * 0.5f * SplitScreenController.WindowsScreenResZoom;
            




            if (vLocation.X < MaxScrollDistanceThenDestroyOrReset)
            {
                if (Tiled)
                    this.vLocation.X += DrawRect.Width * scale;
                else
                    bActive = false;
            }
            UpdateColours(DeltaTime);   // For any objects with a Color Lerp applied - update it
        }
        private void GenerateObject(System.Random Rnd, Vector2 ScreenResolution, int CurrentSong)
        {
            SpeedIsClamped = true;
            int FloorIndex = 0;
            // The upper bound is exclusive, so this gives 0 to 4, one for each of the five floor
            // chunks below.
            int RandomIndex = Rnd.Next(0, 5); // Main chunks of the platform that make it look different.
            if (ObjectTypeIndex >= 2 && ObjectTypeIndex <= 4) // Floor scrolls + detail + properly smaller floor
            {
                if (ObjectTypeIndex == 2) // larger floor platforms
                    FloorIndex = 0;
                else if (ObjectTypeIndex == 3) // smaller platforms
                    FloorIndex = 1;
                else if (ObjectTypeIndex == 4) // Details on platforms
                    FloorIndex = Rnd.Next(0, 2);


                if (RandomIndex == 0)
                    this.DrawRect = new Rectangle(0, 48 + FloorIndex * 176, 128, 176);
                else if (RandomIndex == 1)
                    this.DrawRect = new Rectangle(128, 48 + FloorIndex * 176, 64, 176);
                else if (RandomIndex == 2)
                    this.DrawRect = new Rectangle(192, 48 + FloorIndex * 176, 48, 176);
                else if (RandomIndex == 3)
                    this.DrawRect = new Rectangle(240, 48 + FloorIndex * 176, 80, 176);
                else if (RandomIndex == 4)
                    this.DrawRect = new Rectangle(320, 48 + FloorIndex * 176, 80, 176);


                SetActiveColours(false, CurrentSong);
            }

            DrawOrigin = new Vector2(0, 175);
            // Divisor 350 to 424 gives a slightly random size around the base 400 scale.
            scale = ScreenResolution.X / Rnd.Next(350, 425);
            // Integer division: 100 to 119 divided by 100 is always 1, so the object always sits
            // at the bottom edge.
            float RandomYPosition = Rnd.Next(100, 120) / 100;
            CalculateDefaultPosition(ScreenResolution, 1f, RandomYPosition); // X Pos being 1f here because this is only called when a new platform is born. So default it to smack bang up the right side of the screen.

            /* 
            SPEED SETTING AMOUNT // Added at the end.
            Speed is kept low for the main floor and details objects because otherwise the platforms coming in from the right will take up too much precious time, nit leaving enough room in between them, and 
            then in turn upping the default word scroll speed, which in turn is too fast on the 3DS for proper letter input recognition. You could increase the world scroll speed.
            Clouds can scroll faster to bring them into the foreground, but the Mt Fuji background should be slower, to keep that part of the image in the background just a given - like in many games with parallaxing.
            */

            if (this.ObjectTypeIndex == 5) // Clouds (index 2 is bottom floor, 3 is staircase detail, 4 is detail - icon, text etc.)
            {
                scale = ScreenResolution.X / Rnd.Next(350, 450);
                this.DrawRect = new Rectangle(176 * RandomIndex, 400, 176, 48);
                SetColours(false, 0.0f, 1f, 1, 1, 1, 1, 1);
                SetAlpha(false, 0.0f, 0.3f, 0.3f);
                // Gives 1 minus 0.60 to 1.99, a fraction from 0.4 down to about -1.0, so many
                // clouds start above the top edge.
                RandomYPosition = 1f - Rnd.Next(60, 200) / 100f;
                CalculateDefaultPosition(ScreenResolution, 1f, RandomYPosition);
                DrawOrigin = new Vector2(0, 48f);
            }
            else if (this.ObjectTypeIndex == 7 || this.ObjectTypeIndex == 10 || this.ObjectTypeIndex == 11)   // sukikiri pillars + PARTICLES in the light pillar
            {
                // Bound 4 is exclusive, so the values run 0 to 3, matching the four pillar
                // sprites.
                RandomIndex = Rnd.Next(0, 4);   // 0 with lots of particles, 1 few particles, 2 = bright steam/light, 3 = dimmer lighting. 
                if (RandomIndex == 0)   // a pillar with a lot of particles
                    this.DrawRect = new Rectangle(448, 0, 112, 192);
                else if (RandomIndex == 1)   // a pillar with few particles
                    this.DrawRect = new Rectangle(576, 0, 102, 192);
                else if (RandomIndex == 2)   // bright steam-like light only
                    this.DrawRect = new Rectangle(704, 0, 48, 192);
                else if (RandomIndex == 3)   // dimmer light only
                    this.DrawRect = new Rectangle(768, 0, 64, 192);

                DrawOrigin = new Vector2(0, 192);
                scale = ScreenResolution.X / Rnd.Next(200, 800);

                RandomYPosition = Rnd.Next(100, 120) / 100;
                CalculateDefaultPosition(ScreenResolution, 1f, RandomYPosition);
                SetActiveColours(false, CurrentSong);
                // Larger pillars move faster for depth. Speed is clamped to 1, and alpha is
                // derived from that speed.
                speed = scale / 4;
                speed = MathHelper.Clamp(speed, 0.0f, 1.0f);
                SetAlpha(false, 0.0f, speed / 3f, speed / 3f); // dim the particles down a bit - to sub tle vs background


                if (this.ObjectTypeIndex >= 10) // this is the forground particles
                {
                    int ParticleSpawnChance = 0;

                    // de-spawning chance
                    if (this.ObjectTypeIndex == 11)
                        ParticleSpawnChance = Rnd.Next(0, 4);

                    // de-spawning chance
                    if (ParticleSpawnChance == 0)
                    {
                        this.DrawRect = new Rectangle(134, 11, 4, 5);
                        this.DrawOrigin = new Vector2(0, 5);

                        if (this.ObjectTypeIndex == 10){
                            scale = ScreenResolution.X / Rnd.Next(205, 1400);
                            speed = scale / 4;
                            speed = MathHelper.Clamp(speed, 0.0f, 1.0f);
                            SetAlpha(false, 0.0f, speed / 2.5f, speed / 2.5f); // dim the particles down a bit - to sub tle vs background
                            speed = speed * (3f /4f);
                                    // Scale is multiplied after speed and alpha are taken from it,
                                    // so the tiny 4x5 sprite grows without moving faster.
                                    scale = scale * 30f;
                        }
                        else
                            scale = scale * 10;
                    }
                    else // turn them all off basically. Then set them to spawn back in at screen pos by main game code.
                    {
                        // The hidden case reuses another sprite region and slows to 20 percent of
                        // its speed.
                        this.DrawRect = new Rectangle(512, 256, 32, 64);
                        this.DrawOrigin = new Vector2(0, 64);
                        scale = scale * 1;
                        speed = speed * 0.2f;
                    }

                }
            }
            else if (this.ObjectTypeIndex == 8 || this.ObjectTypeIndex == 12 || this.ObjectTypeIndex == 13)   // sakura stuff
            {
                RandomIndex = Rnd.Next(0, 30);
                SetActiveColours(false, CurrentSong);


                // Petals force index 1 so they never take the large tree sprite.
                if (ObjectTypeIndex == 13)
                    RandomIndex = 1;
                // Index 0 appears about 1 in 30 spawns for types 8 and 12.
                if (RandomIndex == 0)   // a pillar with a lot of particles
                {
                    this.DrawRect = new Rectangle(832, 0, 192, 192);
                    this.DrawOrigin = new Vector2(0, 192);
                    scale = ScreenResolution.X / Rnd.Next(200, 300);

                    RandomYPosition = Rnd.Next(100, 140) / 100;
                    CalculateDefaultPosition(ScreenResolution, 1f, RandomYPosition);
                    // Speed here is still whatever the object held before this call, set at spawn
                    // or left from an earlier use, and it is scaled down.
                    speed = speed * 0.3f;
                }
                else
                {
                    if (ObjectTypeIndex == 12) // leaf particles
                    {
                        this.DrawRect = new Rectangle(456 + Rnd.Next(0, 7) * 16, 336, 16, 16);
                        this.DrawOrigin = new Vector2(0, 16);
                        scale = 2f * ScreenResolution.X / Rnd.Next(400, 600);
                        RandomYPosition = 1f;
                        speed = (scale / 8);
                        this.SetAlpha(false, 0.0f, 0.8f, 0.8f);
                    }
                    else if (ObjectTypeIndex == 13) // petal particles
                    {
                        this.DrawRect = new Rectangle(571, 336, 3, 3);
                        this.DrawOrigin = new Vector2(0, 0);
                        scale = 3f * ScreenResolution.X / Rnd.Next(400, 1200);
                        // Petals start anywhere in the top 80 percent of the screen, from 0.000 to
                        // 0.799.
                        RandomYPosition = Rnd.Next(0, 800) / 1000f;
                        speed = (scale / 40);
                        float randomAlpha = Rnd.Next(50, 100) / 100f;
                        SetAlpha(false, 0.0f, randomAlpha, randomAlpha);
                    }
                    else // petal branches
                    {
                        this.DrawRect = new Rectangle(448, 256, 64, 64);
                        this.DrawOrigin = new Vector2(0, 64);
                        scale = ScreenResolution.X / Rnd.Next(400, 1200);


                        RandomYPosition = Rnd.Next(100, 120) / 100;
                        speed = scale / 3;
                        SetAlpha(false, 0.0f, speed / 3f, speed / 3f);
                    }


                    CalculateDefaultPosition(ScreenResolution, 1f, RandomYPosition);
                    // The clamp keeps every sakura branch's speed within 0 to 1, not only some of
                    // them.
                    speed = MathHelper.Clamp(speed, 0.0f, 1.0f);

                }
            }
            else if (this.ObjectTypeIndex == 9) // Mt Fuji
            {
                RandomIndex = Rnd.Next(0, 4); // Main chunks of the platform that make it look different.
                if (RandomIndex == 0)
                {
                    this.DrawRect = new Rectangle(128, 688, 448, 144);
                    this.DrawOrigin = new Vector2(0, 127);
                }
                else if (RandomIndex == 1)
                {
                    this.DrawRect = new Rectangle(576, 688, 384, 144);
                    this.DrawOrigin = new Vector2(0, 127);
                }
                else if (RandomIndex == 2)
                {
                    this.DrawRect = new Rectangle(0, 832, 576, 192);
                    this.DrawOrigin = new Vector2(0, 192);
                }
                else if (RandomIndex == 3)
                {
                    this.DrawRect = new Rectangle(576, 832, 448, 192);
                    this.DrawOrigin = new Vector2(0, 192);
                }
                scale = ScreenResolution.X / Rnd.Next(350, 425);

                RandomYPosition = Rnd.Next(100, 150) / 100;
                CalculateDefaultPosition(ScreenResolution, 1f, RandomYPosition);
                SetActiveColours(false, CurrentSong);
                speed = (speed * 0.4f);
                // Fuji pieces are slowed to 40 percent, and alpha follows speed, so slower pieces
                // look dimmer.
                SetAlpha(false, 0.0f, speed, speed);
            }
            else if (this.ObjectTypeIndex == 14) // Cloud data
            {
                // Bound 25 is exclusive, so index 0 comes up 1 in 25 spawns.
                RandomIndex = Rnd.Next(0, 25); // 1 in 25 to have all of the data images, not just the number set
                if (RandomIndex == 0)
                {
                    this.DrawRect = new Rectangle(557, 267, 37, 58);
                    this.DrawOrigin = new Vector2(0, 58);
                    scale = ScreenResolution.X / Rnd.Next(80, 800);
                    speed = (scale / 80f);
                }
                else
                {
                    this.DrawRect = new Rectangle(595, 268, 9, 11);
                    this.DrawOrigin = new Vector2(0, 11);
                    scale = ScreenResolution.X / Rnd.Next(300, 900);
                    // Y is set in raw pixels, from 150 to 699, without screen scaling.
                    this.vLocation.Y = Rnd.Next(150, 700);
                    ScrollWithWorld = false;
                    // Small data icons drift on their own with an unclamped speed. At 900 wide and
                    // a divisor of 300, speed is 300.
                    SpeedIsClamped = false;
                    speed = (scale * 100f);
                }

                if (SpeedIsClamped)
                    speed = MathHelper.Clamp(speed, 0.0f, 1.0f);
                SetActiveColours(false, CurrentSong);
            }
            else if (this.ObjectTypeIndex == 15) // flyups (Score and Life)
            {

            }
        }
        public void SetActiveColours(bool DelayedColourSetting, int CurrentSong)
        {
            // Colours are applied only to active objects of types 2 to 4 or 7 and above. Clouds
            // and types 1, 5 and 6 keep their colours.
            if (this.bActive)
            if (ObjectTypeIndex >= 2 && ObjectTypeIndex <= 4 || ObjectTypeIndex >= 7) // Set object colours
            {
                SetAlpha(DelayedColourSetting, 0.5f, 0.4f, 0.4f); // brightness == alpha

                // The CurrentSong values are not in order: 4 is labelled Hakone and 3 is labelled
                // Hakone Final. Songs not listed keep their previous colours.
                if (CurrentSong == 1)
                    SetColours(DelayedColourSetting, 1.5f, 1f, 0.5f, 0, 1, 0.5f, 0); // State 1
                else if (CurrentSong == 2) // State 2
                    SetColours(DelayedColourSetting, 1.5f, 0.4f, 0.05f, 0.8f, 0.4f, 0.05f, 0.8f);
                else if (CurrentSong == 5) // State 5 Boss
                    SetColours(DelayedColourSetting, 1.5f, 0.05f, 0.05f, 0.5f, 0.05f, 0.05f, 0.5f);
                else if (CurrentSong == 4) // State 3 Hakone
                {
                    SetColours(DelayedColourSetting, 1.5f, 0.8f, 0.1f, 0f, 0.8f, 0.1f, 0f);
                    // Hakone overrides the shared alpha with a dimmer 0.3.
                    SetAlpha(DelayedColourSetting, 0.5f, 0.3f, 0.3f);
                }
                else if (CurrentSong == 3) // State Hakone Final
                {
                    SetColours(DelayedColourSetting, 1.5f, 0, 0, 0f, 0, 0, 0f);
                }
                else if (CurrentSong == 6) // State Osaka (Number 2)
                {
                    SetColours(DelayedColourSetting, 1.5f, 0.5f, 0.5f, 0.1f, 0.5f, 0.5f, 0.1f);
                }
                else if (CurrentSong == 7) // State Osaka FINAL
                {
                    SetColours(DelayedColourSetting, 1.5f, 0f, 0.2f, 0f, 0f, 0.2f, 0f);
                }
                else if (CurrentSong == 8) // State 4
                {
                    SetColours(DelayedColourSetting, 1.5f, 0.4f, 0.2f, 0f, 0.4f, 0.2f, 0f);
                }
                else if (CurrentSong == 9) // State 4 FINAL
                {
                    SetColours(DelayedColourSetting, 1.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f);
                }
                else if (CurrentSong == 10) // State 7 Kusatsu
                {
                    SetColours(DelayedColourSetting, 1.5f, 1f, 1f, 1f, 1f, 1f, 1f);
                }
                else if (CurrentSong == 11) // State 8
                {
                    SetColours(DelayedColourSetting, 1.5f, 0.6f, 0.3f, 0.3f, 0.6f, 0.3f, 0.3f);
                }
            }
        }
        #endregion


        #region Drawing
        public void DrawScrollingWorld(SpriteBatch spritebatch, Vector2 ScreenResolution, Vector2 VerticalScrollOffset, Vector2 ReferenceScreenRes, float PositionMultiplier)
        {
            if (this.bActive)
            {
                if (Tiled)
                {
                    float TilePosition = vLocation.X;

                    // Tiles are repeated from vLocation.X until past the right edge. The wrap in
                    // UpdateScrollingWorldObjects keeps the first tile within one tile width to
                    // the left.
                    while (TilePosition <= ScreenResolution.X)
                    {
                        Draw(spritebatch, tSprite, new Vector2(TilePosition + VerticalScrollOffset.X, vLocation.Y + VerticalScrollOffset.Y) * PositionMultiplier, scale * (PositionMultiplier), 0.0f, DrawtoRectangle);
                        TilePosition = TilePosition + (DrawRect.Width * scale);
                    }
                }
                else
                {
                    // Non-tiled objects are skipped until their left edge comes onto the screen.
                    if (this.vLocation.X < ScreenResolution.X)
                        Draw(spritebatch, tSprite, new Vector2(vLocation.X + VerticalScrollOffset.X, vLocation.Y + VerticalScrollOffset.Y) * PositionMultiplier, scale * (PositionMultiplier), Rotation, DrawtoRectangle);
                }
            }
        }
        #endregion
    }
}
