/*
 * Runs a scripted tutorial driven by a step counter and a few one-shot flags. UpdateTutorial runs
 * every frame in tutorial mode: it fades overlay alphas and, each time Tutorial_Show is raised,
 * applies the current step's text, finger target, tap marker, resolution and colours, then moves
 * to the next step. UpdateTutorialControllerButtonIcons pulses an icon scale every half beat and
 * clears the pressed and flash states once their timers pass their durations. CheckNextButtonPress
 * walks tutorialNextButtonIndex down through controllerButtonIndicesInUse as the matching
 * character position is tapped, and wraps it back to the top. All of them share fields of the
 * partial Game1 class.
 */
using System.Linq;
using Microsoft.Xna.Framework;

namespace Hirigana_Beat
{
    public partial class Game1
    {
        /// <summary>
        /// Does nothing unless Mode_TutorialMode is set. The frame's fades always run. The step
        /// script runs only on a call where Tutorial_Show is true; it then clears the flag, so each
        /// raise of the flag moves the tutorial forward exactly one step. AutoTap is called at the
        /// end of every tutorial-mode frame, whatever the flags are.
        /// </summary>
        public void UpdateTutorial(float DeltaTime)
        {
            if (Mode_TutorialMode)
            {
                // This is passed as the second argument to SetDimmedColours at steps 0, 9 and 19.
                float Dimming_Strength = 0.8f;
                // Steps 0, 9 and 19 shrink the current vertical resolution by this factor; steps
                // 6, 15 and 47 put back RealScreenRes. For example, a height of 1080 becomes 918.
                // The shrink multiplies the current ScreenResolution, so two shrinks with no
                // restore between them would compound to 0.7225.
                const float VerticalMovementReductionMultiplier = 0.85f;

                UpdateScrollOnandOff(DeltaTime);

                // Fades at 0.7 per second, so a marker set to 1 fades out in about 1.43 s. There
                // is no clamp, so the last frame can leave the value a little below zero, which
                // still ends the fade.
                if (TapIndicatorAlpha > 0)
                {
                    TapIndicatorAlpha -= (DeltaTime * 0.7f);
                }

                // Fades in at 0.7 per second while Autotap is on, and out at 1.2 per second when
                // it is off. The value is kept in the range 0 to 0.7, so a full fade-in from 0
                // takes 1 s and a full fade-out takes about 0.58 s.
                if (Autotap && AutoTapAlpha < 0.7f)
                {
                    AutoTapAlpha += DeltaTime * 0.7f;
                    AutoTapAlpha = MathHelper.Clamp(AutoTapAlpha, 0.0f, 0.7f);
                }
                else if (!Autotap && AutoTapAlpha > 0)
                {
                    AutoTapAlpha -= DeltaTime * 1.2f;
                    AutoTapAlpha = MathHelper.Clamp(AutoTapAlpha, 0.0f, 0.7f);
                }

                // Only the target is moved to -0.5. TutorialXPosition is left as it is, and the
                // flag is consumed so this happens once per request.
                if (Tutorial_Hide)
                {
                    TutorialXTargetPosition = -0.5f;
                    Tutorial_Hide = false;
                }

                if (Tutorial_Show)
                {
                    // The test uses the counter before it is incremented at the end of this block.
                    // For any step not in this list, including numbers past 47, the text panel is
                    // restarted at 1.5 with a target of 0.5. The listed steps move the finger or
                    // birds only, so the panel stays where it is for them.
                    if (Mode_TutorialProgressCounter != 3 && Mode_TutorialProgressCounter != 4 &&
                        Mode_TutorialProgressCounter != 5 && Mode_TutorialProgressCounter != 10 &&
                        Mode_TutorialProgressCounter != 11 && Mode_TutorialProgressCounter != 12 &&
                        Mode_TutorialProgressCounter != 13 && Mode_TutorialProgressCounter != 14 &&
                        Mode_TutorialProgressCounter != 20 && Mode_TutorialProgressCounter != 21 &&
                        Mode_TutorialProgressCounter != 23 && Mode_TutorialProgressCounter != 24 &&
                        Mode_TutorialProgressCounter != 25 && Mode_TutorialProgressCounter != 26 &&
                        Mode_TutorialProgressCounter != 29 && Mode_TutorialProgressCounter != 30 &&
                        Mode_TutorialProgressCounter != 31 && Mode_TutorialProgressCounter != 32 &&
                        Mode_TutorialProgressCounter != 33 && Mode_TutorialProgressCounter != 42 &&
                        Mode_TutorialProgressCounter != 43 && Mode_TutorialProgressCounter != 44 &&
                        Mode_TutorialProgressCounter != 45 && Mode_TutorialProgressCounter != 46)
                    {
                        TutorialXTargetPosition = 0.5f;
                        TutorialXPosition = 1.5f;
                    }

                    // Each branch handles the counter's value before the increment. The branches
                    // run once per Tutorial_Show, not every frame.
                    if (Mode_TutorialProgressCounter == 0)// Intro
                    {
                        TutorialY = 0.05f;
                        SetDimmedColours(1.5f, Dimming_Strength);
                        // Each step's string comes from the localization lookup with a literal
                        // text and a numeric id. Id 150 is reused at steps 6, 15 and 47, and id
                        // 153 at steps 8, 17 and 18.
                        CurrentTutorialString = Engine.Localization.Localization.GetText("How to play...", 147);
                        SetNewScreenResolution(new Vector2(ScreenResolution.X, ScreenResolution.Y * VerticalMovementReductionMultiplier));
                    }
                    else if (Mode_TutorialProgressCounter == 1)// Listen to the sound
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("Listen to the timing of the sound", 148);
                    }
                    else if (Mode_TutorialProgressCounter == 2) // Tap the translation
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("Tap the translation to the music", 149);
                    }
                    else if (Mode_TutorialProgressCounter == 3) //move finger toward the button - this anticipates the tap
                    {
                        // Starts a demo tap cycle. The finger moves to 53% to get ready, moves to
                        // the 50% centre to tap (step 4), and is sent back to 53% with a tap
                        // marker left at the centre (step 5). The same pattern repeats at steps
                        // 10–14, 21–25, 29–32 and 42–46.
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.53f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.53f;
                    }
                    else if (Mode_TutorialProgressCounter == 4)//Tap appropriate button to the sound
                    {
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.5f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.5f;
                    }
                    else if (Mode_TutorialProgressCounter == 5)// more tap info
                    {
                        // The marker location has to be copied before FingerTargetPosition is
                        // changed. Vector2 is a struct, so this copies the tap point. If the two
                        // steps were swapped, the marker would appear at the 53% point instead.
                        TapindicatorLocation = FingerTargetPosition;
                        TapIndicatorAlpha = 1f;
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.53f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.53f;
                    }
                    else if (Mode_TutorialProgressCounter == 6)// its your turn now!
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("Now You Try", 150);
                        // The real resolution is restored before the finger target is computed, so
                        // the 1.5 × Y off-screen target uses the full height. Turning Autotap off
                        // hands the taps to the player.
                        SetNewScreenResolution(RealScreenRes);
                        Autotap = false;
                        FingerTargetPosition.Y = ScreenResolution.Y * 1.5f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.53f;
                        SetBackgroundColours(1.5f, 0);
                    }
                    else if (Mode_TutorialProgressCounter == 7)//Get ready to tap the hitter button
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("Get Ready to tap...", 151);
                    }
                    else if (Mode_TutorialProgressCounter == 8)// Tap!!
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("Tap!!", 153);
                    }
                    else if (Mode_TutorialProgressCounter == 9)// Ok its autotap time now! Word Number Can Change
                    {
                        // This second shrink comes after the restore at step 6, so it starts again
                        // from RealScreenRes and does not compound.
                        SetNewScreenResolution(new Vector2(ScreenResolution.X, ScreenResolution.Y * VerticalMovementReductionMultiplier));
                        CurrentTutorialString = Engine.Localization.Localization.GetText("The Number of taps can change", 154);
                        Autotap = true;
                        SetDimmedColours(0.5f, Dimming_Strength);
                    }
                    else if (Mode_TutorialProgressCounter == 10)//move finger toward the button - this anticipates the tap
                    {
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.53f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.53f;
                    }
                    else if (Mode_TutorialProgressCounter == 11)// tap the correct button to the sound
                    {
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.5f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.5f;
                    }
                    else if (Mode_TutorialProgressCounter == 12)// goodwork - more tap info
                    {
                        TapindicatorLocation = FingerTargetPosition;
                        TapIndicatorAlpha = 1f;
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.53f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.53f;
                    }
                    else if (Mode_TutorialProgressCounter == 13)// tap the correct button to the sound
                    {
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.5f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.5f;
                    }
                    else if (Mode_TutorialProgressCounter == 14)// Snap, missed one - more tap info
                    {
                        TapindicatorLocation = FingerTargetPosition;
                        TapIndicatorAlpha = 1f;
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.53f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.53f;
                    }
                    else if (Mode_TutorialProgressCounter == 15)// OK! YOUR TURN NOW...
                    {
                        SetBackgroundColours(1.5f, 0);
                        SetNewScreenResolution(RealScreenRes);
                        CurrentTutorialString = Engine.Localization.Localization.GetText("Now You Try", 150);
                        Autotap = false;
                        FingerTargetPosition.Y = ScreenResolution.Y * 1.5f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.53f;
                    }
                    else if (Mode_TutorialProgressCounter == 16)//Get ready to tap the hitter button
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("Get Ready to tap...", 151);
                    }
                    else if (Mode_TutorialProgressCounter == 17)// Tap!!
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("Tap!!", 153);
                    }
                    else if (Mode_TutorialProgressCounter == 18)// Tap!!
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("Tap!!", 153);
                    }
                    else if (Mode_TutorialProgressCounter == 19)// mihiro birds!!
                    {
                        SetNewScreenResolution(new Vector2(ScreenResolution.X, ScreenResolution.Y * VerticalMovementReductionMultiplier));
                        SetDimmedColours(0.5f, Dimming_Strength);
                        CurrentTutorialString = Engine.Localization.Localization.GetText("Birds give Mihiro power", 155);
                        Autotap = true;
                        Mode_Invincible = false;
                        // Mode_Invincible is cleared first because the same field is passed into
                        // LevelUp. Step 20 calls LevelUp again with the same arguments.
                        mihiro.LevelUp(false, stars, VerticalScrollDrawOffset, ScreenResolution, Mode_Invincible);
                    }
                    else if (Mode_TutorialProgressCounter == 20)// birds!!
                    {
                        mihiro.LevelUp(false, stars, VerticalScrollDrawOffset, ScreenResolution, Mode_Invincible);
                    }
                    else if (Mode_TutorialProgressCounter == 21)//move finger toward the button - this anticipates the tap
                    {
                        // The finger jumps straight to one screen width off the left edge, then
                        // glides in to 47% across. SideWaysFinger is set again at steps 22–25 and
                        // cleared at step 28.
                        SideWaysFinger = true;
                        FingerPosition = new Vector2(-ScreenResolution.X, (ScreenResolution.Y * 0.53f));
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.53f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.47f;
                    }
                    else if (Mode_TutorialProgressCounter == 22)//playing well brings more birds with it!!!
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("playing well brings more birds", 156);
                        SideWaysFinger = true;
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.5f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.5f;
                    }
                    else if (Mode_TutorialProgressCounter == 23)// goodwork - more tap info
                    {
                        TapindicatorLocation = FingerTargetPosition;
                        TapIndicatorAlpha = 1f;
                        SideWaysFinger = true;
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.53f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.47f;
                    }
                    else if (Mode_TutorialProgressCounter == 24)// tap the correct button to the sound
                    {
                        SideWaysFinger = true;
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.5f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.5f;
                    }
                    else if (Mode_TutorialProgressCounter == 25)// Good Work
                    {
                        TapindicatorLocation = FingerTargetPosition;
                        TapIndicatorAlpha = 1f;
                        SideWaysFinger = true;
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.53f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.47f;
                    }
                    else if (Mode_TutorialProgressCounter == 26)
                    {
                        FingerTargetPosition.Y = (ScreenResolution.Y * 0.53f);
                        // Sends the finger off the left edge at minus one screen width.
                        FingerTargetPosition.X = -(ScreenResolution.X);
                    }
                    else if (Mode_TutorialProgressCounter == 27)// lose birds
                    {
                        // AutoSuicide stays on through steps 28–32 and is cleared at step 33. It
                        // is cleared again at step 41.
                        CurrentTutorialString = Engine.Localization.Localization.GetText("Mistakes lose birds", 157); AutoSuicide = true;
                    }
                    else if (Mode_TutorialProgressCounter == 28)// UH OH
                    {
                        SideWaysFinger = false;
                        // The finger is placed below the screen at 1.2 × height. It then moves to
                        // the top-right area at (67%, 23%), and steps 29–32 repeat the
                        // ready-then-tap cycle at (70%, 20%).
                        FingerPosition = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 1.2f);
                        CurrentTutorialString = Engine.Localization.Localization.GetText("Lose all birds, Mihiro dies", 158);
                        FingerTargetPosition.Y = (ScreenResolution.Y * 0.23f);
                        FingerTargetPosition.X = (ScreenResolution.X * 0.67f);
                    }
                    else if (Mode_TutorialProgressCounter == 29)//move finger toward the mission button - this anticipates the tap
                    {
                        FingerTargetPosition.Y = (ScreenResolution.Y * 0.2f);
                        FingerTargetPosition.X = (ScreenResolution.X * 0.7f);
                    }
                    else if (Mode_TutorialProgressCounter == 30)// Goodwork - Mission Screen Tap
                    {
                        TapindicatorLocation = FingerTargetPosition;
                        TapIndicatorAlpha = 1f;
                        FingerTargetPosition.Y = (ScreenResolution.Y * 0.23f);
                        FingerTargetPosition.X = (ScreenResolution.X * 0.67f);
                    }
                    else if (Mode_TutorialProgressCounter == 31)
                    {
                        FingerTargetPosition.Y = (ScreenResolution.Y * 0.2f);
                        FingerTargetPosition.X = (ScreenResolution.X * 0.7f);
                    }
                    else if (Mode_TutorialProgressCounter == 32)// Nice - Message - Try Again
                    {
                        TapindicatorLocation = FingerTargetPosition;
                        TapIndicatorAlpha = 1f;
                        FingerTargetPosition.Y = (ScreenResolution.Y * 0.23f);
                        FingerTargetPosition.X = (ScreenResolution.X * 0.67f);
                    }
                    else if (Mode_TutorialProgressCounter == 33) //Show Word
                    {
                        // This step changes only NumberOfUnlockedHiragana, the finger's Y and
                        // AutoSuicide. The finger's X keeps its step 32 value.
                        NumberOfUnlockedHiragana = 2;
                        FingerTargetPosition.Y = ScreenResolution.Y * 1.5f;
                        AutoSuicide = false;
                    }
                    else if (Mode_TutorialProgressCounter == 34)// New Letters appear
                    {
                        // Text moves to 0.4 of the screen height for steps 34–42. Step 43 returns
                        // it to 0.05.
                        TutorialY = 0.4f;
                        CurrentTutorialString = Engine.Localization.Localization.GetText("Take care, tapping the wrong", 159);
                    }
                    else if (Mode_TutorialProgressCounter == 35)
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("character reduces your rank", 160);
                    }
                    else if (Mode_TutorialProgressCounter == 36)// GOOD RANK SCORED
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("Good ranks unlock new missions.", 161);
                    }
                    else if (Mode_TutorialProgressCounter == 37)
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("As you progress,", 162);
                    }
                    else if (Mode_TutorialProgressCounter == 38)//More Letters
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("More Letters Are added.", 163);
                    }
                    else if (Mode_TutorialProgressCounter == 39)
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("So the Better you play,", 164);
                    }
                    else if (Mode_TutorialProgressCounter == 40)
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("the More you unlock", 165);
                    }
                    else if (Mode_TutorialProgressCounter == 41)
                    {
                        CurrentTutorialString = Engine.Localization.Localization.GetText("and the more you learn!!", 166);
                        AutoSuicide = false;
                        // AutoTapPositionXpos is set to 0.65 here and to 0.35 at step 45. These
                        // values line up with the finger targets around 75–78% and 25–28% across.
                        AutoTapPositionXpos = 0.65f;
                    }
                    else if (Mode_TutorialProgressCounter == 42)//move finger toward the button - this anticipates the tap
                    {
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.53f;
                        // Same ready-then-tap cycle as before, but on the right side: ready at
                        // 78%, tap at 75% (step 43).
                        FingerTargetPosition.X = (ScreenResolution.X * 0.78f);
                    }
                    else if (Mode_TutorialProgressCounter == 43)//tap missionbutton
                    {
                        TutorialY = 0.05f;
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.5f;
                        FingerTargetPosition.X = (ScreenResolution.X * 0.75f);
                    }
                    else if (Mode_TutorialProgressCounter == 44)// Goodwork - show word text
                    {
                        TapindicatorLocation = FingerTargetPosition;
                        TapIndicatorAlpha = 1f;
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.53f;
                        // The second half of this cycle is on the left side: ready at 28% (step
                        // 44), tap at 25% (step 45), and a marker at step 46 as the finger drops
                        // below the screen.
                        FingerTargetPosition.X = (ScreenResolution.X * 0.28f);
                    }
                    else if (Mode_TutorialProgressCounter == 45)//now EN text appears
                    {
                        AutoTapPositionXpos = 0.35f;
                        FingerTargetPosition.Y = ScreenResolution.Y * 0.5f;
                        FingerTargetPosition.X = (ScreenResolution.X * 0.25f);
                    }
                    else if (Mode_TutorialProgressCounter == 46)
                    {
                        TapindicatorLocation = FingerTargetPosition;
                        TapIndicatorAlpha = 1f;
                        FingerTargetPosition.Y = ScreenResolution.Y * 1.5f;
                        FingerTargetPosition.X = (ScreenResolution.X * 0.5f);
                    }
                    else if (Mode_TutorialProgressCounter == 47)
                    {
                        Autotap = false;
                        SetBackgroundColours(1.5f, 0);
                        SetNewScreenResolution(RealScreenRes);
                        CurrentTutorialString = Engine.Localization.Localization.GetText("Now You Try", 150);
                        // Before the player's turn, the round counters are lowered: 6 hits from
                        // index 0, 1 hit from index 1, and 2 misses from index 0. There is no
                        // clamp, so a counter lower than its subtraction goes negative.
                        HitsThisRoundHiragana1[0] -= 6;
                        HitsThisRoundHiragana1[1]--;
                        MissesThisRoundHiragana1[0] -= 2;
                    }

                    // The increment runs even when no branch matched. After step 47 the counter
                    // keeps rising, and each later show only restarts the text panel.
                    Mode_TutorialProgressCounter++;
                    Tutorial_Show = false;
                }

                AutoTap();
            }
        }

        /// <summary>
        /// Reads the DeltaTime member, since this method takes no parameter. Every half beat the
        /// scale change moves by ScreenResolution.X / (2 × X), which is 0.5 for any non-zero width,
        /// and the direction alternates. The value therefore swings between two levels 0.5 apart. A
        /// width of 0 gives 0/0, which is NaN for floats.
        /// </summary>
        private void UpdateTutorialControllerButtonIcons()
        {
            tutorialButtonIconScaleChangeTimer += DeltaTime;
            if (tutorialButtonIconScaleChangeTimer > beatLengthinSeconds / 2.0f)
            {
                // The timer is set back to 0 rather than reduced by the interval, so any time past
                // the half beat is dropped.
                tutorialButtonIconScaleChangeTimer = 0.0f;
                if (isTutorialButtonIconScaleSwitch)
                {
                    tutorialButtonIconScaleChange = tutorialButtonIconScaleChange + (ScreenResolution.X / (ScreenResolution.X * 2));
                    isTutorialButtonIconScaleSwitch = !isTutorialButtonIconScaleSwitch;
                }
                else
                {
                    tutorialButtonIconScaleChange = tutorialButtonIconScaleChange - (ScreenResolution.X / (ScreenResolution.X * 2));
                    isTutorialButtonIconScaleSwitch = !isTutorialButtonIconScaleSwitch;
                }
            }
            // The pressed and flash states each work as a one-shot timer. Setting the flag starts
            // a count from the timer's current value; once the count passes its duration, the flag
            // and timer are cleared together, ready for the next trigger.
            if (tutorialButtonIconPressed)
            {
                tutorialButtonIconPressedTimer += DeltaTime;
                if (tutorialButtonIconPressedTimer > tutorialButtonIconPressedTime)
                {
                    tutorialButtonIconPressedTimer = 0.0f;
                    tutorialButtonIconPressed = false;
                }
            }
            if (tutorialButtonIconFlashCorrect)
            {
                tutorialButtonFlashCorrectTimer += DeltaTime;
                if (tutorialButtonFlashCorrectTimer > tutorialButtonFlashCorrectTime)
                {
                    tutorialButtonFlashCorrectTimer = 0.0f;
                    tutorialButtonIconFlashCorrect = false;
                }
            }
            if (tutorialButtonIconFlashWrong)
            {
                tutorialButtonFlashWrongTimer += DeltaTime;
                if (tutorialButtonFlashWrongTimer > tutorialButtonFlashWrongTime)
                {
                    tutorialButtonFlashWrongTimer = 0.0f;
                    tutorialButtonIconFlashWrong = false;
                }
            }
        }

        /// <summary>
        /// tutorialNextButtonIndex indexes controllerButtonIndicesInUse, and the entry it points at
        /// is the character position (0–3) to tap next. A reset sets the index to the number of
        /// entries that are not -1, counting from index 1. Example: for [0,1,2,3] the index becomes
        /// 3. The player taps position 4, then 3, 2 and 1, and the index drops to -1, which wraps
        /// back to 3.
        /// </summary>
        private void CheckNextButtonPress()
        {
            // On a reset call the index is only recomputed; taps on this call are not checked.
            if (tutorialResetNextButtonIndex)
            {
                tutorialResetNextButtonIndex = false;
                tutorialNextButtonIndex = 0;
                for (int j = 1; j < controllerButtonIndicesInUse.Count(); j++)
                {
                    if (controllerButtonIndicesInUse[j] != -1)
                    {
                        tutorialNextButtonIndex++;
                    }
                }
            }
            else
            {
                // Only players[0]'s input is read. At most one decrement happens per call, even if
                // several positions were tapped. An entry of -1 matches no tap, so the index stays
                // there.
                if ((controllerButtonIndicesInUse[tutorialNextButtonIndex] == 0 && (players[0].inputstate.CharacterPosition1Tapped)) || (controllerButtonIndicesInUse[tutorialNextButtonIndex] == 1 && (players[0].inputstate.CharacterPosition2Tapped)) || (controllerButtonIndicesInUse[tutorialNextButtonIndex] == 2 && (players[0].inputstate.CharacterPosition3Tapped)) || (controllerButtonIndicesInUse[tutorialNextButtonIndex] == 3 && (players[0].inputstate.CharacterPosition4Tapped)))
                {
                    tutorialNextButtonIndex--;
                }
                // Wrapping uses the same count as a reset. A full pass over the buttons therefore
                // starts again from the top entry.
                if (tutorialNextButtonIndex < 0)
                {
                    tutorialNextButtonIndex = 0;
                    for (int j = 1; j < controllerButtonIndicesInUse.Count(); j++)
                    {
                        if (controllerButtonIndicesInUse[j] != -1)
                        {
                            tutorialNextButtonIndex++;
                        }
                    }
                }
            }
        }
    }
}
