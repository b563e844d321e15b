/*
 * Draws and updates the mission-select screen: a header, the twelve mission buttons of the current
 * world page, two arrows, and a row of page markers that can also be dragged by touch to change
 * page. DrawMissionSelect is the per-frame draw entry and calls the other draw methods in a fixed
 * order. UpdateNewMission and UpdateWorldBarTouchInput run on update and change the state those
 * draws read, such as MissionWorldPage, NewMissionUnlocked, MissionTargetAlpha and the world-bar
 * held flags. Mission data is indexed as slot + 12 * MissionWorldPage into MissionScoreLevels, and
 * lock checks look only at slots 1, 4, 7 and 10. On dual-screen platforms, most draw steps are
 * skipped on one of the two viewports chosen by SplitScreenController.CurrentViewport.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace Hirigana_Beat
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draws either the page title or a centred block of purchase text. The purchase text
        /// appears when the last page is showing while NumberOfWorldPages is below
        /// MaxNumberOfWorldPages. The condition matches the one in DrawMissionIcons, so on that
        /// page the text takes the place of the mission buttons.
        /// </summary>
        public void DrawMissionHeaderText()
        {
            // On dual-screen platforms the header is drawn only outside viewport 1.
            if (SplitScreenController.CurrentViewport == 1 && FlagSettings.Platform_DualScreen == true)
            {
                return;
            }

            // True when every world page is available or when the page shown is not the last one;
            // otherwise the last page is showing while pages are still missing, and the else
            // branch draws the purchase text.
            if (NumberOfWorldPages == MaxNumberOfWorldPages || MissionWorldPage < NumberOfWorldPages - 1)
            {
                if (NewMissionUnlocked == true)
                {
                    // The unlock banner replaces the title while the burst from UpdateNewMission
                    // runs. Both texts use 1 - LogoAlpha, so they fade out as LogoAlpha rises.
                    DrawJustifiedText(Engine.Localization.Localization.GetText("New missions unlocked!", 76), ScreenResolution.X / 7400f, new Vector2(ScreenResolution.X * 0.35f, ScreenResolution.Y * 0.1f), Color.Yellow, 1f - LogoAlpha, true, ScreenResolution);
                }
                else
                {
                    DrawJustifiedText(Engine.Localization.Localization.GetText("Mission Mode", 75), ScreenResolution.X / 7400f, new Vector2(ScreenResolution.X * 0.2f, ScreenResolution.Y * 0.1f), Color.White, 1f - LogoAlpha, true, ScreenResolution);
                    // The prefix is 1 when HiraganaMissionModifier is 0 and 2 for any other value,
                    // followed by the 1-based page; page index 2 with a non-zero modifier reads
                    // 2.3.
                    if (HiraganaMissionModifier == 0)
                    {
                        DrawJustifiedText("1." + (MissionWorldPage + 1), ScreenResolution.X / 7400f, new Vector2(ScreenResolution.X * 0.45f, ScreenResolution.Y * 0.1f), Color.White, 1f - LogoAlpha, true, ScreenResolution);
                    }
                    else
                    {
                        DrawJustifiedText("2." + (MissionWorldPage + 1), ScreenResolution.X / 7400f, new Vector2(ScreenResolution.X * 0.45f, ScreenResolution.Y * 0.1f), Color.White, 1f - LogoAlpha, true, ScreenResolution);
                    }
                }
            }
            else
            {
                // upgradeItems weights each unowned pack (3, 5 and 1), and the start height is
                // pulled up by half that many 0.05 steps. With all three packs unowned it is 9,
                // giving 0.5 - 9 * 0.5 * 0.05 = 0.275 of the screen height.
                int upgradeItems = 0;
                if (HiraganaFullyUnlocked == false)
                {
                    upgradeItems += 3;
                }
                if (KatakanaUnlocked == false)
                {
                    upgradeItems += 5;
                }
                if (BonusSongUnlocked == false)
                {
                    upgradeItems += 1;
                }

                float bottomYHeight = 0.05f;
                float yStartHeight = 0.5f - upgradeItems * 0.5f * bottomYHeight;

                // Font size scales with screen width and ScreenRatioReductionMultiplier; at 1680
                // pixels wide and a multiplier of 1 it is 0.2.
                float fontSize = ScreenResolution.X / 8400f * ScreenRatioReductionMultiplier;
                // The demo build shows its own fixed message instead of the pack list, still
                // starting from the height computed from the unowned packs.
                if (FlagSettings.IsPCDemo)
                {
                    DrawJustifiedText(Engine.Localization.Localization.GetText("This is the Official demo of Hiragana pixel party.", 132), fontSize, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * yStartHeight), Color.White, MissionAlpha, true, ScreenResolution);
                    yStartHeight += bottomYHeight;
                    DrawJustifiedText(Engine.Localization.Localization.GetText("If you like this game, please support our kickstarter", 133), fontSize, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * yStartHeight), Color.White, MissionAlpha, true, ScreenResolution);
                    yStartHeight += bottomYHeight;
                    DrawJustifiedText(Engine.Localization.Localization.GetText("or Steam Greenlight to help us release it on consoles", 133), fontSize, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * yStartHeight), Color.White, MissionAlpha, true, ScreenResolution);
                    yStartHeight += bottomYHeight;
                    DrawJustifiedText(Engine.Localization.Localization.GetText("and PC! in future, We will be adding in new modes", 133), fontSize, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * yStartHeight), Color.White, MissionAlpha, true, ScreenResolution);
                    yStartHeight += bottomYHeight;
                    DrawJustifiedText(Engine.Localization.Localization.GetText("and content.", 133), fontSize, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * yStartHeight), Color.White, MissionAlpha, true, ScreenResolution);
                    yStartHeight += bottomYHeight;
                    DrawJustifiedText(Engine.Localization.Localization.GetText("This is an early work in progress demo", 133), fontSize, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * yStartHeight), Color.White, MissionAlpha, true, ScreenResolution);
                    // Three steps in a row leave a two-line gap before the closing line.
                    yStartHeight += bottomYHeight;
                    yStartHeight += bottomYHeight;
                    yStartHeight += bottomYHeight;
                    DrawJustifiedText(Engine.Localization.Localization.GetText("Thank you for playing Hiragana pixel party!", 133), fontSize, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * yStartHeight), Color.White, MissionAlpha, true, ScreenResolution);
                }
                else
                {
                    // Each unowned pack adds its lines in the order hiragana, katakana, then bonus
                    // music. Each block ends with one extra step, which leaves a blank line before
                    // the next block.
                    if (HiraganaFullyUnlocked == false)
                    {
                        DrawJustifiedText(Engine.Localization.Localization.GetText("Purchase the Hiragana Mission pack for", 132), fontSize, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * yStartHeight), Color.White, MissionAlpha, true, ScreenResolution);
                        yStartHeight += bottomYHeight;
                        DrawJustifiedText(Engine.Localization.Localization.GetText("over 100 extra missions and a new song", 133), fontSize, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * yStartHeight), Color.White, MissionAlpha, true, ScreenResolution);
                        yStartHeight += bottomYHeight;
                        yStartHeight += bottomYHeight;
                    }
                    if (KatakanaUnlocked == false)
                    {
                        DrawJustifiedText(Engine.Localization.Localization.GetText("The Katakana Pack gives you the chance", 134), fontSize, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * yStartHeight), Color.White, MissionAlpha, true, ScreenResolution);
                        yStartHeight += bottomYHeight;
                        DrawJustifiedText(Engine.Localization.Localization.GetText("To explore the other primary Japanese", 135), fontSize, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * yStartHeight), Color.White, MissionAlpha, true, ScreenResolution);
                        yStartHeight += bottomYHeight;
                        DrawJustifiedText(Engine.Localization.Localization.GetText("writing system. including missions and", 136), fontSize, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * yStartHeight), Color.White, MissionAlpha, true, ScreenResolution);
                        yStartHeight += bottomYHeight;
                        DrawJustifiedText(Engine.Localization.Localization.GetText("one more piece of music.", 137), fontSize, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * yStartHeight), Color.White, MissionAlpha, true, ScreenResolution);
                        yStartHeight += bottomYHeight;
                        yStartHeight += bottomYHeight;
                    }
                    if (BonusSongUnlocked == false)
                    {
                        DrawJustifiedText(Engine.Localization.Localization.GetText("Download the additional music pack", 138), fontSize, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * yStartHeight), Color.White, MissionAlpha, true, ScreenResolution);
                        yStartHeight += bottomYHeight;
                        DrawJustifiedText(Engine.Localization.Localization.GetText("to give more variety to your play time", 139), fontSize, new Vector2(ScreenResolution.X * 0.5f, ScreenResolution.Y * yStartHeight), Color.White, MissionAlpha, true, ScreenResolution);
                        yStartHeight += bottomYHeight;
                        yStartHeight += bottomYHeight;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the unlock celebration while NewMissionUnlocked is set, firing one star burst each
        /// time the timer runs out and NewMissionUnlockedSpawnCounter is above zero. The flag is
        /// cleared only by the burst that takes the counter to zero.
        /// </summary>
        public void UpdateNewMission(float DeltaTime)
        {
            if (NewMissionUnlocked == true)
            {
                NewMissionUnlockedSpawnTimer -= DeltaTime;
                if (NewMissionUnlockedSpawnTimer <= 0 && NewMissionUnlockedSpawnCounter > 0)
                {
                    // The centre starts at the origin and is overwritten by each unlocked slot
                    // among 1, 4, 7 and 10 on the current page, so the last unlocked one wins. If
                    // none are unlocked, the burst centres on Vector2.Zero.
                    Vector2 burstCentre = Vector2.Zero;
                    for (int i = 1; i < 12; i += 3)
                    {
                        if (MissionScoreLevels[i + 12 * MissionWorldPage].Locked == false)
                        {
                            burstCentre = MissionButton[i].Location;
                        }
                    }
                    NewMissionUnlockedSpawnCounter--;
                    // Adding 0.2 instead of assigning it keeps any overshoot below zero, so bursts
                    // stay on a 0.2-second rhythm even when frame times vary.
                    NewMissionUnlockedSpawnTimer += 0.2f;
                    double rX;
                    double rY;
                    // Each offset is uniform in [-0.5, 0.5) and divided by 3, keeping bursts
                    // within a sixth of the screen size of the centre; a draw of 0.8 gives 0.3 / 3
                    // = 0.1 of the width.
                    rX = Rnd.NextDouble();
                    rY = Rnd.NextDouble();
                    rX -= 0.5;
                    rY -= 0.5;
                    Vector2 tempLocation = new Vector2(ScreenResolution.X * (float)(rX / 3), ScreenResolution.Y * (float)(rY / 3));
                    // Each burst passes 40 to the star spawner and plays button sound 4.
                    SpawnTheExplodingLevelUpStars(burstCentre + tempLocation, 40);
                    PlayButtonSound(4);

                    // The last three bursts set LogoTargetAlpha to 1, and the final burst sets it
                    // back to 0 together with clearing the flag.
                    if (NewMissionUnlockedSpawnCounter < 4)
                    {
                        LogoTargetAlpha = 1f;
                    }
                    if (NewMissionUnlockedSpawnCounter == 0)
                    {
                        NewMissionUnlocked = false;
                        LogoTargetAlpha = 0f;
                    }
                }
            }
        }


        /// <summary>
        /// Draws dark frames over locked slots, with an unlock hint under the first one, then the
        /// overall points line. On dual-screen platforms the two parts are skipped on opposite
        /// viewports: viewport 0 for the frames and viewport 1 for the text.
        /// </summary>
        public void DrawMissionFrames()
        {
            if (SplitScreenController.CurrentViewport == 0 && FlagSettings.Platform_DualScreen == true)
            {

            }
            else
            {
                int lockedFirstFound = 0;
                // Only slots 1, 4, 7 and 10 of the page are checked for a lock, and with the cheat
                // flag set none of them is drawn as locked.
                for (int i = 1; i < 12; i += 3)
                {
                    if (MissionScoreLevels[i + 12 * MissionWorldPage].Locked == true && SaveDisabled_CheatEnabled == false)
                    {
                        // lockedFirstFound limits the two-line hint to the first locked slot on
                        // the page; later locked slots get only the frame.
                        if (lockedFirstFound < 1)
                        {
                            lockedFirstFound++;
                            DrawJustifiedText(Engine.Localization.Localization.GetText("get 6 points on the", 82), ScreenResolution.X / 10400f, new Vector2(MissionButton[i].Location.X, MissionButton[i].Location.Y + ScreenResolution.Y * 0.07f), Color.LightGray, 0.8f, true, ScreenResolution);
                            DrawJustifiedText(Engine.Localization.Localization.GetText("last tier to unlock", 83), ScreenResolution.X / 10400f, new Vector2(MissionButton[i].Location.X, MissionButton[i].Location.Y + ScreenResolution.Y * 0.1f), Color.LightGray, 0.8f, true, ScreenResolution);
                        }
                        // The frame is two 256x128 halves of MissionModeFrame, rows 0 and 128,
                        // both drawn at the button with a 128,64 origin. Alpha is MissionAlpha -
                        // 0.8 clamped to 0..1, so the frames appear only once MissionAlpha passes
                        // 0.8 and reach 0.2 at MissionAlpha 1. Scale is screen width over 650 (2
                        // at 1300 pixels), and the vertical scale is also multiplied by
                        // ScreenRatioReductionMultiplier.
                        pointSpriteBatch.Draw(
                            MissionModeFrame,
                            new Vector2(
                                MissionButton[i].Location.X,
                                MissionButton[i].Location.Y),
                            new Rectangle(0, 0, 256, 128),
                            Color.Black * MathHelper.Clamp(MissionAlpha - 0.8f, 0f, 1f),
                            0,
                            new Vector2(128, 64),
                            new Vector2((ScreenResolution.X) / 650f, ((ScreenResolution.X) / 650f) * ScreenRatioReductionMultiplier),
                            SpriteEffects.None,
                            0f);

                        pointSpriteBatch.Draw(
                            MissionModeFrame,
                            new Vector2(
                                MissionButton[i].Location.X,
                                MissionButton[i].Location.Y),
                            new Rectangle(0, 128, 256, 128),
                            Color.Black * MathHelper.Clamp(MissionAlpha - 0.8f, 0f, 1f),
                            0,
                            new Vector2(128, 64),
                            new Vector2((ScreenResolution.X) / 650f, ((ScreenResolution.X) / 650f) * ScreenRatioReductionMultiplier),
                            SpriteEffects.None,
                            0f);
                    }
                    else
                    {
                        int earnedMedalColour = GetGroupScore(i + 12 * MissionWorldPage, false);
                    }
                }
            }


            if (SplitScreenController.CurrentViewport == 1 && FlagSettings.Platform_DualScreen == true)
            {
            }
            else
            {
                // MedalsEarned and TotalMedalsAvailable are shown as a points fraction at the
                // lerped position of missionModeProgressTextLerp, in black at 0.3 alpha.
                DrawJustifiedText(Engine.Localization.Localization.GetText("Mission mode: ", 78) + MedalsEarned + "/" + TotalMedalsAvailable + Engine.Localization.Localization.GetText(" POINTS EARNED", 81), ScreenResolution.X / 10400f, missionModeProgressTextLerp.vLocation, Color.Black, 0.3f, false, ScreenResolution);
            }
        }
        /// <summary>
        /// Draws the twelve buttons of the current page, each with its medal sprite, number,
        /// tutorial tag and lock marker. On the purchase-text page nothing is drawn here, not even
        /// the frames.
        /// </summary>
        public void DrawMissionIcons()
        {
            if (NumberOfWorldPages == MaxNumberOfWorldPages || MissionWorldPage < NumberOfWorldPages - 1)
            {
                DrawMissionFrames();
                if (SplitScreenController.CurrentViewport == 0 && FlagSettings.Platform_DualScreen == true)
                {

                }
                else
                {
                    // i is the slot on the page and i + MissionWorldPage * 12 is the mission
                    // index, so slot 0 on page 2 is mission 24 and is labelled 25 below.
                    for (int i = 0; i < 12; i++)
                    {
                        // The label colour follows the level from GetLevel: gray for 0 or any
                        // value other than 1 to 3, and one medal tint for each of levels 1, 2 and
                        // 3.
                        Color MedalColour = new Color(90, 90, 90);

                        int MedalWorldColourLevel = GetLevel(i + MissionWorldPage * 12, true);
                        if (MedalWorldColourLevel == 1)
                        {
                            MedalColour = new Color(198, 95, 45);
                        }
                        else if (MedalWorldColourLevel == 2)
                        {
                            MedalColour = new Color(239, 172, 0);
                        }
                        else if (MedalWorldColourLevel == 3)
                        {
                            MedalColour = new Color(255, 217, 0);
                        }

                        // The same level picks the button sprite column at 64 pixels per level, so
                        // level 2 reads from x = 128.
                        int earnedMedalLevel = GetLevel(i + MissionWorldPage * 12, true);

                        if (MissionButton[i].selected == false)
                        {
                            pointSpriteBatchTopLayer.Draw(tMissionModeButton,
                            new Vector2(
                            MissionButton[i].Location.X,
                            MissionButton[i].Location.Y),
                            new Rectangle(
                            64 * earnedMedalLevel, 0, // x,y
                            64, 64), // width, height
                            Color.White,
                            0,
                            new Vector2(32, 32),
                            MissionButton[i].scale * ScreenRatioReductionMultiplier,
                            SpriteEffects.None,
                            0f);
                        }
                        else
                        {
                            // On gamepad platforms a selected button gets a 68x68 backing from x =
                            // 256 that pulses with alphaCycleSlave.fAlpha and is enlarged by
                            // missionButtonBackingScaleAdjustment. Elsewhere a selected button
                            // looks like any other.
                            if (FlagSettings.Platform_GamePadSupported == true)
                            {
                                pointSpriteBatchTopLayer.Draw(tMissionModeButton,
                                    new Vector2(
                                        MissionButton[i].Location.X,
                                        MissionButton[i].Location.Y),
                                    new Rectangle(
                                        256, 0, // x,y
                                        68, 68), // width, height
                                    Color.White * alphaCycleSlave.fAlpha,
                                    0,
                                    new Vector2(34, 34),
                                    (MissionButton[i].scale + missionButtonBackingScaleAdjustment) * ScreenRatioReductionMultiplier,
                                    SpriteEffects.None,
                                    0f);
                            }
                            pointSpriteBatchTopLayer.Draw(tMissionModeButton,
                            new Vector2(
                            MissionButton[i].Location.X,
                            MissionButton[i].Location.Y),
                            new Rectangle(
                            64 * earnedMedalLevel, 0, // x,y
                            64, 64), // width, height
                            Color.White,
                            0,
                            new Vector2(32, 32),
                            MissionButton[i].scale * ScreenRatioReductionMultiplier,
                            SpriteEffects.None,
                            0f);
                        }


                        DrawJustifiedText((i + 1 + 12 * MissionWorldPage) + "", ScreenResolution.X / 7400f, new Vector2(MissionButton[i].Location.X, MissionButton[i].Location.Y - ScreenResolution.Y * 0.073f), MedalColour, 1f, true, ScreenResolution);

                        // Only the first mission of the first page carries the tutorial tag.
                        if (i == 0 && MissionWorldPage == 0)
                        {
                            DrawJustifiedText(Engine.Localization.Localization.GetText("TUTORIAL", 77), ScreenResolution.X / 12400f, new Vector2(MissionButton[i].Location.X, MissionButton[i].Location.Y + ScreenResolution.Y * 0.08f), MedalColour, 1f, true, ScreenResolution);
                        }

                        if (SaveDisabled_CheatEnabled == false)
                        {

                            // The lock marker is drawn on locked missions, and in tutorial mode
                            // also on slots 1 and 2 whatever their lock state. No marker is drawn
                            // when the cheat flag is set.
                            if (MissionScoreLevels[i + MissionWorldPage * 12].Locked == true || ((Mode_TutorialMode == true && i == 1)) || ((Mode_TutorialMode == true && i == 2)))
                            {
                                // While the world bar is held, or just released, the marker stays
                                // at a fixed half alpha. Otherwise it follows MissionAlpha - 0.5,
                                // so it shows only once MissionAlpha passes 0.5.
                                if (isMissionModeWorldBarHeld == true || wasMissionModeWorldBarHeld == true)
                                {
                                    pointSpriteBatchTopLayer.Draw(
                                        tMihiroWalkcycle,
                                        new Vector2(
                                            MissionButton[i].Location.X,
                                            MissionButton[i].Location.Y),
                                        new Rectangle(128, 0, 32, 32),
                                        Color.White * MathHelper.Clamp(0.5f, 0f, 1f),
                                        0,
                                        new Vector2(16, 16),
                                        ScreenResolution.X / 600f,
                                        SpriteEffects.None,
                                        0);
                                }
                                else
                                {
                                    pointSpriteBatchTopLayer.Draw(
                                        tMihiroWalkcycle,
                                        new Vector2(
                                            MissionButton[i].Location.X,
                                            MissionButton[i].Location.Y),
                                        new Rectangle(128, 0, 32, 32),
                                        Color.White * MathHelper.Clamp(MissionAlpha - 0.5f, 0f, 1f),
                                        0,
                                        new Vector2(16, 16),
                                        ScreenResolution.X / 600f,
                                        SpriteEffects.None,
                                        0);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Per-frame draw entry for the screen. It draws the star bursts spawned by
        /// UpdateNewMission first, then the arrows, header, buttons and page markers, in that
        /// order.
        /// </summary>
        public void DrawMissionSelect()
        {
            foreach (FallingMenuCharacter currentcharacter in ExplodingMissionStars)
            {
                currentcharacter.DrawExplodingHiragana(ButtonArray, pointSpriteBatch, tMissionModeButton, distancefonts, hiraganaSpriteBatch);
            }

            DrawArrows();
            DrawMissionHeaderText();
            DrawMissionIcons();
            DrawWorldPage();
        }

        /// <summary>
        /// Draws the two page arrows from tTapArrows. ArrowButton[0] uses column x = 32 when normal
        /// and 96 when highlighted; ArrowButton[1] uses 0 and 64.
        /// </summary>
        public void DrawArrows()
        {
            if (SplitScreenController.CurrentViewport == 0 && FlagSettings.Platform_DualScreen == true)
            {

            }
            else
            {
                // The highlighted arrow pulses with alphaCycleSlave.fAlpha and is drawn only on
                // gamepad platforms, so elsewhere a selected arrow is not drawn at all.
                if (ArrowButton[0].selected == true)
                {
                    if (FlagSettings.Platform_GamePadSupported == true)
                    {
                        pointSpriteBatch.Draw(
                            tTapArrows,
                            Reposition(ArrowButton[0].Location),
                            new Rectangle(96, 65, 30, 246),
                            Color.White * MathHelper.Clamp(MissionAlpha - 0.3f, 0f, 1f) * alphaCycleSlave.fAlpha,
                            0,
                            new Vector2(16, 128),
                            (ScreenResolution.X / 700f) * ScreenRatioReductionMultiplier,
                            SpriteEffects.None,
                            0f);
                    }
                }
                else
                {
                    // Alpha is MissionAlpha - 0.3 clamped to 0..1, so the arrows start to show
                    // once MissionAlpha passes 0.3.
                    pointSpriteBatch.Draw(
                        tTapArrows,
                        Reposition(ArrowButton[0].Location),
                        new Rectangle(32, 65, 30, 246),
                        Color.White * MathHelper.Clamp(MissionAlpha - 0.3f, 0f, 1f),
                        0,
                        new Vector2(16, 128),
                        (ScreenResolution.X / 700f) * ScreenRatioReductionMultiplier,
                        SpriteEffects.None,
                        0f);
                }
                if (ArrowButton[1].selected == true)
                {
                    if (FlagSettings.Platform_GamePadSupported == true)
                    {
                        pointSpriteBatch.Draw(
                            tTapArrows,
                            Reposition(ArrowButton[1].Location),
                            new Rectangle(64, 65, 30, 246),
                            Color.White * MathHelper.Clamp(MissionAlpha - 0.3f, 0f, 1f) * alphaCycleSlave.fAlpha,
                            0,
                            new Vector2(16, 128),
                            (ScreenResolution.X / 700f) * ScreenRatioReductionMultiplier,
                            SpriteEffects.None,
                            0f);
                    }
                }
                else
                {
                    pointSpriteBatch.Draw(
                        tTapArrows,
                        Reposition(ArrowButton[1].Location),
                        new Rectangle(0, 65, 30, 246),
                        Color.White * MathHelper.Clamp(MissionAlpha - 0.3f, 0f, 1f),
                        0,
                        new Vector2(16, 128),
                        (ScreenResolution.X / 700f) * ScreenRatioReductionMultiplier,
                        SpriteEffects.None,
                        0f);
                }
            }
        }

        /// <summary>
        /// Draws one marker per world page at that page's slot in missionModeProgressBarLerp. The
        /// current page gets a walker sprite, completed pages a tinted marker, and the rest a plain
        /// one.
        /// </summary>
        public void DrawWorldPage()
        {
            if (SplitScreenController.CurrentViewport == 0 && FlagSettings.Platform_DualScreen == true)
            {
                return;
            }

            // Completed and incomplete markers fade with MissionAlpha. They are forced fully
            // opaque while the shoulder buttons (gamepad platforms only) or the touch bar are
            // switching pages.
            float colourAdjust = MissionAlpha;
            if ((FlagSettings.Platform_GamePadSupported == true && isShoulderButtonSwitching == true) || isMissionModeWorldBarHeld == true)
            {
                colourAdjust = 1f;
            }
            // After a switch ends, the markers stay opaque until MissionAlpha is back to at least
            // 1, and only then are the was-held flags cleared. Clearing wasMissionModeWorldBarHeld
            // also returns the lock markers in DrawMissionIcons to MissionAlpha-based alpha.
            if ((isShoulderButtonSwitching == false && wasShoulderButtonHeld == true) || (isMissionModeWorldBarHeld == false && wasMissionModeWorldBarHeld == true))
            {
                if (colourAdjust < 1f)
                {
                    colourAdjust = 1;
                }
                else
                {
                    wasShoulderButtonHeld = false;
                    wasMissionModeWorldBarHeld = false;
                }
            }

            int worldPageIndex = 0;
            // The loop runs from -N/2 to N - N/2 - 1 and so draws N markers for even and odd N
            // (for N = 5, i runs -2 to 2).
            for (int i = -NumberOfWorldPages / 2; i < NumberOfWorldPages - NumberOfWorldPages / 2; i++)
            {
                pointSpriteBatch.Draw(
                   tMissionModeButton,
                   new Vector2(
                       ScreenResolution.X,
                       ScreenResolution.Y * 0.9f),
                   new Rectangle(0, 392, 32, 32),
                   Color.White,
                   0,
                   new Vector2(16, 16),
                   5,
                   SpriteEffects.None,
                   0);

                // i + NumberOfWorldPages / 2 equals worldPageIndex, so this compares the marker's
                // page index with MissionWorldPage. The current page uses frame 160,32 with no
                // fading.
                if (((i + NumberOfWorldPages / 2)) == MissionWorldPage)
                {
                    // These index checks skip the marker for any page beyond
                    // missionModeProgressBarLerp or PageComplete instead of reading past the end.
                    if (worldPageIndex < missionModeProgressBarLerp.Length)
                    {
                        pointSpriteBatch.Draw(
                            tMihiroWalkcycle,
                            missionModeProgressBarLerp[worldPageIndex].vLocation,
                            new Rectangle(32 * 5, 32 * 1, 32, 32),
                            Color.White,
                            0,
                            new Vector2(16, 16),
                            ScreenResolution.X / 200f,
                            SpriteEffects.None,
                            0);
                    }
                }
                else
                {
                    if (worldPageIndex < PageComplete.Length)
                    {
                        // Completed pages use frame 128,32 tinted pale yellow, and incomplete
                        // pages use frame 192,32 in white; both are scaled by colourAdjust.
                        if (PageComplete[worldPageIndex] == true)
                        {
                            if (worldPageIndex < missionModeProgressBarLerp.Length)
                            {
                                pointSpriteBatch.Draw(
                                    tMihiroWalkcycle,
                                    missionModeProgressBarLerp[worldPageIndex].vLocation,
                                    new Rectangle(32 * 4, 32 * 1, 32, 32),
                                    new Color(255, 255, 128) * colourAdjust,
                                    0,
                                    new Vector2(16, 16),
                                    ScreenResolution.X / 200f,
                                    SpriteEffects.None,
                                    0);
                            }
                        }
                        else
                        {
                            if (worldPageIndex < missionModeProgressBarLerp.Length)
                            {
                                pointSpriteBatch.Draw(
                              tMihiroWalkcycle,
                              missionModeProgressBarLerp[worldPageIndex].vLocation,
                              new Rectangle(32 * 6, 32 * 1, 32, 32),
                              Color.White * colourAdjust,
                              0,
                              new Vector2(16, 16),
                              ScreenResolution.X / 200f,
                              SpriteEffects.None,
                              0);
                            }
                        }
                    }
                }
                worldPageIndex++;
            }

        }
        /// <summary>
        /// Turns a tap and drag on the page-marker bar into page changes. A tap inside the bar's
        /// hit box activates it, and the held touch position is then mapped to a page index.
        /// Lifting the finger releases the bar and sets the was-held flag that DrawWorldPage and
        /// DrawMissionIcons read.
        /// </summary>
        private void UpdateWorldBarTouchInput()
        {
            // Padding added on each side of the bar for hit testing: 15% of screen width and 3% of
            // screen height.
            missionModeWorldBarCollisionOffsets.X = (int)(ScreenResolution.X * 0.15f);
            missionModeWorldBarCollisionOffsets.Y = (int)(ScreenResolution.Y * 0.03f);
            // Slot 0 gives the left end of the bar, used below as its origin, and slot N-1 the far
            // end; NumberOfWorldPages must be at least 1 and within the array.
            float barStartX = missionModeProgressBarLerp[0].vTargetLocation.X;
            float barEndX = missionModeProgressBarLerp[NumberOfWorldPages - 1].vTargetLocation.X;
            float currentWidthSize; float currentHeightSize;

            float TotalWidth = barEndX - barStartX; float TotalHeight;
            // Both sizes read the same Y, so middleX and TotalHeight are always 0 and the hit
            // box's height comes from the padding alone.
            currentWidthSize = missionModeProgressBarLerp[0].vTargetLocation.Y;
            currentHeightSize = missionModeProgressBarLerp[0].vTargetLocation.Y;

            float middleX = currentWidthSize - currentHeightSize;
            float middleY = missionModeProgressBarLerp[0].vTargetLocation.Y;

            TotalWidth /= 2; TotalHeight = middleX / 2;
            // Middle is halfway between the first and last slots, raised by 1% of screen height.
            // For slots at X = 100 and 500, TotalWidth halves to 200 and Middle.X is 300.
            Vector2 Middle = new Vector2(barEndX - TotalWidth, middleY - TotalHeight - ScreenResolution.Y * 0.01f);

            bool AcquireCollision = false;
            Vector2 AcquireTouchLocation = Vector2.Zero;

            if (isWorldSelectBarActive == false)
            {
                // A negative X means no tap this frame. The tap is tested 6% of screen height
                // above where it landed, against a width of the bar's span plus 30% of the screen
                // and a height of 6% of the screen.
                if (GestureTapLocation.X > 0f)
                {
                    AcquireCollision = MathStuff.CheckPointCollision(true, Middle, 1f, (TotalWidth + missionModeWorldBarCollisionOffsets.X) * 2, (TotalHeight + missionModeWorldBarCollisionOffsets.Y) * 2, GestureTapLocation + new Vector2(0, -ScreenResolution.Y * 0.06f));
                    if (AcquireCollision == true)
                    {
                        isWorldSelectBarActive = true;
                        // The unshifted tap position drives the first page pick.
                        AcquireTouchLocation = GestureTapLocation;
                    }
                }
            }
            else
            {
                // A negative held X means the finger was lifted. The bar is released,
                // MissionTargetAlpha returns to 1, and wasMissionModeWorldBarHeld keeps
                // DrawWorldPage's markers opaque until the fade finishes.
                if (touchHeldPosition.X < 0f)
                {
                    isWorldSelectBarActive = false;
                    wasMissionModeWorldBarHeld = true;
                    isMissionModeWorldBarSelected = false;
                    isMissionModeWorldBarHeld = false;
                    MissionTargetAlpha = 1f;
                    InSlideTransition = false;
                }
                else
                {
                    AcquireTouchLocation = touchHeldPosition;
                }
            }
            if (isWorldSelectBarActive == true)
            {
                isMissionModeWorldBarSelected = true;
                InSlideTransition = true;
                // The touch X becomes a fraction of the bar, clamped to 0..1, scaled to the page
                // range and rounded. With 5 pages, a bar from 100 to 500 and a touch at 330: 230 /
                // 400 = 0.575, times 4 gives 2.3, which rounds to page 2.
                float TouchDist = AcquireTouchLocation.X - barStartX;
                float WorldDist = barEndX - barStartX;
                float ratio = TouchDist / WorldDist;
                if (ratio < 0) { ratio = 0.0f; } else if (ratio > 1) { ratio = 1.0f; }
                ratio = (NumberOfWorldPages - 1) * ratio;
                int currentSelectedPage = (int)(ratio + 0.5f);
                // The held flag is set only after this check, so on the first active frame the
                // page jumps straight to the touched one. On later frames it steps one page per
                // frame toward the touched page through SwitchWorldPages with MissionTargetAlpha
                // at 0, and returns to 1 once the pages match.
                if (isMissionModeWorldBarHeld == false)
                {
                    MissionWorldPage = currentSelectedPage;
                    MissionTargetAlpha = 1f;
                }
                else
                {
                    MissionTargetAlpha = 0f;
                    if (currentSelectedPage < MissionWorldPage)
                    {
                        SwitchWorldPages(0);
                    }
                    else if (currentSelectedPage > MissionWorldPage)
                    {
                        SwitchWorldPages(1);
                    }
                    else
                    {
                        MissionTargetAlpha = 1f;
                    }
                }
                isMissionModeWorldBarHeld = true;
            }

        }
        /// <summary>
        /// Steps MissionWorldPage back one page when dir is below 1 and forward otherwise, wrapping
        /// at both ends; with 4 pages, back from 0 gives 3 and forward from 3 gives 0. Both upgrade
        /// checks then run for the new page.
        /// </summary>
        private void SwitchWorldPages(int dir)
        {
            if (dir < 1)
            {
                if (MissionWorldPage > 0)
                {
                    MissionWorldPage--;
                }
                else
                {
                    MissionWorldPage = NumberOfWorldPages - 1;
                }
            }
            else
            {
                if (MissionWorldPage < NumberOfWorldPages - 1)
                {
                    MissionWorldPage++;
                }
                else
                {
                    MissionWorldPage = 0;
                }
            }
            CheckForDrawUpgrade();
            CheckUpgradeBttonForMissionMOde();
        }
    }
}
