/*
 * Defines a small fixed set of words, each with its characters, the levels it is used on and an
 * English meaning, chosen by an index given to the constructor.
 */
using System;

namespace Hirigana_Beat
{
    class tetrisWordsDictionary
    {
        public string[] StringsForWord;
        public int[] levelsUsedFor;
        public string English;
        public int index;

        /// <summary>
        /// Set to 4, which matches the four indices (0 to 3) that GetWord handles.
        /// </summary>
        public static int NumberOfWordsIndictionary = 4;

        public tetrisWordsDictionary(int Index)
        {
            index = Index;
            GetWord();
        }

        /// <summary>
        /// Each index fills in all three fields. An index outside 0 to 3 matches no branch and
        /// leaves StringsForWord, levelsUsedFor and English null.
        /// </summary>
        private void GetWord()
        {
            if (index == 0)
            {
                StringsForWord = new string[] { "え", "え", "え", "え", "え" ,"え" };
                levelsUsedFor = new int[] { 0, 1,3 , };
                English = "House";
            }

            if (index == 1)
            {
                StringsForWord = new string[] { "あ", "あ", "あ", "あ", "あ", "あ", "あ" };
                levelsUsedFor = new int[] {0, 1,3};
                English = "Yes";
            }

            if (index == 2)
            {
                StringsForWord = new string[] { "い", "い", "い", "い", "い", "い", "い" };
                levelsUsedFor = new int[] { 0, 1,3 };
                English = "Yes";
            }

            if (index == 3)
            {
                StringsForWord = new string[] { "お", "お", "お", "お", "お", "お", "お", "お" };
                levelsUsedFor = new int[] { 0, 1,3 };
                English = "Yes";
            }
        }
    }
}
