namespace Hirigana_Beat
{
    /// <summary>
    /// Main stages of the game flow. Each "_SetUp" state comes just before the state it prepares,
    /// so preparation runs before that stage is entered.
    /// </summary>
    public enum GameState
    {
       //These are wut the different modes of the game are
        CrossPromotionAdvertMode,

        SetUpSPlashScreen,
        SplashScreen,
        Headphones_assetloadingscreen,     

        SetUpDataBeforeFirstMenu,

        Menu_SetUp,
        Menu,


        GameLoop_SetUp,
        GameLoop,

    }

    public enum MenuModeenum
    {
        Zero, One, Two, Three, Four, Five, Six, Seven, Eight, Nine, Eleven,
        OneHundred, OneHundredAndOne,
        LevelSelect, CharacterDisplay_StudyMode, ConfirmDeleteSave, DrawRPGMode,
        PauseMenu, PauseMenuConfirmExit, RateOurApp_MenuScreen,
    }

    //The controller diamond's slots, in the order of Button.SetLocation
    public enum Position
    {
        UpFire, LeftFire, DownFire, RightFire,
    }
}
