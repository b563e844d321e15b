/*
 * Holds platform and feature switches as static flags, set here to the desktop defaults and
 * readable as FlagSettings.Name without an instance.
 */
namespace Hirigana_Beat
{
    class FlagSettings
    {
        /////////////////////////////////////////
        // Default Settings for macOS / Windows 
        /////////////////////////////////////////
        internal static bool PlatformIsWiiU = false;
        /// <summary>
        /// Fields are static and not readonly, so any code in the assembly can change them at run
        /// time; SetFlags has no body and changes none of them.
        /// </summary>
        internal static bool PlatformIs3DS = false;
        internal static bool Platform_DualScreen = false;
        internal static bool TouchScreenPauseEnabled = false;
        internal static bool ReplaceMenuButtonWithKickStarter = true;
        internal static bool SkipExtrasMenuAndGoStraightToOptions = true;
        internal static bool Platform_GamePadSupported = true;
        internal static bool IsGameplayControllerMode = true;
        internal static bool Platform_TouchScreenSupported = true;
        internal static bool IsXBOXOneController = false;
        internal static bool IsKeyboardController = true;
        internal static bool Platform_InAppPurchasesEnabled = false;
        internal static bool Platform_EverythingUnlocked = false;
        internal static bool IsAButtonUsedForControllerMenuSelect = true;
        internal static bool Platform_UsingLocalizedText = false;
        internal static bool IsUsingNintendoControlButtons = false;
        internal static bool IsPCDemo = true;
        ////////////////////////////////////////////

        internal static void SetFlags()
        {
        }

        /// <summary>
        /// Constructing an instance sets no state, since every member is static.
        /// </summary>
        public FlagSettings()
        {
        }
    }
}
