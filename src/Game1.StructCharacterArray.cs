/*
 * A value pair that stores a character number together with the number of the set it belongs to.
 */
using Microsoft.Xna.Framework;

namespace Hirigana_Beat
{
    partial class Game1
    {
        public struct StructCharacterArray
        {
            public int StoredCharacter;
            public int CharacterSet;

            public StructCharacterArray(int storedcharacter, int characterset)
            {
                StoredCharacter = storedcharacter;
                CharacterSet = characterset;
            }
        }
    }
}
