/*
 * Drives the real game through GameDriver to check mission select, the study screen, pausing, the
 * options screen and back navigation by keys, mouse, pad and swipes. Every test starts on a fresh
 * save, walks the menus with RunUntil waits on Game1's own fields, and writes scores straight into
 * Game1's arrays where it needs missions open. Small helpers wait for pages and buttons to come to
 * rest, and the nested Ears class records which sound effects a step starts by matching each new
 * instance to the Game1 field that holds its effect.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Hirigana_Beat;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace Hirigana_Beat.Tests
{
    /// <summary>
    /// In the Game collection, so these tests never run alongside other tests that create Game1.
    /// </summary>
    [Collection("Game")]
    public class MenuTests
    {
        [Fact]
        public void MissionSelectTurnsPagesByArrowKeysShoulderAndSwipeAndRefusesALockedMission()
        {
            using (var d = new GameDriver())
            using (var pad = new VirtualPad(d))
            {
                ToMissionSelect(d);
                // A page holds 12 mission buttons, and a fresh save opens mission select on page
                // 0.
                Assert.Equal(12, Missions(d).Length);
                Assert.Equal(0, Page(d));

                // The pages alternate between 0 and 1 here, so each step shows only that its input
                // turned a page; the arrow's Location goes through Reposition into window pixels
                // before the click.
                Turn(d, 1, () => d.Click(d.Reposition(d.Get<Game1.StructMissionButton[]>("ArrowButton")[1].Location)));
                Turn(d, 0, () => d.Press(Keys.Left));
                Turn(d, 1, () => pad.Shoulder(VirtualPad.RB));
                Turn(d, 0, () => d.Drag(new Vector2(900, 360), new Vector2(500, 360)));
                // Drags that keep the same distance from the window's top-left corner are swipes too.
                Turn(d, 1, () => d.Drag(new Vector2(560, 500), new Vector2(410, 629)));
                // Both ends lie about 751 px from the corner: 560 and 500 give √563600 ≈ 750.7,
                // and 410 and 629 give √563741 ≈ 750.8.
                Turn(d, 0, () => d.Drag(new Vector2(410, 629), new Vector2(560, 500)));

                // Fresh save: mission 3's group stays locked until missions 0-2 score.
                var ears = new Ears(d);
                // Ears.Tap records sounds over the 60 settle frames; the refusal shows as SFX_No
                // while the mode and the queued mode both stay LevelSelect.
                ears.Tap(Missions(d)[3].Location, 60);
                Assert.Contains("SFX_No", ears.Heard);
                AssertStillOnMissionSelect(d);
            }
        }

        [Fact]
        public void DemoNoticePageStartsNoMissionByClickOrEnterEvenWhenItsGroupIsUnlocked()
        {
            using (var d = new GameDriver())
            {
                d.ToMenu();
                // As if every mission had been played: the scores as Load_HighScoreData leaves them.
                Array.Fill(d.Get<int[]>("MissionScores"), 100);
                // toMenu is false because the title was already reached before the scores were
                // set.
                ToMissionSelect(d, false);
                // With every score set, mission select opens on page 1, whose first button is
                // mission 12; that group is unlocked, yet neither a click nor Enter queues a new
                // mode.
                Assert.Equal(1, Page(d));
                Assert.False(d.Get<Game1.StructMissionScoreLevels[]>("MissionScoreLevels")[12].Locked);

                d.Click(Missions(d)[0].Location, 60);
                AssertStillOnMissionSelect(d);
                d.Press(Keys.Enter, 60);
                AssertStillOnMissionSelect(d);

                // On page 0 the same first button does queue the study screen, a control for the
                // refusals above.
                Turn(d, 0, () => d.Click(d.Reposition(d.Get<Game1.StructMissionButton[]>("ArrowButton")[0].Location)));
                d.Click(Missions(d)[0].Location);
                Assert.Equal(MenuModeenum.CharacterDisplay_StudyMode, d.Get<MenuModeenum>("NextMenuMode"));
            }
        }

        [Fact]
        public void StudyScreenShowsTheCharactersVoicesATappedOneGoesBackAndLetsGoStartsTheRound()
        {
            using (var d = new GameDriver())
            {
                d.ToMenu();
                // As if the tutorial had been played, so mission 1 can start.
                d.Get<int[]>("MissionScores")[0] = 100;
                ToMissionSelect(d);
                ToStudy(d, 1);
                // Mission 1 has two characters, and the study screen keeps one position for each.
                Assert.Equal(2, d.Get<int>("NumberofCharactersinThisMission"));
                Vector2[] at = d.Get<Vector2[]>("StudyScreenPositions");
                Assert.Equal(2, at.Length);

                var ears = new Ears(d);
                // Only 3 settle frames, so fRed is compared with fTargetRed while the flash is
                // still under way.
                ears.Tap(at[1], 3);
                Assert.Contains("SFX_Hir01", ears.Heard);
                Button second = d.Get<Button[]>("ButtonArray")[1];
                Assert.True(second.fRed < second.fTargetRed, "the tapped character flashes");

                d.ClickButton("Back");
                // Back returns to mission select on the same page, so ToStudy(d, 1) can click
                // button 1 again.
                Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.LevelSelect && Settled(d), 900));
                ToStudy(d, 1);
                d.ClickButton("Let's Go!");
                Assert.True(d.RunUntil(() => d.State == GameState.GameLoop, 900));
                Assert.Equal(1, d.Get<int>("CurrentMission"));
            }
        }

        [Fact]
        public void PauseResumesRestartsAndExitsToMenuEachThroughItsConfirmation()
        {
            using (var d = new GameDriver())
            using (var pad = new VirtualPad(d))
            {
                d.ToMenu();
                // As if the tutorial had been played, so mission 1 can start.
                d.Get<int[]>("MissionScores")[0] = 100;
                ToMissionSelect(d);
                ToStudy(d, 1);
                d.ClickButton("Let's Go!");
                Assert.True(d.RunUntil(() => d.State == GameState.GameLoop, 900));
                // Waits for AudioPosition to pass 2, so the restart later has a position to fall
                // below.
                Assert.True(d.RunUntil(() => d.Get<float>("AudioPosition") > 2f, 900));

                d.Press(Keys.Escape);
                Assert.True(Paused(d));
                Assert.Equal(MediaState.Paused, MediaPlayer.State);
                d.ClickButton("Resume");
                Assert.True(d.RunUntil(() => !d.Get<bool>("GamePaused"), 600));
                Assert.Equal(MediaState.Playing, MediaPlayer.State);

                // The pad's Start button opens the same pause menu as Escape.
                pad.Press(VirtualPad.Start);
                Assert.True(Paused(d));
                d.ClickButton("Restart Song");
                Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.PauseMenuConfirmExit, 600));
                // Restart Song and Exit to Menu share the PauseMenuConfirmExit step; No goes back
                // to the pause menu without restarting.
                d.ClickButton("No");
                Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.PauseMenu, 600));
                // Read after the refused restart, so only the confirmed one can bring
                // AudioPosition under it.
                float before = d.Get<float>("AudioPosition");
                d.ClickButton("Restart Song");
                Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.PauseMenuConfirmExit, 600));
                d.ClickButton("Yes");
                Assert.True(d.RunUntil(() => !d.Get<bool>("GamePaused") && d.State == GameState.GameLoop, 600));
                Assert.True(d.Get<float>("AudioPosition") < before, "the song starts again");

                d.Press(Keys.Escape);
                Assert.True(Paused(d));
                d.ClickButton("Exit to Menu");
                Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.PauseMenuConfirmExit, 600));
                d.ClickButton("Yes");
                // Confirming the exit lands on mission select, not on the title menu.
                Assert.True(d.RunUntil(() => d.State == GameState.Menu && d.MenuMode == MenuModeenum.LevelSelect, 900));
            }
        }

        [Fact]
        public void TappingMiniMihiroOnOptionsSendsHerAwayWithHerVoice()
        {
            using (var d = new GameDriver())
            {
                d.ToMenu();
                d.ClickButton("Options");
                // The options screen is MenuModeenum.Nine in these tests.
                Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.Nine, 600));
                string[] voices = { "SFX_FT01", "SFX_FT02", "SFX_FT04" };
                var ears = new Ears(d);
                // She stays only 0.5-3.5 s, so the pointer waits at her spot and a missed visit is retried.
                for (int tries = 0; tries < 6 && !ears.Heard.Any(voices.Contains); tries++)
                {
                    // Each try waits for a visit to begin, places the pointer on her target spot
                    // before she arrives, and clicks in place with ears.Press once she stops
                    // within 30 px of it; the loop ends after six tries or as soon as one of the
                    // three voices is heard.
                    Assert.True(d.RunUntil(() => d.Get<bool>("miniMihiroActive") && d.Get<bool>("MiniMEntering"), 3000), "she never came");
                    Vector2 spot = d.Get<Vector2>("MiniMTLocation");
                    d.Pointer(spot);
                    if (d.RunUntil(() => !d.Get<bool>("MiniMEntering") && Vector2.Distance(spot, d.Get<Vector2>("MiniMLocation")) < 30f, 600))
                    {
                        ears.Press(2);
                    }
                }
                Assert.Contains(ears.Heard, voices.Contains);
                // Once sent away she moves back to MiniOLocation, and the options screen stays
                // open.
                Assert.True(d.RunUntil(() => d.Get<Vector2>("MiniMLocation") == d.Get<Vector2>("MiniOLocation"), 300), "she stayed");
                Assert.Equal(MenuModeenum.Nine, d.MenuMode);
            }
        }

        [Fact]
        public void BackKeysAndPadBReturnFromStudyMissionSelectAndOptionsWhereTheCodeSendsThem()
        {
            using (var d = new GameDriver())
            using (var pad = new VirtualPad(d))
            {
                // Back key, pad B and Escape are each checked on one screen: study to mission
                // select, mission select to the title, Options to the title.
                ToMissionSelect(d);
                ToStudy(d, 0);
                d.Press(Keys.Back);
                Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.LevelSelect && Settled(d), 900));
                pad.Press(VirtualPad.B);
                Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.One, 900));
                d.Frames(60);
                d.ClickButton("Options");
                Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.Nine, 600));
                d.Frames(30);
                d.Press(Keys.Escape);
                Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.One, 900));
                // Exiting reads the platform's _isExiting count, so this checks that Escape on
                // Options did not also ask the game to exit.
                Assert.False(d.Exiting);
            }
        }

        [Fact]
        public void WithoutPurchasesTheDemoKeepsTwoPagesNoKatakanaAndNoBonusSongs()
        {
            using (var d = new GameDriver())
            using (var pad = new VirtualPad(d))
            {
                d.ToMenu();
                // As if every mission had been played, so any group may start.
                Array.Fill(d.Get<int[]>("MissionScores"), 100);
                ToMissionSelect(d, false);
                // Only 2 of the 16 possible world pages are open without purchases, and RB wraps
                // from page 1 back to page 0.
                Assert.Equal(2, d.Get<int>("NumberOfWorldPages"));
                Assert.Equal(16, d.Get<int>("MaxNumberOfWorldPages"));
                Turn(d, 0, () => pad.Shoulder(VirtualPad.RB));
                Turn(d, 1, () => pad.Shoulder(VirtualPad.RB));
                Turn(d, 0, () => pad.Shoulder(VirtualPad.RB));

                // The kana switch re-enters mission select on the last played page, still Hiragana.
                Turn(d, 1, () => pad.Press(VirtualPad.Y));
                // Both offsets stay 0, so the switch moved to neither Katakana missions nor
                // Katakana scores.
                Assert.Equal(0, d.Get<int>("HiraganaMissionModifier"));
                Assert.Equal(0, d.Get<int>("missionScoreArrayModifier"));

                Turn(d, 0, () => pad.Shoulder(VirtualPad.RB));
                // Mission 4 would play bonus song 5 if the bonus pack were bought.
                ToStudy(d, 4);
                d.ClickButton("Let's Go!");
                Assert.True(d.RunUntil(() => d.State == GameState.GameLoop, 900));
                Assert.DoesNotContain(d.Get<int>("CurrentSong"), new[] { 5, 6, 7, 8 });
            }
        }

        static Game1.StructMissionButton[] Missions(GameDriver d) => d.Get<Game1.StructMissionButton[]>("MissionButton");

        static int Page(GameDriver d) => d.Get<int>("MissionWorldPage");

        /// <summary>
        /// True once the game is paused with the pause menu up, waiting at most 300 frames.
        /// </summary>
        static bool Paused(GameDriver d) => d.RunUntil(() => d.Get<bool>("GamePaused") && d.MenuMode == MenuModeenum.PauseMenu, 300);

        /// <summary>
        /// A page is settled only when no slide runs, the missions have faded in past 0.9 alpha and
        /// every mission button sits on its target, so clicks use final positions.
        /// </summary>
        static bool Settled(GameDriver d) => !d.Get<bool>("InSlideTransition") && d.Get<float>("MissionAlpha") > 0.9f
            && Missions(d).All(m => m.Location == m.vTargetLocation);

        static void ToMissionSelect(GameDriver d, bool toMenu = true)
        {
            if (toMenu)
            {
                d.ToMenu();
            }
            d.Press(Keys.Enter);
            Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.LevelSelect && Settled(d), 900), "mission select never settled");
        }

        static void AssertStillOnMissionSelect(GameDriver d)
        {
            // Checks the queued NextMenuMode as well, so a start that had only been queued still
            // fails.
            Assert.Equal(GameState.Menu, d.State);
            Assert.Equal(MenuModeenum.LevelSelect, d.MenuMode);
            Assert.Equal(MenuModeenum.LevelSelect, d.Get<MenuModeenum>("NextMenuMode"));
        }

        static void Turn(GameDriver d, int to, Action act)
        {
            // Acts, then waits up to 900 frames for that page with every button at rest; an input
            // that lands on another page fails here.
            act();
            Assert.True(d.RunUntil(() => Page(d) == to && Settled(d), 900), "page " + to + " never shown");
        }

        static void ToStudy(GameDriver d, int mission)
        {
            // mission % 12 picks the button on the page shown, e.g. mission 4 is button 4 and
            // mission 13 would be button 1, so the right page must already be up; the last assert
            // checks that.
            d.Click(Missions(d)[mission % 12].Location);
            // AtRest waits for the study screen's menu buttons, not the mission buttons, to stop
            // moving.
            Assert.True(d.RunUntil(() => d.MenuMode == MenuModeenum.CharacterDisplay_StudyMode && AtRest(d), 900), "no study screen");
            Assert.Equal(mission, d.Get<int>("CurrentMission"));
        }

        static bool AtRest(GameDriver d) => d.Game.menubuttonsArray.All(b => b.vLocation == b.vTargetLocation);

        // Notes every sound effect started, by the Game1 field names that hold it; the game drops
        // a stopped instance on its next update, so the list is read after every frame.
        sealed class Ears
        {
            /// <summary>
            /// Instance fields only, so Heard never names a static SoundEffect field of Game1.
            /// </summary>
            const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            readonly GameDriver d;
            /// <summary>
            /// Instances already reported, or already active when the Ears was made.
            /// </summary>
            readonly HashSet<SoundEffectInstance> seen = new HashSet<SoundEffectInstance>();
            public readonly List<string> Heard = new List<string>();

            public Ears(GameDriver d)
            {
                this.d = d;
                // Seeding with the instances already active keeps sounds started before the step
                // out of Heard.
                seen.UnionWith(d.Get<List<SoundEffectInstance>>("ActiveInstances"));
            }

            public void Frames(int n)
            {
                for (int i = 0; i < n; i++)
                {
                    d.Frame();
                    // seen.Add is true only for an instance not met before, so each started sound
                    // is looked up once; its effect is matched by reference against every
                    // SoundEffect field, and each matching field's name is added.
                    foreach (SoundEffectInstance s in d.Get<List<SoundEffectInstance>>("ActiveInstances").Where(seen.Add))
                    {
                        object effect = typeof(SoundEffectInstance).GetField("_effect", All).GetValue(s);
                        Heard.AddRange(typeof(Game1).GetFields(All).Where(f => f.FieldType == typeof(SoundEffect) && f.GetValue(d.Game) == effect).Select(f => f.Name));
                    }
                }
            }

            public void Tap(Vector2 at, int settle)
            {
                d.Pointer(at);
                Press(settle);
            }

            /// <summary>
            /// Same timing as GameDriver.Click, but the frames run through Ears.Frames so sounds
            /// the click starts are recorded.
            /// </summary>
            public void Press(int settle)
            {
                GameDriver.Xdo("mousedown 1");
                Frames(3);
                GameDriver.Xdo("mouseup 1");
                Frames(settle);
            }
        }
    }
}
