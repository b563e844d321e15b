/*
 * Keeps a static table of interface strings that Localize reads by numeric id. createtextarray
 * must run first; until then GameTextStruct is null. Localize returns only the English column, and
 * an id outside the table throws.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hirigana_Beat
{
    static class GameText
    {
        public static StructText[] GameTextStruct;


        public static void createtextarray()
        {
            GameTextStruct = new StructText[]
            {
                new StructText("eng","fr"),
            
                new StructText("Back","fr"),
                new StructText("Words","fr")
            };
        }

        public static String Localize(int id)
        {
            return GameTextStruct[id].English;
        }
    }

    /// <summary>
    /// Holds one interface string as its English and French forms.
    /// </summary>
    public struct StructText
    {
        public string English;
        public string French;

        public StructText(
            string eng, string french
            )
        {
            English = eng;
            French = french;
        }
    }
}
