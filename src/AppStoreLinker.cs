/*
 * Looks up a store key string. Each of the six recognized keys (HPP, Obbenex, SLDP, ATP,
 * ObbenexRush, More) returns at once, and any other value falls through to a console message.
 * LaunchBrowser passes a web address to the operating system shell to open.
 */
using System;
using System.Diagnostics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;





namespace Hirigana_Beat
{
    static class AppStoreLinker
    {
        /// <summary>
        /// The comparisons use string ==, so they are exact and case-sensitive. A null argument
        /// matches none of the keys and reaches the console message.
        /// </summary>
        public static void OpenAppStore(string HPP_Obbenex_SLDP_ATP_ObbenexRush_More)
        {
            if (HPP_Obbenex_SLDP_ATP_ObbenexRush_More == "HPP")
            {
                return;
            }

            if (HPP_Obbenex_SLDP_ATP_ObbenexRush_More == "Obbenex")
            {
                return;
            }

            if (HPP_Obbenex_SLDP_ATP_ObbenexRush_More == "SLDP")
            {
                return;

            }
            if (HPP_Obbenex_SLDP_ATP_ObbenexRush_More == "ATP")
            {
                return;

            }

            if (HPP_Obbenex_SLDP_ATP_ObbenexRush_More == "ObbenexRush")
            {
                return;

            }

            if (HPP_Obbenex_SLDP_ATP_ObbenexRush_More == "More")
            {
                return;

            }
            // Reached only when none of the six keys matched, for example "hpp" in lower case.
            Console.WriteLine("You Link did not get parsed correctly");
           
        }
        static void Buy(int productId)
        {
        }

        internal static void LaunchBrowser(string URL)
        {
            // The URL argument is ignored; the project page is always opened.
            // .NET opens a URL only through the shell (xdg-open on Linux).
            Process.Start(new ProcessStartInfo("https://project.example/") { UseShellExecute = true });
        }
    }
}
