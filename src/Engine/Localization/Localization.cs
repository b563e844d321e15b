using Hirigana_Beat.Engine.FileInOut;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Hirigana_Beat.Engine.Localization
{
    /// <summary>
    /// Static string lookup loaded from one CSV per language, with fallback to the first language
    /// and then the string ID column.
    /// </summary>
    static class Localization
    {
        /// <summary>
        /// Language names indexed by language number; index 0 is treated as the default and backup
        /// language.
        /// </summary>
        private static string[] languageToString;    // This can be generated programatically but is harder to understand what this is actually doing
        /// <summary>
        /// The error to display if setup isnt complete
        /// </summary>
        private static string setupError = "SETUP NOT COMPLETE";

        // ^^^^ STRING IDENTIFIER TO STRING TRANSLATION DATA STRUCTURES ^^^^

        /// <summary>
        /// The Enum column name for the translation files
        /// </summary>
        private static readonly string stringIDColumnName = "Enum";

        /// <summary>
        /// Pass this data along as a translation lookup table for string ID's to its string equivalent
        /// </summary>
        private static string[] stringConversionTable = new string[1];
        /// <summary>
        /// Holds the first language's strings; GetText only consults it when another language is
        /// selected.
        /// </summary>
        private static string[] stringConversionBackupTable = new string[1];
        /// <summary>
        /// Holds the ID column text, the last fallback when neither language has a string.
        /// </summary>
        private static string[] stringConversionStringIDTable = new string[1];

        // _____ private FIELDS _____
        /// <summary>
        /// The initial path of the localization root folder
        /// </summary>
        private static string localizationRootFilePath = "Languages";
        /// <summary>
        /// The integer representation of the selected language
        /// </summary>
        private static int selectedLanguage = 0;
        /// <summary>
        /// The number of string identifiers contained in this instance
        /// </summary>
        private static int stringIDCount = 0;
        /// <summary>
        /// The number of languages for this instance to use
        /// </summary>
        private static int languageCount = 0;
        /// <summary>
        /// Checks for setup completion
        /// </summary>
        private static bool isSetup = false;
        /// <summary>
        /// Toggles the use of localized text instead of hardcoded text
        /// </summary>
        private static bool usingLocalizedText = false;

        #region ___ SETUP METHODS ___

        /// <summary>
        /// Sets up the localization data for the language at index <paramref name="language"/> of <paramref name="languageEnumToString"/>
        /// </summary>
        /// <returns>True if load succeeded. False if load failed for any reason.</returns>
        public static bool SetupLocalization(int language, int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
        {
            // Maps a language number to its name; out-of-range numbers fall back to index 0, and
            // an empty list fails setup.
            string languageEnum;

            // First, check if we can convert to a language enum
            if (language < languageEnumToString.Count())
                languageEnum = languageEnumToString[language]; // Next, try to find the default language
            else if (languageEnumToString.Count() > 0)
                languageEnum = languageEnumToString[0];
            else// There aren't any languages specified
                return false;

            // Now setup with the new language.
            return SetupLocalization(languageEnum, maxStringIDs, maxLanguages, languageEnumToString, localizationRootPath);
        }

        /// <summary>
        /// Sets up the localization data for the language named <paramref name="language"/>
        /// </summary>
        /// <returns>True if load succeeded. False if load failed for any reason.</returns>
        public static bool SetupLocalization(string language, int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
        {
            // A name not in the list falls back to the first language; an empty list fails setup.
            int selLang = Array.IndexOf(languageEnumToString, language);
            if (selLang < 0)
            {
                if (languageEnumToString.Count() > 0)
                {
                    // Next, try to find the default language
                    selLang = 0;
                    language = languageEnumToString[selLang];
                }
                else
                    return false;
            }
            CSVFileReader fileReader = new CSVFileReader();
            // With root "Languages" and language "English" the path read is
            // "Languages\English\English.csv".
            if (fileReader.Read(localizationRootPath + "\\" + GetLanguageFileSubdirectoryPath(language)))
            {
                //	get the Language specific strings
                List<string> col;
                // The column for the selected language is found by its header name, which must
                // equal the language string.
                int index = fileReader.GetColumnIndexFromName(language);
                // The ID column is checked first, so a file without it changes no table.
                if (index != -1 && fileReader.GetColumnIndexFromName(stringIDColumnName) != -1 && fileReader.GetColumn(index, 1, out col))
                {
                    RegisterWords(col, maxStringIDs, ref stringConversionTable);
                    // Get the backup language strings
                    if (selLang != 0)
                    {
                        index = fileReader.GetColumnIndexFromName(languageEnumToString[0]);
                        if (index != -1 && fileReader.GetColumn(index, 1, out col))
                             RegisterWords(col, maxStringIDs, ref stringConversionBackupTable);
                    }
                    // Get the string IDS
                    index = fileReader.GetColumnIndexFromName(stringIDColumnName);
                    if (index != -1 && fileReader.GetColumn(index, 1, out col))
                    {
                        RegisterWords(col, maxStringIDs, ref stringConversionStringIDTable);

                        // Settings are saved only once every needed column has loaded, so
                        // ReloadLocalization repeats the last successful setup.
                        selectedLanguage = selLang;
                        stringIDCount = maxStringIDs;
                        languageCount = maxLanguages;
                        languageToString = languageEnumToString;
                        localizationRootFilePath = localizationRootPath;

                        isSetup = true;
                        return true;
                    }
                }
            }
            return false; 
        }

        /// <summary>
        /// This will reset the localization instance's bound language to the systems current language and setup with <paramref name="maxStringIDs"/> and <paramref name="maxLanguages"/> using <paramref name="languageEnumToString"/> and <paramref name="localizationRootPath"/> for data
        /// </summary>
        /// <param name="maxStringIDs"></param>
        /// <param name="maxLanguages"></param>
        /// <param name="languageEnumToString"></param>
        /// <param name="localizationRootPath"></param>
        /// <returns></returns>
        public static bool SetupLocalization(int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
        {
            // Uses the system language name, which GetSystemLanguage always gives as English.
            return SetupLocalization(GetSystemLanguage(), maxStringIDs, maxLanguages, languageEnumToString, localizationRootPath);
        }

        /// <summary>
        /// Reloads the localization instance data using the same parameters as the previous setup call
        /// </summary>
        /// <returns>True if load succeeded. False if load failed for any reason.</returns>
        public static bool ReloadLocalization()
        {
            // Only meaningful after a successful setup; before that the language list is still
            // null.
            return SetupLocalization(selectedLanguage, stringIDCount, languageCount, languageToString, localizationRootFilePath);
        }
        #endregion

        #region ___ GET TEXT METHODS ___
        /// <summary>
        /// Gets the text given the <paramref name="id"/> for this instance
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetText(int id)
        {
            // Until setup has succeeded, every ID returns the setup error text.
            if (isSetup)
            {
                // Empty cells, and IDs past the loaded rows, count as missing, so lookup moves on to
                // the next table.
                if (id < stringConversionTable.Count() && !String.IsNullOrEmpty(stringConversionTable[id]))
                    return stringConversionTable[id];
                else if (selectedLanguage != 0 && id < stringConversionBackupTable.Count() && !String.IsNullOrEmpty(stringConversionBackupTable[id])) // Fall back to base language if possible
                    return stringConversionBackupTable[id];
                else if (id < stringConversionStringIDTable.Count() && !String.IsNullOrEmpty(stringConversionStringIDTable[id])) // Fall back to string ID's if all else fail
                    return stringConversionStringIDTable[id];
            }
            // Also returned when the ID is beyond all tables or every table has an empty entry for
            // it.
            return setupError;
        }

        /// <summary>
        /// Returns the string, really just a wrapper method
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetText(string str)
        {
            return str;
        }

        /// <summary>
        /// Gets the localized text given the <paramref name="id"/> if <paramref name="usingLocalizedText"/> is true or returns the passed in <paramref name="str"/> if it's false
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetText(string str,int id)
        {
            // Localized lookup only happens after SetUsingLocalizedText(true); otherwise the given
            // literal is returned as is.
            if (usingLocalizedText)
                return GetText(id);
            else
                return str;
        }
        #endregion

        // ********************* LANGUAGE SETTING METHODS *********************
        #region ___ GETTER SETTERS ___
        /// <summary>
        /// Sets whether this entity should be using localized text for its text output
        /// </summary>
        /// <param name="isUsingLocalizedText"></param>
        public static void SetUsingLocalizedText(bool isUsingLocalizedText)
        {
            usingLocalizedText = isUsingLocalizedText;
        }

        /// <summary>
        /// Gets whether this entity should be using localized text for its text output
        /// </summary>
        /// <returns></returns>
        public static bool GetUsingLocalizedText()
        {
            return usingLocalizedText;
        }      

        /// <summary>
        /// Gets the current language cast as an stdint (which should always be cast into a reinterpreted as the enumerated type corresponding with <paramref name="languageEnumToString"/> as setup in this instance)
        /// </summary>
        /// <returns></returns>
        public static int GetLanguage()
        {
            return selectedLanguage;
        }
        #endregion

        #region ___ INSTANCE METHODS ___
        /// <summary>
        /// Gets the subdirectory path to the language's .csv file.  This does not include the root file path
        /// </summary>
        /// <param name="language"></param>
        /// <returns></returns>
        private static string GetLanguageFileSubdirectoryPath(string language)
        {
            return language + "\\" + language + ".csv";
        }

        /// <summary>
        /// Gets the system's preferred language name. Currently always returns English.
        /// </summary>
        /// <returns></returns>
        private static string GetSystemLanguage()
        {
            return "English";
        }
        #endregion

        /// <summary>
        /// Common method for doing the string array data
        /// </summary>
        /// <param name="words"></param>
        /// <param name="maxSize"></param>
        /// <param name="table"></param>
        private static void RegisterWords(List<string> words, int maxSize, ref string[] table)
        {
            // Tables grow to maxSize only when smaller, and are never shrunk.
            int size = table.Count();
            if (size < maxSize) // We dont quite have enough, resize it.
                table = new string[maxSize];//WARNING - do not RESIZE the string array!!!
            else
                Array.Clear(table, 0, size);
            // Words are written from index 0; entries past the word count are left empty, and
            // words past the table size are not kept.
            for (int i = 0; i < words.Count() && i < table.Count(); ++i)
                table[i] = words[i];
        }
    }

    
}
