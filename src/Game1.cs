/*
 * Holds the state of the main game class: drawing batches and textures, touch, mouse and
 * controller input flags, menu and mission-mode navigation, tutorial, results screen, pause, audio
 * clips and per-round hit statistics. Most members are plain fields with C# defaults (false, 0,
 * null) unless given an initializer, and a few static ones can be read from other classes without
 * a Game1 reference. Only two methods hold logic. CreateButtons walks ButtonArray to build and
 * reset one button per standard hiragana, so ButtonArray must already hold that many entries.
 * SetUpProgressArray replaces every progress and score array with a new zero-filled one, so
 * anything stored in them before the call is dropped and must be loaded afterwards.
 */
#region Using Statements
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#endregion
namespace Hirigana_Beat
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
 
   
        //Keep as is... Scales the Background bars quite nicely to make sure that nothing is missed from the screen
        const float missionButtonBackingScaleAdjustment = 0.05f;
      
        // IAP Product Identifiers
        private const string identifierPack1 = "com.aldezo.hiragana.pack1";
        private const string identifierPack2 = "com.aldezo.hiragana.pack2";
        private const string identifierPack3 = "com.aldezo.hiragana.pack3";
        private const string identifierMegaPack = "com.aldezo.hiragana.megapack";

        /// <summary>
        /// In XNA-style games this manager has to be constructed in the Game constructor for the
        /// graphics device to exist by Initialize and LoadContent.
        /// </summary>
        GraphicsDeviceManager graphics;
        
        /// <summary>
        /// Default batch for ordinary sprite drawing.
        /// </summary>
        SpriteBatch spriteBatch;
        SpriteBatch pointSpriteBatch;	// false/disabled equivalent of 'spriteBatch', but with PointClamp sampling
        /// <summary>
        /// A separate SpriteBatch can run its own Begin/End pass; one batch cannot be begun a
        /// second time before End without throwing InvalidOperationException.
        /// </summary>
        SpriteBatch pointSpriteBatchTopLayer;

        //set to prevent Cross Promition from being called twice when swapping back between Nuclien and Hiragana
        bool NuclienNagShown = false;
        /// <summary>
        /// Works like NuclienNagShown, so that each cross-promotion screen is shown at most once
        /// even when the player moves back and forth between the games.
        /// </summary>
        bool SpaceLiftNagShown = false;


 
        //Cross promotion Graphics & Logic
        bool AdvertScreenExiting;
        /// <summary>
        /// Time value for the cross-promotion screen, read together with AdvertScreenExiting.
        /// </summary>
        float AdvertTimer;

        Texture2D AdvertTexture;

        int AdNuclienRate_SpaceLift_Hiragana; //0 = SpaceLIft, 1 = Hiragana, 2 = Nuclien_Lite//To prevent Infinite loop between Hiragana and Nuclien
        
        /// <summary>
        /// Seven separate text lines for the cross-promotion screen; each is null until assigned.
        /// </summary>
        string AdvertLine1;
        string AdvertLine2;
        string AdvertLine3;
        string AdvertLine4;
        string AdvertLine5;
        string AdvertLine6;
        string AdvertLine7;

        #region Platform Specific Variable Declarations

        //Game1
        internal static bool Platform_MouseSupported;
        /// <summary>
        /// Static with internal access, so any class in the assembly can check keyboard support
        /// without a Game1 instance.
        /// </summary>
        internal static bool Platform_KeyboardSupported;

        public Player[] players; //array of players, two for Hirgana Pixel Party
        #region Global Bool to tweak gamemode as required

        /// <summary>
        /// Public switches that other classes holding the game instance can read or set.
        /// </summary>
        public bool Debug_CheatMode;
        public bool TestFlight;

        /// <summary>
        /// Public static platform feature flags, shared by all instances and readable from any
        /// class; they default to false until assigned.
        /// </summary>
        public static bool Platform_GameCentreEnabled;
        public static bool Platform_AchievementsEnabled;
        public static bool Platform_OnlineScoresEnabled;
        public static bool Platform_LinksToStoreEnabled;
        public static bool Platform_AdvertsEnabled;
        public static bool Platform_LinksToSpecificItemsOnStoreEnabled;

        /// <summary>
        /// Public flag for song selection behaviour, false by default.
        /// </summary>
        public bool RandomSongPlayback;
        #endregion

        /// <summary>
        /// Private platform variant flag, false by default.
        /// </summary>
        private bool WindowsPhoneAdsVersion;
        private bool BackButtonHeldDown;


        #endregion
        float DeltaTime;


        #region AplhaCycle Settings

        /// <summary>
        /// The cycle bounds 0.2 and 0.8 lie inside the 0 to 1 range used for alpha, and leave a
        /// span of 0.6 between them; alphaCycleMin has to stay below alphaCycleMax for that span to
        /// be positive.
        /// </summary>
        GameObject alphaCycleSlave;
        float alphaCycleMin = 0.2f;
        float alphaCycleMax = 0.8f;
        float alphaCycleTime = 0.5f;
        #endregion

        #region SongEventsArray + Total Number of All Event Type Counters
        /// <summary>
        /// Song event data; the arrays below start null and have to be allocated before any index
        /// is read.
        /// </summary>
        SongEvent[] SongEventsArray;

        float[] SongCharactersArray;
        float[] SongButtonsArray;

        #endregion

        #region Scores
        /// <summary>
        /// Allocated by SetUpProgressArray: the three hiragana arrays take the standard, stage 2
        /// and stage 3 counts, and the three katakana arrays reuse those same three counts, so
        /// matching hiragana and katakana arrays always have equal lengths.
        /// </summary>
        int[] ProgressHiragana; 
        int[] ProgressHiragana2;
        int[] ProgressHiragana3;

        /// <summary>
        /// Sized by NumberOfUpgrades in SetUpProgressArray.
        /// </summary>
        int[] ProgressUnlocks;
        int[] ProgressKatakana;
        int[] ProgressKatakana2;
        int[] ProgressKatakana3;
        /// <summary>
        /// Sized by TotalSongs_WrongValueUsedInSave in SetUpProgressArray, so any song index used
        /// on it must stay below that count.
        /// </summary>
        int[] PerSongScores;
        #endregion

        #region Reading Modes
        /// <summary>
        /// Public ints, so menu code outside this class can switch modes; both start at 0.
        /// </summary>
        public int ReadingMode;
        public int CharacterEntryMode;
        #endregion

        #region Score Variables
        /// <summary>
        /// Counters kept as float: dividing one by another gives a fractional result where int
        /// division would truncate, though whole numbers above 16,777,216 can no longer all be held
        /// exactly.
        /// </summary>
        float totalHitButtons;
        float TotalMissedButtons;
        float TotalTaps;
        float ButtonsLeftToTap;
        float DeathTimer;
        #endregion



        #region The next 150 characters
        /// <summary>
        /// Both arrays start null and have to be allocated before use.
        /// </summary>
        Vector2[] ProgressViewerPositionsArray;
        NextButtonCounter[] NextNumberOfButtons;
        #endregion

        #region Current Events and Max Events

        /// <summary>
        /// Total event counts sit beside the current indexes below that walk through them.
        /// </summary>
        int NumberOfEvents;
        int NumberOfCharacterEvents;
        int NumberOfButtonEvents;

        int CurrentEvent;
        int CurrentCharacterEvent;
        int CurrentButtonEvent;
        int CurrentButtonCounterEvent;
        int CurrentBlockSpawnEvent;
        int CurrentButtonWindowEvent;


        /// <summary>
        /// Flag read together with the CurrentButtonCounterEvent index.
        /// </summary>
        bool NextNumbersToBeSetUp;
        #endregion


        #region Draw and Logic Bools
        bool DrawRomanji;
        bool ThisButtonWindowHasBeenTappedIn;
        bool SongOver;

        /// <summary>
        /// Time values that go with the DrawRomanji flag above.
        /// </summary>
        float ProgressDrawTimer;
        float RomanjiDrawTime;

        #endregion

        bool animationFrameUpdated;

        /// <summary>
        /// Index into a romanji array; it starts at 0.
        /// </summary>
        int CurrentRomanjiInArraytoDraw;

        float BeatLength; // is the length of one beat + 60


        bool MihiroUp;

        /// <summary>
        /// Per-tap state: whether a character was tapped and which button index was tapped last.
        /// </summary>
        bool CharacterTapped;
        int LastTappedButtonIndex;

        /// <summary>
        /// Keeping the default apart from TapWindow lets the working value change while the default
        /// stays available to restore it.
        /// </summary>
        float DefaultTapWindow;
        float TapWindow;
        int CurrentNextTapCounter;

        /// <summary>
        /// A TimeSpan, so it carries whole and fractional seconds without float rounding.
        /// </summary>
        TimeSpan CurrentPlayTime;

        #region Screen Resolution Variables
        /// <summary>
        /// Internal static, so other classes can read the screen size without a Game1 reference.
        /// </summary>
        internal static Vector2 ScreenResolution;
        #endregion


        #region Screenfade (circle to transition screens)
        ScreenFade screenfade;
        #endregion

        #region Hiragana & Katakana Textures

        Texture2D Sky;
        Texture2D tMihiroWalkcycle;
        Texture2D ResultsScreenFrame;

        Texture2D controllerFaceButtonTex;

        Texture2D tStar;

        #endregion

        Texture2D LoadingScreenHeadPhones;

        /// <summary>
        /// Separate batch type used for the hiragana glyphs.
        /// </summary>
        DistanceFontSpriteBatch hiraganaSpriteBatch;
          
        Mihiro mihiro;
        public SpriteFont BigFont;

        Background backgroundbase;
        Background backgroundmid;
        Background backgroundtop;

        /// <summary>
        /// CreateButtons indexes this array from 0 to NumberOfStandardHiragana - 1, so it needs at
        /// least that many elements or an IndexOutOfRangeException is thrown; if Button is a class,
        /// every one of those slots also needs an object.
        /// </summary>
        Button[] ButtonArray;
        Button[] ButtonArrayBacking; //large black rectangle the size of a button with alpha
        SmallProgressBars[] smallProgressBars;


        /// <summary>
        /// The full namespace makes this resolve to the XNA Media Song type whatever other type
        /// named Song is in scope.
        /// </summary>
        Microsoft.Xna.Framework.Media.Song song;


        public SoundEffect SongCutOffSting;


        public bool BackButtonPressed;

        bool IntroShouldPlay;

        bool CharacterSoundEffectTapped;
      


        /// <summary>
        /// Time value for the splash screen, 0 by default.
        /// </summary>
        float SplashTimer;


        #region IAP Experiment
        InAppPurchaseObserver purchaseObserver;
        #endregion

        //Total Overall Score
        int NumberOfTimesPlayed;

        /// <summary>
        /// Per-round count, kept apart from the running totals.
        /// </summary>
        int NumberOfCharactersUnlockedThisRound;

        float characterDisplayTime;
        bool NewCharacterLerp;
        bool TrialMode;
        bool GoToLastMissionPage;
        #region Mission Mode
        bool isWorldSelectBarActive;
        /// <summary>
        /// One flag per mission page; null until allocated.
        /// </summary>
        bool[] PageComplete;
        //Number of Worlds Unlocked
        int MissionWorldPage;
        // Mission Mode Buttons got in the way so replaced the normal draw system with 3D drawn backgrounds + text
        public Texture2D tMissionModeButton;
        /// <summary>
        /// Textures for mission-mode arrows and frame; each stays null until loaded.
        /// </summary>
        Texture2D tTapArrows;
        Texture2D MissionModeFrame;
        /// <summary>
        /// A current and a target value, so MissionAlpha can be moved toward MissionTargetAlpha
        /// over time.
        /// </summary>
        float MissionAlpha;
        float MissionTargetAlpha;

        bool InSlideTransition;

        int TotalMedalsAvailable; // Gold Medals * number of missions
        int MedalsEarned;
        int CurrentMission;

        /// <summary>
        /// Speed value for mission-mode lerps.
        /// </summary>
        float MissionLerpSpeed;
        StructMissionButton[] MissionButton;
        StructMissionButton[] ArrowButton;
        bool GameReadytoStart;
        
        /// <summary>
        /// Mission data; starts null, unlike MissionScores and MissionScoreLevels, which
        /// SetUpProgressArray allocates.
        /// </summary>
        StructMissionData[] MissionData;
        /// <summary>
        /// SetUpProgressArray sizes this and MissionScoreLevels both to TotalMissions * 2, so one
        /// index fits both; for example, with 30 missions each array has 60 slots, indexes 0 to 59.
        /// </summary>
        int[] MissionScores;
        public int missionScoreArrayModifier;
        StructMissionScoreLevels[] MissionScoreLevels;

        /// <summary>
        /// Selection indexes for mission and arrow buttons; both start at 0, which is already a
        /// valid index once the arrays have any entries.
        /// </summary>
        int missionButtonSelectedIndex;
        int arrowButtonSelectedIndex;

        bool isMissionButtonSelected;
        bool isMenuButtonSelected;

        int topRowLastMissionButtonSet;
        int bottomRowLastMissionButtonSet;

        bool moveFromButtonToArrowFromBottomRow;

        bool wasModeButtonSelected;
        bool wasBackButtonSelected;

        /// <summary>
        /// The first-press delay is 0.1 and the held repeat is 0.2; the held timer starts at 0.2,
        /// equal to missionModeMenuNavigateHeldTime.
        /// </summary>
        float missionModeMenuNavigateFirstPressTime = 0.1f;
        float missionModeMenuNavigateHeldTime = 0.2f;
        float missionModeMenuNavigateHeldTimer = 0.2f;

        /// <summary>
        /// to manage a time for the next input after a direction is pressed
        /// </summary>
        bool isMissionModeFirstPress;
        /// <summary>
        /// Shoulder-button counterpart of isMissionModeFirstPress.
        /// </summary>
        bool isMissionModeFirstPressShoulder;
        /// <summary>
        /// used to known when a directional input is able to be taken and when not
        /// </summary>
        bool isMissionModeDirectionHeld;
        /// <summary>
        /// Shoulder-button counterpart of isMissionModeDirectionHeld.
        /// </summary>
        bool isMissionModeShoulderHeld;

        //bools for release conditions
        bool isMissionModeFirstWait;
        /// <summary>
        /// Release flag for shoulder input.
        /// </summary>
        bool shoulderHeldSwitch;

        //listen for delay bettween switching world pages after a held for a button row press
        float missionModeMenuShoulderHeldWaitTimer;
        //bools for toggling the values of buttons
        bool isShoulderButtonSwitching;

        /// <summary>
        /// Starts at 0.5, longer than the 0.2 held time used for directional input.
        /// </summary>
        float missionModeMenuNavigateShoulderHeldTimer = 0.5f;
        bool wasShoulderButtonHeld;

        #region ObjectLerps
        #endregion

        #region WorldProgress Bar  Scroll Bar

        /// <summary>
        /// State flags for holding and selecting the world bar; all start false.
        /// </summary>
        bool isMissionModeWorldBarHeld;
        bool wasMissionModeWorldBarHeld;
        bool isMissionModeWorldBarSelected;
        bool isMissionModeWorldBarFirstHeld;
        bool isMissionModeWorldBarLastHeld;
        /// <summary>
        /// 0.25 is the touch time for the world bar; the collision offsets are 50 on X and on Y,
        /// kept as a Vector2 so each axis can be changed on its own.
        /// </summary>
        float missionModeWorldBarTouchTime = 0.25f;
        Vector2 missionModeWorldBarCollisionOffsets = new Vector2(50, 50);

        #endregion

        /// <summary>
        /// Controller for split-screen play; null until assigned.
        /// </summary>
        SplitScreenController splitscreencontroller;
        #endregion

        bool UnlockCharacterView;

        /// <summary>
        /// Character counts; all are 0 until set.
        /// </summary>
        int TotalNumberOfCharacters;

        int NumberOfUnlockedHiragana;
        int NumberOfUnlockedKatakana;

        /// <summary>
        /// Current and maximum mastery values, both 0 until set.
        /// </summary>
        int CurrentMastery;
        int MaximumMastery;

        /// <summary>
        /// Characters in use; null until allocated.
        /// </summary>
        StructCharacterArray[] CurrentCharacters;





        
        //Controller Controls Heirachy Logic
        Vector2 controllerDiamondCenterPoint;
        /// <summary>
        /// Both arrays have 16 slots; controllerButtonFirstIndexInUse plus
        /// controllerButtonNumberOfIndicesInUse must stay within 16.
        /// </summary>
        Vector2[] controllerDiamondButtonPositions = new Vector2[16];
        /// <summary>
        /// Same length, 16, as controllerDiamondButtonPositions, so an index valid in one array is
        /// valid in the other.
        /// </summary>
        Vector2[] controllerDiamondButtonPositionsOffscreen = new Vector2[16];
        /// <summary>
        /// These two ints pick a run of slots in the 16-slot arrays above; for example, a first
        /// index of 12 with 4 in use covers slots 12 to 15, the last valid run starting at 12.
        /// </summary>
        int controllerButtonNumberOfIndicesInUse;
        int controllerButtonFirstIndexInUse;
        bool isXBoxControllerIcons;
        Vector2 controllerButtonPositionsBottomRightCornerOffset;
        bool controllerButtonPositionsIsLerpGoingOffscreen;
        float controllerButtonPositionsFaceButtonOffset;
        //Controller End

        float controllerButtonPositionsDeltaPositions;

        /// <summary>
        /// Public static, so any class can read this screen multiplier without a Game1 instance.
        /// </summary>
        public static float ScreenRatioUpwardsMultiplier;
        /// <summary>
        /// Target resolution and timer for scaling the screen.
        /// </summary>
        Vector2 TargetScreenRes;
        float ScreenScaleLerpTimer;

        /// <summary>
        /// Public sign-in state, false until set.
        /// </summary>
        public bool IsGamerSignedIn;
         
        //object for achievement callbacks
        public System.AsyncCallback SignInSuccess;

        #region Touch Input Variables
        //Touch Controlls
        string _categoryOrLeaderBoardID = "grp.GPBcapsule05";

        /// <summary>
        /// Location of a gesture tap.
        /// </summary>
        Vector2 GestureTapLocation;

        int TouchCounter;
        //mouse only
        int releasecounter;

        /// <summary>
        /// Starts at 0.2; read together with waitaframetoclearhistory.
        /// </summary>
        float TouchHistoryTimer = 0.2f;
        bool waitaframetoclearhistory;
        bool mouseButtonDown;


        /// <summary>
        /// Start and current positions of a touch, so their difference gives the movement since the
        /// touch began.
        /// </summary>
        Vector2 TouchStartLocation;
        Vector2 TouchLocation;
        bool TapOnRelease;

        float TouchTimeStamp;

        bool SwipeUp;
        bool SwipeRight;
        bool SwipeDown;
        bool SwipeLeft;

        /// <summary>
        /// Starts at 0f.
        /// </summary>
        float TotalDragLength = 0f;
        bool DebugMouseCanClick;

        /// <summary>
        /// The total drag vector is kept apart from the movement of the current frame alone.
        /// </summary>
        Vector2 DragVector;
        Vector2 DragVectorThisFrame;

        /// <summary>
        /// Drag state flags; all start false.
        /// </summary>
        bool DragActive;
        bool DragDraged;
        bool DragUsedAsSwipe;

        bool mousedownlastframe;

        float DragSpeed;
        

        bool DragHasCollided;
        #endregion

        #region Multitouch Input Variables
        /// <summary>
        /// Touch position kept from the previous frame, for comparison with the current one.
        /// </summary>
        Vector2 TouchLocationLastFrame;

        /// <summary>
        /// TouchLocationArrayLength slots, so a further simultaneous touch has no slot to go into and
        /// must be ignored or clamped before it is stored.
        /// </summary>
        Vector2[] MultiTouchTapArray = new Vector2[TouchLocationArrayLength];

        /// <summary>
        /// Internal static array with no initializer, so it stays null until allocated and indexing
        /// it before then throws NullReferenceException.
        /// </summary>
        internal static Vector2[] MultiTouchTouchLocations;
        /// <summary>
        /// Public static, so other classes can read the touch count of the current frame.
        /// </summary>
        public static int CurrentNumberofTouchesThisFrame;
        /// <summary>
        /// Count from the previous frame, for comparison with CurrentNumberofTouchesThisFrame.
        /// </summary>
        int NumberOftouchesLastFrame;

        /// <summary>
        /// Counters for tap locations and touch locations.
        /// </summary>
        int TapLocationCounter;
        int Touchlocationcntr;
        #endregion


        #region Pre-Mapped Controller Input Variables
        /// <summary>
        /// Null until allocated; one entry per gamepad state read through the array.
        /// </summary>
        GamePadState_PreMap[] gamepadstates_premapped;

        /// <summary>
        /// Rear touch pad input object; null until assigned.
        /// </summary>
        RearTouchPad_PreMap reartouchpad_premapped;
        #endregion



        //Unlockable Content
        bool HiraganaFullyUnlocked;
        /// <summary>
        /// Unlock flags; both start false.
        /// </summary>
        bool KatakanaUnlocked;
        bool BonusSongUnlocked;

        /// <summary>
        /// Mission values for hiragana mode.
        /// </summary>
        int HiraganaMissionModifier;
        int NumberofCharactersinThisMission;



        /// <summary>
        /// Positions and scale for the study screen.
        /// </summary>
        Vector2[] StudyScreenPositions;
        float StudyCharacterScale;


        /// <summary>
        /// World pieces texture and vertical scroll state.
        /// </summary>
        Texture2D tWorldPieces;
        float VerticalScrollBlendTimer;
        Vector2 VerticalScrollDrawOffset;
        float RandomCeilingTimer;
        

        /// <summary>
        /// Cheat code manager; null until assigned.
        /// </summary>
        CheatCodeManager cheatcodemanager;


        #region MenuItems

        
        Texture2D tLogoBoth;
        /// <summary>
        /// Public, so code outside this class can reach the menu buttons.
        /// </summary>
        public MenuButton[] menubuttonsArray;
        MenuLogo menulogo;
        bool AnyButtonPressed;

        /// <summary>
        /// Timing and release flags for menu navigation by button.
        /// </summary>
        float menuButtonPressedDuringSwitchTimeTimer;
        float menuButtonDirPressedTimer;
        bool isButtonAutoCycle;
        bool isMenuNavigationKeyReleased;
        /// <summary>
        /// Old and new selected links, so a change of selection can be seen by comparing them.
        /// </summary>
        MenuButton.MenuButtonLink oldButtonSelected;
        MenuButton.MenuButtonLink newButtonSelected;

        /// <summary>
        /// Each logo value is paired with a target, which lets the current value be moved toward
        /// the target with MenuLogoLerpTimer.
        /// </summary>
        Vector2 MenuLogoLocation;
        Vector2 MenuLogoTargetLocation;

        Vector2 MenuLogoScale;
        Vector2 MenuLogoTargetScale;

        float MenuLogoLerpTimer;
        float MenuLogoScreenTimer;

        /// <summary>
        /// Index of the stats page, starting at 0.
        /// </summary>
        int CurrentStatsPage;

        #region ButtonPressesInit
        public bool DrawUpgrade;

        /// <summary>
        /// Next menu mode, starting at the enum's default value.
        /// </summary>
        MenuModeenum NextMenuMode;
        /// <summary>
        /// One flag per menu action; all start false.
        /// </summary>
        bool StartButtonPressed;
        bool BackPressed;
        bool SongSelectPressed;

        bool UpgradePressed;
        bool ViewStatsPressed;

        bool DifficultyPressed;
        bool IAPHirraganaPressed;
        bool IAPKatakanaPressed;
        bool IAPBonusSongPressed;
        bool IAPMegaPackPressed;
        bool NextStatsScreenPressed;

        bool SkipTutorialPressed;
        bool ExtrasButtonPressed;
        bool GameSettingsPressed;
        bool OptionsPressed;
        bool Aldezopressed;
        bool MoreGamesPressed;
        bool ReadModePressed;
        bool CharacterModePressed;

        bool MusicVolumePressed;
        bool SFXVolumePressed;
        bool ChangeGraphicsFidelityPressed;
        bool DeleteSaveDataPressed;
        bool ControllerModePressed;
        bool ConfirmDeletePressed;
        bool CancelDeletePressed;
        bool MissionModePressed;

        bool ViewAchievements;
        bool RateOurApp;
        bool RateOurNoThanks;

        bool SwitchMissionModeHiraganaPressed;
        bool PressedRestore;
        bool WP7_PurchaseFromOptions;
        bool RandomSongPressed;
        bool PlayWordMode;
        bool SwitchMissionModeHiraganaFirstPress;
        #endregion
        #endregion

        #region Logo Alpha Lerp
        /// <summary>
        /// Alpha value for the logo.
        /// </summary>
        float LogoAlpha;

        #endregion

        #region Results Screen Transition Timers & Variables

        /// <summary>
        /// Results-screen state.
        /// </summary>
        bool newHighScore;

        int Rank;

        /// <summary>
        /// Position and target, paired with RankingLerpTimer.
        /// </summary>
        Vector2 RankUpPosition;
        Vector2 RankUpTargetPosition;

        float RankingLerpTimer;

        //Score Counter
        int MissionScore;
        /// <summary>
        /// A float beside the int MissionScore, so the shown value can hold fractional steps
        /// between whole scores.
        /// </summary>
        float DisplayedMissionScore;

        bool MissionOverTransition;

        /// <summary>
        /// Level drawn on the results screen and state for a newly unlocked mission.
        /// </summary>
        int Leveltobedrawn;
        bool NewMissionUnlocked;
        int NewMissionUnlockedSpawnCounter;
        float NewMissionUnlockedSpawnTimer;

        /// <summary>
        /// Flag for music playback on the results screen.
        /// </summary>
        bool musicplayed;

        Vector2 RankUpPosOffset;//any extra positional vectors
        #endregion

        #region Splash Splash Splash Splash Tutorial Code Block

        /// <summary>
        /// Splash screen manager; null until assigned.
        /// </summary>
        SplashScreenManager splashmanager;


        Texture2D SRSplashOverLay;


        /// <summary>
        /// Loading flags, false until set.
        /// </summary>
        bool LoadedAssets;
        bool LoadAssetFrameWait;


        /// <summary>
        /// Sound clip and the flag beside it.
        /// </summary>
        SoundEffect SFXGB;
        bool SFXPlayed;

        #region LoadAssets Managers

        //these contentmanagers keep all splash & music content seperate from the main game so that it can be unloaded when not needed by the game in the GameStatemanger
        ContentManager SplashMngr;
        /// <summary>
        /// ContentManager.Unload disposes everything loaded through that manager, so no asset from
        /// SplashMngr or MusicMngr can still be in use after its manager is unloaded.
        /// </summary>
        ContentManager MusicMngr;

        #endregion
        #endregion

        #region Tutorial Portion
        #region Modes
        /// <summary>
        /// Mode switches for the tutorial, invincibility and tap-only play; all start false.
        /// </summary>
        bool Mode_TutorialMode;
        bool Mode_Invincible;
        bool Mode_TapOnly;

        /// <summary>
        /// Tutorial progress counter, starting at 0.
        /// </summary>
        int Mode_TutorialProgressCounter;

        /// <summary>
        /// Auto-tap and related tutorial flags.
        /// </summary>
        bool Autotap;
        bool AutoSuicide;
        bool SideWaysFinger;
        #endregion

        #region Tutorial Button Main Mode
        /// <summary>
        /// Tutorial positions; X is stored as a current value and a target.
        /// </summary>
        float TutorialY;
        float AutoTapPositionXpos;

        float TutorialXTargetPosition;
        float TutorialXPosition;

        /// <summary>
        /// Tutorial text, null until assigned.
        /// </summary>
        string CurrentTutorialString;

        /// <summary>
        /// Show and hide flags for the tutorial.
        /// </summary>
        bool Tutorial_Show;
        bool Tutorial_Hide;

        /// <summary>
        /// Finger position and target, paired with FingerLerpTimer.
        /// </summary>
        Vector2 FingerPosition;
        Vector2 FingerTargetPosition;

        float FingerLerpTimer;
        float TapIndicatorAlpha;
        float AutoTapAlpha;

        /// <summary>
        /// Location of the tap indicator.
        /// </summary>
        Vector2 TapindicatorLocation;
        #endregion

        /// <summary>
        /// Stored apart from the static ScreenResolution.
        /// </summary>
        Vector2 RealScreenRes;

        #region Tutorial Button Icons
        float tutorialButtonIconScaleChange = 5f; //must be greater than one to prevent the case when the scale sinces is gonna equal zero
        /// <summary>
        /// Switch that goes with tutorialButtonIconScaleChange.
        /// </summary>
        bool isTutorialButtonIconScaleSwitch;
        /// <summary>
        /// Tutorial icon timers; all start at 1f.
        /// </summary>
        float tutorialButtonIconScaleChangeTimer = 1f;
        float tutorialButtonIconPressedTimer = 1f;
        float tutorialButtonFlashCorrectTimer = 1f;
        float tutorialButtonFlashWrongTimer = 1f;

        /// <summary>
        /// Flash and press flags for the tutorial icon.
        /// </summary>
        bool tutorialButtonIconFlash;
        bool tutorialButtonIconPressed;
        bool tutorialButtonIconFlashCorrect;
        bool tutorialButtonIconFlashWrong;

        /// <summary>
        /// Tutorial button behaviour flags.
        /// </summary>
        bool tutorialButtonAutoTap;
        bool tutorialButtonAutoTap2;
        bool tutorialButtonForcedPosition;

        /// <summary>
        /// Wrong-press flag and next-button index.
        /// </summary>
        bool tutorialButtonWrongPress;
        int tutorialNextButtonIndex;
        bool tutorialResetNextButtonIndex;

        /// <summary>
        /// Grow and shrink flag and watch mode for tutorial buttons.
        /// </summary>
        bool tutorialButtonGrowShrink;
        bool tutorialButtonWatchMode;
        #endregion

        #endregion


        #region Hitagana Sound Effects
      
        /// <summary>
        /// Selects a character set; starts at 0.
        /// </summary>
        int CharacterSetToBeUsed;

        /// <summary>
        /// 46 public clips, SFX_Hir00 to SFX_Hir45, the same count as the 46 slots of
        /// HitsThisRoundHiragana1.
        /// </summary>
        public SoundEffect SFX_Hir00;
        public SoundEffect SFX_Hir01;
        public SoundEffect SFX_Hir02;
        public SoundEffect SFX_Hir03;
        public SoundEffect SFX_Hir04;
        public SoundEffect SFX_Hir05;
        public SoundEffect SFX_Hir06;
        public SoundEffect SFX_Hir07;
        public SoundEffect SFX_Hir08;
        public SoundEffect SFX_Hir09;
        public SoundEffect SFX_Hir10;
        public SoundEffect SFX_Hir11;
        public SoundEffect SFX_Hir12;
        public SoundEffect SFX_Hir13;
        public SoundEffect SFX_Hir14;
        public SoundEffect SFX_Hir15;
        public SoundEffect SFX_Hir16;
        public SoundEffect SFX_Hir17;
        public SoundEffect SFX_Hir18;
        public SoundEffect SFX_Hir19;
        public SoundEffect SFX_Hir20;
        public SoundEffect SFX_Hir21;
        public SoundEffect SFX_Hir22;
        public SoundEffect SFX_Hir23;
        public SoundEffect SFX_Hir24;
        public SoundEffect SFX_Hir25;
        public SoundEffect SFX_Hir26;
        public SoundEffect SFX_Hir27;
        public SoundEffect SFX_Hir28;
        public SoundEffect SFX_Hir29;
        public SoundEffect SFX_Hir30;
        public SoundEffect SFX_Hir31;
        public SoundEffect SFX_Hir32;
        public SoundEffect SFX_Hir33;
        public SoundEffect SFX_Hir34;
        public SoundEffect SFX_Hir35;
        public SoundEffect SFX_Hir36;
        public SoundEffect SFX_Hir37;
        public SoundEffect SFX_Hir38;
        public SoundEffect SFX_Hir39;
        public SoundEffect SFX_Hir40;
        public SoundEffect SFX_Hir41;
        public SoundEffect SFX_Hir42;
        public SoundEffect SFX_Hir43;
        public SoundEffect SFX_Hir44;
        public SoundEffect SFX_Hir45;

        /// <summary>
        /// 25 public clips, SFX_Hit00 to SFX_Hit24.
        /// </summary>
        public SoundEffect SFX_Hit00;
        public SoundEffect SFX_Hit01;
        public SoundEffect SFX_Hit02;
        public SoundEffect SFX_Hit03;
        public SoundEffect SFX_Hit04;
        public SoundEffect SFX_Hit05;
        public SoundEffect SFX_Hit06;
        public SoundEffect SFX_Hit07;
        public SoundEffect SFX_Hit08;
        public SoundEffect SFX_Hit09;
        public SoundEffect SFX_Hit10;
        public SoundEffect SFX_Hit11;
        public SoundEffect SFX_Hit12;
        public SoundEffect SFX_Hit13;
        public SoundEffect SFX_Hit14;
        public SoundEffect SFX_Hit15;
        public SoundEffect SFX_Hit16;
        public SoundEffect SFX_Hit17;
        public SoundEffect SFX_Hit18;
        public SoundEffect SFX_Hit19;
        public SoundEffect SFX_Hit20;
        public SoundEffect SFX_Hit21;
        public SoundEffect SFX_Hit22;
        public SoundEffect SFX_Hit23;
        public SoundEffect SFX_Hit24;

        /// <summary>
        /// 33 public clips, SFX_Hig00 to SFX_Hig32.
        /// </summary>
        public SoundEffect SFX_Hig00;
        public SoundEffect SFX_Hig01;
        public SoundEffect SFX_Hig02;
        public SoundEffect SFX_Hig03;
        public SoundEffect SFX_Hig04;
        public SoundEffect SFX_Hig05;
        public SoundEffect SFX_Hig06;
        public SoundEffect SFX_Hig07;
        public SoundEffect SFX_Hig08;
        public SoundEffect SFX_Hig09;
        public SoundEffect SFX_Hig10;
        public SoundEffect SFX_Hig11;
        public SoundEffect SFX_Hig12;
        public SoundEffect SFX_Hig13;
        public SoundEffect SFX_Hig14;
        public SoundEffect SFX_Hig15;
        public SoundEffect SFX_Hig16;
        public SoundEffect SFX_Hig17;
        public SoundEffect SFX_Hig18;
        public SoundEffect SFX_Hig19;
        public SoundEffect SFX_Hig20;
        public SoundEffect SFX_Hig21;
        public SoundEffect SFX_Hig22;
        public SoundEffect SFX_Hig23;
        public SoundEffect SFX_Hig24;
        public SoundEffect SFX_Hig25;
        public SoundEffect SFX_Hig26;
        public SoundEffect SFX_Hig27;
        public SoundEffect SFX_Hig28;
        public SoundEffect SFX_Hig29;
        public SoundEffect SFX_Hig30;
        public SoundEffect SFX_Hig31;
        public SoundEffect SFX_Hig32;



        /// <summary>
        /// General sound clips, public so other classes can play them; each is null until loaded.
        /// </summary>
        public SoundEffect SFX_Crate;
        public SoundEffect SFX_AlarmNote;
        public SoundEffect SFX_CollisionA;
        public SoundEffect SFX_Swoosh;
        public SoundEffect SFX_FT01;
        public SoundEffect SFX_FT02;
        public SoundEffect SFX_FT03;
        public SoundEffect SFX_FT04;
        public SoundEffect SFX_Confirm;
        public SoundEffect SFX_Next;
        public SoundEffect SFX_No;
        public SoundEffect SFX_FireWork;
        public SoundEffect SFX_FireWork2;

        /// <summary>
        /// Sound clip for the back action.
        /// </summary>
        public SoundEffect SFX_Back;
        #endregion

        #region Earth Quake Global Drawoffset tools
        /// <summary>
        /// This value is multiplied by the speed of the X and Y directions to control the speed of the movement on each axis
        /// </summary>
      
        float Earthquakemultiplier;
        /// <summary>
        /// input number is divided by the Earthquakemultiplier to determine the time the animation runs for
        /// </summary>
        float EarthQuakeXTime;
        /// <summary>
        /// Y-axis time, to match EarthQuakeXTime.
        /// </summary>
        float EarthQuakeYTime;

        /// <summary>
        /// Speeds for each axis, which Earthquakemultiplier scales.
        /// </summary>
        float EarthQuakeXSpeed;
        float EarthQuakeYSpeed;

        /// <summary>
        /// Per-axis multipliers.
        /// </summary>
        float EarthQuakeXMultiplier;
        float EarthQuakeYMultiplier;

        /// <summary>
        /// Draw offset stored so that it can be restored when the shake ends.
        /// </summary>
        Vector2 OriginalScreenDrawOffset;

        /// <summary>
        /// Public grass texture.
        /// </summary>
        public Texture2D Grass;

        /// <summary>
        /// Speed on X and Y held as one Vector2.
        /// </summary>
        Vector2 ScrollSpeed;
        #endregion

        #region Results Screen & NGPGameStats LogFile Array's

        //for use in game stats tracking
        int[] HitsThisRoundGestures = new int[4];
        /// <summary>
        /// Four slots, so valid indexes are 0 to 3, matching HitsThisRoundGestures.
        /// </summary>
        int[] MissesThisRoundGestures = new int[4];

        /// <summary>
        /// Each Hits array has a Misses array of the same length: 46, 37 and 43 for the three
        /// hiragana stages, 126 in all; for example, index 45 is the last valid slot of the stage 1
        /// arrays, and 46 throws.
        /// </summary>
        int[] HitsThisRoundHiragana1 = new int[46];
        int[] MissesThisRoundHiragana1 = new int[46];

        int[] HitsThisRoundHiragana2 = new int[37];
        int[] MissesThisRoundHiragana2 = new int[37];

        int[] HitsThisRoundHiragana3 = new int[43];
        int[] MissesThisRoundHiragana3 = new int[43];

        /// <summary>
        /// Katakana arrays use the same lengths as the hiragana arrays, 46, 37 and 43, so one index
        /// fits both scripts at each stage.
        /// </summary>
        int[] HitsThisRoundKatakana1 = new int[46];
        int[] MissesThisRoundKatakana1 = new int[46];

        int[] HitsThisRoundKatakana2 = new int[37];
        int[] MissesThisRoundKatakana2 = new int[37];

        int[] HitsThisRoundKatakana3 = new int[43];
        int[] MissesThisRoundKatakana3 = new int[43];


        #endregion

        #region In-Game Audio Manager
        //for use in determining the next moment in time to draw the next set of buttons and characters
        float LastFrameAudioPosition;

        /// <summary>
        /// Paired with LastFrameAudioPosition, so the difference of the two gives how far the audio
        /// moved in one frame.
        /// </summary>
        float AudioPosition;
        #endregion

        #region Gameplay Variables
        /// <summary>
        /// The character that the next tap has to match.
        /// </summary>
        StructCharacterArray CorrectButtontoBeTapped;

        /// <summary>
        /// Flags for a missed bird character.
        /// </summary>
        bool BirdCharacterMissed;
        bool BirdCheckedThisRound;

        /// <summary>
        /// Mission-mode flag, false by default.
        /// </summary>
        bool MissionMode;

        bool PlayerDiedThisRound;


        /// <summary>
        /// Tap result flags and counter for bad timing.
        /// </summary>
        bool CorrectCharacterTapped;
        bool BadTimingMessage;
        float BadTimingCounter;

        /// <summary>
        /// Block spawn counter and order.
        /// </summary>
        int blockSpawnCounter;
        int blockspawnorder;
        #endregion

        #region Game Pause

        //Game Pause bools
        bool GamePaused;
        /// <summary>
        /// Public pause-exit flags, so the pause menu can set them from another class.
        /// </summary>
        public bool ConfirmPauseModeExit;
        public bool ExitPauseMenuAndRestartLevel;
        public bool ExitPauseMenu;
        public bool ExitPauseMenuConfirmExit;
        public bool ExitFromPauseMenuConfirmExit;
        /// <summary>
        /// Unpause and death flags; all start false.
        /// </summary>
        bool UnpauseReady;
        bool PlayerDead;
        bool UnpauseAvailable;

       



        #endregion

        //Wave radius Texture
        Texture2D tSpeechBubble;

        /// <summary>
        /// Audio time delta.
        /// </summary>
        float deltaAudioTime;

        #region Tutorial Speech
        // miniature mihiro
        Vector2 MiniMLocation;

        /// <summary>
        /// Location, target location and second location for the small Mihiro.
        /// </summary>
        Vector2 MiniMTLocation;

        Vector2 MiniOLocation;
        /// <summary>
        /// Rotation, timers, scale and state flags for the small Mihiro.
        /// </summary>
        float MiniMRotation;
        float MiniMTimer;
        float MiniMLerpTimer;
        bool MiniMEntering;
        bool miniMihiroActive;
        float MiniMScale;
        #endregion

    /// <summary>
    /// Builds every standard-hiragana button in order: for each index, CreateButtons is given that
    /// index and the total so a button can work out its own place among them, then ResetButtons
    /// runs on the same button. If NumberOfStandardHiragana were 5, buttons 0 to 4 would each be
    /// created and then reset, and any later entries would stay as they were; a count of 0 or below
    /// leaves ButtonArray untouched.
    /// </summary>
    private void CreateButtons()
   {
       for (int i = 0; i < NumberOfStandardHiragana; i++)
       {
           ButtonArray[i].CreateButtons(i, NumberOfStandardHiragana);
           // Reset runs after CreateButtons on the same button, so the reset state is set on the
           // button that was just created.
           ButtonArray[i].ResetButtons();
       }
   }    
   
   /// <summary>
   /// Replaces every progress and mission score array with a new zero-filled array; any earlier
   /// values, loaded or earned, are dropped, so saved data can only be loaded into these arrays
   /// after this call.
   /// </summary>
   public void SetUpProgressArray()
   {
       // One slot per upgrade.
       ProgressUnlocks = new int[NumberOfUpgrades];

       ProgressHiragana = new int[NumberOfStandardHiragana];
       ProgressHiragana2 = new int[NumberOfStage2Hiragana];
       ProgressHiragana3 = new int[NumberOfStage3Hiragana];
       // Katakana arrays reuse the hiragana counts, so a katakana array always has the same length
       // as its hiragana match.
       ProgressKatakana = new int[NumberOfStandardHiragana];
       ProgressKatakana2 = new int[NumberOfStage2Hiragana];
       ProgressKatakana3 = new int[NumberOfStage3Hiragana];
       // Length comes from TotalSongs_WrongValueUsedInSave.
       PerSongScores = new int[TotalSongs_WrongValueUsedInSave];
       // Both arrays take TotalMissions * 2 slots, so an index valid for a mission score is also
       // valid for its score levels.
       MissionScores = new int[TotalMissions * 2];
       MissionScoreLevels = new StructMissionScoreLevels[TotalMissions * 2];

   }


    }

}
