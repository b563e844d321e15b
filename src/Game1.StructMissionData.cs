/*
 * Gathers one mission's settings into a single value type, which keeps them together instead of as
 * loose integers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Hirigana_Beat.Engine.FileInOut;
using Microsoft.Xna.Framework.Media;
using Hirigana_Beat.Engine.Localization;

namespace Hirigana_Beat
{
    partial class Game1
    {
        /// <summary>
        /// Every field except the float BoxAlpha is an int code. The constructor takes its
        /// arguments in the same order as the fields are declared, so swapping two int arguments
        /// still compiles but gives wrong data.
        /// </summary>
        public struct StructMissionData//used to store data text for cleanliness of code
        {
            public int MissionNumber;
            public int MDataCharacterSet;
            public int StartCharacter;
            public int EndCharacter;
            public int ReadingMode;
            public int CharacterEntryMode;
            public int MissionDifficulty;
            public int Song;
            public float BoxAlpha;

            public StructMissionData(int missionNumber, int MDcharacterSet, int startCharacter, int endCharacter, int readingMode, int characterEntryMode, int missionDifficulty, int song, float boxAlpha)
            {
                MissionNumber = missionNumber;
                MDataCharacterSet = MDcharacterSet;
                StartCharacter = startCharacter;
                EndCharacter = endCharacter;
                ReadingMode = readingMode;
                CharacterEntryMode = characterEntryMode;
                MissionDifficulty = missionDifficulty;
                Song = song;
                BoxAlpha = boxAlpha;
            }
        }
    }
}
