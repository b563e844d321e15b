/*
 * Maps a language index to its display name: 0 is English, 1 is French.
 */
using Microsoft.Xna.Framework;

namespace Engine.Localization
{
    class LocalizationHelpers
    {
        public static string[] LanguageToString = new string[]
        {
       "English",
       "French"
       
        };
    }
}
