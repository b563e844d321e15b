/*
 * Runs the in-game tutorial as a numbered script. Each time Tutorial_Show is raised,
 * UpdateTutorialController applies the step at Mode_TutorialProgressCounter and moves the counter
 * on; a step can set text, shrink or restore the play area, dim the colours, or set button-demo
 * flags. Every frame it also slides the text panel and finger, fades the indicator alphas and runs
 * auto-tapping. DrawTutorial renders the panel text, the demonstration badge, the tap indicator
 * and the finger from that same shared state. The rest of the partial handles round bookkeeping:
 * saving song scores, shading answer buttons by progress for the results screen, voicing
 * characters against the music, laying out answer buttons and the controller diamond, and
 * recording a full miss.
 */
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Hirigana_Beat.Engine;
using Hirigana_Beat.Engine.Localization;

namespace Hirigana_Beat
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Called each frame with the elapsed seconds. Step changes happen only on frames where
        /// Tutorial_Show is set, and exactly one step is applied per raise; the fades, slides,
        /// auto-tap and next-press check run on every tutorial frame.
        /// </summary>
        public void UpdateTutorialController(float DeltaTime)
        {
            // Runs before the tutorial-mode check, so the button icons are updated in every mode.
            UpdateTutorialControllerButtonIcons();
            if (Mode_TutorialMode)
            {
                // The same 0.8 is passed to SetDimmedColours by each demonstration step (0, 9 and
                // 19).
                float dimDisplayAmount = 0.8f;
				// Runs before any step is applied. A step that snaps TutorialXPosition to 1.5 this
				// frame therefore starts sliding on the next frame.
				UpdateScrollOnandOff(DeltaTime);
				
				if (TapIndicatorAlpha > 0.0f)
				{
					// Fades at 0.7 per second with no clamp, so a full indicator at 1.0 lasts
					// about 1.43 s. DrawTutorial only draws it while the value is above zero, so a
					// small negative overshoot simply ends the fade.
					TapIndicatorAlpha -= DeltaTime * 0.7f;
				}

                // Fades the demonstration badge in at 0.7 per second while Autotap is on, reaching
                // its 0.7 cap in one second. It fades out at 1.2 per second once Autotap is off,
                // so 0.7 drops to 0 in about 0.58 s. Both directions are clamped to the range 0 to
                // 0.7.
                if (Autotap && AutoTapAlpha < 0.7f)
                {
                    AutoTapAlpha += DeltaTime * 0.7f;
                    AutoTapAlpha = MathHelper.Clamp(AutoTapAlpha, 0, 0.7f);
                }
                else if (!Autotap && AutoTapAlpha > 0)
                {
                    AutoTapAlpha -= DeltaTime * 1.2f;
                    AutoTapAlpha = MathHelper.Clamp(AutoTapAlpha, 0, 0.7f);
                }

                // A one-shot request: the panel is sent to -0.5 screen widths (off the left edge)
                // and the flag is cleared so the request is not repeated.
                if (Tutorial_Hide)
				{
					TutorialXTargetPosition = -0.5f;
					Tutorial_Hide = false;
				}
				
				if (Tutorial_Show)
				{
					// The listed steps are silent button-demo steps, so the panel stays where it
					// is. Every other step, including counters past 47, snaps the panel to 1.5
					// screen widths (off the right edge) and targets 0.5, the centre. At the slide
					// speed of 5 per second, that trip takes 0.2 s.
					if (Mode_TutorialProgressCounter != 3 && 
						Mode_TutorialProgressCounter != 4 && 
						Mode_TutorialProgressCounter != 5 && 
                        Mode_TutorialProgressCounter != 10 && 
                        Mode_TutorialProgressCounter != 11 && 
                        Mode_TutorialProgressCounter != 12 && 
                        Mode_TutorialProgressCounter != 13 && 
                        Mode_TutorialProgressCounter != 14 && 
                        Mode_TutorialProgressCounter != 20 && 
                        Mode_TutorialProgressCounter != 21 && 
                        Mode_TutorialProgressCounter != 23 && 
                        Mode_TutorialProgressCounter != 24 && 
                        Mode_TutorialProgressCounter != 25 && 
                        Mode_TutorialProgressCounter != 26 && 
                        Mode_TutorialProgressCounter != 29 && 
                        Mode_TutorialProgressCounter != 30 && 
                        Mode_TutorialProgressCounter != 31 && 
                        Mode_TutorialProgressCounter != 32 && 
                        Mode_TutorialProgressCounter != 33 && 
                        Mode_TutorialProgressCounter != 42 && 
                        Mode_TutorialProgressCounter != 43 && 
                        Mode_TutorialProgressCounter != 44 && 
                        Mode_TutorialProgressCounter != 45 && 
                        Mode_TutorialProgressCounter != 46)
					{
						TutorialXTargetPosition = 0.5f;
						TutorialXPosition = 1.5f;
					}
                    // The demonstration views draw into 85% of the current height, which leaves a
                    // strip at the bottom where DrawTutorial places the "Demonstration" badge.
                    float demoHeightScale = 0.85f;
                    
					if (Mode_TutorialProgressCounter == 0)
                    {
                        TutorialY = 0.05f;
                        SetDimmedColours(1.5f, dimDisplayAmount);
						CurrentTutorialString = Localization.GetText("How to play...", 147);
                        // The 85% is taken of the current ScreenResolution, not of RealScreenRes.
                        // Steps 9 and 19 therefore depend on steps 6 and 15 having restored
                        // RealScreenRes first; otherwise the height would compound, for example
                        // 0.85 × 0.85 = 0.7225.
                        SetNewScreenResolution(new Vector2(ScreenResolution.X, ScreenResolution.Y * demoHeightScale));
                        // Makes SetUpRandomButtons put every answer in slot 2, the bottom of the
                        // diamond, until step 8 clears the flag.
                        tutorialButtonForcedPosition = true;
                        tutorialButtonWatchMode = true;
                    }
					else if (Mode_TutorialProgressCounter == 1)
                    {
                        CurrentTutorialString = Localization.GetText("Listen to the timing of the sound", 148);
					}
					else if (Mode_TutorialProgressCounter == 2)
                    {
                        CurrentTutorialString = Localization.GetText("Tap the translation to the music", 149);
					}
					else if (Mode_TutorialProgressCounter == 3)
                    {
                        // From here the demo alternates between steps that make the expected icon
                        // flash and steps that auto-press it.
                        tutorialButtonIconFlash = true;
                        tutorialButtonGrowShrink = true;
					}
					else if (Mode_TutorialProgressCounter == 4)
					{
					}
					else if (Mode_TutorialProgressCounter == 5)
                    {
                        // The flash index is the controller face slot of the next expected answer.
                        // It is read from controllerButtonIndicesInUse, which SetUpRandomButtons
                        // fills from the last answer to the first and pads with -1 past the
                        // group's answers. The current group's buttons must already be laid out
                        // for this to point at a real slot.
                        tutorialButtonAutoTap = true;
                        tutorialButtonIconFlash = false;
                        tutorialButtonIconPressed = true;
                        
                        tutorialButtonIconFlashCorrect = true;
                        tutorialButtonFlashIndex = controllerButtonIndicesInUse[tutorialNextButtonIndex];
                    }
                    else if (Mode_TutorialProgressCounter == 6)
                    {
                        // Hands control to the player: watch mode is turned off, so input is no
                        // longer restricted, and the full resolution is restored.
                        tutorialButtonWatchMode = false;
                        tutorialButtonGrowShrink = false;
                        CurrentTutorialString = Localization.GetText("Now You Try", 150);
                        SetNewScreenResolution(RealScreenRes);
                        SetBackgroundColours(1.5f, 0); 
                    }
                    else if (Mode_TutorialProgressCounter == 7)
                    {
                        // Picks the prompt to match the input in use: Xbox icons first, then
                        // keyboard, then any other controller. The Xbox and keyboard prompts share
                        // text ID 174.
                        if (isXBoxControllerIcons)
                        {
                            CurrentTutorialString = Localization.GetText("Get Ready to press the A button...", 174);
                        }
                        else if (FlagSettings.IsKeyboardController)
                        {
                            CurrentTutorialString = Localization.GetText("Get Ready to press the S button...", 174); 
                        } 
                        else 
                        {
                            CurrentTutorialString = Localization.GetText("Get Ready to press the X button...", 175); 
                        }
                    }
                    else if (Mode_TutorialProgressCounter == 8)
                    {
                        CurrentTutorialString = Localization.GetText("Press!!", 176);
                        // From here on, answers are shuffled into slots rather than forced to the
                        // bottom.
                        tutorialButtonForcedPosition = false;
                    }
                    else if (Mode_TutorialProgressCounter == 9)
                    {
                        // Starts the second demonstration, of a group needing more than one press.
                        // Step 6 has restored RealScreenRes, so the height is again 85% of the
                        // real height.
                        SetNewScreenResolution(new Vector2(ScreenResolution.X, ScreenResolution.Y * demoHeightScale));
                        CurrentTutorialString = Localization.GetText("The Number of presses can change", 154);
                        SetDimmedColours(0.5f, dimDisplayAmount);
                        tutorialButtonWatchMode = true;
                    }
					else if (Mode_TutorialProgressCounter == 10)
					{
                        // Steps 10 to 14 demonstrate two presses. Steps 12 and 14 each auto-press
                        // one answer, and step 13 re-arms the flash between them.
                        tutorialButtonIconFlash = true;
                        tutorialButtonGrowShrink = true;
					}
					else if (Mode_TutorialProgressCounter == 11)
					{
					}
                    else if (Mode_TutorialProgressCounter == 12)
                    {
                        tutorialButtonAutoTap = true;
                        tutorialButtonIconPressed = true;
                        
                        tutorialButtonIconFlashCorrect = true;
                        tutorialButtonFlashIndex = controllerButtonIndicesInUse[tutorialNextButtonIndex];
                        tutorialButtonIconFlash = false;
                    }
					else if (Mode_TutorialProgressCounter == 13)
					{
                        tutorialButtonIconFlash = true;
					}
					else if (Mode_TutorialProgressCounter == 14)
					{
                        tutorialButtonAutoTap = true;
                        tutorialButtonIconPressed = true;
                        
                        tutorialButtonIconFlashCorrect = true;
                        tutorialButtonFlashIndex = controllerButtonIndicesInUse[tutorialNextButtonIndex];
                        tutorialButtonIconFlash = false;
                        // The second auto-press ends the watch phase, so the restricted-input path
                        // stops running.
                        tutorialButtonWatchMode = false;
					}
                    else if (Mode_TutorialProgressCounter == 15)
                    {
                        tutorialButtonGrowShrink = false;
                        SetBackgroundColours(1.5f, 0);
                        SetNewScreenResolution(RealScreenRes);
                        CurrentTutorialString = Localization.GetText("Now You Try", 150);
                        // Moves the finger's target below the screen (1.5 heights down, 53%
                        // across). UpdateScrollOnandOff then lerps the finger there from its
                        // current position.
                        FingerTargetPosition.Y = ScreenResolution.Y * 1.5f;
                        FingerTargetPosition.X = ScreenResolution.X * 0.53f;
                    }
                    else if (Mode_TutorialProgressCounter == 16)
                    {
                        CurrentTutorialString = Localization.GetText("Get Ready to press...", 173);
                    }
                    else if (Mode_TutorialProgressCounter == 17)
                    {
                        CurrentTutorialString = Localization.GetText("Press!!", 176);
                    }
                    else if (Mode_TutorialProgressCounter == 18)
                    {
                        // Steps 17 and 18 show the same prompt, giving one advance per press of
                        // the two-press group.
                        CurrentTutorialString = Localization.GetText("Press!!", 176);
                    }
                    else if (Mode_TutorialProgressCounter == 19)
                    {
                        SetNewScreenResolution(new Vector2(ScreenResolution.X, ScreenResolution.Y * demoHeightScale));
                        SetDimmedColours(0.5f, dimDisplayAmount);
                        CurrentTutorialString = Localization.GetText("Birds give Mihiro power", 155);
                        // Makes Mihiro vulnerable, then levels him up once here and once more at
                        // step 20. Both calls pass the current scroll offset and the shrunk
                        // resolution.
                        Mode_Invincible = false;
                        mihiro.LevelUp(false, stars, VerticalScrollDrawOffset, ScreenResolution, Mode_Invincible);
                        tutorialButtonWatchMode = true;
                    }
                    else if (Mode_TutorialProgressCounter == 20)
                    {
                        mihiro.LevelUp(false, stars, VerticalScrollDrawOffset, ScreenResolution, Mode_Invincible);
                    }
                    else if (Mode_TutorialProgressCounter == 21)
                    {
                        tutorialButtonIconFlash = true;
                        tutorialButtonGrowShrink = true;
                    }
					else if (Mode_TutorialProgressCounter == 22)
					{
						CurrentTutorialString = Localization.GetText("playing well brings more birds", 156);
					}
					else if (Mode_TutorialProgressCounter == 23)
					{
                        tutorialButtonAutoTap = true;
                        tutorialButtonIconPressed = true;
                        
                        tutorialButtonIconFlashCorrect = true;
                        tutorialButtonFlashIndex = controllerButtonIndicesInUse[tutorialNextButtonIndex];
                        tutorialButtonIconFlash = false;
					}
					else if (Mode_TutorialProgressCounter == 24)
					{
                        tutorialButtonIconFlash = true;
					}
					else if (Mode_TutorialProgressCounter == 25)
					{
                        tutorialButtonAutoTap = true;
                        tutorialButtonIconPressed = true;
                        
                        tutorialButtonIconFlashCorrect = true;
                        tutorialButtonFlashIndex = controllerButtonIndicesInUse[tutorialNextButtonIndex];
					}
                    else if (Mode_TutorialProgressCounter == 26)
                    {
                    }
                    else if (Mode_TutorialProgressCounter == 27)
					{
                        tutorialButtonGrowShrink = false;
                        CurrentTutorialString = Localization.GetText("Mistakes lose birds", 157);
						// AutoSuicide stays on from step 27 until step 33 clears it; step 41
						// clears it again. Forced position puts the answer back in the bottom slot
						// for the wrong-press demonstration.
						AutoSuicide = true;

                        tutorialButtonForcedPosition = true;
                    }
					else if (Mode_TutorialProgressCounter == 28)
					{
						CurrentTutorialString = Localization.GetText("Lose all birds, Mihiro dies", 158);
						tutorialButtonGrowShrink = true;
                        // Stays on through steps 28 to 32 and is cleared at step 33.
                        tutorialButtonWrongPress = true;
                    }
                    else if (Mode_TutorialProgressCounter == 29)
                    {
                    }
                    else if (Mode_TutorialProgressCounter == 30)
                    {
                        tutorialButtonIconFlashWrong = true;
                        // Steps 30 and 32 each show one wrong press: the red flash, an explosion
                        // on CorrectButtontoBeTapped and the pressed icon.
                        CreateHiraganaExplosion(DeltaTime, CorrectButtontoBeTapped, false);
                        tutorialButtonIconPressed = true;
                    }
                    else if (Mode_TutorialProgressCounter == 31)
                    {
                    }
                    else if (Mode_TutorialProgressCounter == 32)
                    {
                        tutorialButtonIconFlashWrong = true;
                        CreateHiraganaExplosion(DeltaTime, CorrectButtontoBeTapped, false);
                        tutorialButtonIconPressed = true;
                        // Unforces the slot after the second wrong press, so later groups are
                        // shuffled again.
                        tutorialButtonForcedPosition = false;
                    }
                    else if (Mode_TutorialProgressCounter == 33)
					{
                        // Raises the unlocked count from the 1 that setuptutorial set, ahead of
                        // the narration about more letters being added.
                        NumberOfUnlockedHiragana = 2;
                        tutorialButtonGrowShrink = false;
                        AutoSuicide = false;
                        tutorialButtonWrongPress = false;
                    }
					else if (Mode_TutorialProgressCounter == 34)
					{
                        // Lowers the text to 40% of the height for the narration steps 34 to 41.
                        // Step 43 puts it back at 5%.
                        TutorialY = 0.4f;
                        CurrentTutorialString = Localization.GetText("Take care, pressing the wrong", 159);
					}
					else if (Mode_TutorialProgressCounter == 35)
					{
                        CurrentTutorialString = Localization.GetText("button reduces your rank", 160);
					}
					else if (Mode_TutorialProgressCounter == 36)
					{
                        CurrentTutorialString = Localization.GetText("Good ranks unlock new missions.", 161);
					}
					else if (Mode_TutorialProgressCounter == 37)
					{
                        CurrentTutorialString = Localization.GetText("As you progress,", 162);
					}
					else if (Mode_TutorialProgressCounter == 38)
					{
                        CurrentTutorialString = Localization.GetText("More Letters Are added.", 163);
					}
					else if (Mode_TutorialProgressCounter == 39)
					{
                        CurrentTutorialString = Localization.GetText("So the Better you play,", 164);
					}
					else if (Mode_TutorialProgressCounter == 40)
					{
                        CurrentTutorialString = Localization.GetText("the More you unlock", 165);
					}
					else if (Mode_TutorialProgressCounter == 41)
					{
                        CurrentTutorialString = Localization.GetText("and the more you learn!!", 166);
                        AutoSuicide = false;
                        // Moves the auto-tap position from the 0.5 set in setuptutorial to 0.65
                        // for the final demonstration.
                        AutoTapPositionXpos = 0.65f;
					}
					else if (Mode_TutorialProgressCounter == 42)
					{
                        tutorialButtonGrowShrink = true;
					}
					else if (Mode_TutorialProgressCounter == 43)
					{
                        TutorialY = 0.05f;
					}
                    else if (Mode_TutorialProgressCounter == 44)
                    {
                        // The final demonstration uses the second auto-tap flag for its first
                        // press (step 44) and the first flag for its second press (step 46).
                        tutorialButtonAutoTap2 = true;
                        tutorialButtonIconPressed = true;
                        
                        tutorialButtonIconFlashCorrect = true;
                        tutorialButtonFlashIndex = controllerButtonIndicesInUse[tutorialNextButtonIndex];
                        tutorialButtonIconFlash = false;
					}
					else if (Mode_TutorialProgressCounter == 45)
					{
					}
					else if (Mode_TutorialProgressCounter == 46)
                    {
                        tutorialButtonIconFlash = true;
                        tutorialButtonAutoTap = true;
                        tutorialButtonIconPressed = true;
                        
                        tutorialButtonIconFlashCorrect = true;
                        tutorialButtonFlashIndex = controllerButtonIndicesInUse[tutorialNextButtonIndex];
                        tutorialButtonIconFlash = false;
                        tutorialButtonWatchMode = false;
					}
                    else if (Mode_TutorialProgressCounter == 47)
                    {
                        tutorialButtonGrowShrink = false;
                        // Ends the demonstration for good: with Autotap off, AutoTapAlpha fades
                        // out and the "Demonstration" badge fades with it.
                        Autotap = false;
                        SetBackgroundColours(1.5f, 0);
                        SetNewScreenResolution(RealScreenRes);
                        CurrentTutorialString = Localization.GetText("Now You Try", 150);
                        // Takes fixed counts off the first hiragana set's round tallies before the
                        // player's turn: six hits and two misses from character 0, and one hit
                        // from character 1. These tallies decide the results-screen level-up and
                        // level-down flags in TestAgainstHitsandMissesArray, where a count of zero
                        // or below counts as none.
                        HitsThisRoundHiragana1[0] -= 6;
                        HitsThisRoundHiragana1[1] -= 1;
                        
                        MissesThisRoundHiragana1[0] -= 2;
					}
                    // Advances only on a show request. Counters past 47 match no branch but still
                    // advance, and they still snap the panel back on.
                    Mode_TutorialProgressCounter++;
				    Tutorial_Show = false;
				}
                // AutoTap runs in both branches. Watch mode only adds the input restriction before
                // it.
                if (tutorialButtonWatchMode)
                {
                    TutorialControllerRestrictInput();
                    AutoTap();
                }
                else
                {
                    AutoTap();
                }
                // Checked on every tutorial frame, whether or not a step was applied.
                CheckNextButtonPress();
            }
            else
            {
                // Outside the tutorial, these flags are cleared so SetUpRandomButtons shuffles
                // slots and input is not restricted.
                tutorialButtonForcedPosition = false;
                tutorialButtonWatchMode = false;
            }
        }

        /// <summary>
        /// Moves the panel toward its target at 5 screen widths per second. Each move is clamped to
        /// the target so it lands exactly and the equality check stops further movement; from 1.5
        /// to 0.5 this takes 0.2 s. The finger is handed to MathStuff.LerpVector with a rate of
        /// 0.25 and its own timer, passed by ref so the lerp carries across frames.
        /// </summary>
        private void UpdateScrollOnandOff(float DeltaTime)
		{
			if (TutorialXPosition != TutorialXTargetPosition)
			{
				float Speed = 5.0f;
				if (TutorialXTargetPosition < TutorialXPosition)
				{
					TutorialXPosition -= (DeltaTime * Speed);
					TutorialXPosition = MathHelper.Max(TutorialXTargetPosition, TutorialXPosition);
				}
				else
				{
					TutorialXPosition += (DeltaTime * Speed);
					TutorialXPosition = MathHelper.Min(TutorialXTargetPosition, TutorialXPosition);
				}
			}
			
			if (FingerPosition != FingerTargetPosition)
			{
                MathStuff.LerpVector(DeltaTime, 0.25f, 0, ref FingerLerpTimer, FingerTargetPosition, ref FingerPosition);
			}
		}

        /// <summary>
        /// Puts the round into the tutorial's starting state. It sets one unlocked character,
        /// auto-tap on, song 1 and difficulty 1, which is neither the hard (2) nor the mission (3)
        /// branch of SetUpRandomButtons. The finger starts 1.2 heights down, below the screen, and
        /// every demo flag starts cleared.
        /// </summary>
        private void setuptutorial()
        {
            NumberOfUnlockedHiragana = 1;
            Mode_TapOnly = false;
            Autotap = true;
            CharacterEntryMode = 0;
            CurrentSong = 1;
            FingerPosition = new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * 1.2f);
            FingerTargetPosition = FingerPosition;
            AutoSuicide = false;
            SideWaysFinger = false;
            AutoTapPositionXpos = 0.5f;
            Difficulty_Arcade_Normal_Hard = 1;
            tutorialButtonWatchMode = false;
            tutorialButtonIconFlash = false;
            tutorialButtonIconPressed = false;
            tutorialButtonIconFlashCorrect = false;
            tutorialButtonIconFlashWrong = false;
            tutorialButtonAutoTap = false;
            tutorialButtonAutoTap2 = false;
            tutorialButtonForcedPosition = false;
            tutorialButtonWrongPress = false;

            tutorialNextButtonIndex = 0;
            // -1 means no icon is flashing until a demo step picks a slot.
            tutorialButtonFlashIndex = -1;
            // SetUpRandomButtons sets this flag again each time it lays out a group.
            tutorialResetNextButtonIndex = true;
            tutorialButtonGrowShrink = false;
            tutorialButtonWatchMode = false;
        }

        /// <summary>
        /// An earlier 16-step script that uses the same show-and-hide handshake and panel slide,
        /// written inline. It keeps the panel in place only at steps 6 and 7. It has no button
        /// demonstration, screen shrink or auto-tap handling.
        /// </summary>
        public void UpdateTutorialOld(float DeltaTime)
		{
			if (Mode_TutorialMode)
			{
                if (TutorialXPosition != TutorialXTargetPosition)
                {
                    float Speed = 5.0f;
                    if (TutorialXTargetPosition < TutorialXPosition)
                    {
                        TutorialXPosition -= (DeltaTime * Speed);
                        TutorialXPosition = MathHelper.Max(TutorialXTargetPosition, TutorialXPosition);
                    }
                    else
                    {
                        TutorialXPosition += (DeltaTime * Speed);
                        TutorialXPosition = MathHelper.Min(TutorialXTargetPosition, TutorialXPosition);
                    }
                }

                if (Tutorial_Hide)
				{
					TutorialXTargetPosition = -0.5f;
					Tutorial_Hide = false;
				}
				
				if (Tutorial_Show)
				{
					// Steps 6 and 7 only level Mihiro up again, so the text from step 5 stays on
					// screen instead of sliding in anew.
					if (Mode_TutorialProgressCounter < 6 ||
						Mode_TutorialProgressCounter > 7)
					{
						TutorialXTargetPosition = 0.5f;
						TutorialXPosition = 1.5f;
					}
					
					if (Mode_TutorialProgressCounter == 0)
					{
                        CurrentTutorialString = Localization.GetText("How to play...", 147);
					}
					else if (Mode_TutorialProgressCounter == 1)
					{
                        CurrentTutorialString = Localization.GetText("Listen to the timing of the word", 148);
					}
					else if (Mode_TutorialProgressCounter == 2)
					{
                        CurrentTutorialString = Localization.GetText("Tap the screen at the right time", 149);
					}
					else if (Mode_TutorialProgressCounter == 3)
					{
                        CurrentTutorialString = Localization.GetText("Now Tap!", 152);
					}
					else if (Mode_TutorialProgressCounter == 4)
					{
                        CurrentTutorialString = Localization.GetText("jump over boxes for perfect timing", 167);
					}
					else if (Mode_TutorialProgressCounter == 5)
					{
                        CurrentTutorialString = Localization.GetText("Birds give Mihiro power", 155);
                        Mode_Invincible = false;
                        mihiro.LevelUp(false, stars, VerticalScrollDrawOffset, ScreenResolution, Mode_Invincible);
					}
					else if (Mode_TutorialProgressCounter == 6)
					{
                        mihiro.LevelUp(false, stars, VerticalScrollDrawOffset, ScreenResolution, Mode_Invincible);
					}
					else if (Mode_TutorialProgressCounter == 7)
					{
                        mihiro.LevelUp(false, stars, VerticalScrollDrawOffset, ScreenResolution, Mode_Invincible);
					}
					else if (Mode_TutorialProgressCounter == 8)
					{
						CurrentTutorialString = Localization.GetText("playing well brings more birds", 156);
					}
					else if (Mode_TutorialProgressCounter == 9)
					{
						CurrentTutorialString = Localization.GetText("Mistakes lose birds", 157);
					}
					else if (Mode_TutorialProgressCounter == 10)
					{
						CurrentTutorialString = Localization.GetText("Lose all birds, Mihiro dies", 158);
					}
					else if (Mode_TutorialProgressCounter == 11)
					{
						CurrentTutorialString = Localization.GetText("if Mihiro reads hiragana", 168);
                        Mode_TapOnly = false;
					}
					else if (Mode_TutorialProgressCounter == 12)
					{
						CurrentTutorialString = Localization.GetText("Tap the character", 169);
					}
					else if (Mode_TutorialProgressCounter == 13)
					{
						CurrentTutorialString = Localization.GetText("Clues are on the boxes", 170);
					}
					else if (Mode_TutorialProgressCounter == 14)
					{
						CurrentTutorialString = Localization.GetText("clues vanish as you learn", 171);
					}
					else if (Mode_TutorialProgressCounter == 15)
					{
						CurrentTutorialString = Localization.GetText("Good luck!", 172);
					}
					
					Mode_TutorialProgressCounter++;
                    Tutorial_Show = false;
				}
			}
		}
        
        public void DrawTutorial()
        {
            // Scales the 32-pixel indicator by the screen width; at 1920 wide that is 9.6×, or
            // about 307 pixels.
            const float TapIndicatorScale = 0.005f;
			
            // The badge's alpha follows AutoTapAlpha, so it is invisible once the fade-out after
            // step 47 completes.
            if (Mode_TutorialMode && !GamePaused)
            {
                // Controller mode and touch mode take different 34-pixel icons from the sheet. The
                // scale is width / 400, so 4.8 at 1920 wide. The Y position is 1.13 ×
                // ScreenResolution.Y below the scroll offset; during a demonstration that is 0.85
                // × 1.13 ≈ 0.96 of the real height, inside the strip the shrink leaves free.
                if (FlagSettings.IsGameplayControllerMode)
                {
                    pointSpriteBatchTopLayer.Draw(controllerFaceButtonTex, new Vector2(RealScreenRes.X * 0.95f, VerticalScrollDrawOffset.Y + ScreenResolution.Y + (ScreenResolution.Y * 0.13f)), new Rectangle(78, 358, 34, 34), Color.White * AutoTapAlpha, 0.0f, new Vector2(26, 26), ScreenResolution.X / 400, SpriteEffects.None, 0.0f);
                }
                else
                {
                    pointSpriteBatchTopLayer.Draw(controllerFaceButtonTex, new Vector2(RealScreenRes.X * 0.95f, VerticalScrollDrawOffset.Y + ScreenResolution.Y + (ScreenResolution.Y * 0.13f)), new Rectangle(78, 323, 34, 34), Color.White * AutoTapAlpha, 0.0f, new Vector2(26, 26), ScreenResolution.X / 400, SpriteEffects.None, 0.0f);
                }
                // Placed at 1.09 × the shrunk height, about 0.93 of the real height, just above
                // the badge icon.
                DrawJustifiedText(Localization.GetText("Demonstration", 177), ScreenResolution.X / 4000.0f, new Vector2(ScreenResolution.X * 0.5f, VerticalScrollDrawOffset.Y + ScreenResolution.Y + (ScreenResolution.Y * 0.09f)), Color.White, AutoTapAlpha, true, ScreenResolution);                
            }
			
            if (Mode_TutorialMode && CurrentTutorialString != null && !GamePaused)
            {
				// The tap indicator is drawn only for touch play and only while its fade is above
				// zero.
				if (FlagSettings.IsGameplayControllerMode == false && TapIndicatorAlpha > 0.0f)
				{
					pointSpriteBatchTopLayer.Draw(tWorldPieces, TapindicatorLocation, new Rectangle(592, 456, 32, 32), new Color(255,255,128) * TapIndicatorAlpha, 0.0f,
						new Vector2(16,16), ScreenResolution.X * TapIndicatorScale, SpriteEffects.None, 0.0f);
				}

                Color JustifiedTextColour = Color.White;
                float JustifiedTextScale = (ScreenResolution.X / 6000.0f); // Default size for most strings 
                // The prompt is matched by comparing it with the localized text. "Tap!!" and
                // "Press!!" are drawn green at three times the base scale; for example, at 1920
                // wide the base 0.32 becomes 0.96.
                if (CurrentTutorialString == Localization.GetText("Tap!!", 153) || CurrentTutorialString == Localization.GetText("Press!!", 176))
                {
                    JustifiedTextColour = new Color(50, 220, 50); // Colour for the "Now tap" message
                    JustifiedTextScale *= 3.0f; // Larger letters for the "Now Tap" message
                }

                // TutorialXPosition is in screen widths, so 0.5 centres the text and 1.5 or -0.5
                // places it off screen. TutorialY is a fraction of the current height.
                DrawJustifiedText(CurrentTutorialString, JustifiedTextScale * ScreenRatioReductionMultiplier, new Vector2(ScreenResolution.X * TutorialXPosition, ScreenResolution.Y * TutorialY), JustifiedTextColour, 1.0f, true, ScreenResolution);
			
				if (FlagSettings.IsGameplayControllerMode == false)
				{			
					// The finger is drawn only for touch play. Turned 90 degrees, it pivots on its
					// origin at (13, 0) in the sprite.
					if (SideWaysFinger)
					{
						pointSpriteBatchTopLayer.Draw(tWorldPieces, FingerPosition, new Rectangle(528, 456, 32, 32), Color.White, MathHelper.ToRadians(90),
								new Vector2(13.0f,0), ScreenResolution.X * 0.01f, SpriteEffects.None, 0.0f);
				
					}
					else
					{
						pointSpriteBatchTopLayer.Draw(tWorldPieces, FingerPosition, new Rectangle(528, 456, 32, 32), Color.White, 0.0f,
								new Vector2(13.0f,0), ScreenResolution.X * 0.01f, SpriteEffects.None, 0.0f);
					}
				}
			}
        }

        /// <summary>
        /// Stores the hit percentage for the current song and saves only when it beats the stored
        /// best. A score that reaches 100 while any button was missed is capped at 99, so 100 means
        /// no misses. No hits means a score of 0.
        /// </summary>
        public void CheckSongScore()
        {
            int SongScore = 0;
            if (totalHitButtons != 0)
            {
                SongScore = (int)(totalHitButtons / (TotalMissedButtons + totalHitButtons) * 100);
            }
            if (SongScore == 100 && TotalMissedButtons > 0)
            {
                SongScore = 99;
            }
            // CurrentSong is 1-based. Songs past the end of PerSongScores are not stored.
            if (CurrentSong-1 < PerSongScores.Length)
            {
                if (PerSongScores[CurrentSong - 1] < SongScore)
                {
                    PerSongScores[CurrentSong - 1] = SongScore;
                    SaveHighScores();
                }
            }
        }

        /// <summary>
        /// Sets 1 to 3 are the hiragana stages and 4 to 6 the katakana stages. Each katakana stage
        /// uses the hiragana character count for the same stage. Any other value changes nothing.
        /// </summary>
        public void SetUpLevellingUp(int CurrentCharacterSet)
        {
            if (CurrentCharacterSet == 1)
            {
                SetUpSpecificLevellingUp(ref ProgressHiragana, NumberOfStandardHiragana, CurrentCharacterSet, HitsThisRoundHiragana1, MissesThisRoundHiragana1);
            }
            if (CurrentCharacterSet == 2)
            {
                SetUpSpecificLevellingUp(ref ProgressHiragana2, NumberOfStage2Hiragana, CurrentCharacterSet, HitsThisRoundHiragana2, MissesThisRoundHiragana2);
            }
            if (CurrentCharacterSet == 3)
            {
                SetUpSpecificLevellingUp(ref ProgressHiragana3, NumberOfStage3Hiragana, CurrentCharacterSet, HitsThisRoundHiragana3, MissesThisRoundHiragana3);
            }
            if (CurrentCharacterSet == 4)
            {
                SetUpSpecificLevellingUp(ref ProgressKatakana, NumberOfStandardHiragana, CurrentCharacterSet, HitsThisRoundKatakana1, MissesThisRoundKatakana1);
            }
            if (CurrentCharacterSet == 5)
            {
                SetUpSpecificLevellingUp(ref ProgressKatakana2, NumberOfStage2Hiragana, CurrentCharacterSet, HitsThisRoundKatakana2, MissesThisRoundKatakana2);
            }
            if (CurrentCharacterSet == 6)
            {
                SetUpSpecificLevellingUp(ref ProgressKatakana3, NumberOfStage3Hiragana, CurrentCharacterSet, HitsThisRoundKatakana3, MissesThisRoundKatakana3);
            }
        }

        /// <summary>
        /// Sets the results-screen arrows for one character from its round tallies. Up and down can
        /// both be true when the character was both hit and missed; counts of zero or below clear
        /// the flag.
        /// </summary>
        private void TestAgainstHitsandMissesArray(int[] HitsThisRound, int[] MissesThisRound, int ArrayIndex)
        {
            if (HitsThisRound[ArrayIndex] > 0)
            {
                ButtonArray[ArrayIndex].ResultsScreenWasLevelingUp = true;
            }
            else
            {
                ButtonArray[ArrayIndex].ResultsScreenWasLevelingUp = false;
            }
            if (MissesThisRound[ArrayIndex] > 0)
            {
                ButtonArray[ArrayIndex].ResultsScreenWasLevellingDown = true;
            }
            else
            {
                ButtonArray[ArrayIndex].ResultsScreenWasLevellingDown = false;
            }
        }

        /// <summary>
        /// Shades the first NumberOfCharactersInArray buttons by their progress, using ButtonArray
        /// index x for character x of the set. A character with no progress gets zero colour and an
        /// alpha of 0.1. Any other progress becomes a grey level of progress / 100, so 50 gives 0.5
        /// at full alpha.
        /// </summary>
        private void SetUpSpecificLevellingUp(ref int[] ProgressArray, int NumberOfCharactersInArray, int CurrentCharacterSet, int[] HitsThisRound, int[] MissesThisRound)
        {
            for (int x = 0; x < NumberOfCharactersInArray; x++)
            {
                if (ProgressArray[x] == 0)
                {
                    ButtonArray[x].SetColours(false, 0, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
                    ButtonArray[x].SetAlpha(false, 0.0f, 0.1f, 0.1f);
                }
                else
                {
                    float SelectionColor = (ProgressArray[x] / 100.0f);
                    ButtonArray[x].SetColours(false, 0, SelectionColor, SelectionColor, SelectionColor, SelectionColor, SelectionColor, SelectionColor);
                    ButtonArray[x].SetAlpha(false, 0.0f, 1.0f, 1.0f);
                }
                TestAgainstHitsandMissesArray(HitsThisRound, MissesThisRound, x);
            }
        }

        /// <summary>
        /// Handles at most one character event per call: once the audio passes the next timestamp,
        /// the following character is voiced. The first event of a group switches every button off,
        /// takes the group's button setup, builds the character array and restarts the draw index
        /// at -1, so the increment below lands on 0.
        /// </summary>
        public void MusicTimer_CheckRomanji(float AudioPosition)
        {
            if (AudioPosition > SongCharactersArray[CurrentCharacterEvent])
            {
                if (NextNumbersToBeSetUp == false)
                {
                    //Switch off old target characters
                    foreach (Button b in ButtonArray)
                    {
                        b.bActive = false;
                    }
                    NextNumbersToBeSetUp = true;
                    CurrentNextTapCounter = 0;
                    NextNumberofButtonsCurrentSetUp = NextNumberOfButtons[CurrentButtonCounterEvent];
                    CurrentButtonCounterEvent++;
                    CharacterSetToBeUsed = SetUpCharacterArray();
                    // Records the draw index reached before it is reset.
                    ButtonsLeftToTap = CurrentRomanjiInArraytoDraw;
                    CurrentRomanjiInArraytoDraw = -1;
                }
                DrawRomanji = true;
                CurrentRomanjiInArraytoDraw++;
                RomanjiDrawTime = RomanjiDrawTimeDefault;
				
                PlayVoiceSample(CurrentCharacters[CurrentRomanjiInArraytoDraw].StoredCharacter, CurrentCharacters[CurrentRomanjiInArraytoDraw].CharacterSet, false);
                
                // The answer buttons appear only after the group's last character has been voiced.
                // For a group of three, they go up on the third event.
                NextNumberofButtonsCurrentSetUp.NumberOfCharactersCounter--;
                if (NextNumberofButtonsCurrentSetUp.NumberOfCharactersCounter == 0)
                {
                    SetUpRandomButtons(CharacterSetToBeUsed);
                    MihiroUp = false;
                    BirdCheckedThisRound = false;
                }
                CurrentCharacterEvent++;
            }
        }

        /// <summary>
        /// Puts up the answer buttons once a group has been voiced: one for each character in
        /// CurrentCharacters, then distractors from the same range SetUpCharacterArray drew from,
        /// each in a shuffled slot. controllerButtonIndicesInUse holds the face slots of the
        /// answers from the last to the first, the order the tutorial prompts them in.
        /// </summary>
        public void SetUpRandomButtons(int characterSet)
        {
            int MinimumIndex = 0;
            int MaximumIndex = getUnlockedCharacters(characterSet);
            bool HardMode = (Difficulty_Arcade_Normal_Hard == 2);

            // Mission play (difficulty 3) draws distractors from the mission's character range and
            // takes hard mode from the mission, not from the global setting.
            if (Difficulty_Arcade_Normal_Hard == 3)
            {
                MinimumIndex = MissionData[CurrentMission].StartCharacter;
                MaximumIndex = MissionData[CurrentMission].EndCharacter;
                HardMode = (MissionData[CurrentMission].MissionDifficulty == 2);
            }

            int NumberOfButtons = HardMode ? NextNumberofButtonsCurrentSetUp.MaxNumberOfButtons : NextNumberofButtonsCurrentSetUp.NumberOfButtons;

            foreach (Button b in ButtonArray)
            {
                b.ResetButtons();
            }
            foreach (StructCharacterArray Character in CurrentCharacters)
            {
                ButtonArray[Character.StoredCharacter].bActive = true;
            }
            // Activates random buttons until the active count reaches the target. Picks that are
            // already active do not add to the count. Capping the target at the range width stops
            // the loop from waiting for more buttons than the range holds; for example, four
            // buttons wanted from a range of three stop at three.
            while (ButtonArray.Count(b => b.bActive) < MathHelper.Min(NumberOfButtons, MaximumIndex - MinimumIndex))
            {
                ButtonArray[Rnd.Next(MinimumIndex, MaximumIndex)].bActive = true;
            }

            // Shuffles the active buttons by sorting them on random keys.
            Button[] NewButtons = ButtonArray.Where(b => b.bActive).OrderBy(b => Rnd.Next()).ToArray();
            for (int i = 0; i < NewButtons.Length; i++)
            {
                // Only the first four slots get a face button; the rest must not keep last group's
                NewButtons[i].controllerButton = -1;
                // The tutorial's "press the S button" steps put their single answer at the bottom
                NewButtons[i].SetLocation(tutorialButtonForcedPosition ? 2 : i, ScreenResolution, NewButtons.Length, FlagSettings.IsGameplayControllerMode, controllerDiamondButtonPositions,
                    ref controllerButtonFirstIndexInUse, ref controllerButtonIndicesInUse[0], controllerButtonScale, ReadingMode, CharacterEntryMode);
            }

            // SetLocation's outputs hold only the last bound button, so the answers are filled in here
            controllerButtonNumberOfIndicesInUse = (int)MathHelper.Min(CurrentCharacters.Length, controllerButtonIndicesInUse.Length);
            // Entry 0 gets the last answer. For answers A then B, the array reads [slot of B, slot
            // of A, -1, -1].
            for (int k = 0; k < controllerButtonIndicesInUse.Length; k++)
            {
                controllerButtonIndicesInUse[k] = (k < controllerButtonNumberOfIndicesInUse) ? ButtonArray[CurrentCharacters[controllerButtonNumberOfIndicesInUse - 1 - k].StoredCharacter].controllerButton : -1;
            }
            // Unlike the array above, this holds a character index: the last answer's
            // StoredCharacter.
            controllerButtonFirstIndexInUse = CurrentCharacters[controllerButtonNumberOfIndicesInUse - 1].StoredCharacter;
            tutorialResetNextButtonIndex = true;
        }

        /// <summary>
        /// Places the controller diamond around the middle of the play area, top, right, bottom and
        /// left in Button.SetLocation's slot order, and the off-screen points each slot comes in
        /// from. The tutorial's demonstration shrinks the play area to 85% of the height.
        /// </summary>
        private void SetupControllerDiamondPositions(bool tutorial)
        {
            // Centres the diamond on the current resolution, raised to 85% of half the height in
            // the tutorial.
            controllerDiamondCenterPoint = ScreenResolution / 2;
            if (tutorial)
            {
                controllerDiamondCenterPoint.Y *= 0.85f;
            }

            controllerDiamondButtonPositions[0] = controllerDiamondCenterPoint - new Vector2(0, controllerDiamondDistanceVertical);
            controllerDiamondButtonPositions[1] = controllerDiamondCenterPoint + new Vector2(controllerDiamondDistanceHorizontal, 0);
            controllerDiamondButtonPositions[2] = controllerDiamondCenterPoint + new Vector2(0, controllerDiamondDistanceVertical);
            controllerDiamondButtonPositions[3] = controllerDiamondCenterPoint - new Vector2(controllerDiamondDistanceHorizontal, 0);

            // Each off-screen point lies half a screen beyond the edge its slot faces, in line
            // with that slot.
            controllerDiamondButtonPositionsOffscreen[0] = new Vector2(controllerDiamondButtonPositions[0].X, -ScreenResolution.Y / 2);
            controllerDiamondButtonPositionsOffscreen[1] = new Vector2(ScreenResolution.X + (ScreenResolution.X / 2), controllerDiamondButtonPositions[1].Y);
            controllerDiamondButtonPositionsOffscreen[2] = new Vector2(controllerDiamondButtonPositions[0].X, ScreenResolution.Y + (ScreenResolution.Y / 2));
            controllerDiamondButtonPositionsOffscreen[3] = new Vector2(-ScreenResolution.X / 2, controllerDiamondButtonPositions[3].Y);
        }

        /// <summary>
        /// Counts the speech bubble down; the answer buttons ignore taps and stay put until it has
        /// gone.
        /// </summary>
        private void CheckRomanjiDrawTimeRemaining(float DeltaTime)
        {
            // The timer is reset to RomanjiDrawTimeDefault for each voiced character in
            // MusicTimer_CheckRomanji.
            RomanjiDrawTime -= DeltaTime;
            if (RomanjiDrawTime <= 0)
            {
                DrawRomanji = false;
            }
        }

        /// <summary>
        /// Counts a miss on the whole button window. The miss is recorded against
        /// CorrectButtontoBeTapped's character, filed under the set of the group's first character,
        /// and the window is marked as tapped in.
        /// </summary>
        public void AllButtonsMissed()
        {
            BirdDead();
            TotalMissedButtons++;
            DestroyBlock();
            ThisButtonWindowHasBeenTappedIn = true;
            AddToHitsorMissesArray(CorrectButtontoBeTapped.StoredCharacter, CurrentCharacters[0].CharacterSet, false);
        }
    }
}
