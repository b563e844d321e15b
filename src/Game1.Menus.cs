/*
 * Runs the mission-select screen each frame: it eases 12 mission buttons and two arrow buttons
 * toward their targets, turns swipes, taps and gamepad input into page slides or mission starts,
 * and tracks which button has controller focus. UpdateMissionSelect is the entry point; it runs
 * the lerps, the gesture and tap checks, UpdateMenuControllerNavigation and then CheckSlide. A
 * page change starts in UpdateMissionWorldPage, which shifts every button target one screen width
 * off screen. CheckSlide then sees the buttons leave, steps MissionWorldPage with wraparound and
 * brings the buttons back in from the opposite edge. Controller focus lives in shared fields:
 * isMissionButtonSelected, isMenuButtonSelected, or otherwise an arrow, plus their indices and the
 * was-selected flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Diagnostics;
using System.IO.IsolatedStorage;
using System.Linq;

namespace Hirigana_Beat
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Mission Mode MENU

        /// <summary>
        /// Per-frame update for mission select. It animates everything first, then reads touch and
        /// controller input, then lets CheckSlide finish any page slide whose buttons have left the
        /// screen. DeltaTime scales every lerp and timer.
        /// </summary>
        public void UpdateMissionSelect(float DeltaTime)
        {
            UpdateMissionTargetAlpha(DeltaTime);
            foreach (FallingMenuCharacter FallingHiragana in ExplodingMissionStars)
            {
                FallingHiragana.UpdatefallingHiragana(DeltaTime, ScreenResolution, true);
            }
            UpdateNewMission(DeltaTime);
            // Only buttons not yet at their target are lerped. Each button keeps its own
            // LerpTimer, so buttons that started moving at different times ease independently.
            for (int i = 0; i < 12; i++)
            {
                if (MissionButton[i].Location != MissionButton[i].vTargetLocation)
                {
                    MathStuff.LerpVector(DeltaTime, MissionLerpSpeed, 1f, ref MissionButton[i].LerpTimer, MissionButton[i].vTargetLocation, ref MissionButton[i].Location);
                }
            }

            // The arrows use three times the mission button speed, so they settle before the grid
            // does.
            for (int i = 0; i < 2; i++)
            {
                if (ArrowButton[i].Location != ArrowButton[i].vTargetLocation)
                {
                    MathStuff.LerpVector(DeltaTime, MissionLerpSpeed * 3f, 1f, ref ArrowButton[i].LerpTimer, ArrowButton[i].vTargetLocation, ref ArrowButton[i].Location);
                }
            }

            // Progress bar segments also move at triple speed and only while they are away from
            // their targets. The progress text always runs its lerp.
            for (int i = 0; i < missionModeProgressBarLerp.Count(); i++)
            {
                if (missionModeProgressBarLerp[i].vLocation != missionModeProgressBarLerp[i].vTargetLocation)
                {
                    missionModeProgressBarLerp[i].Lerp(DeltaTime, MissionLerpSpeed * 3f, 1f);
                }
            }
            missionModeProgressTextLerp.Lerp(DeltaTime, MissionLerpSpeed, 1f);
            if (!InSlideTransition)
            {
                // Input is accepted once the fade alpha is above 0.8, or straight after a shoulder
                // page flip has set shoulderHeldSwitch. Clearing that flag below lets it admit
                // input only until the next check.
                if (MissionAlpha > .8f || (!InSlideTransition && shoulderHeldSwitch))
                {
                    // While the world bar has focus, swipes and taps on the grid are ignored here.
                    if (!isMissionModeWorldBarSelected)
                    {
                        shoulderHeldSwitch = false;

                        bool SlideLeft = false, SlideRight = false, SwipeUp = false, SwipeDown = false;
                        CheckGestures(out SwipeUp, out SlideRight, out SwipeDown, out SlideLeft);

                        // A left swipe passes 1, which shifts targets left and ends with the next
                        // page. A right swipe passes 0, which UpdateMissionWorldPage turns into -1
                        // for the previous page.
                        if (SlideLeft)
                        {
                            UpdateMissionWorldPage(1);

                        }
                        else if (SlideRight)
                        {
                            UpdateMissionWorldPage(0);

                        }

                        CheckForMenuButtonTaps();
                    }
                }
            }
            #region Controller Code
            if (FlagSettings.Platform_GamePadSupported)
            {
                // Controller navigation runs even during a slide. Inside it, most actions are
                // guarded by InSlideTransition.
                UpdateMenuControllerNavigation();
            }
            #endregion


            UpdateWorldBarTouchInput();
            // CheckSlide runs after this frame's lerps, so its off-screen test sees the positions
            // just computed.
            CheckSlide();
            CheckForExitConditions();

        }

        public void CheckForExitConditions()
        {
            if (GameReadytoStart)
            {
                bool MoveToNextMenu = true;

                for (int i = 0; i < 12; i++)
                {
                    if (MissionButton[i].Location != MissionButton[i].vTargetLocation)
                    {
                        MoveToNextMenu = false;
                    }
                }


            }
        }

        /// <summary>
        /// Moves controller focus one step in a direction across three groups: the mission grid,
        /// the two arrows, and menu buttons 2 and 3. The grid has two rows split at
        /// MissionButton.Count() / 2. With the 12 buttons the loops use, indices 0 to 5 form the
        /// top row and 6 to 11 the bottom row. The method clears the old highlight before setting
        /// the new one. It remembers the last index used in each row, so returning to the grid
        /// lands where focus last was.
        /// </summary>
        private void GoToMenuControllerButton(MenuNavigationDir dir)
        {

            // This records the current row position before moving. Recording again at the end
            // keeps the memory right after a move within a row.
            if (missionButtonSelectedIndex <= MissionButton.Count() / 2 - 1)
            {
                topRowLastMissionButtonSet = missionButtonSelectedIndex;
            }
            else
            {
                bottomRowLastMissionButtonSet = missionButtonSelectedIndex;
            }


            // Up cycles through the groups vertically: bottom row, top row, button 2, button 3,
            // then back to the remembered bottom-row index.
            if (dir == MenuNavigationDir.Up)
            {
                if (isMissionButtonSelected == true)
                {
                    int LastTopRowIndex = MissionButton.Count() / 2 - 1;

                    if (missionButtonSelectedIndex > LastTopRowIndex)
                    {
                        // This keeps the same column. For example, with 12 buttons,
                        // LastTopRowIndex is 5, so index 8 moves to 8 - 6 = 2.
                        int NewMissionButtonindex = missionButtonSelectedIndex - (LastTopRowIndex + 1);

                        MissionButton[missionButtonSelectedIndex].selected = false;
                        missionButtonSelectedIndex = NewMissionButtonindex;
                        MissionButton[missionButtonSelectedIndex].selected = true;
                    }
                    else
                    {
                        MissionButton[missionButtonSelectedIndex].selected = false;
                        isMissionButtonSelected = false;

                        // Each menu button is highlighted together with its entry half an array
                        // later (TotalButtons / 2 + index), so both entries of a pair are always
                        // set or cleared together.
                        menubuttonsArray[2].isButtonSelected = true;
                        menubuttonsArray[(TotalButtons / 2) + 2].isButtonSelected = true;
                        // wasModeButtonSelected lets UpdateMenuControllerNavigation re-apply this
                        // pair's highlight on later frames.
                        wasModeButtonSelected = true;

                        isMenuButtonSelected = true;
                    }
                }
                else if (isMenuButtonSelected == true)
                {
                    // From button 2, Up moves to button 3 and swaps which was-flag is set.
                    if (menubuttonsArray[2].isButtonSelected == true)
                    {
                        wasModeButtonSelected = false;

                        wasBackButtonSelected = true;
                        menubuttonsArray[2].isButtonSelected = false;
                        menubuttonsArray[(TotalButtons / 2) + 2].isButtonSelected = false;

                        menubuttonsArray[3].isButtonSelected = true;
                        menubuttonsArray[(TotalButtons / 2) + 3].isButtonSelected = true;
                    }
                    else
                    {
                        menubuttonsArray[3].isButtonSelected = false;
                        menubuttonsArray[(TotalButtons / 2) + 3].isButtonSelected = false;

                        isMenuButtonSelected = false;

                        isMissionButtonSelected = true;

                        // Leaving button 3 upward wraps into the bottom row at the column last
                        // used there.
                        missionButtonSelectedIndex = bottomRowLastMissionButtonSet;
                        MissionButton[missionButtonSelectedIndex].selected = true;

                        wasBackButtonSelected = false;

                    }
                }
                else if (arrowButtonSelectedIndex == 0)
                {
                    // From either arrow, Up goes to menu button 2. arrowButtonSelectedIndex keeps
                    // its value while the arrow's highlight is cleared.
                    ArrowButton[arrowButtonSelectedIndex].selected = false;


                    menubuttonsArray[2].isButtonSelected = true;
                    menubuttonsArray[(TotalButtons / 2) + 2].isButtonSelected = true;

                    isMenuButtonSelected = true;
                }
                else if (arrowButtonSelectedIndex == 1)
                {
                    ArrowButton[arrowButtonSelectedIndex].selected = false;


                    menubuttonsArray[2].isButtonSelected = true;
                    menubuttonsArray[(TotalButtons / 2) + 2].isButtonSelected = true;

                    isMenuButtonSelected = true;
                }
            }
            else if (dir == MenuNavigationDir.Down)
            {
                // Down runs the Up cycle in reverse: top row, bottom row, button 3, button 2, then
                // the remembered top-row index.
                if (isMissionButtonSelected == true)
                {
                    int LastTopRowIndex = MissionButton.Count() / 2 - 1;

                    if (missionButtonSelectedIndex <= LastTopRowIndex)
                    {
                        // Same column one row down. For example, index 2 becomes 5 + 1 + 2 = 8.
                        int NewMissionButtonindex = LastTopRowIndex + 1 + missionButtonSelectedIndex;

                        MissionButton[missionButtonSelectedIndex].selected = false;
                        missionButtonSelectedIndex = NewMissionButtonindex;
                        MissionButton[missionButtonSelectedIndex].selected = true;
                    }
                    else
                    {
                        // Leaving the bottom row downward selects menu button 3 and sets
                        // wasBackButtonSelected.
                        MissionButton[missionButtonSelectedIndex].selected = false;
                        isMissionButtonSelected = false;


                        menubuttonsArray[3].isButtonSelected = true;
                        menubuttonsArray[(TotalButtons / 2) + 3].isButtonSelected = true;

                        isMenuButtonSelected = true;
                        wasBackButtonSelected = true;
                    }
                }
                else if (isMenuButtonSelected == true)
                {
                    if (menubuttonsArray[3].isButtonSelected == true)
                    {
                        menubuttonsArray[3].isButtonSelected = false;
                        menubuttonsArray[(TotalButtons / 2) + 3].isButtonSelected = false;

                        menubuttonsArray[2].isButtonSelected = true;
                        menubuttonsArray[(TotalButtons / 2) + 2].isButtonSelected = true;
                        wasModeButtonSelected = true;

                        wasBackButtonSelected = false;
                    }
                    else
                    {
                        // Leaving button 2 downward wraps to the top row at the column last used
                        // there.
                        wasModeButtonSelected = false;

                        menubuttonsArray[2].isButtonSelected = false;
                        menubuttonsArray[(TotalButtons / 2) + 2].isButtonSelected = false;

                        isMenuButtonSelected = false;

                        isMissionButtonSelected = true;

                        missionButtonSelectedIndex = topRowLastMissionButtonSet;
                        MissionButton[missionButtonSelectedIndex].selected = true;
                    }
                }
                else if (arrowButtonSelectedIndex == 0)
                {
                    ArrowButton[arrowButtonSelectedIndex].selected = false;

                    // From either arrow, Down goes to menu button 3.
                    menubuttonsArray[3].isButtonSelected = true;
                    menubuttonsArray[(TotalButtons / 2) + 3].isButtonSelected = true;

                    isMenuButtonSelected = true;
                }
                else if (arrowButtonSelectedIndex == 1)
                {
                    ArrowButton[arrowButtonSelectedIndex].selected = false;


                    menubuttonsArray[3].isButtonSelected = true;
                    menubuttonsArray[(TotalButtons / 2) + 3].isButtonSelected = true;

                    isMenuButtonSelected = true;
                }
            }
            else if (dir == MenuNavigationDir.Left)
            {
                // Left moves one step within a row. The first column of each row (0, and Count() /
                // 2, which is 6 with 12 buttons) is excluded, because stepping back from 6 would
                // land on the end of the top row.
                if (missionButtonSelectedIndex > 0 && missionButtonSelectedIndex != MissionButton.Count() / 2 && isMissionButtonSelected == true)
                {
                    MissionButton[missionButtonSelectedIndex].selected = false;
                    missionButtonSelectedIndex = missionButtonSelectedIndex - 1;
                    MissionButton[missionButtonSelectedIndex].selected = true;
                }
                else if ((missionButtonSelectedIndex == 0 || missionButtonSelectedIndex == MissionButton.Count() / 2) && isMissionButtonSelected == true)
                {
                    // moveFromButtonToArrowFromBottomRow remembers which row focus left from, so
                    // moving back from the arrows re-enters that row.
                    if (missionButtonSelectedIndex >= MissionButton.Count() / 2)
                    {
                        moveFromButtonToArrowFromBottomRow = true;
                    }
                    else
                    {
                        moveFromButtonToArrowFromBottomRow = false;
                    }

                    MissionButton[missionButtonSelectedIndex].selected = false;
                    arrowButtonSelectedIndex = 0;

                    ArrowButton[arrowButtonSelectedIndex].selected = true;
                    isMissionButtonSelected = false;
                }
                else if (arrowButtonSelectedIndex == 0 && isMissionButtonSelected == false && isMenuButtonSelected == false)

                {
                    // Left on arrow 0 moves the highlight to arrow 1 and starts a slide to the
                    // previous page (UpdateMissionWorldPage(0)).
                    ArrowButton[arrowButtonSelectedIndex].selected = false;
                    arrowButtonSelectedIndex++;
                    ArrowButton[arrowButtonSelectedIndex].selected = true;
                    UpdateMissionWorldPage(0);
                }
                else if (arrowButtonSelectedIndex == ArrowButton.Count() - 1 && isMissionButtonSelected == false && isMenuButtonSelected == false)

                {
                    // Left on arrow 1 enters the grid at the last column of the remembered row:
                    // index Count() - 1 for the bottom row, or Count() / 2 - 1 for the top. With
                    // 12 buttons these are 11 and 5.
                    ArrowButton[arrowButtonSelectedIndex].selected = false;
                    if (moveFromButtonToArrowFromBottomRow == true)
                    {
                        missionButtonSelectedIndex = MissionButton.Count() - 1;
                    }
                    else
                    {
                        missionButtonSelectedIndex = MissionButton.Count() / 2 - 1;

                    }
                    MissionButton[missionButtonSelectedIndex].selected = true;
                    isMissionButtonSelected = true;
                }
                else if (isMissionButtonSelected == false && isMenuButtonSelected == true)

                {
                    // Left from a menu button clears both pairs and both was-flags, then focuses
                    // arrow 0.
                    isMenuButtonSelected = false;

                    menubuttonsArray[2].isButtonSelected = false;
                    menubuttonsArray[(TotalButtons / 2) + 2].isButtonSelected = false;

                    menubuttonsArray[3].isButtonSelected = false;
                    menubuttonsArray[(TotalButtons / 2) + 3].isButtonSelected = false;


                    wasBackButtonSelected = false;
                    wasModeButtonSelected = false;

                    arrowButtonSelectedIndex = 0;

                    ArrowButton[arrowButtonSelectedIndex].selected = true;


                }
            }
            else if (dir == MenuNavigationDir.Right)
            {
                // Right moves one step within a row, except from the last column of each row (5
                // and 11 with 12 buttons). Those cases fall to the next branch.
                if (missionButtonSelectedIndex < MissionButton.Count() / 2 - 1 && isMissionButtonSelected == true || missionButtonSelectedIndex > MissionButton.Count() / 2 - 1 && missionButtonSelectedIndex < MissionButton.Count() - 1 && isMissionButtonSelected == true)
                {
                    MissionButton[missionButtonSelectedIndex].selected = false;
                    missionButtonSelectedIndex = missionButtonSelectedIndex + 1;
                    MissionButton[missionButtonSelectedIndex].selected = true;


                }
                else if ((missionButtonSelectedIndex == MissionButton.Count() / 2 - 1 || missionButtonSelectedIndex == MissionButton.Count() - 1) && isMissionButtonSelected == true)

                {
                    if (missionButtonSelectedIndex >= MissionButton.Count() / 2)
                    {
                        moveFromButtonToArrowFromBottomRow = true;
                    }
                    else
                    {
                        moveFromButtonToArrowFromBottomRow = false;
                    }
                    MissionButton[missionButtonSelectedIndex].selected = false;
                    // From the right edge of either row, focus moves to arrow 1.
                    arrowButtonSelectedIndex = 1;
                    ArrowButton[arrowButtonSelectedIndex].selected = true;
                    isMissionButtonSelected = false;
                }
                else if (arrowButtonSelectedIndex == ArrowButton.Count() - 1 && isMissionButtonSelected == false && isMenuButtonSelected == false)

                {
                    // Right on arrow 1 moves the highlight to arrow 0 and starts a slide to the
                    // next page (UpdateMissionWorldPage(1)).
                    ArrowButton[arrowButtonSelectedIndex].selected = false;
                    arrowButtonSelectedIndex--;
                    ArrowButton[arrowButtonSelectedIndex].selected = true;
                    UpdateMissionWorldPage(1);
                }
                else if (arrowButtonSelectedIndex == 0 && isMissionButtonSelected == false && isMenuButtonSelected == false)

                {
                    // Right on arrow 0 enters the grid at the first column of the remembered row:
                    // Count() / 2 (6) for the bottom row, or 0 for the top.
                    ArrowButton[arrowButtonSelectedIndex].selected = false;
                    if (moveFromButtonToArrowFromBottomRow == true)
                    {
                        missionButtonSelectedIndex = MissionButton.Count() / 2;
                    }
                    else
                    {
                        missionButtonSelectedIndex = 0;
                    }
                    MissionButton[missionButtonSelectedIndex].selected = true;
                    isMissionButtonSelected = true;
                }
                else if (isMissionButtonSelected == false && isMenuButtonSelected == true)

                {
                    // Right from a menu button clears both pairs and focuses arrow 1.
                    isMenuButtonSelected = false;

                    menubuttonsArray[2].isButtonSelected = false;
                    menubuttonsArray[(TotalButtons / 2) + 2].isButtonSelected = false;

                    menubuttonsArray[3].isButtonSelected = false;
                    menubuttonsArray[(TotalButtons / 2) + 3].isButtonSelected = false;



                    wasModeButtonSelected = false;
                    wasBackButtonSelected = false;

                    arrowButtonSelectedIndex = 1;

                    ArrowButton[arrowButtonSelectedIndex].selected = true;


                }
            }

            // This records the new index in its row memory. If focus is on an arrow or menu
            // button, the index is unchanged and is simply recorded again.
            if (missionButtonSelectedIndex <= MissionButton.Count() / 2 - 1)
            {
                topRowLastMissionButtonSet = missionButtonSelectedIndex;
            }
            else
            {
                bottomRowLastMissionButtonSet = missionButtonSelectedIndex;
            }
        }


        /// <summary>
        /// Turns gamepad input into focus moves and page flips. A held direction moves once at
        /// once, again after missionModeMenuNavigateFirstPressTime, and then every
        /// missionModeMenuNavigateHeldTime. Shoulder buttons are read only when no direction is
        /// held. They change pages through UpdateMissionWorldPageFast with their own first-press
        /// delay and repeat interval. Timers advance by DeltaTime and are reset whenever the input
        /// direction changes or is released.
        /// </summary>
        public void UpdateMenuControllerNavigation()
        {

            // The menu button highlights are re-applied every frame from the was-flags, so the
            // remembered pair stays lit.
            if (wasModeButtonSelected == true)
            {
                menubuttonsArray[2].isButtonSelected = true;
                menubuttonsArray[(TotalButtons / 2) + 2].isButtonSelected = true;
            }
            if (wasBackButtonSelected == true)
            {

                menubuttonsArray[3].isButtonSelected = true;
                menubuttonsArray[(TotalButtons / 2) + 3].isButtonSelected = true;
            }

            if (InSlideTransition == false)
            {
                // Confirm while neither the grid nor a menu button has focus acts on the focused
                // arrow. Arrow 0 goes to the previous page and arrow 1 to the next.
                if (isMenuButtonSelected == false && isMissionButtonSelected == false && players[0].inputstate.ConfirmPressed == true)
                {
                    if (arrowButtonSelectedIndex == 0)
                    {
                        UpdateMissionWorldPage(0);
                    }
                    else
                    {
                        UpdateMissionWorldPage(1);

                    }

                }

                // Only one direction is used per frame, with priority Left, Right, Up, Down.
                if (players[0].inputstate.MenuNavigateLeftHeld == true)
                {
                    isMissionModeDirectionHeld = true;
                    inputDir = MenuNavigationDir.Left;
                }
                else if (players[0].inputstate.MenuNavigateRightHeld == true)
                {
                    isMissionModeDirectionHeld = true;
                    inputDir = MenuNavigationDir.Right;
                }
                else if (players[0].inputstate.MenuNavigateUpHeld == true)
                {
                    isMissionModeDirectionHeld = true;
                    inputDir = MenuNavigationDir.Up;
                }
                else if (players[0].inputstate.MenuNavigateDownHeld == true)
                {
                    isMissionModeDirectionHeld = true;
                    inputDir = MenuNavigationDir.Down;
                }
                else
                {
                    // Releasing all directions resets the repeat state, so the next press moves
                    // immediately. inputDir keeps its last value.
                    isMissionModeDirectionHeld = false;
                    isMissionModeFirstPress = true;
                    isMissionModeFirstWait = true;
                    missionModeMenuNavigateHeldTimer = 0f;
                }


                if (missionModeInputDir == MenuNavigationDir.NoDir)
                {
                    missionModeInputDir = inputDir;
                }
                else
                {
                    // A change of direction restarts the repeat cycle, so the new direction acts
                    // at once.
                    if (missionModeInputDir != inputDir)
                    {
                        missionModeInputDir = inputDir;
                        isMissionModeFirstPress = true;
                        isMissionModeFirstWait = true;
                        missionModeMenuNavigateHeldTimer = 0f;
                    }
                }
            }



            if (isMissionModeDirectionHeld == true)
            {
                if (InSlideTransition == false)
                {
                    if (isMissionModeFirstPress == true)
                    {
                        isMissionModeFirstPress = false;
                        GoToMenuControllerButton(missionModeInputDir);
                        // The move sound plays for each resulting focus, except a menu button
                        // reached while Left or Right is held, or an arrow reached while Up or
                        // Down is held.
                        if (isMenuButtonSelected == true && players[0].inputstate.MenuNavigateRightHeld == false && players[0].inputstate.MenuNavigateLeftHeld == false)
                        {
                            PlayButtonSound(2);
                        }
                        else if (isMissionButtonSelected == true)
                        {
                            PlayButtonSound(2);
                        }
                        else if (isMissionButtonSelected == false && isMenuButtonSelected == false && players[0].inputstate.MenuNavigateUpHeld == false && players[0].inputstate.MenuNavigateDownHeld == false)
                        {
                            PlayButtonSound(2);
                        }
                    }
                    else
                    {
                        if (isMissionModeFirstWait == true)
                        {
                            // First repeat: it waits the longer first-press time, then switches to
                            // the shorter held interval.
                            if (missionModeMenuNavigateHeldTimer > missionModeMenuNavigateFirstPressTime)
                            {
                                GoToMenuControllerButton(missionModeInputDir);
                                isMissionModeFirstWait = false;
                                missionModeMenuNavigateHeldTimer = 0f;
                                if (isMenuButtonSelected == true && players[0].inputstate.MenuNavigateRightHeld == false && players[0].inputstate.MenuNavigateLeftHeld == false)
                                {
                                    PlayButtonSound(2);
                                }
                                else if (isMissionButtonSelected == true)
                                {
                                    PlayButtonSound(2);
                                }
                                else if (isMissionButtonSelected == false && isMenuButtonSelected == false && players[0].inputstate.MenuNavigateUpHeld == false && players[0].inputstate.MenuNavigateDownHeld == false)
                                {
                                    PlayButtonSound(2);
                                }
                            }
                        }
                        else
                        {
                            // Later repeats fire each time the timer passes the held interval.
                            if (missionModeMenuNavigateHeldTimer > missionModeMenuNavigateHeldTime)
                            {
                                GoToMenuControllerButton(missionModeInputDir);
                                missionModeMenuNavigateHeldTimer = 0f;
                                if (isMenuButtonSelected == true && players[0].inputstate.MenuNavigateRightHeld == false && players[0].inputstate.MenuNavigateLeftHeld == false)
                                {
                                    PlayButtonSound(2);
                                }
                                else if (isMissionButtonSelected == true)
                                {
                                    PlayButtonSound(2);
                                }
                                else if (isMissionButtonSelected == false && isMenuButtonSelected == false && players[0].inputstate.MenuNavigateUpHeld == false && players[0].inputstate.MenuNavigateDownHeld == false)
                                {
                                    PlayButtonSound(2);
                                }
                            }
                        }
                    }

                    // The early return skips shoulder handling while a direction is held outside a
                    // slide.
                    missionModeMenuNavigateHeldTimer += DeltaTime;
                    return;
                }
            }
            else
            {
                // Holding both shoulders at once counts as neither.
                if (players[0].inputstate.MenuNavigateSwitchPageLeftHeld == true && players[0].inputstate.MenuNavigateSwitchPageRightHeld == true)
                {
                    isMissionModeShoulderHeld = false;
                }
                else if (players[0].inputstate.MenuNavigateSwitchPageLeftHeld == true)
                {
                    inputDir = MenuNavigationDir.Left;
                    isMissionModeShoulderHeld = true;
                }
                else if (players[0].inputstate.MenuNavigateSwitchPageRightHeld == true)
                {

                    inputDir = MenuNavigationDir.Right;
                    isMissionModeShoulderHeld = true;
                }
                else
                {
                    isMissionModeShoulderHeld = false;
                    isMissionModeFirstPressShoulder = true;
                    shoulderHeldSwitch = false;

                }



                if (missionModeInputDir == MenuNavigationDir.NoDir)
                {
                    missionModeInputDir = inputDir;
                }
                else
                {
                    // Switching shoulders restarts shoulder handling, so the new side flips a page
                    // at once.
                    if (missionModeInputDir != inputDir)
                    {
                        missionModeInputDir = inputDir;
                        isMissionModeFirstPressShoulder = true;
                        shoulderHeldSwitch = false;
                    }
                }
                // isShoulderButtonSwitching is cleared each frame and set again only while a
                // shoulder stays held past its first press.
                isShoulderButtonSwitching = false;
                if (isMissionModeShoulderHeld == true)
                {
                    if (isMissionModeFirstPressShoulder == true)
                    {
                        if (missionModeInputDir == MenuNavigationDir.Left)
                        {
                            // The page index changes here before any slide starts. If a slide is
                            // already running, UpdateMissionWorldPage ignores the call but the
                            // index still moves. Holding a shoulder can therefore step through
                            // several pages during one slide.
                            UpdateMissionWorldPageFast(-1);
                        }
                        else
                        {
                            UpdateMissionWorldPageFast(1);
                        }
                        PlayButtonSound(2);

                        isMissionModeFirstPressShoulder = false;

                        // shoulderHeldSwitch opens UpdateMissionSelect's input gate even while the
                        // page fade alpha is low.
                        shoulderHeldSwitch = true;

                        missionModeMenuNavigateShoulderHeldTimer = 0f;
                        missionModeMenuShoulderHeldWaitTimer = 0f;
                    }
                    else
                    {

                        isShoulderButtonSwitching = true;
                        wasShoulderButtonHeld = true;
                        missionModeMenuNavigateShoulderHeldTimer = missionModeMenuNavigateShoulderHeldTimer + DeltaTime;
                        // After the first-press delay, the wait timer fires a page flip each time
                        // it passes missionModeMenuShoulderHeldWaitTime. The hold timer is not
                        // reset, so repeats continue at that interval.
                        if (missionModeMenuNavigateShoulderHeldTimer > missionModeMenuNavigateShoulderFirstPressTime)
                        {
                            missionModeMenuShoulderHeldWaitTimer = missionModeMenuShoulderHeldWaitTimer + DeltaTime;
                            if (missionModeMenuShoulderHeldWaitTimer > missionModeMenuShoulderHeldWaitTime)
                            {
                                missionModeMenuShoulderHeldWaitTimer = 0f;
                                shoulderHeldSwitch = true;
                                if (missionModeInputDir == MenuNavigationDir.Left)
                                {

                                    UpdateMissionWorldPageFast(-1);
                                }
                                else
                                {


                                    UpdateMissionWorldPageFast(1);
                                }
                                PlayButtonSound(2);
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Handles taps and controller confirm on the mission grid and arrows. A tap counts only
        /// when GestureTapLocation.X is not negative. For each eligible button, it starts the
        /// mission, plays the locked sound, or does nothing. If no button was hit, the arrows are
        /// checked and a hit starts a page slide.
        /// </summary>
        public void CheckForMenuButtonTaps()
        {
            // Checking for World Stars
            if (GestureTapLocation.X >= 0 || players[0].inputstate.ConfirmPressed == true)
            {
                bool MenuButtonTapped = false;

                for (int i = 0; i < 12; i++)
                {
                    // Only buttons at rest can be tapped, so a tap during a slide or lerp is
                    // ignored, and only on a page that DrawMissionIcons draws them on.
                    if (MissionButton[i].Location == MissionButton[i].vTargetLocation && (NumberOfWorldPages == MaxNumberOfWorldPages || MissionWorldPage < NumberOfWorldPages - 1))
                    {
                        // The hit box is 110 by 110 at the button's scale, centred on its current
                        // location.
                        MenuButtonTapped = MathStuff.CheckPointCollision(true, MissionButton[i].Location, MissionButton[i].scale, 110f, 110f, GestureTapLocation);
                        if (players[0].inputstate.ConfirmPressed == true)
                        {
                            #region Controller
                            // With a gamepad, confirm acts on whichever grid button is
                            // highlighted.
                            if (FlagSettings.Platform_GamePadSupported && MissionButton[i].selected == true)
                            {
                                MenuButtonTapped = true;
                            }
                            #endregion
                        }
                        if (MenuButtonTapped == true)
                        {
                            // Missions are numbered 12 per page. For example, button 3 on page 2
                            // is mission 3 + 2 * 12 = 27.
                            CurrentMission = i + (MissionWorldPage * 12);
                            #region Controller Button Switch
                            if (FlagSettings.Platform_GamePadSupported)
                            {
                                SwitchToTappedButton(false, false, true, i);
                            }
                            #endregion

                            // Locked missions, and buttons 1 and 2 in tutorial mode, play sound 3
                            // and are skipped. When SaveDisabled_CheatEnabled is set, they fall
                            // through and can start.
                            if (MissionScoreLevels[i + MissionWorldPage * 12].Locked == true || ((Mode_TutorialMode == true && i == 1) || (Mode_TutorialMode == true && i == 2)))
                            {
                                if (SaveDisabled_CheatEnabled == false)
                                {
                                    PlayButtonSound(3);
                                    continue;
                                }
                            }
                            // Mission 0 can always start. Any other mission also needs
                            // MissionScores[0] above zero.
                            if (CurrentMission > 0 && MissionScores[0] > 0 || CurrentMission == 0)
                            {

                                // Starting a mission sets up the entry transition, flags
                                // GameReadytoStart, starts the exit lerp and sets the next menu to
                                // CharacterDisplay_StudyMode.
                                MissionModeSetUpEntryTransition(false);
                                GameReadytoStart = true;
                                DoExitLerp();
                                NextMenuMode = MenuModeenum.CharacterDisplay_StudyMode;
                                PlayButtonSound(0);

                                CurrentMission = i + MissionWorldPage * 12;
                                if (CurrentMission == 0) // TutorialMode
                                {
                                    SetTutorialOptions();
                                }
                            }
                        }
                    }
                }

                if (MenuButtonTapped == false)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        // Arrow hit boxes are 96 by 170. Their scale is the screen width over 700,
                        // and their location is passed through Reposition.
                        MenuButtonTapped = MathStuff.CheckPointCollision(true, Reposition(ArrowButton[i].Location), (ScreenResolution.X / 700), 96, 170, GestureTapLocation);

                        if (MenuButtonTapped == true)
                        {
                            // Arrow 0 passes 0 (previous page) and arrow 1 passes 1 (next page).
                            UpdateMissionWorldPage(i);
                            PlayButtonSound(2);
                            #region Controller Code
                            if (FlagSettings.Platform_GamePadSupported)
                            {
                                // SwitchToTappedButton moves focus to the other arrow, (i + 1) %
                                // 2. Tapping arrow 0 therefore highlights arrow 1, matching where
                                // the Left key leaves focus after a page change.
                                SwitchToTappedButton(true, false, false, i);
                            }
                            #endregion
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Moves controller focus to what was just tapped. The flags are checked in order: toArrow,
        /// then toMenuButton, then toMissionSelect, and only the first true one acts. Each branch
        /// first clears the current focus (an arrow, the grid button, or both menu pairs with their
        /// was-flags), then sets the new one. This keeps the controller highlight in step with
        /// touch input.
        /// </summary>
        private void SwitchToTappedButton(bool toArrow, bool toMenuButton, bool toMissionSelect, int index)
        {
            if (toArrow == true)
            {
                if (isMissionButtonSelected == false && isMenuButtonSelected == false)
                {
                    ArrowButton[arrowButtonSelectedIndex].selected = false;
                }
                else if (isMissionButtonSelected == true)
                {
                    isMissionButtonSelected = false;
                    MissionButton[missionButtonSelectedIndex].selected = false;
                }
                else if (isMenuButtonSelected == true)
                {
                    isMenuButtonSelected = false;
                    menubuttonsArray[2].isButtonSelected = false;
                    menubuttonsArray[(TotalButtons / 2) + 2].isButtonSelected = false;

                    menubuttonsArray[3].isButtonSelected = false;
                    menubuttonsArray[(TotalButtons / 2) + 3].isButtonSelected = false;

                    wasModeButtonSelected = false;
                    wasBackButtonSelected = false;
                }
                // The arrow selected is the other one from index. For example, index 1 selects
                // arrow 0.
                arrowButtonSelectedIndex = (index + 1) % 2;
                ArrowButton[arrowButtonSelectedIndex].selected = true;
            }
            else
            {
                if (toMenuButton == true)
                {
                    if (isMissionButtonSelected == false && isMenuButtonSelected == false)
                    {
                        ArrowButton[arrowButtonSelectedIndex].selected = false;
                    }
                    else if (isMissionButtonSelected == true)
                    {
                        isMissionButtonSelected = false;
                        MissionButton[missionButtonSelectedIndex].selected = false;
                    }
                    else if (isMenuButtonSelected == true)
                    {
                        isMenuButtonSelected = false;
                        menubuttonsArray[2].isButtonSelected = false;
                        menubuttonsArray[(TotalButtons / 2) + 2].isButtonSelected = false;

                        menubuttonsArray[3].isButtonSelected = false;
                        menubuttonsArray[(TotalButtons / 2) + 3].isButtonSelected = false;

                        wasModeButtonSelected = false;
                        wasBackButtonSelected = false;
                    }

                    isMenuButtonSelected = true;
                    // The chosen menu button and its entry half an array later are highlighted
                    // together.
                    menubuttonsArray[index].isButtonSelected = true;
                    menubuttonsArray[(TotalButtons / 2) + index].isButtonSelected = true;

                    // Index 2 is remembered through wasModeButtonSelected. Any other index is
                    // remembered through wasBackButtonSelected.
                    if (index == 2)
                    {
                        wasModeButtonSelected = true;
                        wasBackButtonSelected = false;
                    }
                    else
                    {
                        wasModeButtonSelected = false;
                        wasBackButtonSelected = true;
                    }
                }
                else
                {
                    if (toMissionSelect == true)
                    {
                        if (isMissionButtonSelected == false && isMenuButtonSelected == false)
                        {
                            ArrowButton[arrowButtonSelectedIndex].selected = false;
                        }
                        else if (isMissionButtonSelected == true)
                        {
                            isMissionButtonSelected = false;
                            MissionButton[missionButtonSelectedIndex].selected = false;
                        }
                        else if (isMenuButtonSelected == true)
                        {
                            isMenuButtonSelected = false;
                            menubuttonsArray[2].isButtonSelected = false;
                            menubuttonsArray[(TotalButtons / 2) + 2].isButtonSelected = false;

                            menubuttonsArray[3].isButtonSelected = false;
                            menubuttonsArray[(TotalButtons / 2) + 3].isButtonSelected = false;

                            wasModeButtonSelected = false;
                            wasBackButtonSelected = false;
                        }
                        isMissionButtonSelected = true;
                        // index is the on-page button position 0 to 11, not the mission number.
                        missionButtonSelectedIndex = index;
                        MissionButton[missionButtonSelectedIndex].selected = true;
                    }
                }
            }
        }


        /// <summary>
        /// Starts a page slide. Direction 1 shifts every target one screen width left; 0 is treated
        /// as -1 and shifts right. The InSlideTransition guard ignores calls while a slide is
        /// running, so a slide can't be doubled. MissionWorldPage is not changed here; CheckSlide
        /// changes it once the buttons are off screen.
        /// </summary>
        public void UpdateMissionWorldPage(int Direction)
        {
            if (InSlideTransition == false)
            {
                InSlideTransition = true;
                if (Direction == 0)
                {
                    Direction = -1;
                }

                for (int i = 0; i < 12; i++)
                {
                    // For example, with a width of 800 and Direction 1, a target at 300 becomes
                    // 300 - 800 = -500.
                    MissionButton[i].vTargetLocation.X = MissionButton[i].vTargetLocation.X + (ScreenResolution.X * -Direction);
                }

                for (int i = 0; i < 2; i++)
                {
                    ArrowButton[i].vTargetLocation.X = ArrowButton[i].vTargetLocation.X + (ScreenResolution.X * -Direction);
                }

                // Setting the alpha target to 0 fades the page out during the slide. CheckSlide
                // sets it back to 1.
                MissionTargetAlpha = 0f;
            }
        }

        /// <summary>
        /// Steps MissionWorldPage at once, with wraparound, then requests the matching slide. With
        /// 3 pages, page 2 + 1 wraps to 0 and page 0 - 1 wraps to 2. Direction -1 shifts targets
        /// right and 1 shifts them left, the same as UpdateMissionWorldPage's 0 and 1.
        /// </summary>
        public void UpdateMissionWorldPageFast(int Direction)
        {

            MissionWorldPage = MissionWorldPage + Direction;
            if (MissionWorldPage > NumberOfWorldPages - 1)
            {
                MissionWorldPage = 0;
            }
            else
            {
                if (MissionWorldPage < 0)
                {
                    MissionWorldPage = NumberOfWorldPages - 1;
                }
            }
            UpdateMissionWorldPage(Direction);
        }

        /// <summary>
        /// Ends a page slide once the buttons have left the screen. It returns the targets to home,
        /// moves the drawn buttons to the opposite side so they lerp back in, restores the fade
        /// target, and steps MissionWorldPage with wraparound. It then refreshes the upgrade
        /// drawing and the upgrade button setup for the new page.
        /// </summary>
        private void CheckSlide()
        {

            if (InSlideTransition == true)
            {
                int SlideDirection = 0;

                // A slide ends only when both target and drawn position have passed a screen edge.
                // Button 5 leaving past the left edge means the page moved left (SlideDirection = 1);
                // button 0 leaving past the right edge means it moved right (SlideDirection = -1).
                if (MissionButton[5].vTargetLocation.X < 0 && MissionButton[5].Location.X < 0)
                {
                    SlideDirection = 1;
                    InSlideTransition = false;
                }
                else
                {
                    if (MissionButton[0].Location.X > ScreenResolution.X && MissionButton[0].vTargetLocation.X > ScreenResolution.X)
                    {
                        SlideDirection = -1;
                        InSlideTransition = false;
                    }
                }

                if (InSlideTransition == false)
                {
                    MissionTargetAlpha = 1f;
                    for (int i = 0; i < 12; i++)
                    {
                        // Targets move back by one screen width and drawn positions jump by two
                        // widths. The buttons then reappear on the opposite side and lerp back in.
                        // For example, with width 800 and SlideDirection = 1, a button at -700 jumps to
                        // 900 and eases back toward its home target.
                        MissionButton[i].vTargetLocation.X = MissionButton[i].vTargetLocation.X + (ScreenResolution.X * SlideDirection);
                        MissionButton[i].Location.X = MissionButton[i].Location.X + (ScreenResolution.X * 2f * SlideDirection);
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        ArrowButton[i].vTargetLocation.X = ArrowButton[i].vTargetLocation.X + (ScreenResolution.X * SlideDirection);
                        ArrowButton[i].Location.X = ArrowButton[i].Location.X + (ScreenResolution.X * 2f * SlideDirection);
                    }

                    // On gamepad platforms, the page steps here only under the shoulder-state test
                    // below. UpdateMissionWorldPageFast steps MissionWorldPage itself before its
                    // slide.
                    if (FlagSettings.Platform_GamePadSupported)
                    {
                        if (isMissionModeFirstPressShoulder == true && isMissionModeShoulderHeld == false && wasShoulderButtonHeld == false)
                        {
                            #region Iterate Page
                            // SlideDirection 1 (buttons left past the left edge) advances the page
                            // and -1 goes back. The result wraps into the range 0 to
                            // NumberOfWorldPages - 1.
                            MissionWorldPage = MissionWorldPage + SlideDirection;
                            if (MissionWorldPage > NumberOfWorldPages - 1)
                            {
                                MissionWorldPage = 0;
                            }
                            else
                            {
                                if (MissionWorldPage < 0)
                                {
                                    MissionWorldPage = NumberOfWorldPages - 1;
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        #region Iterate Page
                        MissionWorldPage = MissionWorldPage + SlideDirection;
                        if (MissionWorldPage > NumberOfWorldPages - 1)
                        {
                            MissionWorldPage = 0;

                        }
                        else
                        {
                            if (MissionWorldPage < 0)
                            {
                                MissionWorldPage = NumberOfWorldPages - 1;
                            }
                        }
                        #endregion
                    }

                    #region Set up Draw --Hide and Show
                    // The upgrade drawing and button setup are refreshed only after
                    // MissionWorldPage has its new value.
                    CheckForDrawUpgrade();
                    #endregion

                    CheckUpgradeBttonForMissionMOde();
                }
            }
        }

        /// <summary>
        /// Configures the upgrade button through every MenuButton for the current page. When all
        /// world pages are available (NumberOfWorldPages equals MaxNumberOfWorldPages), it is set
        /// up with false. Otherwise it is set up with true on the last available page while any of
        /// the three unlock flags is still false. On earlier pages it is set up with false. On the
        /// last page with all three unlocked, the buttons are left as they were.
        /// </summary>
        private void CheckUpgradeBttonForMissionMOde()
        {
            if (NumberOfWorldPages == MaxNumberOfWorldPages)
            {
                foreach (MenuButton b in menubuttonsArray)
                {
                    b.SetUpMissionSelectUpgradeButton(ScreenResolution, TotalButtons, false);
                }
            }
            else
            {
                // With fewer than the maximum pages, the last page is the one where mission icons
                // are not drawn, so the upgrade button can take that space.
                if (MissionWorldPage >= NumberOfWorldPages - 1)
                {
                    if (HiraganaFullyUnlocked == false || KatakanaUnlocked == false || BonusSongUnlocked == false)
                    {
                        foreach (MenuButton b in menubuttonsArray)
                        {
                            b.SetUpMissionSelectUpgradeButton(ScreenResolution, TotalButtons, true);
                        }
                    }
                }
                else
                {
                    foreach (MenuButton b in menubuttonsArray)
                    {
                        b.SetUpMissionSelectUpgradeButton(ScreenResolution, TotalButtons, false);
                    }
                }
            }
        }
        #endregion
    }
}
