/*
 * Starts the game with fresh saves and checks that it passes the headphones and asset-loading
 * state to the title, with music playing on repeat and a Play Now button. A second test works the
 * title by keys and mouse: it moves the selection, enters level select and leaves it with Escape
 * and Back, and checks that Escape on the title sets Exiting.
 */
using System.Linq;
using Hirigana_Beat;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace Hirigana_Beat.Tests
{
    [Collection("Game")]
    public class StartAndTitleTests
    {
        [Fact]
        public void StartGoesThroughSplashAndLoadingToTheTitleWithItsMusic()
        {
            using (var d = new GameDriver())
            {
                Assert.True(d.RunUntil(() => d.State == GameState.Headphones_assetloadingscreen, 900));
                d.ToMenu();
                Assert.Equal(MenuModeenum.One, d.MenuMode);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
                Assert.True(MediaPlayer.IsRepeating);
                Assert.Contains(d.Game.menubuttonsArray, b => b.ButtonString == "Play Now");
            }
        }

        [Fact]
        public void TitleIsWorkedByKeysAndMouseAndEscapeQuits()
        {
            using (var d = new GameDriver())
            {
                d.ToMenu();
                MenuButton playNow = d.Game.menubuttonsArray.First(b => b.ButtonString == "Play Now" && b.isButtonSelected);

                // Down moves the selection off Play Now, and W brings it back, so W works as up on
                // the title.
                d.Press(Keys.Down, 10);
                Assert.False(playNow.isButtonSelected);
                d.Press(Keys.W, 10);
                Assert.True(playNow.isButtonSelected);

                d.Press(Keys.Enter, 90);
                Assert.Equal(MenuModeenum.LevelSelect, d.MenuMode);
                d.Press(Keys.Escape, 90);
                Assert.Equal(MenuModeenum.One, d.MenuMode);

                // The click goes to Play Now's location after it passes through the driver's
                // Reposition.
                d.Click(d.Reposition(playNow.vLocation), 90);
                Assert.Equal(MenuModeenum.LevelSelect, d.MenuMode);
                d.Press(Keys.Back, 90);
                Assert.Equal(MenuModeenum.One, d.MenuMode);

                // Escape from the title quits the game, where from level select it only went back.
                d.Press(Keys.Escape);
                Assert.True(d.Exiting);
            }
        }
    }
}
