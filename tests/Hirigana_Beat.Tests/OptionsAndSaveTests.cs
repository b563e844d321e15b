/*
 * Checks through GameDriver that options, scores and progress reach the save files and come back
 * on the next start, that Delete All and the cheat code behave as their screens say, and that the
 * third title button passes a link to xdg-open. Save files are read straight from the
 * isolated-storage folder under the XDG_DATA_HOME that GameDriver picks; a second GameDriver built
 * with freshSaves false keeps that folder, so it loads what the first game wrote. Static flags
 * that outlive a game are put back in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Hirigana_Beat;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace Hirigana_Beat.Tests
{
    [Collection("Game")]
    public class OptionsAndSaveTests
    {
        [Fact]
        public void OptionsTakeEffectAtOnceAndAreSavedOnBackForTheNextStart()
        {
            try
            {
                using (var d = new GameDriver())
                {
                    d.ToMenu();
                    d.ClickButton("Options");
                    Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.Nine));

                    // Each click steps a setting and applies it at once: the first Music Volume
                    // click gives 0, the second 0.3, and MediaPlayer.Volume follows both.
                    d.ClickButton("Music Volume");
                    Assert.Equal(0f, d.Game.MusicVol);
                    Assert.Equal(0f, MediaPlayer.Volume);
                    d.ClickButton("Music Volume");
                    Assert.Equal(0.3f, d.Game.MusicVol);
                    Assert.Equal(0.3f, MediaPlayer.Volume);
                    d.ClickButton("SFX Volume");
                    d.ClickButton("SFX Volume");
                    Assert.Equal(0.5f, d.Game.SFXVolume);
                    d.ClickButton("Graphics");
                    Assert.Equal(0, d.Get<int>("GraphicsFidelity"));
                    d.ClickButton("Controller Mode");
                    Assert.False(FlagSettings.IsGameplayControllerMode);
                    d.ClickButton("Randomize Songs");
                    Assert.True(d.Game.RandomSongPlayback);

                    d.ClickButton("Back");
                    Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.One));
                    // One value per line: reading mode, entry mode, music and SFX volume times ten
                    // (0.3 gives 3, 0.5 gives 5), then graphics, random playback and controller
                    // mode as 0 or 1.
                    Assert.Equal(new[] { "0", "0", "3", "5", "0", "1", "0" }, SaveLines("Options"));
                }
                // Set true before the restart, so the false read back below can only come from the
                // Options file.
                FlagSettings.IsGameplayControllerMode = true;
                using (var d = new GameDriver(freshSaves: false))
                {
                    d.ToMenu();
                    Assert.Equal(0.3f, d.Game.MusicVol);
                    Assert.Equal(0.3f, MediaPlayer.Volume);
                    Assert.Equal(0.5f, d.Game.SFXVolume);
                    Assert.Equal(0, d.Get<int>("GraphicsFidelity"));
                    Assert.False(FlagSettings.IsGameplayControllerMode);
                    Assert.True(d.Game.RandomSongPlayback);
                }
            }
            finally
            {
                // The flag is static and outlives each game, so it is put back for the tests that
                // follow.
                FlagSettings.IsGameplayControllerMode = true;
            }
        }

        [Fact]
        public void DeleteSaveDataAsksFirstCancelKeepsItAndConfirmClearsIt()
        {
            try
            {
                using (var d = new GameDriver())
                {
                    d.ToMenu();
                    // A finished tutorial and some mastery of the first character, saved by the game's own code.
                    d.Get<int[]>("MissionScores")[0] = 60;
                    d.Get<int[]>("ProgressHiragana")[0] = 37;
                    d.Call("Save_AllSaveData");

                    // Up then Enter on the title reaches Options by keyboard; the 10 settle frames
                    // let the selection move first.
                    d.Press(Keys.Up, 10);
                    d.Press(Keys.Enter);
                    Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.Nine));
                    d.ClickButton("Delete All");
                    Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.ConfirmDeleteSave));
                    d.ClickButton("Cancel");
                    Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.Nine));
                    Assert.Equal(60, d.Get<int[]>("MissionScores")[0]);
                    Assert.Equal("60", SaveLines("HighScoreSave")[10]);
                    Assert.Equal("37", SaveLines("HiraganaSave.txt")[0]);

                    d.ClickButton("Delete All");
                    Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.ConfirmDeleteSave));
                    d.ClickButton("Confirm Delete");
                    // Confirming shows MenuModeenum.Eleven, the notice that Ok closes; by then
                    // scores are 0, first-character progress is back to 1 and every unlock flag is
                    // off, in memory and on disk.
                    Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.Eleven));
                    Assert.Equal(0, d.Get<int[]>("MissionScores")[0]);
                    Assert.Equal(1, d.Get<int[]>("ProgressHiragana")[0]);
                    Assert.Equal("0", SaveLines("HighScoreSave")[10]);
                    Assert.Equal("1", SaveLines("HiraganaSave.txt")[0]);
                    Assert.False(d.Get<bool>("HiraganaFullyUnlocked") || d.Get<bool>("KatakanaUnlocked") || d.Get<bool>("BonusSongUnlocked"));
                    d.ClickButton("Ok");
                    Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.Nine));
                }
            }
            finally
            {
                FlagSettings.IsGameplayControllerMode = true;
            }
        }

        [Fact]
        public void ProgressAndMissionScoresAreKeptUnchangedAcrossTwoRestarts()
        {
            using (var d = new GameDriver())
            {
                d.ToMenu();
                // Scores of a played first group (ranks 1, 1, 1: not enough to open the next group) and progress, saved by the game's own code.
                int[] scores = d.Get<int[]>("MissionScores");
                scores[0] = 60;
                scores[1] = 70;
                scores[2] = 55;
                d.Get<int[]>("ProgressHiragana")[3] = 42;
                d.Call("Save_AllSaveData");
            }
            // Two starts in a row from the same files, so the second one reads whatever the first
            // restart left behind.
            for (int restart = 0; restart < 2; restart++)
            {
                using (var d = new GameDriver(freshSaves: false))
                {
                    d.ToMenu();
                    // Take(4) includes mission 3, which must stay 0: nothing was written past the
                    // three scores set.
                    Assert.Equal(new[] { 60, 70, 55, 0 }, d.Get<int[]>("MissionScores").Take(4));
                    Assert.Equal(42, d.Get<int[]>("ProgressHiragana")[3]);
                    if (restart == 1)
                    {
                        d.Press(Keys.Enter, 90);
                        Assert.Equal(MenuModeenum.LevelSelect, d.MenuMode);
                        Game1.StructMissionScoreLevels[] levels = d.Get<Game1.StructMissionScoreLevels[]>("MissionScoreLevels");
                        // The levels and the next group's locks are worked out from the loaded
                        // scores alone.
                        Assert.Equal(new[] { 1, 1, 1 }, levels.Take(3).Select(l => l.level));
                        Assert.True(levels[3].Locked && levels[4].Locked && levels[5].Locked);
                    }
                }
            }
        }

        [Fact]
        [System.Runtime.Versioning.SupportedOSPlatform("linux")]
        public void TheThirdTitleButtonOpensTheProjectPageInTheSystemBrowser()
        {
            string dir = Directory.CreateTempSubdirectory("hb-xdg-open-").FullName;
            string opened = Path.Combine(dir, "opened");
            string script = Path.Combine(dir, "xdg-open");
            // A shell script named xdg-open that appends its first argument to opened; putting its
            // folder first on PATH makes a launch of xdg-open run it.
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> '" + opened + "'\n");
            File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                using (var d = new GameDriver())
                {
                    d.ToMenu();
                    // The third title button is found by its Index rather than by its text.
                    d.ClickButton(b => b.Index == 2, "web");
                    Assert.True(d.RunUntil(() => File.Exists(opened), 600), "xdg-open was not run");
                    // Thirty more frames pass before reading, so the checks also see that the menu
                    // stays put and no exit is asked for after the launch.
                    d.Frames(30);
                    Assert.Equal("https://project.example/", File.ReadAllText(opened).Trim());
                    Assert.Equal(MenuModeenum.One, d.MenuMode);
                    Assert.Equal(GameState.Menu, d.State);
                    Assert.False(d.Exiting);
                }
            }
            finally
            {
                // PATH is restored even when an assert fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void CheatCodeOnOptionsOpensLockedMissionsAndStopsScoresSaving()
        {
            try
            {
                using (var d = new GameDriver())
                using (var pad = new VirtualPad(d))
                {
                    d.ToMenu();
                    // The tutorial counts as played, so missions past the first may start.
                    d.Get<int[]>("MissionScores")[0] = 60;
                    d.Press(Keys.Up, 10);
                    d.Press(Keys.Enter);
                    Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.Nine));
                    d.Frames(60);

                    // LeftShoulder is held through the four presses; the flag is still off before
                    // each press, so only the full Up, Down, Left, Right order sets it.
                    pad.Set(VirtualPad.LeftShoulder, true);
                    foreach (int button in new[] { VirtualPad.Up, VirtualPad.Down, VirtualPad.Left, VirtualPad.Right })
                    {
                        Assert.False(Game1.SaveDisabled_CheatEnabled);
                        pad.Press(button);
                    }
                    pad.Set(VirtualPad.LeftShoulder, false);
                    Assert.True(Game1.SaveDisabled_CheatEnabled);

                    d.Press(Keys.Escape);
                    Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.One));
                    d.Frames(60);
                    d.Press(Keys.Enter, 90);
                    Assert.Equal(MenuModeenum.LevelSelect, d.MenuMode);
                    // Mission 4 is still marked locked, yet with the cheat on a click on it opens
                    // the study screen.
                    Assert.True(d.Get<Game1.StructMissionScoreLevels[]>("MissionScoreLevels")[4].Locked);
                    d.Click(d.Get<Game1.StructMissionButton[]>("MissionButton")[4].Location, 10);
                    Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.CharacterDisplay_StudyMode, 300));
                    Assert.Equal(4, d.Get<int>("CurrentMission"));

                    // The tally a round of this mission would leave: 9 hits, 1 miss.
                    d.Set("totalHitButtons", 9f);
                    d.Set("TotalMissedButtons", 1f);
                    d.Call("SetUpMissionModeResultsScreen");
                    Assert.Equal(90, d.Get<int[]>("MissionScores")[4]);
                    Assert.Equal("0", SaveLines("HighScoreSave")[10 + 4]);
                }
            }
            finally
            {
                // The cheat flag is static; clearing it lets later games save again.
                Game1.SaveDisabled_CheatEnabled = false;
            }
        }

        [Fact]
        public void SaveFilesHoldWhatTheGameWritesAndReadBackTheSame()
        {
            using (var d = new GameDriver())
            {
                d.ToMenu();

                // Every option gets a value apart from its cleared one, and all are cleared before
                // Load_OptionsData, so each asserted value has to come from the file.
                d.Set("ReadingMode", 2);
                d.Set("CharacterEntryMode", 1);
                d.Set("MusicVol", 0.6f);
                d.Set("SFXVolume", 0.5f);
                d.Set("GraphicsFidelity", 3);
                d.Set("RandomSongPlayback", true);
                FlagSettings.IsGameplayControllerMode = false;
                d.Call("Save_OptionsData");
                // GraphicsFidelity 3 is written as 2 and reads back as 2, so the load is compared
                // with the written line, not the set value; 0.6 and 0.5 are stored as 6 and 5.
                Assert.Equal(new[] { "2", "1", "6", "5", "2", "1", "0" }, SaveLines("Options"));
                d.Set("ReadingMode", 0);
                d.Set("CharacterEntryMode", 0);
                d.Set("MusicVol", 0f);
                d.Set("SFXVolume", 0f);
                d.Set("GraphicsFidelity", 0);
                d.Set("RandomSongPlayback", false);
                FlagSettings.IsGameplayControllerMode = true;
                d.Call("Load_OptionsData");
                Assert.Equal((2, 1, 0.6f, 0.5f, 2, true, false), (d.Game.ReadingMode, d.Game.CharacterEntryMode, d.Game.MusicVol, d.Game.SFXVolume, d.Get<int>("GraphicsFidelity"), d.Game.RandomSongPlayback, FlagSettings.IsGameplayControllerMode));
                FlagSettings.IsGameplayControllerMode = true;

                int[] songs = d.Get<int[]>("PerSongScores");
                int[] missions = d.Get<int[]>("MissionScores");
                // The 384 mission scores follow 10 song scores in HighScoreSave; i % 101 keeps
                // each mission score in 0 to 100 and 1000 + i makes every song score distinct, so
                // a shifted line shows up.
                Assert.Equal(384, missions.Length);
                for (int i = 0; i < songs.Length; i++) songs[i] = 1000 + i;
                for (int i = 0; i < missions.Length; i++) missions[i] = i % 101;
                int[] wroteSongs = songs.ToArray(), wroteMissions = missions.ToArray();
                d.Call("SaveHighScores");
                string[] lines = SaveLines("HighScoreSave");
                Assert.Equal(10 + 384, lines.Length);
                Assert.Equal(wroteSongs.Concat(wroteMissions).Select(v => v.ToString()), lines);
                // The assertions read the same array objects afterwards, so the load has to refill
                // them in place.
                Array.Clear(songs);
                Array.Clear(missions);
                d.Call("Load_HighScoreData");
                Assert.Equal(wroteSongs, songs);
                Assert.Equal(wroteMissions, missions);

                string[] progressNames = { "ProgressHiragana", "ProgressHiragana2", "ProgressHiragana3", "ProgressKatakana", "ProgressKatakana2", "ProgressKatakana3" };
                int[][] progress = progressNames.Select(n => d.Get<int[]>(n)).ToArray();
                // The six arrays hold 40, 31 and 33 entries twice, 208 lines in all; (a + 1) * 100
                // + i gives values such as 305 for a = 2, i = 5, unique across arrays, so
                // HiraganaSave.txt must hold all six in this order.
                Assert.Equal(new[] { 40, 31, 33, 40, 31, 33 }, progress.Select(p => p.Length));
                for (int a = 0; a < progress.Length; a++)
                    for (int i = 0; i < progress[a].Length; i++) progress[a][i] = (a + 1) * 100 + i;
                int[] wroteProgress = progress.SelectMany(p => p).ToArray();
                d.Call("Save_AllSaveData");
                Assert.Equal(wroteProgress.Select(v => v.ToString()), SaveLines("HiraganaSave.txt"));
                foreach (int[] p in progress) Array.Clear(p);
                // LoadAllSaveData also reloads the mission scores, which must still match the
                // values saved above.
                d.Call("LoadAllSaveData");
                Assert.Equal(wroteProgress, progress.SelectMany(p => p));
                Assert.Equal(wroteMissions, missions);

                d.Call("Save_UnlockData");
                // With nothing bought, the three unlock flags are saved as false.
                Assert.Equal(new[] { "false", "false", "false" }, SaveLines("UpgradeData"));
            }
            // A game started from these files keeps the demo limits: no unlocks and two world
            // pages.
            using (var d = new GameDriver(freshSaves: false))
            {
                Assert.False(d.Get<bool>("HiraganaFullyUnlocked") || d.Get<bool>("KatakanaUnlocked") || d.Get<bool>("BonusSongUnlocked"));
                Assert.Equal(2, d.Get<int>("NumberOfWorldPages"));
            }
        }

        /// <summary>
        /// Finds the named file anywhere under the isolated storage in SaveRoot; Single fails the
        /// test unless exactly one file has that name.
        /// </summary>
        static string[] SaveLines(string name) =>
            File.ReadAllLines(Directory.GetFiles(Path.Combine(GameDriver.SaveRoot, "IsolatedStorage"), name, SearchOption.AllDirectories).Single());

    }
}
