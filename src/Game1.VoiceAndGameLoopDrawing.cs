/*
 * Plays a voice clip for a character, runs a screen-shake effect, and draws each frame's layers
 * for the current game state. PlayVoiceSample turns a character set and index into one sound
 * effect. BeginEarthQuake picks a random phase, speed and strength for the shake. UpdateEarthQuake
 * then fades the strength and adds a sine-based offset to VerticalScrollDrawOffset, after saving
 * the previous value in OriginalScreenDrawOffset. CounterbalanceEarthQuake writes that saved value
 * back, so each update must be paired with a restore or the offsets pile up frame after frame.
 * DrawGameLoop draws the backdrop, then the content for the state, and then the overlays used in
 * every state; the private helpers draw timing text, falling characters, controller indicators and
 * the romanji bubble.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Hirigana_Beat.Engine.Localization;
namespace Hirigana_Beat
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Does nothing while CharacterEntryMode is 3, unless ButtonPress is true. Sets 4 to 6 are
        /// shifted down by 3 so that they share the clips of sets 1 to 3. For example, set 5 with
        /// index 2 becomes set 2 and plays SFX_Hir42. Set 0 has only empty branches and plays
        /// nothing. An index outside a set's range, or a set above 6, matches no branch and is
        /// silent. Each if tests a different value, so at most one clip plays per call.
        /// </summary>
        public void PlayVoiceSample(int CurrentSample, int CharacterSet, bool ButtonPress)
        {
            // ButtonPress lets an explicit press play a clip even in entry mode 3, where automatic
            // playback is suppressed.
            if (CharacterEntryMode != 3 || ButtonPress)
            {
                // The fold subtracts 3 only once, so set 7 becomes 4, matches no branch below, and
                // plays nothing.
                if (CharacterSet > 3)
                {
                    CharacterSet -= 3;
                }


                // SoundEffect.MasterVolume is static in XNA, so resetting it to full here affects
                // every sound effect. The loudness of this clip is set per call through TempVolume
                // instead.
                SoundEffect.MasterVolume = 1.0f;

                // The clip volume is the SFX setting scaled by 1. For example, SFXVolume 0.5 plays
                // the clip at half volume.
                float TempVolume = 1.0f * SFXVolume;
                // Set 0 has empty cases for indices 0 to 5, so a character from this set produces
                // no voice.
                if (CharacterSet == 0)
                {
                    if (CurrentSample == 0)
                    {

                    }
                    if (CurrentSample == 1)
                    {

                    }
                    if (CurrentSample == 2)
                    {

                    }
                    if (CurrentSample == 3)
                    {

                    }
                    if (CurrentSample == 4)
                    {

                    }
                    if (CurrentSample == 5)
                    {

                    }

                }
                else if (CharacterSet == 1)
                {


                    // In set 1, indices 0 to 39 map straight onto SFX_Hir00 to SFX_Hir39.
                    if (CurrentSample == 0)
                    {
                        PlaySoundEffect(SFX_Hir00, TempVolume);

                    }
                    if (CurrentSample == 1)
                    {
                        PlaySoundEffect(SFX_Hir01, TempVolume);
                    }
                    if (CurrentSample == 2)
                    {
                        PlaySoundEffect(SFX_Hir02, TempVolume);
                    }
                    if (CurrentSample == 3)
                    {
                        PlaySoundEffect(SFX_Hir03, TempVolume);
                    }
                    if (CurrentSample == 4)
                    {
                        PlaySoundEffect(SFX_Hir04, TempVolume);
                    }
                    if (CurrentSample == 5)
                    {
                        PlaySoundEffect(SFX_Hir05, TempVolume);
                    }
                    if (CurrentSample == 6)
                    {
                        PlaySoundEffect(SFX_Hir06, TempVolume);
                    }
                    if (CurrentSample == 7)
                    {
                        PlaySoundEffect(SFX_Hir07, TempVolume);
                    }
                    if (CurrentSample == 8)
                    {
                        PlaySoundEffect(SFX_Hir08, TempVolume);
                    }
                    if (CurrentSample == 9)
                    {
                        PlaySoundEffect(SFX_Hir09, TempVolume);
                    }
                    if (CurrentSample == 10)
                    {
                        PlaySoundEffect(SFX_Hir10, TempVolume);
                    }
                    if (CurrentSample == 11)
                    {
                        // Index 11 is the only case that passes a third argument, -0.08, to
                        // PlaySoundEffect; every other clip uses the two-argument call.
                        PlaySoundEffect(SFX_Hir11, TempVolume, - 0.08f);
                    }
                    if (CurrentSample == 12)
                    {
                        PlaySoundEffect(SFX_Hir12, TempVolume);
                    }
                    if (CurrentSample == 13)
                    {
                        PlaySoundEffect(SFX_Hir13, TempVolume);
                    }
                    if (CurrentSample == 14)
                    {
                        PlaySoundEffect(SFX_Hir14, TempVolume);
                    }
                    if (CurrentSample == 15)
                    {
                        PlaySoundEffect(SFX_Hir15, TempVolume);
                    }
                    if (CurrentSample == 16)
                    {
                        PlaySoundEffect(SFX_Hir16, TempVolume);
                    }
                    if (CurrentSample == 17)
                    {
                        PlaySoundEffect(SFX_Hir17, TempVolume);
                    }
                    if (CurrentSample == 18)
                    {
                        PlaySoundEffect(SFX_Hir18, TempVolume);
                    }
                    if (CurrentSample == 19)
                    {
                        PlaySoundEffect(SFX_Hir19, TempVolume);
                    }
                    if (CurrentSample == 20)
                    {
                        PlaySoundEffect(SFX_Hir20, TempVolume);
                    }
                    if (CurrentSample == 21)
                    {
                        PlaySoundEffect(SFX_Hir21, TempVolume);
                    }
                    if (CurrentSample == 22)
                    {
                        PlaySoundEffect(SFX_Hir22, TempVolume);
                    }
                    if (CurrentSample == 23)
                    {
                        PlaySoundEffect(SFX_Hir23, TempVolume);
                    }
                    if (CurrentSample == 24)
                    {
                        PlaySoundEffect(SFX_Hir24, TempVolume);
                    }
                    if (CurrentSample == 25)
                    {
                        PlaySoundEffect(SFX_Hir25, TempVolume);
                    }
                    if (CurrentSample == 26)
                    {
                        PlaySoundEffect(SFX_Hir26, TempVolume);
                    }
                    if (CurrentSample == 27)
                    {
                        PlaySoundEffect(SFX_Hir27, TempVolume);
                    }
                    if (CurrentSample == 28)
                    {
                        PlaySoundEffect(SFX_Hir28, TempVolume);
                    }
                    if (CurrentSample == 29)
                    {
                        PlaySoundEffect(SFX_Hir29, TempVolume);
                    }
                    if (CurrentSample == 30)
                    {
                        PlaySoundEffect(SFX_Hir30, TempVolume);
                    }
                    if (CurrentSample == 31)
                    {
                        PlaySoundEffect(SFX_Hir31, TempVolume);
                    }
                    if (CurrentSample == 32)
                    {
                        PlaySoundEffect(SFX_Hir32, TempVolume);
                    }
                    if (CurrentSample == 33)
                    {
                        PlaySoundEffect(SFX_Hir33, TempVolume);
                    }
                    if (CurrentSample == 34)
                    {
                        PlaySoundEffect(SFX_Hir34, TempVolume);
                    }
                    if (CurrentSample == 35)
                    {
                        PlaySoundEffect(SFX_Hir35, TempVolume);
                    }
                    if (CurrentSample == 36)
                    {
                        PlaySoundEffect(SFX_Hir36, TempVolume);
                    }
                    if (CurrentSample == 37)
                    {
                        PlaySoundEffect(SFX_Hir37, TempVolume);
                    }
                    if (CurrentSample == 38)
                    {
                        PlaySoundEffect(SFX_Hir38, TempVolume);
                    }
                    if (CurrentSample == 39)
                    {
                        PlaySoundEffect(SFX_Hir39, TempVolume);
                    }
                }
                else if (CharacterSet == 2)
                {
                    // Set 2 continues the Hir numbering for indices 0 to 5 (SFX_Hir40 to
                    // SFX_Hir45). Indices 6 to 30 then switch to the Hit clips at index minus 6;
                    // for example, index 10 plays SFX_Hit04.
                    if (CurrentSample == 0)
                    {
                        PlaySoundEffect(SFX_Hir40, TempVolume);
                    }
                    if (CurrentSample == 1)
                    {
                        PlaySoundEffect(SFX_Hir41, TempVolume);
                    }
                    if (CurrentSample == 2)
                    {
                        PlaySoundEffect(SFX_Hir42, TempVolume);
                    }
                    if (CurrentSample == 3)
                    {
                        PlaySoundEffect(SFX_Hir43, TempVolume);
                    }
                    if (CurrentSample == 4)
                    {
                        PlaySoundEffect(SFX_Hir44, TempVolume);
                    }
                    if (CurrentSample == 5)
                    {
                        PlaySoundEffect(SFX_Hir45, TempVolume);
                    }
                    if (CurrentSample == 6)
                    {
                        // This is where the mapping moves from the Hir clips to the Hit clips,
                        // starting at SFX_Hit00.
                        PlaySoundEffect(SFX_Hit00, TempVolume);
                    }

                    if (CurrentSample == 7)
                    {
                        PlaySoundEffect(SFX_Hit01, TempVolume);
                    }
                    if (CurrentSample == 8)
                    {
                        PlaySoundEffect(SFX_Hit02, TempVolume);
                    }
                    if (CurrentSample == 9)
                    {
                        PlaySoundEffect(SFX_Hit03, TempVolume);
                    }
                    if (CurrentSample == 10)
                    {
                        PlaySoundEffect(SFX_Hit04, TempVolume);
                    }
                    if (CurrentSample == 11)
                    {
                        PlaySoundEffect(SFX_Hit05, TempVolume);
                    }
                    if (CurrentSample == 12)
                    {
                        PlaySoundEffect(SFX_Hit06, TempVolume);
                    }
                    if (CurrentSample == 13)
                    {
                        PlaySoundEffect(SFX_Hit07, TempVolume);
                    }
                    if (CurrentSample == 14)
                    {
                        PlaySoundEffect(SFX_Hit08, TempVolume);
                    }
                    if (CurrentSample == 15)
                    {
                        PlaySoundEffect(SFX_Hit09, TempVolume);
                    }
                    if (CurrentSample == 16)
                    {
                        PlaySoundEffect(SFX_Hit10, TempVolume);
                    }
                    if (CurrentSample == 17)
                    {
                        PlaySoundEffect(SFX_Hit11, TempVolume);
                    }
                    if (CurrentSample == 18)
                    {
                        PlaySoundEffect(SFX_Hit12, TempVolume);
                    }
                    if (CurrentSample == 19)
                    {
                        PlaySoundEffect(SFX_Hit13, TempVolume);
                    }
                    if (CurrentSample == 20)
                    {
                        PlaySoundEffect(SFX_Hit14, TempVolume);
                    }
                    if (CurrentSample == 21)
                    {
                        PlaySoundEffect(SFX_Hit15, TempVolume);
                    }
                    if (CurrentSample == 22)
                    {
                        PlaySoundEffect(SFX_Hit16, TempVolume);
                    }
                    if (CurrentSample == 23)
                    {
                        PlaySoundEffect(SFX_Hit17, TempVolume);
                    }
                    if (CurrentSample == 24)
                    {
                        PlaySoundEffect(SFX_Hit18, TempVolume);
                    }
                    if (CurrentSample == 25)
                    {
                        PlaySoundEffect(SFX_Hit19, TempVolume);
                    }
                    if (CurrentSample == 26)
                    {
                        PlaySoundEffect(SFX_Hit20, TempVolume);
                    }
                    if (CurrentSample == 27)
                    {
                        PlaySoundEffect(SFX_Hit21, TempVolume);
                    }
                    if (CurrentSample == 28)
                    {
                        PlaySoundEffect(SFX_Hit22, TempVolume);
                    }
                    if (CurrentSample == 29)
                    {
                        PlaySoundEffect(SFX_Hit23, TempVolume);
                    }
                    if (CurrentSample == 30)
                    {
                        PlaySoundEffect(SFX_Hit24, TempVolume);
                    }
                }
                else if (CharacterSet == 3)
                {

                    // In set 3, indices 0 to 32 map straight onto SFX_Hig00 to SFX_Hig32.
                    if (CurrentSample == 0)
                    {
                        PlaySoundEffect(SFX_Hig00, TempVolume);
                    }
                    if (CurrentSample == 1)
                    {
                        PlaySoundEffect(SFX_Hig01, TempVolume);
                    }
                    if (CurrentSample == 2)
                    {
                        PlaySoundEffect(SFX_Hig02, TempVolume);
                    }
                    if (CurrentSample == 3)
                    {
                        PlaySoundEffect(SFX_Hig03, TempVolume);
                    }
                    if (CurrentSample == 4)
                    {
                        PlaySoundEffect(SFX_Hig04, TempVolume);
                    }
                    if (CurrentSample == 5)
                    {
                        PlaySoundEffect(SFX_Hig05, TempVolume);
                    }
                    if (CurrentSample == 6)
                    {
                        PlaySoundEffect(SFX_Hig06, TempVolume);
                    }
                    if (CurrentSample == 7)
                    {
                        PlaySoundEffect(SFX_Hig07, TempVolume);
                    }
                    if (CurrentSample == 8)
                    {
                        PlaySoundEffect(SFX_Hig08, TempVolume);
                    }
                    if (CurrentSample == 9)
                    {
                        PlaySoundEffect(SFX_Hig09, TempVolume);
                    }
                    if (CurrentSample == 10)
                    {
                        PlaySoundEffect(SFX_Hig10, TempVolume);
                    }
                    if (CurrentSample == 11)
                    {
                        PlaySoundEffect(SFX_Hig11, TempVolume);
                    }
                    if (CurrentSample == 12)
                    {
                        PlaySoundEffect(SFX_Hig12, TempVolume);
                    }
                    if (CurrentSample == 13)
                    {
                        PlaySoundEffect(SFX_Hig13, TempVolume);
                    }
                    if (CurrentSample == 14)
                    {
                        PlaySoundEffect(SFX_Hig14, TempVolume);
                    }
                    if (CurrentSample == 15)
                    {
                        PlaySoundEffect(SFX_Hig15, TempVolume);
                    }
                    if (CurrentSample == 16)
                    {
                        PlaySoundEffect(SFX_Hig16, TempVolume);
                    }
                    if (CurrentSample == 17)
                    {
                        PlaySoundEffect(SFX_Hig17, TempVolume);
                    }
                    if (CurrentSample == 18)
                    {
                        PlaySoundEffect(SFX_Hig18, TempVolume);
                    }
                    if (CurrentSample == 19)
                    {
                        PlaySoundEffect(SFX_Hig19, TempVolume);
                    }
                    if (CurrentSample == 20)
                    {
                        PlaySoundEffect(SFX_Hig20, TempVolume);
                    }
                    if (CurrentSample == 21)
                    {
                        PlaySoundEffect(SFX_Hig21, TempVolume);
                    }
                    if (CurrentSample == 22)
                    {
                        PlaySoundEffect(SFX_Hig22, TempVolume);
                    }
                    if (CurrentSample == 23)
                    {
                        PlaySoundEffect(SFX_Hig23, TempVolume);
                    }
                    if (CurrentSample == 24)
                    {
                        PlaySoundEffect(SFX_Hig24, TempVolume);
                    }
                    if (CurrentSample == 25)
                    {
                        PlaySoundEffect(SFX_Hig25, TempVolume);
                    }
                    if (CurrentSample == 26)
                    {
                        PlaySoundEffect(SFX_Hig26, TempVolume);
                    }
                    if (CurrentSample == 27)
                    {
                        PlaySoundEffect(SFX_Hig27, TempVolume);
                    }
                    if (CurrentSample == 28)
                    {
                        PlaySoundEffect(SFX_Hig28, TempVolume);
                    }
                    if (CurrentSample == 29)
                    {
                        PlaySoundEffect(SFX_Hig29, TempVolume);
                    }
                    if (CurrentSample == 30)
                    {
                        PlaySoundEffect(SFX_Hig30, TempVolume);
                    }
                    if (CurrentSample == 31)
                    {
                        PlaySoundEffect(SFX_Hig31, TempVolume);
                    }
                    if (CurrentSample == 32)
                    {
                        PlaySoundEffect(SFX_Hig32, TempVolume);
                    }



                }

            }

        }
        /// <summary>
        /// A pure static helper with a period of 1/speed. UpdateEarthQuake calls it once per axis
        /// with that axis's own time and speed.
        /// </summary>
        public static float OscillateWithSin(float time, float speed)
        {
            // 3.14159 stands in for pi, so speed is in cycles per unit of time. With speed 10 at
            // time 0.025 the result is sin(0.5 pi) = 1.
            //This will generate a result between -1 to +1 and oscillate.
            return (float)Math.Sin(time * 2 * 3.14159f * speed);
        }
        /// <summary>
        /// Starts one shake axis at a random phase between 0.00 and 0.99 and a random speed between
        /// 8.00 and 11.99. Both ranges exclude the upper bound because Random.Next excludes it.
        /// </summary>
        public void SetOffEQ(ref float EarthQuakeTime, ref float EarthQuakeSpeed, ref float EarthQuakeMultiplier)
        {
            // For example, if Next returns 37 the time starts at 0.37. Because each axis draws its
            // own value, the X and Y sines begin out of step.
            EarthQuakeTime = Rnd.Next(0, 100) / 100.0f;
            // For example, if Next returns 1000 the speed is 10.0 cycles per unit of time, which
            // is one full swing every 0.1.
            EarthQuakeSpeed = Rnd.Next(800, 1200) / 100.0f;

        }
        /// <summary>
        /// Restores the scroll offset that UpdateEarthQuake saved just before adding its shake,
        /// which removes the shake added that frame.
        /// </summary>
        public void CounterbalanceEarthQuake()
        {
            VerticalScrollDrawOffset = OriginalScreenDrawOffset;
        }
        /// <summary>
        /// Each axis gets its own phase and speed, so the two sines drift apart and the motion is
        /// not a single diagonal line. The overall strength starts between 0.50 and 0.99 and falls
        /// by DeltaTime each update. The shake therefore lasts about as many time units as its
        /// starting strength; for example, 0.75 fades out after 0.75.
        /// </summary>
        public void BeginEarthQuake()
        {
            
            SetOffEQ(ref EarthQuakeXTime, ref EarthQuakeXSpeed,ref EarthQuakeXMultiplier);
            SetOffEQ(ref EarthQuakeYTime, ref EarthQuakeYSpeed, ref EarthQuakeYMultiplier);
            // Next(50, 100) returns 50 to 99, so the strength starts between 0.50 and 0.99. This
            // single value scales both axes.
            Earthquakemultiplier = Rnd.Next(50, 100) / 100f;

        }
        /// <summary>
        /// Runs only while the strength is above zero. Once it reaches zero, neither the scroll
        /// offset nor the saved offset is touched.
        /// </summary>
        public void UpdateEarthQuake(float DeltaTime)
        {
            if (Earthquakemultiplier > 0)
            {
                // The strength is reduced before it is used, so a DeltaTime larger than the
                // remaining strength makes that last frame's shake zero.
                Earthquakemultiplier -= DeltaTime;
                
                // The clamp stops the strength going negative, which would flip the shake
                // direction on the final frame. It also leaves exactly 0, so the next update skips
                // the block.
                Earthquakemultiplier = Math.Max(Earthquakemultiplier, 0);
                // Advancing each axis's own time moves it along its sine. Speed sets how many
                // swings happen per unit of time.
                EarthQuakeXTime += DeltaTime;
                EarthQuakeYTime += DeltaTime;
                float XEffect = OscillateWithSin(EarthQuakeXTime, EarthQuakeXSpeed);
                float YEffect = OscillateWithSin(EarthQuakeYTime, EarthQuakeYSpeed);
                Vector2 TempSet = new Vector2(XEffect, YEffect);
                // The amplitude is the strength times 1% of the screen width. For example, at
                // width 1920 with strength 0.5 and a sine of 1, the shift is 9.6 pixels.
                TempSet *= Earthquakemultiplier * (ScreenResolution.X/ 100f);
                // The offset is saved before the shake is added, so CounterbalanceEarthQuake can
                // undo exactly this frame's shift. Without that restore, each update would add to
                // an already shaken offset and the view would drift away.
                OriginalScreenDrawOffset = VerticalScrollDrawOffset;
                VerticalScrollDrawOffset += TempSet;
            }
        }

        /// <summary>
        /// The first chain draws the shared backdrop, and the second chain draws the state-specific
        /// content. The mini character, the purchase message and the fade follow for every state,
        /// after everything else this method draws.
        /// </summary>
        public void DrawGameLoop()
        {
           



            // Advert mode draws only the advert here. It still gets the overlays at the end of the
            // method.
            if (iGameState == GameState.CrossPromotionAdvertMode)
            {
                DrawAdvert();
            }
            else if (iGameState != GameState.CrossPromotionAdvertMode &&
                iGameState != GameState.SetUpSPlashScreen &&
                iGameState != GameState.SplashScreen &&
                iGameState != GameState.Headphones_assetloadingscreen)
            {
                // Every state except advert, splash setup, splash and headphones draws the middle
                // background, then the top background, then the scrolling world.
                backgroundmid.DrawBackground(pointSpriteBatch, RealScreenRes);
                backgroundtop.DrawBackground(pointSpriteBatch, RealScreenRes);
                DrawScrollingWorld();

                // During game setup, the falling characters are drawn on top of the world. No
                // entry in the second chain handles this state.
                if (iGameState == GameState.GameLoop_SetUp)
                {
                    DrawExplodingHiraganaCharacters();
                }

            }
            
            
            // This chain is independent of the backdrop chain above. Advert, splash setup and game
            // setup match none of its branches, so they get no state content here.
            if (iGameState == GameState.SplashScreen)
            {
                DrawSpringSplash();
            }
            else if (iGameState == GameState.Headphones_assetloadingscreen)
            {
                DrawHeadPhonesSplash();
            }
            
            else if (iGameState == GameState.Menu)
            {

                DrawMenu();
            }

            else if (iGameState == GameState.GameLoop)
            {

                // Song playback draws the main loop. After the song ends, a
                // Difficulty_Arcade_Normal_Hard value of 3 always leads to the mission results
                // screen, whatever UnlockCharacterView holds. Any other value shows the unlock
                // view when UnlockCharacterView is set, and the level results otherwise.
                if (!SongOver)
                {
                    DrawMainGameLoop();
                }
                else if (SongOver && !UnlockCharacterView && Difficulty_Arcade_Normal_Hard != 3)
                {
                    // The (int) casts drop any fractional part, so a count of 12.7 would show as
                    // 12.
                    string ResultString = "Level rating: " + (int)totalHitButtons + " Hits and " + (int)TotalMissedButtons + " misses";
                    // The text is scaled by width/8000, which gives 0.24 at 1920 wide. It is
                    // centred horizontally at 98% of the screen height, near the bottom edge.
                    DrawJustifiedText(ResultString,
                    (ScreenResolution.X / 8000f), new Vector2(ScreenResolution.X / 2f, ScreenResolution.Y * 0.98f),
                    Color.White, 1.0f, false, ScreenResolution);
                    DrawProgressScreen(ResultsScreenFrame, 1);
                }
                else if (UnlockCharacterView && Difficulty_Arcade_Normal_Hard != 3)
                {
                    DrawCharactersUnlocks();
                }
                else
                {
                    drawMissionmodeResultsScreen();
                }
            }
            // Drawn for every state after its state content, including the splash and advert
            // screens.
            DrawMiniMihiro();
            // The purchase message appears only when in-app purchases are enabled for the
            // platform. It is drawn with the top-layer batch and the large font.
            if (FlagSettings.Platform_InAppPurchasesEnabled)
            {
                PDelay.DrawPurchseMessage(ScreenResolution, BigFont, pointSpriteBatchTopLayer);
            }


            // The fade is the last call in this method, drawn with the top-layer batch and the
            // mission-mode button texture.
            screenfade.DrawFade(pointSpriteBatchTopLayer, tMissionModeButton);
        }
        /// <summary>
        /// Each star draws itself with the main sprite batch, in list order.
        /// </summary>
        private void drawStarEffects()
        {
            foreach (Star star in stars)
            {
                star.DrawStars(spriteBatch);
            }
        }
        /// <summary>
        /// Shows a red timing warning only while BadTimingCounter is above zero. The counter is
        /// passed in the argument slot that the other DrawJustifiedText calls here fill with 1.0,
        /// so the warning changes as the counter changes.
        /// </summary>
        private void DrawTimingText()
        {
            if (BadTimingCounter > 0)
            {
                // A press counts as too early if a romanji is still current (index above -1) or
                // the tap window is still open. Otherwise it counts as too late.
                if (CurrentRomanjiInArraytoDraw > -1 || TapWindow > 0)
                {
                    // Localization.GetText receives both a key and a numeric id for each warning
                    // string. Both warnings use width/2800 scale and sit at 94% of the screen
                    // height.
                    DrawJustifiedText(Localization.GetText("too early", 130),
                        (ScreenResolution.X / 2800f), new Vector2(ScreenResolution.X / 2f, ScreenResolution.Y * 0.94f),
                        Color.Red, BadTimingCounter, false, ScreenResolution);
                }
                else
                {
                    DrawJustifiedText(Localization.GetText("too late", 131),
                       (ScreenResolution.X / 2800f), new Vector2(ScreenResolution.X / 2f, ScreenResolution.Y * 0.94f),
                       Color.Red, BadTimingCounter, false, ScreenResolution);
                }
            }

        }

        /// <summary>
        /// Skips drawing entirely on split-screen viewport 1 and while the game is paused. Every
        /// other viewport draws up to 20 falling characters.
        /// </summary>
        private void DrawExplodingHiraganaCharacters()
        {
            bool DrawFallingCharacters = true;
            // The nested tests come down to a single rule: drawing is turned off only when
            // CurrentViewport equals 1.
            if (SplitScreenController.CurrentViewport != 0)
            {
                if (SplitScreenController.CurrentViewport == 1)
                {
                    DrawFallingCharacters = false;
                }
            }

            if (DrawFallingCharacters && !GamePaused)
            {
                int NumberOfCharactersDrawn = 0;
                foreach (FallingMenuCharacter FallingCharacter in fallingmenucharacters)
                {
                    // The cap counts draws, not items. With 30 characters, the first 20 in
                    // enumeration order are drawn and the loop still walks the other 10 without
                    // drawing them.
                    if (NumberOfCharactersDrawn < 20)
                    {
                        FallingCharacter.DrawExplodingHiragana(ButtonArray, spriteBatch, tMissionModeButton, distancefonts, hiraganaSpriteBatch);
                        NumberOfCharactersDrawn++;
                    }
                }
            }
        }
        /// <summary>
        /// Draws the four diamond face buttons, each moving between its offscreen and onscreen
        /// position, plus a glyph for each button when character icons are enabled. It returns
        /// early on viewport 1 of a dual screen, outside controller mode, when the first in-use
        /// button is inactive, and while paused or dead. The check on
        /// ButtonArray[controllerButtonFirstIndexInUse] needs that index to be inside the array.
        /// </summary>
        private void DrawControllerButtonPositions()
        {
            if (SplitScreenController.CurrentViewport == 1 && FlagSettings.Platform_DualScreen)
            {
                return;
            }
            if (!FlagSettings.IsGameplayControllerMode || !ButtonArray[controllerButtonFirstIndexInUse].bActive || GamePaused || PlayerDead)
            {
                return;
            }
            
            // Twelve slots hold three vectors for each of the four buttons: start, end, and the
            // current interpolated position.
            Vector2[] controllerButtonPositions = new Vector2[12];
            Color tempcol = Color.White;

            Vector2 ButtonIndicatorLocation;
            Vector2 ButtonIndicatorRomanjiLocation;
            // These choose where each controller type's glyph row begins on the sprite sheet. Each
            // glyph is 10 by 10 pixels, and glyphs are spaced 11 pixels apart along X. The second
            // vector picks the row used for the tutorial press highlight.
            if (FlagSettings.IsXBOXOneController)
            {
                ButtonIndicatorLocation = new Vector2(16 * 11, 0 + (13 * 24));
                ButtonIndicatorRomanjiLocation = new Vector2(0 + (4 * 11),  0 + (13 * 24));
            }
            else if (isXBoxControllerIcons)
            {
                ButtonIndicatorLocation = new Vector2(0, 0 + (13 * 24));
                ButtonIndicatorRomanjiLocation = new Vector2(0 + (4 * 11), 0 + (13 * 24));
            }
            else if (FlagSettings.IsKeyboardController)
            {

                ButtonIndicatorLocation = new Vector2(143, 323);
                ButtonIndicatorRomanjiLocation = new Vector2(187, 323);
            }
            else
            {
                ButtonIndicatorLocation = new Vector2(8 * 11, 0 + (13 * 24));
                ButtonIndicatorRomanjiLocation = new Vector2(12 * 11, 0 + (13 * 24));
            }

            
            // For button i the slots are j = 3i: j is the start, j+1 the end, j+2 the current
            // position. For example, i = 2 uses slots 6, 7 and 8.
            for (int i = 0; i < 4; i++)
            {
                //General Sorting out
                int j = i * 3;
                controllerButtonPositions[j] = controllerDiamondButtonPositionsOffscreen[i];
                controllerButtonPositions[j + 1] = controllerDiamondButtonPositions[i];
                

                // When the buttons are leaving, start and end are swapped, so the same lerp below
                // runs from onscreen to offscreen.
                if (controllerButtonPositionsIsLerpGoingOffscreen)
                {
                    Vector2 tempvector3 = controllerButtonPositions[j];
                    controllerButtonPositions[j] = controllerButtonPositions[j + 1];
                    controllerButtonPositions[j + 1] = tempvector3;
                }
                // Linear interpolation: start + t × (end − start). For example, with t 0.25, start
                // (0,0) and end (100,40), the result is (25,10). A t of 0 gives the start and 1
                // gives the end.
                controllerButtonPositions[j + 2] = controllerButtonPositions[j] + (controllerButtonPositionsDeltaPositions) * (controllerButtonPositions[j + 1] - controllerButtonPositions[j]);

                // The button base is the 41 by 41 region at (0,323), drawn around its centre at
                // 20.5. Its scale is (controllerButtonScale + width/700) ×
                // ScreenRatioReductionMultiplier; at 1400 wide, the width term adds 2.
                pointSpriteBatch.Draw(controllerFaceButtonTex, controllerButtonPositions[j + 2], new Rectangle(0, 323, 41, 41), tempcol, 0,
                new Vector2(20.5f, 20.5f), (controllerButtonScale+(ScreenResolution.X/700f))* ScreenRatioReductionMultiplier, SpriteEffects.None, 0);

                if (isCharacterFaceButtonIconsEnabled)
                {

                    // Moves the glyph away from the button centre in a fixed direction per button:
                    // 0 up, 1 right, 2 down, 3 left, by controllerButtonPositionsFaceButtonOffset.
                    // When this flag is off, the last offset stored in the field is reused
                    // unchanged.
                    if (controllerButtonPositionsIsOffsetInMovementDirection)
                    {
                        if (i == 0)
                        {
                            controllerButtonPositionsBottomRightCornerOffset = new Vector2(0, -controllerButtonPositionsFaceButtonOffset);
                        }
                        else if (i == 1)
                        {
                            controllerButtonPositionsBottomRightCornerOffset = new Vector2(controllerButtonPositionsFaceButtonOffset, 0);
                        }
                        else if (i == 2)
                        {
                            controllerButtonPositionsBottomRightCornerOffset = new Vector2(0, controllerButtonPositionsFaceButtonOffset);
                        }
                        else
                        {
                            controllerButtonPositionsBottomRightCornerOffset = new Vector2(-controllerButtonPositionsFaceButtonOffset, 0);
                        }
                    }


                    // Both glyph scales are width/200, which gives 9.6 at 1920 wide.
                    float controllerIndicatorScale = ScreenResolution.X / 200f;
                    float controllerindicatorScaleG = ScreenResolution.X / 200f;

                    if (FlagSettings.IsGameplayControllerMode)
                    {
                        //Controller positioning 
                        if (tutorialButtonIconPressed && controllerButtonIndicesInUse[0] == i)
                        {
                            // The glyph column is (i + 2) % 4, so button 0 uses column 2 (x + 22)
                            // and button 3 uses column 1 (x + 11). The expected button, the first
                            // in-use index, is drawn from the highlight row when pressed, and it
                            // grows by tutorialButtonIconScaleChange.
                            pointSpriteBatchTopLayer.Draw(controllerFaceButtonTex, controllerButtonPositions[j + 2] + controllerButtonPositionsBottomRightCornerOffset, new Rectangle((int)ButtonIndicatorRomanjiLocation.X + ((i + 2) % 4 * 11), (int)ButtonIndicatorRomanjiLocation.Y, 10, 10), Color.White, 0,
                            new Vector2(5, 5), controllerIndicatorScale * ScreenRatioReductionMultiplier + tutorialButtonIconScaleChange, SpriteEffects.None, 0);
                        }
                        else if (tutorialButtonIconPressed && tutorialButtonWrongPress && ((controllerButtonIndicesInUse[0] + 1) % 4) == i)
                        {
                            // After a wrong press, the button next to the expected one, (index +
                            // 1) % 4, gets the same highlight. For example, if the expected button
                            // is 3, button 0 is highlighted.
                            pointSpriteBatchTopLayer.Draw(controllerFaceButtonTex, controllerButtonPositions[j + 2] + controllerButtonPositionsBottomRightCornerOffset, new Rectangle((int)ButtonIndicatorRomanjiLocation.X + ((i + 2) % 4 * 11), (int)ButtonIndicatorRomanjiLocation.Y, 10, 10), Color.White, 0,
                            new Vector2(5, 5), controllerIndicatorScale * ScreenRatioReductionMultiplier + tutorialButtonIconScaleChange, SpriteEffects.None, 0);
                        }
                        else if (tutorialButtonGrowShrink && tutorialButtonWrongPress && ((controllerButtonIndicesInUse[0] + 1) % 4) == i)
                        {
                            // During the grow/shrink phase after a wrong press, that neighbouring
                            // button pulses using the normal glyph row.
                            pointSpriteBatchTopLayer.Draw(controllerFaceButtonTex, controllerButtonPositions[j + 2] + controllerButtonPositionsBottomRightCornerOffset, new Rectangle((int)ButtonIndicatorLocation.X + ((i + 2) % 4 * 11), (int)ButtonIndicatorLocation.Y, 10, 10), Color.White, 0,
                            new Vector2(5, 5), controllerIndicatorScale * ScreenRatioReductionMultiplier + tutorialButtonIconScaleChange, SpriteEffects.None, 0);
                        }
                        else if (tutorialButtonGrowShrink && !tutorialButtonWrongPress && ((controllerButtonNumberOfIndicesInUse == 1 && controllerButtonIndicesInUse[0] == i) || (controllerButtonIndicesInUse[tutorialNextButtonIndex] == i)))
                        {
                            // With no wrong press, the pulse goes to the only in-use button, or
                            // else to the button at tutorialNextButtonIndex. The second test runs
                            // whenever the first fails, so tutorialNextButtonIndex must be a valid
                            // index into controllerButtonIndicesInUse.
                            pointSpriteBatchTopLayer.Draw(controllerFaceButtonTex, controllerButtonPositions[j + 2] + controllerButtonPositionsBottomRightCornerOffset, new Rectangle((int)ButtonIndicatorLocation.X + ((i + 2) % 4 * 11), (int)ButtonIndicatorLocation.Y, 10, 10), Color.White, 0,
                            new Vector2(5, 5), controllerIndicatorScale * ScreenRatioReductionMultiplier + tutorialButtonIconScaleChange, SpriteEffects.None, 0);
                        }
                        else
                        {
                            // Any button not picked by the tutorial cases gets the plain glyph at
                            // the base scale, with no scale change added.
                            pointSpriteBatchTopLayer.Draw(controllerFaceButtonTex, controllerButtonPositions[j + 2] + controllerButtonPositionsBottomRightCornerOffset, new Rectangle((int)ButtonIndicatorLocation.X + ((i + 2) % 4 * 11), (int)ButtonIndicatorLocation.Y, 10, 10), Color.White, 0,
                            new Vector2(5, 5), controllerIndicatorScale * ScreenRatioReductionMultiplier, SpriteEffects.None, 0);
                        }

                        // A correct-press flash draws the 17 by 17 region at (42,341), centred at
                        // 8.5, over the glyph of tutorialButtonFlashIndex.
                        if (tutorialButtonIconFlashCorrect && tutorialButtonFlashIndex == i)
                        {
                            pointSpriteBatchTopLayer.Draw(controllerFaceButtonTex, controllerButtonPositions[j + 2] + controllerButtonPositionsBottomRightCornerOffset, new Rectangle(42, 341, 17, 17), Color.White, 0,
                            new Vector2(8.5f, 8.5f), controllerindicatorScaleG * ScreenRatioReductionMultiplier + tutorialButtonIconScaleChange, SpriteEffects.None, 0);
                        }
                        // The wrong-press flash uses the region at (60,341) on the button after
                        // the expected one. This is a separate if, so both flashes can draw in the
                        // same frame.
                        if (tutorialButtonIconFlashWrong && ((controllerButtonIndicesInUse[0] + 1) % 4) == i)
                        {
                            pointSpriteBatchTopLayer.Draw(controllerFaceButtonTex, controllerButtonPositions[j + 2] + controllerButtonPositionsBottomRightCornerOffset, new Rectangle(60, 341, 17, 17), Color.White, 0,
                            new Vector2(8.5f, 8.5f), controllerindicatorScaleG * ScreenRatioReductionMultiplier + tutorialButtonIconScaleChange, SpriteEffects.None, 0);
                        }
                    }
                    else
                    {
                        pointSpriteBatchTopLayer.Draw(controllerFaceButtonTex, controllerButtonPositions[j + 2] + controllerButtonPositionsBottomRightCornerOffset, new Rectangle((i + 2) % 4 * 11, 13 * 24, 10, 10), Color.White, 0,
                        new Vector2(5, 5), controllerindicatorScaleG * ScreenRatioReductionMultiplier, SpriteEffects.None, 0);
                    }
                }
            }
        }
        /// <summary>
        /// On a dual screen this draws only on viewports other than 0, while the controller buttons
        /// skip viewport 1, so the two end up on different screens. The speech bubble is always
        /// drawn first. ReadingMode 2 then draws a fixed icon, mode 0 draws text, and modes 1 and 3
        /// draw a distance-field glyph.
        /// </summary>
        public void DrawRomanjiToScreen()
        {
            if (SplitScreenController.CurrentViewport == 0 && FlagSettings.Platform_DualScreen)
            {
                return;
            }
            if (!PlayerDead && DrawRomanji)
            {
                float speechBubbleScale = ScreenResolution.X / 500f;
                // The bubble sits at 60% of the width and 42% of the height, scaled by width/500
                // and drawn white at 80% opacity.
                spriteBatch.Draw(tSpeechBubble, new Vector2(ScreenResolution.X * 0.6f, ScreenResolution.Y * 0.42f), null, 
                    Color.White*0.8f, 0, new Vector2(tSpeechBubble.Width / 2, tSpeechBubble.Width / 2), speechBubbleScale, SpriteEffects.None, 0.0f);
                
                // Mode 2 draws a fixed 34 by 29 region in black at 80%, scaled by width/182. It
                // never reads CurrentCharacters, so a -1 index does no harm here.
                if (ReadingMode == 2)
                {
                    pointSpriteBatchTopLayer.Draw(tMissionModeButton, new Vector2(ScreenResolution.X * 0.6f, ScreenResolution.Y * 0.42f), new Rectangle(41, 360, 34, 29),
                        Color.Black * 0.8f, 0, new Vector2(34 / 2f, 29 / 2f), ScreenResolution.X / 182f, SpriteEffects.None, 0.0f);
                }
                else
                {
                    // In every mode except 2, CurrentRomanjiInArraytoDraw must be a valid index
                    // into CurrentCharacters whenever DrawRomanji is true.
                    int LocalCS = CurrentCharacters[CurrentRomanjiInArraytoDraw].CharacterSet;
                    // Mode 0 folds sets 4 to 6 down to 1 to 3 and then subtracts 1, giving a
                    // language slot from 0 to 2. For example, set 5 becomes 2 and then 1.
                    if (ReadingMode == 0)
                    {
                        if (LocalCS > 3)
                        {
                            LocalCS -= 3;
                        }
                        LocalCS -= 1;


                    }
                    else if (ReadingMode == 3)
                    {
                        // Mode 3 swaps the two halves: sets 1 to 3 become 4 to 6, and sets 4 to 6
                        // become 1 to 3. For example, set 2 becomes 5.
                        if (LocalCS < 4)
                        {
                            LocalCS += 3;
                        }
                        else
                        {
                            LocalCS -= 3;
                        }

                    }
                    int characterIndex = CurrentCharacters[CurrentRomanjiInArraytoDraw].StoredCharacter;
                    // The original set value is tested here, not LocalCS, so a set 0 character
                    // draws only the bubble in every mode.
                    if (CurrentCharacters[CurrentRomanjiInArraytoDraw].CharacterSet > 0)
                    {
                        if (ReadingMode == 0)
                        {
                            string LocalStringToDraw = Button.characterstrings[characterIndex].ReturnLanguage(LocalCS);

                            // Text is scaled by width/1200, which gives 1.6 at 1920 wide. It is
                            // drawn at 40% of the height, just above the bubble's 42% centre.
                            DrawJustifiedText(LocalStringToDraw,
                        (ScreenResolution.X / 1200f), new Vector2(ScreenResolution.X * 0.6f, ScreenResolution.Y * 0.4f),
                        Color.Black, 1.0f, false, ScreenResolution);
                        }
                        else if (ReadingMode > 0)
                        {
                            // Sets 3 and 6 divide by 400 instead of 250, so their glyphs draw
                            // smaller. At 2000 wide that is scale 5 instead of 8.
                            float extrascalevalue = 250;
                            if (LocalCS == 3 || LocalCS == 6)
                            {
                                extrascalevalue = 400;
                            }
                            
                            if (ReadingMode == 1)
                            {
                                // The font is distancefonts[LocalCS − 1] and the text is language
                                // slot LocalCS + 2. For example, LocalCS 1 uses font 0 and slot 3.
                                // In mode 1, LocalCS is unchanged, so sets 1 to 6 use fonts 0 to
                                // 5.
                                hiraganaSpriteBatch.DrawString(distancefonts[LocalCS-1], Button.characterstrings[characterIndex].ReturnLanguage(LocalCS+2), ScreenResolution.X * 0.6f, ScreenResolution.Y * 0.4f,  ScreenResolution.X / extrascalevalue, DistanceFontAlign.Center, Color.Black);
                            }
                            // Makes the same call as mode 1, but LocalCS has already been swapped
                            // to the other half. ReadingMode values above 3 pass the mode check
                            // above but draw no glyph.
                            if (ReadingMode == 3)
                            {
                                hiraganaSpriteBatch.DrawString(distancefonts[LocalCS - 1], Button.characterstrings[characterIndex].ReturnLanguage(LocalCS + 2), ScreenResolution.X * 0.6f, ScreenResolution.Y * 0.4f, ScreenResolution.X / extrascalevalue, DistanceFontAlign.Center, Color.Black);
                            }
                            
                        }
                        
                    }
                }

            }
        }
    }
}
