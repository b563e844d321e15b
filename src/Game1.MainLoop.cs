/*
 * Runs the game's per-frame state machine and its screen-size and save-file helpers. The
 * constructor and Initialize set up window size, frame rate, content managers and per-player input
 * objects. Each Update measures the frame time and Escape edge, then UpdateLoop advances the
 * current GameState (splash, cross-promotion advert, headphones, menu setup, menu, gameplay,
 * results) and moves iGameState to the next state when a setup step finishes. Draw clears the
 * screen with a colour chosen from that same state and renders. Progress, high scores and the boot
 * count are written as one value per line to isolated storage, and each loader reads lines in the
 * exact order its saver wrote them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;


namespace Hirigana_Beat
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        bool AdvertCheckComplete = true;

        /// <summary>
        /// Colour source for the advert's two right-hand lines; UpdateAdvert steps it each frame
        /// and calls SetColours again whenever its red channel reaches the target.
        /// </summary>
        GameObject BtnClr = new GameObject();

        float iOSAudioOffset = 0.05f;
        /// <summary>
        /// The first UpdateLoop pass sees SetUpSPlashScreen, does the one-time screen, options and
        /// localization setup, then switches to SplashScreen.
        /// </summary>
        GameState iGameState = GameState.SetUpSPlashScreen;
        /// <summary>
        /// Clear colour used by Draw while a splash, headphones or advert state is showing; every
        /// other state clears to the background colour.
        /// </summary>
        Color ClsColor = new Color(0, 0, 0);

        int GraphicsFidelity = 3;
        FPSCounter FpsCounter = new FPSCounter();

        NextButtonCounter NextNumberofButtonsCurrentSetUp = new NextButtonCounter(2, 2, 3, 4);
        float RomanjiDrawTimeDefault = 0.4f;
        float MihiroAnimationRate = 0.5f;
        float MihiroNextAnimation = 0.5f;
        Vector2 MihiroDrawPosition = new Vector2(0, 0);
        List<Star> stars = new List<Star>();
        DistanceFont[] distancefonts = new DistanceFont[6];
        PurchasingDelay PDelay = new PurchasingDelay();
        float defaultNewCharacterDisplayTime = 1.5f;

        /// <summary>
        /// Sets platform flags first because the window sizes below branch on them, then picks the
        /// back buffer size, frame rate and loads unlock data before any content exists.
        /// </summary>
        public Game1()
        {
            FlagSettings.SetFlags();

             graphics = new GraphicsDeviceManager(this);
            graphics.SupportedOrientations = DisplayOrientation.LandscapeLeft | DisplayOrientation.LandscapeRight;

            // On a dual-screen platform other than the one matched by PlatformIs3DS, a positive
            // top-screen width makes that size the working resolution and recomputes the 16:9
            // ratio multipliers.
            if (FlagSettings.Platform_DualScreen && FlagSettings.PlatformIs3DS == false)
            {
                if (SplitScreen_TopScreenSize.X > 0)
                {
                    ScreenResolution = SplitScreen_TopScreenSize;
                    SetUpScreenRatio();
                }
            }

            // 1280x720 is the default; each platform branch below replaces it with a base size
            // multiplied by WindowsScreenResZoom.
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            if (FlagSettings.PlatformIs3DS)
            {
                graphics.PreferredBackBufferWidth = 400 * SplitScreenController.WindowsScreenResZoom;
                graphics.PreferredBackBufferHeight = 480 * SplitScreenController.WindowsScreenResZoom;
            }
            else if (FlagSettings.PlatformIsWiiU)
            {
                graphics.PreferredBackBufferWidth = 1280 * SplitScreenController.WindowsScreenResZoom;
                graphics.PreferredBackBufferHeight = 1200 * SplitScreenController.WindowsScreenResZoom;
            }
            else if (FlagSettings.Platform_DualScreen)
            {
                graphics.PreferredBackBufferWidth = 960 * SplitScreenController.WindowsScreenResZoom;
                graphics.PreferredBackBufferHeight =900 * SplitScreenController.WindowsScreenResZoom;
            }

            IsMouseVisible = true;

            Content.RootDirectory = "Content";

            // A tick is 100 nanoseconds, so 2000000 / 12 = 166666 ticks, about 16.7 ms, which
            // targets roughly 60 updates per second.
            TargetElapsedTime = TimeSpan.FromTicks(2000000 / 12);

            // Unlock flags are read here, before Initialize, so they are set before the first
            // update runs.
            Load_UnlockData();

        }

        protected override void Initialize()
        {
            // Splash art gets its own ContentManager so SplashMngr.Unload can free just those
            // assets when the menu is first set up, without touching music or game content.
            SplashMngr = new ContentManager(base.Services, "Content");
            MusicMngr = new ContentManager(base.Services, "Content");

            base.Initialize();

            Platform_AchievementsEnabled = false;

            Platform_OnlineScoresEnabled = false;
            Platform_LinksToStoreEnabled = true;
            Platform_GameCentreEnabled = true;
            Platform_LinksToSpecificItemsOnStoreEnabled = true;
            Platform_MouseSupported = true;
            Platform_KeyboardSupported = true;

            //Player create players for controls
            players = new Player[MaxNumberOfPlayers];
            gamepadstates_premapped = new GamePadState_PreMap[MaxNumberOfPlayers];
            // One Player and one pre-mapped gamepad state are made for each slot up to
            // MaxNumberOfPlayers, so input code can index either array by player number without
            // null checks.
            for (int PlayerIndex = 0; PlayerIndex < MaxNumberOfPlayers; PlayerIndex++)
            {
                players[PlayerIndex] = new Player();
                gamepadstates_premapped[PlayerIndex] = new GamePadState_PreMap();
            }
            reartouchpad_premapped = new RearTouchPad_PreMap();
            MultiTouchTouchLocations = new Vector2[TouchLocationArrayLength];
            
            alphaCycleSlave = new GameObject();
            alphaCycleMin = 0.6f;
            alphaCycleMax = 1f;
            alphaCycleTime = 0.4f;
            // These assignments run last, so store links to specific items, achievements, online
            // scores and store links all end up false, whatever was set earlier in this method.
            Platform_LinksToSpecificItemsOnStoreEnabled = false;
            Platform_AchievementsEnabled = false;
            Platform_OnlineScoresEnabled = false;
            Platform_LinksToStoreEnabled = false;
        }

        /// <summary>
        /// Draws the cross-promotion screen: the advert art twice over a dark tint, heading and
        /// body lines at the top, and the two choices along the bottom that UpdateAdvert hit-tests.
        /// </summary>
        public void DrawAdvert()
        {
            // Text scales with screen width: at 1280 pixels wide the base scale is 0.128.
            float smallFontScale = ScreenResolution.X * 0.0001f;

            // Both draws pivot the art on (256, 256) at screen centre; at 1280 wide the tinted
            // backdrop is scaled by 2.5 and the front copy by about 0.98.
            spriteBatch.Draw(AdvertTexture, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.5f), null, new Color(40, 10, 0), 0, new Vector2(256, 256), ScreenResolution.X / 512, SpriteEffects.None, 0);
            spriteBatch.Draw(AdvertTexture, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.5f), null, Color.White, 0, new Vector2(256, 256), ScreenResolution.X / 1300, SpriteEffects.None, 0);

            float alpha = 0.7f;
            DrawJustifiedText(AdvertLine1, smallFontScale * 1.4f, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.05f), Color.White, 1f, false, ScreenResolution);
            DrawJustifiedText(AdvertLine2, smallFontScale, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.1f), Color.White * alpha, 1f, false, ScreenResolution);
            DrawJustifiedText(AdvertLine3, smallFontScale, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.13f), Color.White * alpha, 1f, false, ScreenResolution);
            DrawJustifiedText(AdvertLine4, smallFontScale, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.16f), Color.White * alpha, 1f, false, ScreenResolution);

            // AdvertLine6 and AdvertLine7 sit at 77% across, on the right half that UpdateAdvert
            // treats as X > 400, and pulse through BtnClr; the dimmer "No Thanks" pair sits at 22%
            // on the left half.
            DrawJustifiedText(AdvertLine5, smallFontScale * 1.2f, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.82f), Color.White * alpha, 1f, false, ScreenResolution);
            DrawJustifiedText(AdvertLine6, smallFontScale*1.7f, new Vector2(ScreenResolution.X * 0.77f, ScreenResolution.Y * 0.9f), BtnClr.GetColour(), 1f, false, ScreenResolution);
            DrawJustifiedText(AdvertLine7, smallFontScale * 1f, new Vector2(ScreenResolution.X * 0.77f, ScreenResolution.Y * 0.95f), BtnClr.GetColour(), 1f, false, ScreenResolution);

            DrawJustifiedText(Engine.Localization.Localization.GetText("No Thanks", 48), smallFontScale * 1.7f, new Vector2(ScreenResolution.X * 0.22f, ScreenResolution.Y * 0.9f), Color.White * 0.5f, 1f, false, ScreenResolution);
            DrawJustifiedText(Engine.Localization.Localization.GetText("Skip this screen", 49), smallFontScale, new Vector2(ScreenResolution.X *0.22f, ScreenResolution.Y * 0.95f), Color.White * 0.5f, 1f, false, ScreenResolution);
        }
        /// <summary>
        /// Runs the advert's timer, button colour pulse and input, and moves to the headphones
        /// screen once an exit fade-out has finished.
        /// </summary>
        public void UpdateAdvert(float DeltaTime)
        {
            // Maps the tap into an 800x480 frame so the hit test works at any resolution: a tap at
            // (1000, 700) on a 1280x720 screen becomes (625, 466.7), which is in the bottom strip
            // (Y > 400) and on the right half (X > 400).
            Vector2 RealLocation = GestureTapLocation / ScreenResolution * new Vector2(800, 480);
            AdvertTimer += DeltaTime;

            BtnClr.UpdateColours(DeltaTime);
            if (BtnClr.fRed == BtnClr.fTargetRed)
            {
                BtnClr.SetColours(false, 0.6f, 1f, 1f, 1f, 0.1f, 0.7f, 0f);
            }
            // Leaves only after 1.5 seconds, with the fade in its fading-out mode and at its
            // target alpha, and only once a choice has set AdvertScreenExiting.
            if (AdvertTimer > 1.5f && screenfade.FadingOut && screenfade.fAlpha == screenfade.fTargetAlpha && AdvertScreenExiting)
            {
                iGameState = GameState.Headphones_assetloadingscreen;
                screenfade.FadeIn();
            }
            // A choice is accepted only after 0.8 seconds, with no fade in progress, no exit
            // already started, and only while the advert state is current; RealLocation.X >= 0
            // rejects negative tap coordinates.
            if (AdvertTimer > 0.8f && AdvertScreenExiting == false && RealLocation.X >= 0 && RealLocation.Y > 400 && screenfade.fAlpha == screenfade.fTargetAlpha && iGameState == GameState.CrossPromotionAdvertMode)
            {
                // Either half of the bottom strip starts the same exit: it stores the boot record,
                // marks the screen as exiting and fades out, after which the check above moves to
                // the headphones screen.
                if (RealLocation.X > 400)
                {
                    SaveTimesBooted();
                    AdvertScreenExiting = true;
                    AdvertScreenExiting = true;
                    SaveTimesBooted();
                    screenfade.FadeOut();
                }
                if (RealLocation.X < 400)
                {
                    AdvertScreenExiting = true;
                    SaveTimesBooted();
                    screenfade.FadeOut();
                }
            }
            // The fade advances after the checks, so the alpha compared above is the value from
            // the previous frame.
            screenfade.Update(DeltaTime);
        }

        protected override void UnloadContent()
        {  }

        public void DoEnterBackground()
        {
            System.Console.WriteLine("ENTERING BACKGROUND");
        }

        public void DoEnterForeground()
        {
            System.Console.WriteLine("ENTERING FOREGROUND");
        }
        /// <summary>
        /// Shared tail of Update: runs the work every state needs, then the branch for the current
        /// iGameState, then systems that run in all states, ending with the screen-size ease.
        /// </summary>
        public void UpdateLoop()
        {
            CounterbalanceEarthQuake();

            // Cleared at the start of each frame so a character sound flagged during this frame is
            // not carried into the next.
            CharacterSoundEffectTapped = false;

            DoEveryLoop();

            if (GamePaused == false)
            {
                if (LoadedAssets == true)
                {
                    // With newMusicCode set, the scenery follows the audio clock (deltaAudioTime)
                    // only while a song is playing in GameLoop; every other case, including all
                    // states when newMusicCode is false, uses the clamped frame time.
                    if (newMusicCode == false)
                    {
                        UpdateScrollingWorld(DeltaTime);
                    }
                    else 
                    {
                        if (iGameState == GameState.GameLoop && SongOver == false)
                        {
                            UpdateScrollingWorld(deltaAudioTime);
                        }
                        else
                        {
                            UpdateScrollingWorld(DeltaTime);
                        }
                    }
                }
            }
            
            if (iGameState == GameState.CrossPromotionAdvertMode)
            {
                UpdateAdvert(DeltaTime);
            }

            if (iGameState == GameState.SetUpSPlashScreen || iGameState == GameState.SplashScreen)
            {
                if (iGameState == GameState.SetUpSPlashScreen)
                {
                    // Goes full screen only when the display is larger than the preferred back
                    // buffer in both width and height, so a display the same size as 1280x720 or
                    // smaller stays windowed.
                    if (resetScreenSizeToMaximumSize == true)
                    {
                        resetScreenSizeToMaximumSize = false;

                        if (graphics.GraphicsDevice.Adapter.CurrentDisplayMode.Width > graphics.PreferredBackBufferWidth && graphics.GraphicsDevice.Adapter.CurrentDisplayMode.Height > graphics.PreferredBackBufferHeight)
                        {
                            graphics.IsFullScreen = true;
                            graphics.PreferredBackBufferWidth = graphics.GraphicsDevice.Adapter.CurrentDisplayMode.Width;
                            graphics.PreferredBackBufferHeight = graphics.GraphicsDevice.Adapter.CurrentDisplayMode.Height;
                            graphics.ApplyChanges();

                        }
                    }

                    ScreenResolution = new Vector2(GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height, GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width);

                    // The resolution comes from the back buffer actually in use, so it matches any
                    // full-screen change applied just above.
                    ScreenResolution = new Vector2(base.GraphicsDevice.PresentationParameters.BackBufferWidth, base.GraphicsDevice.PresentationParameters.BackBufferHeight);

                    // Ratio multipliers and viewports depend on ScreenResolution, so they must
                    // follow the measurement above and come before anything that lays out against
                    // the screen.
                    SetUpScreenRatio();
                    initializeViewPorts();


                    // RealScreenRes and TargetScreenRes both start equal to the measured
                    // resolution. UpdateScreenResolution then begins with nothing to move toward.
                    RealScreenRes = ScreenResolution;
                    TargetScreenRes = ScreenResolution;

                    // Options are loaded before localization is set up and before the splash
                    // screen starts.
                    Load_OptionsData();

                    Engine.Localization.Localization.SetUsingLocalizedText(FlagSettings.Platform_UsingLocalizedText);

                    if (Engine.Localization.Localization.GetUsingLocalizedText() == true)
                    {
                        Engine.Localization.Localization.SetupLocalization(215, 2, global::Engine.Localization.LocalizationHelpers.LanguageToString, @"Engine\Localization\Languages");

                    }
                    // The fade overlay is sized to the final resolution before the splash screen
                    // begins fading.
                    screenfade.SetScale(ScreenResolution);

                    iGameState = GameState.SplashScreen;
                }
                UpdateSpringSplashScreen(DeltaTime);
            }
            else if (iGameState == GameState.Headphones_assetloadingscreen)
            {
                UpdateHeadphonesSplash(DeltaTime);
                // Set on every headphones frame so the first pass through SetUpDataBeforeFirstMenu
                // knows to unload the splash content.
                IntroShouldPlay = true;
            }
            else if (iGameState == GameState.SetUpDataBeforeFirstMenu)
            {
                PlayMusic(0);

                if (IntroShouldPlay == true)
                {
                    // The splash content is unloaded only on the first pass after the headphones
                    // screen, which is the state that sets IntroShouldPlay. This frees those
                    // assets before the menu loads its own.
                    SplashMngr.Unload();
                    IntroShouldPlay = false;
                }
                // Progress arrays are created before LoadAllSaveData fills them and before
                // CountAvailableCharacters reads them.
                SetUpProgressArray();
                LoadAllSaveData();
                CountAvailableCharacters();
                iGameState = GameState.Menu_SetUp;
                // Runs 300 steps of 0.3 seconds, advancing the scrolling world by 90 simulated
                // seconds before the menu is first shown.
                for (int i = 0; i < 300; i++)
                {
                    UpdateScrollingWorld(0.3f);
                }
            }
            else if (iGameState == GameState.Menu_SetUp || iGameState == GameState.Menu)
            {
                // Menu_SetUp does its setup once and becomes Menu in the same frame, so UpdateMenu
                // runs on that frame as well.
                if (iGameState == GameState.Menu_SetUp)
                {
                    SetUpMenu();
                    iGameState = GameState.Menu;

                    LogoAlpha = 1;
                    MediaPlayer.Volume = MusicVol;
                    CheckLevelsCompleteAchievements();
                }
                UpdateMenu(DeltaTime);
            }
            else if (iGameState == GameState.GameLoop_SetUp || iGameState == GameState.GameLoop)
            {
                // Gameplay setup runs once: the tutorial path also runs setuptutorial, and the
                // flag passed to SetupControllerDiamondPositions follows Mode_TutorialMode.
                if (iGameState == GameState.GameLoop_SetUp)
                {
                    if (Mode_TutorialMode == true)
                    {
                        setuptutorial();
                        SetupControllerDiamondPositions(true);
                    }
                    else 
                    {
                        SetupControllerDiamondPositions(false);
                    }
                    SetUpGameLoop();

                    PlayMusic(1);
                    iGameState = GameState.GameLoop;
                }

                // The death screen waits 4 seconds of frame time before it accepts input.
                if (PlayerDead == true)
                {
                    DeathTimer += DeltaTime;

                    if (DeathTimer > 4)
                    {
                        // && binds tighter than ||, so this reads as a tap in the lower-right
                        // region (from 60% across and 70% down) or, on gamepad platforms, player
                        // one's confirm press.
                        if (GestureTapLocation.X >= ScreenResolution.X * 0.6f && GestureTapLocation.Y >= ScreenResolution.Y * 0.70f || (FlagSettings.Platform_GamePadSupported &&players[0].inputstate.ConfirmPressed == true))
                        {
                            // Sends the mihiro object off the left edge, ends the song and runs
                            // one more MainGameLoop step with SongOver set, then clears the death
                            // state and removes the on-screen buttons.
                            mihiro.vLocation.X = -2000;
                            mihiro.TargetLocationX = -ScreenResolution.X;
                            SongOver = true;
                            SetWorldHeight(false, false, false, true);
                            MainGameLoop(DeltaTime);
                            PlayerDead = false;
                            DeathTimer = 0;
                            PlayButtonSound(2);

                            foreach (Button b in ButtonArray)
                            {
                                b.DestroyButtonsForDeathScreen();
                            }


                        }
                    }
                }

                // After the song ends, mission mode (difficulty 3) always shows the mission
                // results; other modes show the unlock view when UnlockCharacterView is set and
                // the progress screen otherwise.
                if (SongOver == false)
                {
                    MainGameLoop(DeltaTime);
                }
                else if (SongOver == true && UnlockCharacterView == false && Difficulty_Arcade_Normal_Hard != 3)
                {
                    ProgressDrawTimer = UpdateProgressScreen(ProgressDrawTimer, DeltaTime, 1);
                }
                else if (UnlockCharacterView == true && Difficulty_Arcade_Normal_Hard != 3)
                {
                    NewCharactersUnlocks(DeltaTime);
                }
                else //3 is mission mode
                {
                    UpdateMissionResultsScreen(DeltaTime);
                }

                // The mihiro object keeps animating on results screens but stops while paused.
                if (GamePaused == false)
                {
                    mihiro.Update(DeltaTime, ScreenResolution, animationFrameUpdated, ScrollSpeed, CharacterTapped, CorrectCharacterTapped, PlayerDead, SFX_CollisionA, SFX_Swoosh, Mode_Invincible, Rnd, Blocks);
                }
            }

            // These systems run in every state, including splash and menu.
            UpdateEarthQuake(DeltaTime);
            UpdateMiniMihiro(DeltaTime);
            CleanSoundEffects();

            if (FlagSettings.Platform_InAppPurchasesEnabled == true)
            {
                PDelay.UpdatePurchaseMessage(DeltaTime);
            }

            // Runs last so every object moved this frame is rescaled against the size it was drawn
            // at.
            UpdateScreenResolution(DeltaTime);
        }

        //Reference units (ReferenceScreenRes) to screen pixels; the inverse of what SetUpInputLocation does to the mouse
        public Vector2 Reposition(Vector2 ReferencePosition)
        {
            // With a reference width of 800 and a screen width of 1280, reference X = 400 maps to
            // screen X = 640.
            return ReferencePosition / ReferenceScreenRes * ScreenResolution;
        }

        //A scale laid out for ReferenceScreenRes, made into one for the screen
        public float Rescale(float ReferenceScale)
        {
            // With a reference width of 800 and a screen width of 1280, a scale of 2 becomes 3.2.
            return ReferenceScale * ScreenResolution.X / ReferenceScreenRes.X;
        }

        //Screen pixels to reference units, so a tap can be tested against the menu buttons' places
        public Vector2 ConvertInputToReferenceScreenRes(Vector2 ScreenPosition)
        {
            // The exact inverse of Reposition: screen X = 640 on a 1280-wide screen maps back to
            // 400 on an 800-wide reference.
            return ScreenPosition / ScreenResolution * ReferenceScreenRes;
        }

        /// <summary>
        /// Measures ScreenResolution against the 16:9 the layout was made for: the reduction is 1 at
        /// 16:9 and below 1 on a narrower screen, the upwards multiplier above 1 on a wider one.
        /// </summary>
        public static void SetUpScreenRatio()
        {
            // 1280x720 gives 1 and leaves both multipliers at 1; 1024x768 gives 0.75, so the
            // reduction is 0.75 and the upwards multiplier stays 1; 2560x1080 gives about 1.33, so
            // the upwards multiplier is about 1.33 and the reduction stays 1.
            float RatioAgainstSixteenByNine = (ScreenResolution.X / ScreenResolution.Y) / (16f / 9f);

            ScreenRatioReductionMultiplier = MathHelper.Min(RatioAgainstSixteenByNine, 1f);
            ScreenRatioUpwardsMultiplier = MathHelper.Max(RatioAgainstSixteenByNine, 1f);
        }

        //The play area that UpdateScreenResolution eases ScreenResolution toward
        public void SetNewScreenResolution(Vector2 NewScreenResolution)
        {
            TargetScreenRes = NewScreenResolution;
            // Resetting the lerp timer restarts the ease from the current size rather than
            // continuing a previous ease.
            ScreenScaleLerpTimer = 0;
        }

        /// <summary>
        /// Eases the play area toward TargetScreenRes. The viewport keeps the whole window, so the
        /// band freed below the play area still shows the background and the tutorial's
        /// demonstration line; Mihiro, the scenery and the blocks are moved with the new size.
        /// </summary>
        public void UpdateScreenResolution(float DeltaTime)
        {
            if (ScreenResolution != TargetScreenRes)
            {
                // The size before this step is kept so the mihiro object, scenery and blocks can
                // rescale from their old positions to the new ones.
                Vector2 OldScreenResolution = ScreenResolution;
                MathStuff.LerpVector(DeltaTime, 0.2f, 0.5f, ref ScreenScaleLerpTimer, TargetScreenRes, ref ScreenResolution);

                mihiro.SetScreenPosition(ScreenResolution, OldScreenResolution);
                foreach (ScrollingWorldObject sw in scrollingWorldObjects)
                {
                    sw.ResetPositions(ScreenResolution, OldScreenResolution, ReferenceScreenRes);
                }
                foreach (Block B in Blocks)
                {
                    B.SetBoxHeight(ScreenResolution);
                }
            }
        }

        /// <summary>
        /// Order matters: split-screen resolution, then the Escape edge, then the clamped frame
        /// time, all set before UpdateLoop reads them.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            if (splitscreencontroller != null)
            {
                splitscreencontroller.SetScreenRes();
            }


            BackButtonPressed = false;
            // BackButtonPressed is true only on the first frame Escape is down; BackButtonHeldDown
            // blocks repeats until the key is released.
            if (Microsoft.Xna.Framework.Input.Keyboard.GetState().IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Escape) == true)
            {
                if (BackButtonHeldDown == false)
                {
                    BackButtonPressed = true;
                }
                BackButtonHeldDown = true;

             }
            else
            {
                BackButtonHeldDown = false;
            }
            
            DeltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // A long stall is capped: a 0.5 second hitch is treated as 0.1 seconds, so timers and
            // movement cannot jump by more than one tenth of a second in a frame.
            if (DeltaTime > 0.1)
            {
                DeltaTime = 0.1f;
            }

            UpdateLoop();


            base.Update(gameTime);
        }

        /// <summary>
        /// Selects whether gameplay scenery advances by deltaAudioTime (true) or by frame time
        /// (false) in UpdateLoop.
        /// </summary>
        bool newMusicCode = true;

        protected override void Draw(GameTime gameTime)
        {

            // Splash, headphones and advert states clear to ClsColor; all other states clear to
            // the background object's current colour before RenderGame draws over it.
            if (iGameState == GameState.SetUpSPlashScreen || iGameState == GameState.SplashScreen || iGameState == GameState.Headphones_assetloadingscreen || iGameState == GameState.CrossPromotionAdvertMode)
            {
                GraphicsDevice.Clear(ClsColor);
            }
            else { GraphicsDevice.Clear(backgroundbase.GetColour()); 
            }


            RenderGame();

      

            base.Draw(gameTime);
        }





        /// <summary>
        /// Every save and load in this file opens the domain-scoped isolated store returned here.
        /// </summary>
        IsolatedStorageFile GetUserStoreAsAppropriateForCurrentPlatform()
        {
            return IsolatedStorageFile.GetUserStoreForDomain();
        }

        /// <summary>
        /// Restores default options and zeroes all progress, song and mission scores, then writes
        /// everything back to storage.
        /// </summary>
        public void DeleteSaveData()
        {
            // Stored as -1 because LoadNumberOfTimesBooted adds one after reading, so the next
            // boot counts from 0.
            NumberOfTimesPlayed = -1;
            SaveTimesBooted();


            Difficulty_Arcade_Normal_Hard = 1;
            ReadingMode = 0;
            CharacterEntryMode = 0;
            RandomSongPlayback = false;
            // When Katakana is unlocked, the reset entry mode is 2 rather than 0.
            if (KatakanaUnlocked == true)
            {
                CharacterEntryMode = 2;
            }

            // Devices without a touch screen are reset to controller gameplay mode, touch devices
            // to touch mode.
            if (FlagSettings.Platform_TouchScreenSupported == false)
            {
                FlagSettings.IsGameplayControllerMode = true;
            }
            else
            {
                FlagSettings.IsGameplayControllerMode = false;
            }

            MusicVol = 0.6f;
            SFXVolume = 1;

            // Only in cheat mode are the unlock flags cleared and written back; otherwise unlocks
            // survive a reset.
            if (Debug_CheatMode == true)
            {
                HiraganaFullyUnlocked = false;
                KatakanaUnlocked = false;
                BonusSongUnlocked = false;
                Save_UnlockData();
            }

            for (int i = 0; i < NumberOfStandardHiragana; i++)
            {
                ProgressHiragana[i] = 0;

            }
            for (int i = 0; i < NumberOfStage2Hiragana; i++)
            {
                ProgressHiragana2[i] = 0;
            }
            for (int i = 0; i < NumberOfStage3Hiragana; i++)
            {
                ProgressHiragana3[i] = 0;
            }
            for (int i = 0; i < NumberOfStandardHiragana; i++)
            {
                ProgressKatakana[i] = 0;
            }
            for (int i = 0; i < NumberOfStage2Hiragana; i++)
            {
                ProgressKatakana2[i] = 0;
            }
            for (int i = 0; i < NumberOfStage3Hiragana; i++)
            {
                ProgressKatakana3[i] = 0;
            }

            // Clears the same counts (song scores, then two entries per mission) that
            // SaveHighScores writes, so the cleared file keeps the same length.
            for (int i = 0; i < TotalSongs_WrongValueUsedInSave; i++)
            {
                PerSongScores[i] = 0;
            }
            for (int i = 0; i < TotalMissions * 2; i++)
            {
                MissionScores[i] = 0;
            }

            CountAvailableCharacters();
            Save_AllSaveData();
            CountAvailableCharacters();
        }

        /// <summary>
        /// Per-script character counts; they fix the layout of HiraganaSave.txt, where 40 + 31 + 33
        /// = 104 values per script give 208 lines in all.
        /// </summary>
        int NumberOfStandardHiragana = 40;
        int NumberOfStage2Hiragana = 31;
        int NumberOfStage3Hiragana = 33;


        /// <summary>
        /// Booleans are stored as "1" or "0", one per line.
        /// </summary>
        public string GetBoolTostring(bool thisbool)
        {
            string strReturn = "0";
            if (thisbool == true)
            {
                strReturn = "1";
            }

            return strReturn;
        }
        public bool GetStringtoBool(string MyString)
        {
            bool bReturn = false;

            // Only a value of 1 gives true; a null from a missing line converts to 0 and gives
            // false, while non-numeric text makes Convert.ToInt32 throw.
            if (Convert.ToInt32(MyString) == 1)
            {
                bReturn = true;
            }

            return bReturn;
        }

        /// <summary>
        /// Writes three lines, in the order LoadNumberOfTimesBooted reads them: the play count,
        /// then the two nag-shown flags; FileMode.Create replaces any earlier file.
        /// </summary>
        public void SaveTimesBooted()
        {
            using (IsolatedStorageFile userStore = GetUserStoreAsAppropriateForCurrentPlatform())
            {
                using (IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream("TimesBooted", FileMode.Create, userStore))
                {
                    using (StreamWriter VariableWriter = new StreamWriter(isoStream))
                    {
                        VariableWriter.WriteLine(NumberOfTimesPlayed.ToString());
                        VariableWriter.WriteLine(GetBoolTostring(NuclienNagShown));
                        VariableWriter.WriteLine(GetBoolTostring(SpaceLiftNagShown));
                    }
                }
            }

        }
        /// <summary>
        /// Does nothing if the file is absent, leaving the fields at their current values.
        /// </summary>
        public void LoadNumberOfTimesBooted()
        {

            using (IsolatedStorageFile userStore = GetUserStoreAsAppropriateForCurrentPlatform())
            {
                if (userStore.FileExists("TimesBooted"))
                {
                    using (IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream("TimesBooted", FileMode.Open, userStore))
                    {

                        using (StreamReader VariableReader = new StreamReader(isoStream))
                        {
                            NumberOfTimesPlayed = Convert.ToInt32(VariableReader.ReadLine());
                            // The stored count is raised by one on each load, so the value in
                            // memory counts this boot as well.
                            NumberOfTimesPlayed++;
                            NuclienNagShown = GetStringtoBool(VariableReader.ReadLine());
                            SpaceLiftNagShown = GetStringtoBool(VariableReader.ReadLine());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Skipped entirely while SaveDisabled_CheatEnabled is set. The file holds
        /// TotalSongs_WrongValueUsedInSave song scores (10) and then TotalMissions * 2 mission
        /// scores (384), one per line.
        /// </summary>
        public void SaveHighScores()
        {
            if (SaveDisabled_CheatEnabled == false)
            {
                string filename = "HighScoreSave";
                using (IsolatedStorageFile userStore = GetUserStoreAsAppropriateForCurrentPlatform())
                {
                    using (IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(filename, FileMode.Create, userStore))
                    {
                        using (StreamWriter VariableWriter = new StreamWriter(isoStream))
                        {
                            for (int i = 0; i < TotalSongs_WrongValueUsedInSave; i++)
                            {
                                VariableWriter.WriteLine(PerSongScores[i].ToString());
                            }
                            for (int i = 0; i < TotalMissions * 2; i++)
                            {
                                VariableWriter.WriteLine(MissionScores[i].ToString());
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Reads the lines back in the order SaveHighScores writes them; a missing file leaves the
        /// arrays unchanged.
        /// </summary>
        public void Load_HighScoreData()
        {
            string filename = "HighScoreSave";
            using (IsolatedStorageFile userStore = GetUserStoreAsAppropriateForCurrentPlatform())
            {
                if (userStore.FileExists(filename))
                {
                    using (IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(filename, FileMode.Open, userStore))
                    {

                        using (StreamReader VariableReader = new StreamReader(isoStream))
                        {
                            for (int i = 0; i < TotalSongs_WrongValueUsedInSave; i++)
                            {
                                PerSongScores[i] = Convert.ToInt32(VariableReader.ReadLine());
                            }

                            for (int i = 0; i < TotalMissions * 2; i++)
                            {
                                MissionScores[i] = Convert.ToInt32(VariableReader.ReadLine());

                                // With TestFlight set, every mission score read is overwritten
                                // with 99 after it is parsed.
                                if (TestFlight == true)
                                {
                                    MissionScores[i] = 99;
                                }

                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Loads scores and options, then the per-character progress file, applies platform-wide
        /// unlocks, recounts the available characters, and saves everything back.
        /// </summary>
        public void LoadAllSaveData()
        {
            Load_HighScoreData();
            Load_OptionsData();

            string filename = "HiraganaSave.txt";
            using (IsolatedStorageFile userStore = GetUserStoreAsAppropriateForCurrentPlatform())
            {
                if (userStore.FileExists(filename))
                {
                    using (IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(filename, FileMode.Open, userStore))
                    {

                        using (StreamReader VariableReader = new StreamReader(isoStream))
                        {
                            for (int i = 0; i < (NumberOfStandardHiragana + NumberOfStage2Hiragana + NumberOfStage3Hiragana) * 2; i++)
                            {
                                int iconv = Convert.ToInt32(VariableReader.ReadLine());

                                if (i < NumberOfStandardHiragana)
                                {
                                    ProgressHiragana[i] = iconv;
                                }
                                else
                                {
                                    if (i < NumberOfStandardHiragana + NumberOfStage2Hiragana)
                                    {
                                        ProgressHiragana2[i - NumberOfStandardHiragana] = iconv;
                                    }
                                    else
                                    {
                                        if (i < NumberOfStandardHiragana + NumberOfStage2Hiragana + NumberOfStage3Hiragana)
                                        {
                                            ProgressHiragana3[i - (NumberOfStandardHiragana + NumberOfStage2Hiragana)] = iconv;
                                        }
                                        else
                                        {
                                            if (i < NumberOfStandardHiragana * 2 + NumberOfStage2Hiragana + NumberOfStage3Hiragana)
                                            {
                                                ProgressKatakana[i - (NumberOfStandardHiragana + NumberOfStage2Hiragana + NumberOfStage3Hiragana)] = iconv;
                                            }
                                            else
                                            {
                                                if (i < (NumberOfStandardHiragana + NumberOfStage2Hiragana) * 2 + NumberOfStage3Hiragana)
                                                {
                                                    ProgressKatakana2[i - (NumberOfStandardHiragana * 2 + NumberOfStage2Hiragana + NumberOfStage3Hiragana)] = iconv;
                                                }
                                                else
                                                {
                                                    ProgressKatakana3[i - ((NumberOfStandardHiragana + NumberOfStage2Hiragana) * 2 + NumberOfStage3Hiragana)] = iconv;
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The platform flag sets all three unlocks after loading, before the save below, so
            // the forced unlocks are included in that write.
            if (FlagSettings.Platform_EverythingUnlocked == true)
            {
                KatakanaUnlocked = true;
                HiraganaFullyUnlocked = true;
                BonusSongUnlocked = true;

            }

            CountAvailableCharacters();
            // The save runs on every load, so files are rewritten even when nothing has changed.
            Save_AllSaveData();
        }

        public void CheckWP7Unlock()
        {
        }

        int NumberOfUpgrades = 3;
        int MaxNumberOfWorldPages = 16;
        int NumberOfWorldPages = 2;
        /// <summary>
        /// With two score slots per mission, the high-score file holds 384 mission lines.
        /// </summary>
        int TotalMissions = 192;

        /// <summary>
        /// /MISSION MODE SETTINGS
        /// </summary>

        float missionModeMenuShoulderHeldWaitTime=.1f;
        float missionModeMenuNavigateShoulderFirstPressTime=.1f;

        ObjectLerp missionModeProgressTextLerp = new ObjectLerp();

        float missionModeWorldBarTimeTillSwitch = 0.5f;

        MenuNavigationDir missionModeInputDir = MenuNavigationDir.NoDir;
        MenuNavigationDir inputDir = MenuNavigationDir.NoDir;

        int NextCharacterThreshold = 60;
        int LowLevelUpPoints = 5;
        int HighLevelUpPoints = 2;
        int LowLevelDownPoints = -5;
        int HighLevelDownPoints = -2;
        int DefaultNumberofAvailableCharacters = 2;

        float controllerDiamondDistanceHorizontal = 150f;
        float controllerDiamondDistanceVertical = 150f;
        int[] controllerButtonIndicesInUse = new int[4];
        bool isCharacterFaceButtonIconsEnabled = true;
        float controllerButtonScale = 2f;
        bool controllerButtonPositionsIsOffsetInMovementDirection = true;

        Vector2[] TouchHistory = new Vector2[0];
        Vector2[] ReleaseTapArray = new Vector2[1];
        Vector2[] MultiTouchLocationsArrayLastFrame = new Vector2[TouchLocationArrayLength];
        /// <summary>
        /// Starts at (-1000, -1000), well outside any on-screen position.
        /// </summary>
        Vector2 touchHeldPosition = new Vector2(-1000, -1000);

        List<ScrollingWorldObject> scrollingWorldObjects = new List<ScrollingWorldObject>();
        float VerticalScrollOffset = 1f;
        float VerticalTargetOffset = 1f;
        float TargetbeatLengthinSeconds = 1f;
        float beatLengthinSeconds = 1f;

        /// <summary>
        /// TETRIS GAME SETTINGS
        /// </summary>
        TetrisMode tetrismode = new TetrisMode();

        float menuButtonPressedInitialSwitchTime = 0.5f;
        float menuButtonPressedSwitchTime = 0.5f;
        float menuButtonPressedFinalSwitchTime = 0.1f;
        float menuButtonPressedTimeToFinalSwitchTime = 1.5f;
        bool firstMenuButtonHold = true;

        /// <summary>
        /// Starts at 3, the value UpdateLoop treats as mission mode when a song ends.
        /// </summary>
        int Difficulty_Arcade_Normal_Hard = 3;
        int TotalButtons = 30;
        int CurrentSong = 1;
        MenuModeenum PreviousTitleScreen = MenuModeenum.One;
        int totalsongs = 11;
        /// <summary>
        /// Sets how many per-song scores are written, read and cleared in the high-score file.
        /// </summary>
        int TotalSongs_WrongValueUsedInSave = 10;

        public float MusicVol = 0.6f;
        public float SFXVolume = 1;

        float LogoTargetAlpha = 1f;
        MenuModeenum MenuMode = MenuModeenum.One;

        List<Block> Blocks = new List<Block>();

        List<FallingMenuCharacter> fallingmenucharacters = new List<FallingMenuCharacter>();
        List<FallingMenuCharacter> ExplodingMissionStars = new List<FallingMenuCharacter>();
        List<FallingMenuCharacter> explodingmenutapcharacters = new List<FallingMenuCharacter>();


        /// <summary>
        /// SCORE SETTINGS
        /// </summary>
        /// 
     public int rank1Threshold = 50;
        public int rank2Threshold = 75;
        public int rank3Threshold = 100;

        float RenderScale = 1f;
        Vector2 YOffset = new Vector2(0, -240);

        float tutorialButtonIconScaleChangeTime = 1f;
        float tutorialButtonIconPressedTime = 0.2f;
        float tutorialButtonFlashCorrectTime = 2f;
        float tutorialButtonFlashWrongTime = 2f;
        int tutorialButtonFlashIndex = -1;

        /// <summary>
        /// Holds active sound effect instances; CleanSoundEffects runs in every state of
        /// UpdateLoop.
        /// </summary>
        List<SoundEffectInstance> ActiveInstances = new List<SoundEffectInstance>();


    }



}
