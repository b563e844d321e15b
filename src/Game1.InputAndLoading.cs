/*
 * Turns the mouse into a single touch each frame and derives taps, a drag history, drag vectors
 * and four-way swipes from it. It also starts in-app purchases and handles their callbacks, resets
 * and counts each round's hits and misses, and loads content. SetUpAllInputData calls
 * SetUpInputLocation, DragArray, GetDrag and GetDirectionSwipes in that order, because each reads
 * fields the one before it wrote. Across these methods, (-1000,-1000) or any negative X means no
 * touch or no tap. On a release frame, the tap test reads TotalDragLength before GetDrag resets it
 * later in the same frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Hirigana_Beat
{
    public partial class Game1 : Game
    {
        //Generic function to add all the helper processes we use for handling touches and doing things here
        public void SetUpInputLocation()
        {
            // Must run before the two arrays below are reset, because it copies
            // MultiTouchTouchLocations into the last-frame array and would otherwise copy the
            // sentinels.
            EmptyInput_EachFrame();
            for (int i = 0; i < TouchLocationArrayLength; i++)
            {
                MultiTouchTapArray[i] = new Vector2(-1000, -1000);
                MultiTouchTouchLocations[i] = new Vector2(-1000, -1000);
            }

            //This line is for testing on computers, but mimics touches.
            MouseState mouseState = Mouse.GetState();

            //This is used to track gestures that depend their target on the position of the finger when the user hasnt released yet
            if (mouseState.LeftButton == ButtonState.Pressed)
            {
                // Held position stays in raw mouse pixels and is not scaled to the reference
                // resolution.
                touchHeldPosition = new Vector2(mouseState.X, mouseState.Y);
            }
            else
            {
                touchHeldPosition = new Vector2(-1000, -1000);
            }

            //This is used to set up all the touch controls
            TouchCounter = 0;

            // On the release frame, TouchLocation still holds last frame's scaled position, so it
            // becomes the tap point. For example, a 0.3 s press that moved 20 reference units
            // registers a tap, while one that moved 60 units does not.
            if (mouseState.LeftButton != ButtonState.Pressed)
            {
                if (TouchTimeStamp < 1.5f && mousedownlastframe == true && TotalDragLength < 50)
                {
                    // The cancel flag swallows exactly one tap, because it is cleared as it is
                    // used.
                    if (!CancelNextTapRelease)
                    {
                        ReleaseTapArray[0] = TouchLocation;
                    }
                    else
                    {
                        CancelNextTapRelease = false;
                    }
                }
                // Returning here leaves CurrentNumberofTouchesThisFrame at the 0 set by
                // EmptyInput_EachFrame.
                mouseButtonDown = false;
                TouchStartLocation = new Vector2(-1000, -1000);
                TouchLocation = new Vector2(-1000, -1000);
                TouchTimeStamp = 0;
                mousedownlastframe = false;
                DragHasCollided = false;
                return;
            }
            // First pressed frame: start and current positions are scaled component-wise, e.g.
            // mouse (640,360) with ScreenResolution (1280,720) and ReferenceScreenRes (1920,1080)
            // gives (960,540). The tap arrays below get raw pixels, and the touch count stays 0
            // because of the early return.
            if (!mouseButtonDown)
            {
                //just started touching
                mouseButtonDown = true;
                TouchStartLocation = new Vector2(mouseState.X, mouseState.Y);
                TouchStartLocation = (TouchStartLocation / ScreenResolution) * ReferenceScreenRes;
                TouchLocation = new Vector2(mouseState.X, mouseState.Y);
                TouchLocation = (TouchLocation / ScreenResolution) * ReferenceScreenRes;
                // The timer starts from 0 here because the release branch reset it.
                TouchTimeStamp += DeltaTime;
                mousedownlastframe = true;


                
                GestureTapLocation = new Vector2(mouseState.X, mouseState.Y);
                MultiTouchTapArray[0] = GestureTapLocation;
                MultiTouchTouchLocations[0] = GestureTapLocation;
                return;
            }
            CurrentNumberofTouchesThisFrame = 1;
            TouchTimeStamp += DeltaTime;
            TouchLocation = new Vector2(mouseState.X, mouseState.Y);
            // The multi-touch slot gets raw pixels before TouchLocation is scaled on the next
            // line.
            MultiTouchTouchLocations[0] = TouchLocation;
            TouchLocation = (TouchLocation / ScreenResolution) * ReferenceScreenRes;
            mousedownlastframe = true;
        }

        /// <summary>
        /// Keeps a six-slot history of scaled touch positions while touching, newest at index 0,
        /// and resets it to sentinels once the touch ends.
        /// </summary>
        void DragArray()
      {
            int DragArrayLength = 6;

            // Not touching: on the first such frame the flag is false, so the history is rebuilt
            // and the flag set. On later frames it is rebuilt only while slot 0 still holds a real
            // sample.
            if (TouchLocation.X <= 0)//If the touch isnt current
            {
                bool createhistory = false;

                //Clear the touch history.
                if (TouchHistory.Length > 0 && waitaframetoclearhistory)
                {
                    if (TouchHistory[0].X >= 0)
                    {
                        createhistory = true;
                    }
                }
                else
                {
                    createhistory = true;
                }
                if (createhistory)
                {
                    TouchHistoryTimer = 0;
                    TouchHistory = new Vector2[DragArrayLength];
                    for (int i = 0; i < DragArrayLength; i++)
                    {
                        TouchHistory[i] = new Vector2(-1000, -1000);
                    }
                }

                if (!waitaframetoclearhistory)
                {
                    waitaframetoclearhistory = true;
                    return;
                }

            }
            else
            {
              
                // The countdown starts at 0 after a reset, so the first touching frame samples at
                // once. With DeltaTime 0.02 it then goes 0.05, 0.03, 0.01, -0.01, sampling again
                // on the third frame.
                TouchHistoryTimer -= DeltaTime;

                //every 20th of a second, add this position to the touchhistory
                if (TouchHistoryTimer < 0 && TouchHistory != null && TouchHistory.Length>0)
                {
                    // Copies from the end downwards so that each sample moves one slot older and
                    // the oldest, at index 5, drops out.
                    for (int i = (DragArrayLength - 1); i > 0; i--)
                    {
                        TouchHistory[i] =TouchHistory[i - 1];
                    }
                    TouchHistory[0] = TouchLocation;
                    TouchHistoryTimer = 0.05f;
                }

                // Clearing the flag makes the next released frame rebuild the history.
                waitaframetoclearhistory = false;
            }
        }

        /// <summary>
        /// Works out per-frame and total drag while the touch is current and away from its start.
        /// Otherwise it resets the drag state, which includes clearing DragUsedAsSwipe so the next
        /// drag can swipe again.
        /// </summary>
        void GetDrag()
        {
            //Considered draging if: TouchLocation not yet set, and teh finger has moved since last time it moved
            if (TouchStartLocation != TouchLocation && TouchLocation.X >= 0)//If the touch isnt current
            {
                // A negative last-frame X means no previous sample, so the first moving frame only
                // records its position.
                if (TouchLocationLastFrame.X >= 0)
                {
                    // DragSpeed is distance per frame and is not divided by time.
                    DragVectorThisFrame = TouchLocation - TouchLocationLastFrame;
                    DragVector = TouchLocation - TouchLocationLastFrame;
                    DragSpeed = DragVector.Length();
                    // DragVector is reused and ends up holding the whole displacement from the
                    // touch start.
                    DragVector = TouchLocation - TouchStartLocation;
                    TotalDragLength = DragVector.Length();
                    DragActive = true;
                }
                TouchLocationLastFrame = TouchLocation;
            }
            else
            {
                // The negative X makes the next drag frame skip the delta calculation.
                TouchLocationLastFrame = new Vector2(-10000, -100000);
                //Dont drag
                DragVectorThisFrame = Vector2.Zero;
                TotalDragLength = 0;
                DragActive = false;
                DragUsedAsSwipe = false;

            }
        }
        /// <summary>
        /// Recomputes the four swipe flags every frame, so a swipe stays true on each frame the
        /// finger is past the threshold within 1.5 s. CheckGestures limits it to one report per
        /// drag.
        /// </summary>
        void GetDirectionSwipes()
        {
            SwipeUp = false;
            SwipeRight = false;
            SwipeDown = false;
            SwipeLeft = false;
            //The gesture should travel  1/32nd of the whole screen width, in the reference units the touch positions are kept in
            float mustraveldistance = (ReferenceScreenRes.X / 32f);
            //Inbetween 0.0 seconds and 1.5 seconds
            float taptimemax = 1.5f;



            // The travel is the distance between the start point and the current point.
            float travelDistance = (TouchLocation - TouchStartLocation).Length();
            travelDistance = Math.Abs(travelDistance);
            // With no touch, both points are the sentinel, so the distance is 0 and no swipe is
            // set.
            if (travelDistance > mustraveldistance && TouchTimeStamp < taptimemax)
            {
                //Vertical movement in the up and down situation is considered happening
                if (Math.Abs(TouchLocation.X - TouchStartLocation.X) < Math.Abs(TouchLocation.Y - TouchStartLocation.Y))
                {
                    //If the screen location we touch at is lower than the first screen locaiton, it  means the screen went downwards
                    if (TouchLocation.Y > TouchStartLocation.Y)
                    {
                        SwipeDown = true;
                    }
                    else
                    {
                        SwipeUp = true;
                    }
                }
                //Horiztonal movement is considered happening
                else
                {
                    //If the screen location we touch at is further right than the first screen locaiton, it  means the screen went right
                    if (TouchLocation.X > TouchStartLocation.X)
                    {
                        SwipeRight = true;
                    }
                    else
                    {
                        SwipeLeft = true;
                    }
                }
            }
        }

        //Reads every input device once a frame, before the players' input maps are built
        void SetUpAllInputData()
        {
            if (Platform_KeyboardSupported)
            {
                PC_KeyState.SetUpKeyboardState();
            }
            if (Platform_MouseSupported)
            {
                MouseStatus.SetMouse();
                // The order of these four calls matters, as each reads what the previous one
                // stored.
                SetUpInputLocation();
                DragArray();
                GetDrag();
                GetDirectionSwipes();
            }
            for (int i = 0; i < MaxNumberOfPlayers; i++)
            {
                // Reads each player's pad by casting the loop index to PlayerIndex.
                gamepadstates_premapped[i].SetNewState(GamePad.GetState((PlayerIndex)i));
            }
            reartouchpad_premapped.SetNewState();
        }

        //Keeps last frame's touches, then clears this frame's taps so a negative X means no tap
        void EmptyInput_EachFrame()
        {
            NumberOftouchesLastFrame = CurrentNumberofTouchesThisFrame;
            // CopyTo needs MultiTouchLocationsArrayLastFrame to be at least as long as the source
            // array.
            MultiTouchTouchLocations.CopyTo(MultiTouchLocationsArrayLastFrame, 0);
            CurrentNumberofTouchesThisFrame = 0;
            GestureTapLocation = new Vector2(-1000, -1000);
            ReleaseTapArray[0] = new Vector2(-1000, -1000);
        }

        //Hands on this frame's swipe as Up, Right, Down, Left, once per drag
        void CheckGestures(out bool GestureUp, out bool GestureRight, out bool GestureDown, out bool GestureLeft)
        {
            GestureUp = false;
            GestureRight = false;
            GestureDown = false;
            GestureLeft = false;
            // Setting DragUsedAsSwipe blocks further reports until GetDrag clears it when the
            // touch ends or sits at its start point.
            if (!DragUsedAsSwipe && (SwipeUp || SwipeRight || SwipeDown || SwipeLeft))
            {
                GestureUp = SwipeUp;
                GestureRight = SwipeRight;
                GestureDown = SwipeDown;
                GestureLeft = SwipeLeft;
                DragUsedAsSwipe = true;
            }
        }
//--------------------------------------------------------------------------------------------------

        //This is for buying
        private void Purchase(string identifier) {
            // Hands the request to the purchase observer, whose callbacks are OnPurchaseComplete
            // and OnPurchaseFailed.
            purchaseObserver.Purchase(identifier);
        }

        //This is all the IAP stuff
        public  void OnPurchaseComplete (string identifier, bool restored) 
		{
            // Closes the waiting message as a success. The mega pack sets all three unlock flags,
            // and an unknown identifier changes no flag but still saves.
            PDelay.StopPurchaseMessage(true);
            switch (identifier)
            {
                case identifierPack1:
                    Console.WriteLine("Bought pack 1");
                    HiraganaFullyUnlocked = true;
                    break;
                case identifierPack2:
                    Console.WriteLine("Bought pack 2");
                    KatakanaUnlocked = true;
                    CheckForKatakanaOptionsUpdate();
                    break;
                case identifierPack3:
                    Console.WriteLine("Bought pack 3");
                    BonusSongUnlocked = true;
                    break;
                case identifierMegaPack:
                    Console.WriteLine("Bought mega pack");
                    HiraganaFullyUnlocked = true;
                    KatakanaUnlocked = true;
                    BonusSongUnlocked = true;
                    CheckForKatakanaOptionsUpdate();
                    break;
            }
            // Unlock data is saved after every completion, restored ones included.
            Save_UnlockData();
        }
        public  void OnPurchaseFailed (String identifier)
		{
            Console.WriteLine("Purchase failed");

            // Closes the waiting message as a failure, and no unlock flag changes.
            PDelay.StopPurchaseMessage(false);
        }

        /// <summary>
        /// Forces CharacterEntryMode to 2 and saves the options only while katakana is locked; when
        /// katakana is unlocked it does nothing.
        /// </summary>
        void CheckForKatakanaOptionsUpdate()
        {
            if (!KatakanaUnlocked)
            {
                CharacterEntryMode = 2;
                Save_OptionsData();
            }
        }


		/// <summary>
		/// Checks the buttons in the order hiragana, katakana, bonus, mega, skipping packs already
		/// owned. The first match starts one purchase, shows the waiting message and returns.
		/// </summary>
		public  void  CheckUpgrades(bool IAPHirraganaPressed, bool IAPKatakanaPressed,bool IAPBonusSongPressed,bool IAPMegaPackPressed)
		{
            if (!HiraganaFullyUnlocked)
            {
                if (IAPHirraganaPressed)
                {
                    Purchase(identifierPack1);
                    PDelay.StartPurchaseMessage();
                    return;
                }
            }
            if (!KatakanaUnlocked)
            {
                if (IAPKatakanaPressed)
                {
                    Purchase(identifierPack2);
                    PDelay.StartPurchaseMessage();
                    return;
                }
            }
            if (!BonusSongUnlocked)
            {
                if (IAPBonusSongPressed)
                {
                    Purchase(identifierPack3);
                    PDelay.StartPurchaseMessage();
                    return;
                }
            }
            if (IAPMegaPackPressed)
            {

                // The mega pack is offered only when at least two of the three packs are locked.
                // With hiragana owned and the other two locked, the first clause holds; with only
                // the bonus song locked, no clause holds and nothing is bought.
                if ((!BonusSongUnlocked && !KatakanaUnlocked) || (!BonusSongUnlocked && !HiraganaFullyUnlocked) || (!HiraganaFullyUnlocked && !KatakanaUnlocked))
                {
                    Purchase(identifierMegaPack);
                    PDelay.StartPurchaseMessage();
                    return;
                }
               
            }
            // This is reached only when no purchase started, since every purchase path returns
            // earlier.
            AnyButtonPressed = false;
        }

        public void RestorePurchases()
        {
            // Starts a restore and shows its message, which OnRestoreComplete or OnRestoreFailed
            // later closes with the result.
            purchaseObserver.RestorePurchases();
            PDelay.StartRestoreMessage();
        }
        public void OnRestoreComplete()
        {
            PDelay.StopRestoreMessage(true);
        }

        public void OnRestoreFailed()
        {
            PDelay.StopRestoreMessage(false);
        }
        //This controls the colours on the menu buttons for the purchasable packs
        public void UpdateInAppPurchases(float DeltaTime)
        {

            // Every menu button recolours itself from the current unlock flags and MenuMode on
            // each call.
            foreach (MenuButton menubutton in menubuttonsArray)
            {
                menubutton.GetUpgradeColours(false, HiraganaFullyUnlocked, KatakanaUnlocked, BonusSongUnlocked,MenuMode);
            }           
        }

        //This clears any hits and misses of the results screen
        //The flash update also runs the hit checks for every character before clearing.
        public void EmptyProgressArrays(bool flashUpdate)
        {
            // Set numbers 1-3 are hiragana and 4-6 katakana, and the katakana arrays are sized
            // with the hiragana counts. The gesture arrays, set 0, are not reset here.
            EmptyThisProgressArray(ref HitsThisRoundHiragana1, ref MissesThisRoundHiragana1, NumberOfStandardHiragana, flashUpdate,1);
            EmptyThisProgressArray(ref HitsThisRoundHiragana2, ref MissesThisRoundHiragana2, NumberOfStage2Hiragana, flashUpdate,2);
            EmptyThisProgressArray(ref HitsThisRoundHiragana3, ref MissesThisRoundHiragana3, NumberOfStage3Hiragana, flashUpdate,3);
            EmptyThisProgressArray(ref HitsThisRoundKatakana1, ref MissesThisRoundKatakana1, NumberOfStandardHiragana, flashUpdate,4);
            EmptyThisProgressArray(ref HitsThisRoundKatakana2, ref MissesThisRoundKatakana2, NumberOfStage2Hiragana, flashUpdate,5);
            EmptyThisProgressArray(ref HitsThisRoundKatakana3, ref MissesThisRoundKatakana3, NumberOfStage3Hiragana, flashUpdate,6);

            // After the pass that ran the hit checks, this calls itself once more with false to
            // reallocate all six pairs without checks, and the recursion stops there.
            if (flashUpdate)
            {
                EmptyProgressArrays(false);
            }
        }

        /// <summary>
        /// The arrays are passed by ref so that the newly allocated arrays replace the caller's
        /// fields; without ref the fields would keep the old arrays.
        /// </summary>
        void EmptyThisProgressArray(ref int[] Array1, ref int[] Array2, int ArrayLength,bool flashUpdate,int  CurrentlyActiveCharacterSet)
        {
            Array1 = new int[ArrayLength];
            Array2 = new int[ArrayLength];
            for (int i = 0; i < ArrayLength; i++)
            {
                if (flashUpdate)
                {
                    // Runs the hit check for this character twice, once with the first bool true
                    // and once false.
                    CheckForHits(i, CurrentlyActiveCharacterSet, 0, true, true);
                    CheckForHits(i, CurrentlyActiveCharacterSet, 0, false, true);
                }

                Array1[i] = 0;
                Array2[i] = 0;
            }
        }



        //Function to add to hit or miss arrays. mainly here for offset therasons
        public void AddToHitsorMissesArray(int Character, int CharacterSet, bool hit)
        {
            // Set 0 is gestures, 1-3 hiragana and 4-6 katakana, and any other set changes nothing.
            // For example, (5, 4, false) increments MissesThisRoundKatakana1[5]. Character must be
            // inside the chosen array.
            if (hit)
            {
                if (CharacterSet == 0) HitsThisRoundGestures[Character]++;
                if (CharacterSet == 1) HitsThisRoundHiragana1[Character]++;
                if (CharacterSet == 2) HitsThisRoundHiragana2[Character]++;
                if (CharacterSet == 3) HitsThisRoundHiragana3[Character]++;
                if (CharacterSet == 4) HitsThisRoundKatakana1[Character]++;
                if (CharacterSet == 5) HitsThisRoundKatakana2[Character]++;
                if (CharacterSet == 6) HitsThisRoundKatakana3[Character]++;
            }
            else
            {
                if (CharacterSet == 0) MissesThisRoundGestures[Character]++;
                if (CharacterSet == 1) MissesThisRoundHiragana1[Character]++;
                if (CharacterSet == 2) MissesThisRoundHiragana2[Character]++;
                if (CharacterSet == 3) MissesThisRoundHiragana3[Character]++;
                if (CharacterSet == 4) MissesThisRoundKatakana1[Character]++;
                if (CharacterSet == 5) MissesThisRoundKatakana2[Character]++;
                if (CharacterSet == 6) MissesThisRoundKatakana3[Character]++;
            }
        }

        //Loading assets, this is used in the run code

        public void LoadAssets()
        {

            // Background assets load first; the world, game-loop and menu assets and
            // SetBasicStuffUp come after, because they use what is loaded here.
            LoadBackgroundAssets();
            //loads the pixel descriptions for how to draw the hiragana and katakana

            distancefonts[0] = DistanceFont.Load(base.Content, "Fonts/hiragana1");
            // Slots 0-2 hold the hiragana fonts and 3-5 the katakana fonts.
            distancefonts[1] = DistanceFont.Load(base.Content, "Fonts/hiragana2");
            distancefonts[2] = DistanceFont.Load(base.Content, "Fonts/hiragana3");
            distancefonts[3] = DistanceFont.Load(base.Content, "Fonts/katakana1");
            distancefonts[4] = DistanceFont.Load(base.Content, "Fonts/katakana2");
            distancefonts[5] = DistanceFont.Load(base.Content, "Fonts/katakana3");

            tTapArrows = base.Content.Load<Texture2D>("MissionModeIcons");


            // Uses the same asset name as the tap arrows, so the ContentManager returns its cached
            // texture.
            controllerFaceButtonTex = base.Content.Load<Texture2D>("MissionModeIcons");

            Sky = base.Content.Load<Texture2D>("Sky");

            mihiro = new Mihiro(tMihiroWalkcycle);

            ResultsScreenFrame = base.Content.Load<Texture2D>("ResultsButtonMask");

            tStar = base.Content.Load<Texture2D>("Star");

            MissionModeFrame = base.Content.Load<Texture2D>("MissionModeFrame");


            
           
            backgroundbase = new Background(tMissionModeButton, true);
            backgroundmid = new Background(Sky, false);
            backgroundtop = new Background(Sky, true);


            ButtonArray = new Button[NumberOfStandardHiragana];
            ButtonArrayBacking = new Button[4];

            smallProgressBars = new SmallProgressBars[NumberOfStandardHiragana];

            tWorldPieces = base.Content.Load<Texture2D>("WorldPieces");
            // Creates one button, block and small progress bar per standard hiragana, and stars
            // only in the first ten passes. Blocks and stars are appended, so each call adds more.
            for (int i = 0; i < NumberOfStandardHiragana; i++)
            {
                Button button = new Button();
                ButtonArray[i] = button;

                Block block = new Block(tWorldPieces);
                Blocks.Add(block);

                SmallProgressBars progressbar = new SmallProgressBars(tMissionModeButton);
                smallProgressBars[i] = progressbar;

                if (i < 10)
                {
                    Star star = new Star(tStar);
                    stars.Add(star);
                }
            }

            LoadWorldPieces();

            LoadGameLoopAssets();
            LoadMenuAssets();
            SetBasicStuffUp();

            // Debug values override the thresholds only after SetBasicStuffUp has run.
            if (Debug_CheatMode)
            {
                SetUpDebugValues();
            }
        }

        /// <summary>
        /// Replaces the level-up, level-down and next-character thresholds with fixed values.
        /// </summary>
        private void SetUpDebugValues()
        {
            NextCharacterThreshold = 70;
            LowLevelUpPoints = 100;
            HighLevelUpPoints = 100;
            LowLevelDownPoints = -1;
            HighLevelDownPoints = -1;
        }
//-----------------------------------------------------------------

        // Called when loading the game for real
        protected override void LoadContent()
        {
            // The batches are built from the GraphicsDevice, which is available here in
            // LoadContent.
            pointSpriteBatch = new SpriteBatch(base.GraphicsDevice);
            spriteBatch = new SpriteBatch(base.GraphicsDevice);
            pointSpriteBatchTopLayer = new SpriteBatch(base.GraphicsDevice);
            //This is the main batch that draws the pixellated fonts scrolling across the screen during the game
            hiraganaSpriteBatch = new DistanceFontSpriteBatch(base.GraphicsDevice, base.Content);

           

            //----------Splash Load Contnet---------
            LoadSplashScreenAssets();

            //---------Menu Load Content stuff-----------
            LoadMenuAssets();

            //---------Ending Load Content stuff---------
            screenfade = new ScreenFade();

            //This is all the stuff for loading necessary textures on the loading screen
            LoadingScreenHeadPhones = SplashMngr.Load<Texture2D>( "headphones" );

            BigFont = base.Content.Load<SpriteFont>("SpriteFont1");
        }

        private void SetBasicStuffUp()
        {
            CreateButtons();

            


            // The counter is incremented before the test, so the 195th object spawns with 1 and
            // the 196th with 6, and all others are left alone. With fewer than 195 objects,
            // nothing spawns.
            int i = 0;
            foreach (ScrollingWorldObject scrollingobjects in scrollingWorldObjects)
            {
                
             
                i++;
                if (i == 195)
                {
                    
                    scrollingobjects.SpawnWorldObject(ScreenResolution, 1,Rnd,CurrentSong);
                }
                else if (i == 196)
                {
                    scrollingobjects.SpawnWorldObject(ScreenResolution, 6, Rnd, CurrentSong);
                }
                
            }

            // This places Mihiro left of and below the screen; at 1280x720 it is (-288, 936).
            MihiroDrawPosition = new Vector2(-ScreenResolution.X * 0.225f, ScreenResolution.Y * 1.3f);

            SetUpMissionMode();
        }
    }
}
