/*
 * Declares integer keys for localized strings, grouped under heading comments by screen or
 * feature. No member sets a value, so each takes the previous member's value plus one, starting at
 * zero. StringID_MAX is kept last, so it equals the count of keys before it. Because position
 * alone decides values, moving or inserting a member renumbers every member after it.
 */
namespace Engine.Localization
{
    public enum StringID
    {
        /// <summary>
        /// Hiragana is 0, Katakana 1 and MainMenu_PlayGame 2; every value here follows from
        /// position alone.
        /// </summary>
        Hiragana,
        Katakana,
        MainMenu_PlayGame,
        MainMenu_Options,
        MainMenu_Upgrades,
        MainMenu_UltraMode,
        Options_Achievement1,
        Options_Achievement2,
        Options_MusicVolume,
        Options_SFXVolume,
        Options_Graphics,
        Options_DeleteSaveData1,
        Options_DeleteSaveData2,
        Options_RandomizeSongs,
        Options_ControllerMode,
        Options_OfficialWebsite,
        Options_RestorePurchase_Desc1,
        Options_RestorePurchase_Desc2,
        Options_MoreGames,
        DeleteSaveData_Title,
        DeleteSaveData_Desc1,
        DeleteSaveData_Desc2,
        DeleteSaveData_Completed,
        ConfirmText_AreYouSure,
        ButtonText_ON,
        ButtonText_OFF,
        ButtonText_MAX,
        ButtonText_MID,
        ButtonText_MIN,
        ButtonText_YES_V1,
        ButtonText_YES_V2,
        ButtonText_NO_V1,
        ButtonText_NO_V2,
        ButtonText_CANCEL,
        ButtonText_CONFIRM_DELETE,
        ButtonText_OK,
        ButtonText_LETSGO,
        ButtonText_BACK,
        ButtonText_EXIT,
        ButtonText_RESUME,
        ButtonText_RESTART,
        ButtonText_NEXT,
        ButtonText_Play,
        ButtonText_PlayTutorial,
        ButtonText_Locked,
        ButtonText_Difficulty,
        ButtonText_RPGStats,
        ButtonText_RateGame,
        ButtonText_NoThanks,
        ButtonText_SkipThisScreen,
        //Options Extra
        Options_Extra_Desc1,
        /// <summary>
        /// Options_Extra_Desc1 on the line above is 50, since the fifty members before it take 0
        /// through 49, so this one is 51.
        /// </summary>
        Options_Extra_Desc2,
        Options_Extra_Desc3,
        Options_Extra_Desc4,
        Options_Extra_Desc5,
        Options_Extra_Desc6,
        Options_Extra_Desc7,
        Options_Extra_Desc8,
        Options_Extra_Desc9,
        Options_Extra_Desc10,
        Options_Extra_Desc11,
        Options_Extra_Desc12,
        Options_Extra_Desc13,
        //Options Rate Game
        Options_RateGame_Desc1,
        Options_RateGame_Desc2,
        Options_RateGame_Desc3,
        //Upgrades Hiraga Packs
        Upgrades_Hiragana_Desc1,
        Upgrades_Hiragana_Desc2,
        //Upgrades Katakana Packs
        Upgrades_Katakana_Desc1,
        Upgrades_Katakana_Desc2,
        //Upgrades Additional Chracters
        Upgrades_Additional_Desc1,
        Upgrades_Additional_Desc2,
        //Upgrades Mega Pack
        Upgrades_MegaPack_Desc1,
        Upgrades_MegaPack_Desc2,
        /// <summary>
        /// Upgrades_Unlocked takes 74, right after the two mega pack descriptions at 72 and 73.
        /// </summary>
        Upgrades_Unlocked,
        //Mission Mode
        MissionMode_MainTitle,
        MissionMode_NewUnlocked,
        MissionMode_Tutorial,
        MissionMode_Label,
        MissionMode_Label_V2_1,
        MissionMode_Label_V2_2,
        MissionMode_PointsEarned,
        MissionMode_UnlockDesc1,
        MissionMode_UnlockDesc2,
        MissionMode_MissionWord,
        //Tutorial
        Mission_Tutorial_Desc1,
        Mission_Tutorial_Desc2,
        Mission_Tutorial_Desc3,
        Mission_Tutorial_Desc4,
        Mission_Tutorial_Desc5,
        Mission_Tutorial_Desc6,
        Mission_Tutorial_Desc7,
        Mission_Tutorial_Desc8,
        Mission_Tutorial_Desc9,
        Mission_Tutorial_Desc10,
        //Standard
        Mission_Standard_Title,
        Mission_Standard_Desc1,
        Mission_Standard_Desc2,
        //Memory
        Mission_Memory_Title,
        Mission_Memory_Desc1,
        Mission_Memory_Desc2,
        //Audio
        Mission_Audio_Title,
        Mission_Audio_Desc1,
        Mission_Audio_Desc2,
        //Translation
        Mission_Translation_Title,
        Mission_Translation_Desc1,
        Mission_Translation_Desc2,
        //Inverted
        Mission_Inverted_Title,
        Mission_Inverted_Desc1,
        Mission_Inverted_Desc2,
        //Featuring Chars
        Mission_FeaturingChar_Desc1,
        Mission_FeaturingChar_Desc2,
        Mission_FeaturingChar_Desc3,
        //PauseMenu
        PauseMenu_Paused,
        //ModeTitle
        ModeTitle_Arcade,

        //Tutorial Text
        TutorialText_SKIP,
        //ComingSoon
        ComingSoonText,
        //PurchaseText
        PurchaseText_Type1,
        /// <summary>
        /// Purchase and restore keys form two runs of six, 117 through 122 and 123 through 128, so
        /// the Type1 to Type4 texts and their result keys stay contiguous.
        /// </summary>
        PurchaseText_Type2,
        PurchaseText_Type3,
        PurchaseText_Type4,
        Purchase_Success,
        Purchase_Failed,
        //RestorText
        RestoreText_Type1,
        RestoreText_Type2,
        RestoreText_Type3,
        RestoreText_Type4,
        Restore_Success,
        Restore_Failed,
        //Ingame LAteness
        InGame_FAILED,
        InGame_EARLY,
        InGame_LATE,
        //Not Unlocked
        Hiragana_NotUnlocked_Desc1,
        Hiragana_NotUnlocked_Desc2,
        //Not Unlokced Katakana
        Katakana_NotUnlocked_Desc1,
        Katakana_NotUnlocked_Desc2,
        Katakana_NotUnlocked_Desc3,
        Katakana_NotUnlocked_Desc4,
        //Not Unlkocked Additional
        Additional_NotUnlocked_Desc1,
        Additional_NotUnlocked_Desc2,
        //Stats
        Stats_CharacterUnlock_Title,
        Stats_CharacterUnlock_Desc1,
        Stats_Mastery_Title,
       //HighScore
        Stats_HighScore_Title,
        /// <summary>
        /// The high score keys take 143 to 146, continuing the Stats run begun at 140.
        /// </summary>
        Stats_HighScore_Label1,
        Stats_HighScore_Label2,
        Stats_LvlNotCompleted,
        //Tutorial Text
       TutorialText_Desc1,
       TutorialText_Desc2,
       TutorialText_Desc3,
       TutorialText_Try,

       /// <summary>
       /// The blank line above does not skip a value: TutorialText_ReadyTap is 151, one after
       /// TutorialText_Try at 150.
       /// </summary>
       TutorialText_ReadyTap,
       TutorialText_NowTap,
       TutorialText_Tap,

       TutorialText_Desc4,
       TutorialText_Desc5,
       TutorialText_Desc6,
       TutorialText_Desc7,
       TutorialText_Desc8,
       TutorialText_Desc9,
       TutorialText_Desc10,
       TutorialText_Desc11,
       TutorialText_Desc12,
       TutorialText_Desc13,
       TutorialText_Desc14,
       TutorialText_Desc15,
       TutorialText_Desc16,
       TutorialText_Desc17,
       TutorialText_Desc18,
       TutorialText_Desc19,
       TutorialText_Desc20,
       TutorialText_Desc21,

       TutorialText_GoodLuck,
       TutorialText_ReadyPress,
       TutorialButton_A,
       TutorialButton_X,
       TutorialButton_Press,

       /// <summary>
       /// Tut_Demo is 177, the last of the tutorial keys before the advert texts.
       /// </summary>
       Tut_Demo,
       //Advert Type 1 txt
       Advert_st01_Type1,
       Advert_st02_Type1,
       Advert_st03_Type1,
       Advert_st04_Type1,
       Advert_st05_Type1,
       Advert_st06_Type1,
       Advert_st07_Type1,

       //Advert Type 2 txt
       Advert_st01_Type2,
       Advert_st02_Type2,
       Advert_st03_Type2,
       Advert_st04_Type2,
       Advert_st05_Type2,
       Advert_st06_Type2,
       Advert_st07_Type2,
       //Advert Type 3 txt

       Advert_st02_Type3,
       Advert_st03_Type3,
       Advert_st04_Type3,
       Advert_st05_Type3,
       Advert_st06_Type3,
       Advert_st07_Type3,

       /// <summary>
       /// The MissionMode_Results keys sit apart from the other MissionMode keys, at 198 to 200,
       /// because value follows position, not name prefix.
       /// </summary>
       MissionMode_Results_Desc1,
       MissionMode_Results_Desc2,
       MissionMode_Results_Desc3,

       Difficulty_Normal,
       Difficulty_Hard,



       /// <summary>
       /// The three blank lines above skip no values; MenuSelect_Overall is 203, right after
       /// Difficulty_Hard at 202.
       /// </summary>
       MenuSelect_Overall,
       MenuSelect_Basic,
       MenuSelect_Extended,
       MenuSelect_Hiragana,
       MenuSelect_Katakana,
       MenuSelect_AltKatakana,
       MenuSelect_Song,
       MenuSelect_Ratings,
       MenuSelect_Romanji,
       MenuSelect_Japanese,

       /// <summary>
       /// MenuSelect_None is 213 and MenuSelect_Inverted 214, the last real keys.
       /// </summary>
       MenuSelect_None,
       MenuSelect_Inverted,





        /// <summary>
        /// StringID_MAX is 215, one past the last real key, so it can size a table with slots 0 to
        /// 214; new keys must go above it to keep that true, and each one added raises it by one.
        /// </summary>
        StringID_MAX
    }
}
