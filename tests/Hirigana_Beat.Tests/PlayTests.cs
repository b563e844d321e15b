/*
 * A shared xUnit class fixture drives a GameDriver from the title through level select and study
 * mode into a round, then answers each open tap window. It stops when the song ends, the player
 * dies or 12000 frames pass, then reads the tallies, confirms the results with Enter and checks
 * the mission grid again. Groups of answers alternate between mouse clicks and WASD keys, and the
 * first answer of groups 4 and 5 is wrong on purpose. The rule tests open their own drivers and
 * fake a finished round by setting tallies and calling the results setup directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Hirigana_Beat;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Hirigana_Beat.Tests
{
    // Plays mission 1 once, through keys and clicks, and keeps what the round and its results showed.
    public sealed class PlayedRound
    {
        // Face slots 0..3 of the controller diamond: top, right, bottom, left.
        static readonly Keys[] SlotKeys = { Keys.W, Keys.D, Keys.S, Keys.A };

        /// <summary>
        /// Kept so a later driver can point XDG_DATA_HOME here and load the saves this round wrote.
        /// </summary>
        public readonly string SaveRoot;
        public readonly bool NextGroupLockedBefore, NextGroupLockedAfter, SongOver, Died, NewMissionUnlocked;
        public readonly int Mission, Song, Right, Wrong, Clicks, KeyPresses, Score, Rank, FinalBirds, StoredScore;
        public readonly float[] ButtonLeads; // each button's time less its character's, as the chart was loaded
        public readonly float Hits, Misses;
        /// <summary>
        /// One entry per group, in play order; GroupHadWrong[i] belongs to the group whose bird
        /// count is BirdsAtGroupStart[i].
        /// </summary>
        public readonly List<int> BirdsAtGroupStart = new List<int>();
        public readonly List<bool> GroupHadWrong = new List<bool>();
        public readonly GameState StateAfterResults;

        public PlayedRound()
        {
            using (var d = new GameDriver())
            {
                SaveRoot = GameDriver.SaveRoot;
                d.ToMenu();
                int[] scores = d.Get<int[]>("MissionScores");
                scores[0] = 100; // the tutorial counts as played: no other mission starts before it has a score
                scores[2] = 75;  // group 1 (missions 0-2) then ranks 3+0+2 = 5, one short of opening group 2
                EnterTo(d, MenuModeenum.LevelSelect);
                // Entry 3 is the first mission of group 2, which is still locked while group 1's
                // ranks sum to 5.
                NextGroupLockedBefore = Levels(d)[3].Locked;
                // Moves the selection from mission 0 to mission 1, which the first test then
                // checks through CurrentMission.
                d.Press(Keys.Right, 20);
                EnterTo(d, MenuModeenum.CharacterDisplay_StudyMode);
                d.Press(Keys.Enter, 10);
                Assert.True(d.RunUntil(() => d.State == GameState.GameLoop, 900), "the round never started");
                Mission = d.Get<int>("CurrentMission");
                Song = d.Get<int>("CurrentSong");
                // Each button time is paired with its character time, and Take keeps only the
                // first NumberOfButtonEvents pairs, so array slots past the chart's events are
                // left out.
                ButtonLeads = d.Get<float[]>("SongButtonsArray").Zip(d.Get<float[]>("SongCharactersArray"), (b, c) => b - c).Take(d.Get<int>("NumberOfButtonEvents")).ToArray();

                // Both start at -1, so the first window and the first group always count as new.
                int lastWindow = -1, lastGroup = -1;
                for (int i = 0; i < 12000 && !d.Get<bool>("SongOver"); i++)
                {
                    if (d.Get<bool>("PlayerDead"))
                    {
                        Died = true;
                        break;
                    }
                    int window = d.Get<int>("CurrentButtonWindowEvent");
                    // A window is answered at most once: frames run on while it is the one just
                    // answered, while no tap window is open, when it was already tapped or while
                    // DrawRomanji is set.
                    if (window == lastWindow || d.Get<float>("TapWindow") <= 0 || d.Get<bool>("ThisButtonWindowHasBeenTappedIn") || d.Get<bool>("DrawRomanji"))
                    {
                        d.Frame();
                        continue;
                    }
                    lastWindow = window;
                    int group = d.Get<int>("CurrentButtonCounterEvent");
                    // Bird count is recorded before the group's first answer, so it shows the
                    // state the previous group left.
                    if (group != lastGroup)
                    {
                        lastGroup = group;
                        BirdsAtGroupStart.Add(Birds(d));
                        GroupHadWrong.Add(false);
                    }
                    // g is the 1-based number of the current group.
                    int g = BirdsAtGroupStart.Count;
                    // The k-th answer of a group sits in face slot controllerButtonIndicesInUse[n-1-k].
                    int k = d.Get<int>("CurrentNextTapCounter") - 1;
                    // For example, with three indices in use, the first answer (k 0) is in slot
                    // controllerButtonIndicesInUse[2], and the third answer (k 2) is in slot [0].
                    int slot = d.Get<int[]>("controllerButtonIndicesInUse")[d.Get<int>("controllerButtonNumberOfIndicesInUse") - 1 - k];
                    int correct = ((Game1.StructCharacterArray)d.Member("CorrectButtontoBeTapped")).StoredCharacter;
                    Button[] buttons = d.Get<Button[]>("ButtonArray");
                    // Only the first answer of groups 4 and 5 is wrong, which gives the two misses
                    // the first test expects and costs a bird in each of those groups.
                    bool wrong = k == 0 && (g == 4 || g == 5);
                    // A wrong pick must have a controllerButton of 0 or more, so it also has a
                    // face slot to press when the group is played by keys.
                    Button target = wrong ? buttons.First(b => b.bActive && b.Index != correct && b.controllerButton >= 0) : buttons[correct];
                    // Even groups are clicked and odd groups are keyed, so group 4 sends its wrong
                    // answer by mouse and group 5 sends its wrong answer by keyboard.
                    if (g % 2 == 0)
                    {
                        Touch(d, target.vLocation);
                        Clicks++;
                    }
                    else
                    {
                        // A right answer uses the slot worked out from the tap counter, and a
                        // wrong one uses the decoy button's own slot.
                        Tap(d, SlotKeys[wrong ? target.controllerButton : slot]);
                        KeyPresses++;
                    }
                    if (wrong)
                    {
                        Wrong++;
                        GroupHadWrong[g - 1] = true;
                    }
                    else
                    {
                        Right++;
                    }
                }
                // Read after the loop, so a death or the frame cap leaves SongOver false.
                SongOver = d.Get<bool>("SongOver");
                FinalBirds = Birds(d);
                Hits = d.Get<float>("totalHitButtons");
                Misses = d.Get<float>("TotalMissedButtons");
                Score = d.Get<int>("MissionScore");
                Rank = d.Get<int>("Rank");
                NewMissionUnlocked = d.Get<bool>("NewMissionUnlocked");

                // The results screen takes Enter after three seconds and goes back to the mission grid.
                d.RunUntil(() => d.Get<float>("DeathTimer") > 3.5f, 900);
                d.Press(Keys.Enter, 10);
                d.RunUntil(() => d.State == GameState.Menu, 900);
                StateAfterResults = d.State;
                // After a results screen that adds mission 1's rank, group 1 should reach six and
                // group 2 should open.
                NextGroupLockedAfter = Levels(d)[3].Locked;
                // Index 1 is mission 1's saved score, checked against the score computed from the
                // answers.
                StoredScore = d.Get<int[]>("MissionScores")[1];
            }
        }

        // A tap window lasts 0.44 s of real time: these press for a single frame, unlike GameDriver's Press and Click.
        static void Tap(GameDriver d, Keys key)
        {
            // The key is in KeyList for exactly one Frame, then it is taken out again.
            GameDriver.KeyList.Add(key);
            d.Frame();
            GameDriver.KeyList.Remove(key);
        }

        static void Touch(GameDriver d, Vector2 at)
        {
            Rectangle bounds = d.Game.Window.ClientBounds;
            // Window client origin plus the play-area point gives screen coordinates, truncated
            // after the sum: origin (100, 50) and point (300.7, 200.2) give mousemove 400 250. The
            // button stays down for one frame.
            GameDriver.Xdo("mousemove " + (int)(bounds.X + at.X) + " " + (int)(bounds.Y + at.Y) + " mousedown 1");
            d.Frame();
            GameDriver.Xdo("mouseup 1");
        }

        public static void EnterTo(GameDriver d, MenuModeenum mode)
        {
            d.Press(Keys.Enter, 10);
            Assert.True(d.RunUntil(() => d.MenuMode == mode, 900), "never reached " + mode);
            d.Frames(60);
        }

        /// <summary>
        /// The mihiro character's Level is read as the bird count.
        /// </summary>
        static int Birds(GameDriver d) => ((Mihiro)d.Member("mihiro")).Level;

        public static Game1.StructMissionScoreLevels[] Levels(GameDriver d) => d.Get<Game1.StructMissionScoreLevels[]>("MissionScoreLevels");
    }

    /// <summary>
    /// Every test class in the "Game" collection shares one collection, so xUnit runs them one
    /// after another and never side by side.
    /// </summary>
    [Collection("Game")]
    public class PlayTests : IClassFixture<PlayedRound>
    {
        readonly PlayedRound round;

        public PlayTests(PlayedRound round) { this.round = round; }

        [Fact]
        public void ARoundIsAnsweredByClicksAndWasdAndRunsToTheSongsEnd()
        {
            Assert.Equal(1, round.Mission);
            // Mission 1 plays song two, whose every button falls 4 s after its character.
            Assert.Equal(2, round.Song);
            Assert.All(round.ButtonLeads, lead => Assert.Equal(4f, lead));
            Assert.True(round.SongOver && !round.Died, "the round did not run to the song's end");
            Assert.True(round.Clicks > 2 && round.KeyPresses > 2);
            Assert.Equal(2, round.Wrong);
            // Hits equal to Right and Misses equal to Wrong means the game counted no extra miss
            // for any window the loop skipped.
            Assert.Equal(round.Right, (int)round.Hits);
            Assert.Equal(round.Wrong, (int)round.Misses);
            // A clean group brings a bird (at most five), a group with a wrong answer costs one.
            var after = round.BirdsAtGroupStart.Skip(1).Append(round.FinalBirds).ToList();
            for (int g = 0; g < round.BirdsAtGroupStart.Count; g++)
            {
                int before = round.BirdsAtGroupStart[g];
                // For example, 4 birds with a wrong answer go to 3, and 5 birds in a clean group
                // stay at 5.
                Assert.Equal(round.GroupHadWrong[g] ? before - 1 : Math.Min(5, before + 1), after[g]);
            }
            // Groups 1 to 3 are clean and raise the count from 1 to 4, then the wrong answers in
            // groups 4 and 5 bring it back to 3 and then 2.
            Assert.Equal(new[] { 1, 2, 3, 4, 3, 2 }, round.BirdsAtGroupStart.Take(6));
        }

        [Fact]
        public void TheResultsScoreAndRankTheRoundSaveItAndOpenTheNextGroup()
        {
            // Truncated share of right answers: 18 right and 2 wrong give 90, which is rank 2
            // under the chain below.
            int expected = (int)(round.Right / (float)(round.Right + round.Wrong) * 100f);
            Assert.Equal(expected, round.Score);
            Assert.Equal(expected >= 100 ? 3 : expected >= 75 ? 2 : expected >= 50 ? 1 : 0, round.Rank);
            Assert.True(round.NextGroupLockedBefore);
            Assert.True(round.NewMissionUnlocked);
            Assert.Equal(GameState.Menu, round.StateAfterResults);
            Assert.False(round.NextGroupLockedAfter);
            Assert.Equal(expected, round.StoredScore);

            // Points the new driver at the round's save root, and freshSaves: false keeps those
            // files, so the stored score and unlocked group must come back from disk.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", round.SaveRoot);
            using (var d = new GameDriver(freshSaves: false))
            {
                d.ToMenu();
                Assert.Equal(expected, d.Get<int[]>("MissionScores")[1]);
                PlayedRound.EnterTo(d, MenuModeenum.LevelSelect);
                // The stored rank comes back as mission 1's level on the grid.
                Assert.Equal(round.Rank, PlayedRound.Levels(d)[1].level);
                Assert.False(PlayedRound.Levels(d)[3].Locked);
            }
        }
    }

    [Collection("Game")]
    public class TutorialAndMissionRuleTests
    {
        [Fact]
        public void TheFirstPlayIsTheTutorialWhichDemonstratesInAShrunkPlayAreaThenLetsThePlayerPress()
        {
            using (var d = new GameDriver())
            {
                d.ToMenu();
                PlayedRound.EnterTo(d, MenuModeenum.LevelSelect);
                // With fresh saves no mission has a score yet, so level select starts in tutorial
                // mode.
                Assert.True(d.Get<bool>("Mode_TutorialMode"));
                PlayedRound.EnterTo(d, MenuModeenum.CharacterDisplay_StudyMode);
                d.Press(Keys.Enter, 10);
                Assert.True(d.RunUntil(() => d.State == GameState.GameLoop, 900));
                Assert.Equal(0, d.Get<int>("CurrentMission"));

                Vector2 real = d.Get<Vector2>("RealScreenRes");
                // Waits until the play area's height is within one pixel of 85% of the real screen
                // height.
                Assert.True(d.RunUntil(() => Math.Abs(d.Get<Vector2>("ScreenResolution").Y - real.Y * 0.85f) < 1, 900), "the play area never shrank");
                Assert.Equal("How to play...", d.Get<string>("CurrentTutorialString"));

                // No input from here: the demonstration taps by itself.
                Assert.True(d.RunUntil(() => d.Get<float>("totalHitButtons") == 1, 3000), "no auto-tap");
                Assert.True(d.Get<bool>("tutorialButtonWatchMode"));
                Assert.True(d.Get<float>("AutoTapAlpha") > 0);
                Assert.Equal(0, d.Get<float>("TotalMissedButtons"));

                // The demonstration is over once the play area is back at full size.
                Assert.True(d.RunUntil(() => d.Get<Vector2>("ScreenResolution") == real, 900), "the play area never came back");
                Assert.Equal("Now You Try", d.Get<string>("CurrentTutorialString"));

                // Waits for an open tap window that has not been tapped yet, so the press below
                // lands inside it.
                Assert.True(d.RunUntil(() => d.Get<float>("TapWindow") > 0 && !d.Get<bool>("ThisButtonWindowHasBeenTappedIn"), 3000));
                Assert.Contains(d.Get<string>("CurrentTutorialString"), new[] { "Get Ready to press the S button...", "Press!!" });
                d.Press(Keys.S, 0);
                // The count of 2 is the demonstration's auto-tap plus the player's S press, which
                // is the bottom face slot.
                Assert.Equal(2, d.Get<float>("totalHitButtons"));
                Assert.Equal(0, d.Get<float>("TotalMissedButtons"));
            }
        }

        // Sets a finished round's tallies (instead of playing it) and runs the results screen's setup.
        static void Result(GameDriver d, int hits, int misses)
        {
            // The tallies are set as floats to match the fields the results setup reads.
            d.Set("totalHitButtons", (float)hits);
            d.Set("TotalMissedButtons", (float)misses);
            d.Call("SetUpMissionModeResultsScreen");
        }

        [Fact]
        public void TheScoreIsTheHitShareItsRankFollowsTheThresholdsAndOnlyABetterOneIsSaved()
        {
            using (var d = new GameDriver())
            {
                d.ToMenu();
                int[] scores = d.Get<int[]>("MissionScores");
                scores[0] = 100; // past the tutorial
                PlayedRound.EnterTo(d, MenuModeenum.LevelSelect);
                d.Set("CurrentMission", 4);
                d.Set("CurrentSong", 2);

                // saved is scores[4] after each case, so it shows the best score so far: 25 after
                // 75 keeps 75, 999 of 1000 truncates to 99, and 75 after 100 keeps 100.
                var cases = new (int hits, int misses, int score, int rank, int saved)[]
                {
                    (0, 5, 0, 0, 0), (1, 1, 50, 1, 50), (2, 1, 66, 1, 66), (3, 1, 75, 2, 75),
                    (1, 3, 25, 0, 75), (999, 1, 99, 2, 99), (10, 0, 100, 3, 100), (3, 1, 75, 2, 100),
                };
                foreach (var c in cases)
                {
                    Result(d, c.hits, c.misses);
                    Assert.Equal((c.score, c.rank, c.saved), (d.Get<int>("MissionScore"), d.Get<int>("Rank"), scores[4]));
                }

                // Song 6 counts misses at 70% once there are more than two: 7 / (7 + 10 * 0.7).
                d.Set("CurrentSong", 6);
                Result(d, 7, 10);
                Assert.Equal(50, d.Get<int>("MissionScore"));

                // Clearing the score in memory and reloading it shows that the best score, 100,
                // was written to the save.
                scores[4] = 0;
                d.Call("Load_HighScoreData");
                Assert.Equal(100, scores[4]);
            }
        }

        [Fact]
        public void AGroupOpensWhenTheGroupBeforeItRanksSixAndOnlyThatRoundAnnouncesIt()
        {
            using (var d = new GameDriver())
            {
                d.ToMenu();
                int[] scores = d.Get<int[]>("MissionScores");
                // saved scores for group 1 (missions 0-2): ranks 3 + 2 + 0 = 5, one short of six
                scores[0] = 100;
                // A score of 49 falls under 50, so it gives rank 0.
                scores[1] = 75;
                scores[2] = 49;
                PlayedRound.EnterTo(d, MenuModeenum.LevelSelect);
                var levels = PlayedRound.Levels(d);
                Assert.Equal(new[] { 3, 2, 0 }, levels.Take(3).Select(l => l.level));
                Assert.All(levels.Skip(3).Take(6), l => Assert.True(l.Locked));

                d.Set("CurrentMission", 2);
                // 1 hit and 1 miss give 50, rank 1, so group 1 reaches 3 + 2 + 1 = 6. That opens
                // missions 3 to 5 and leaves 6 to 8 locked.
                Result(d, 1, 1);
                levels = PlayedRound.Levels(d);
                Assert.True(d.Get<bool>("NewMissionUnlocked"));
                Assert.All(levels.Skip(3).Take(3), l => Assert.False(l.Locked));
                Assert.All(levels.Skip(6).Take(3), l => Assert.True(l.Locked));

                // A better rank is saved for mission 2, but group 2 is already open, so this round
                // does not announce an unlock.
                Result(d, 3, 1);
                Assert.Equal(2, PlayedRound.Levels(d)[2].level);
                Assert.False(d.Get<bool>("NewMissionUnlocked"));
            }
        }
    }
}
