/*
 * Shows an animated status line while a purchase or a restore of content is waiting for its
 * outcome, then shows the outcome briefly. A Start method raises a flag and resets the dot
 * animation. A Stop method records success or failure. UpdatePurchaseMessage cycles the trailing
 * dots, then clears both flags after a hold. DrawPurchseMessage chooses the localized text from
 * the flags, the result code and the current frame, and gives purchase priority over restore when
 * both are active.
 */
using Hirigana_Beat.Engine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Hirigana_Beat
{
    class PurchasingDelay : GameObject
    {
        /// <summary>
        /// Time each dot frame lasts, in the same units as DeltaTime.
        /// </summary>
        private float DefaultFrameTime = 0.3f;
        private float FrameTimer;
        /// <summary>
        /// Dot frame from 0 to 3, which picks how many trailing dots the waiting message shows.
        /// </summary>
        private int Frame;

        /// <summary>
        /// Purchase result code: 0 means waiting, 1 means success and 2 means failure.
        /// </summary>
        private int Wait_Sucess_Fail;
        /// <summary>
        /// Restore result code, using the same 0, 1 and 2 meaning as Wait_Sucess_Fail.
        /// </summary>
        private int Restore_Wait_Sucess_Fail;

        /// <summary>
        /// Restore flag, kept separate from the inherited bActive that marks a purchase, so both
        /// can run at once.
        /// </summary>
        private bool RestoreActive;

        //--------------------------------------------------------------------------------

        public PurchasingDelay()
        {
            RestoreActive = false;
        }

        //--------------------------------------------------------------------------------

        public void StartRestoreMessage()
        {
            // Resets the shared FrameTimer and Frame, so starting a restore during a purchase also
            // restarts the purchase dot cycle.
            RestoreActive = true;
            FrameTimer = 0;
            Frame = 0;
            Restore_Wait_Sucess_Fail = 0;
            SetAlpha(false, 0.3f, 1, 0.2f);
        }

        //--------------------------------------------------------------------------------

        public void StartPurchaseMessage()
        {
            bActive = true;
            FrameTimer = 0;
            Frame = 0;
            Wait_Sucess_Fail = 0;
            SetAlpha(false, 0.3f, 1, 0.2f);
        }

        //--------------------------------------------------------------------------------

        public void StopRestoreMessage(bool Success)
        {
            // Only records the outcome. The flags stay raised until UpdatePurchaseMessage has held
            // the result message on screen.
            if(Success)
            {
                Restore_Wait_Sucess_Fail = 1;
            }
            else
            {
                Restore_Wait_Sucess_Fail = 2;
            }
        }

        //--------------------------------------------------------------------------------

        public void StopPurchaseMessage(bool Success)
        {
            if (Success)
            {
                Wait_Sucess_Fail = 1;
            }
            else
            {
                Wait_Sucess_Fail = 2;
            }
        }

        //--------------------------------------------------------------------------------

        public void UpdatePurchaseMessage(float DeltaTime)
        {
            if (bActive || RestoreActive)
            {
                UpdateColours(DeltaTime);

                FrameTimer += DeltaTime;

                // The animation keeps running while any active operation is still waiting. The
                // hold branch below is reached only when every active operation has a result.
                if ((bActive && Wait_Sucess_Fail == 0) || (RestoreActive && Restore_Wait_Sucess_Fail == 0))
                {
                    // The overshoot is subtracted rather than zeroed, so frame timing does not
                    // drift. FrameTimer therefore stays below about 0.3 while waiting.
                    if (FrameTimer > DefaultFrameTime)
                    {
                        FrameTimer -= DefaultFrameTime;
                        Frame++;

                        SetAlpha(false, 0.3f, 1, 0.8f);

                        // With a 0.3 frame time the four dot states repeat every 1.2.
                        if (Frame > 3)
                        {
                            Frame = 0;
                        }
                    }
                }

                else if (FrameTimer > 2)
                {
                    // FrameTimer is not reset when a result arrives, so the hold counts on from
                    // its leftover value of up to about 0.3. The result therefore stays visible
                    // for roughly 1.7 to 2 units before both flags clear.
                    FrameTimer = 0;
                    bActive = false;
                    RestoreActive = false;
                }

            }
        }

        //--------------------------------------------------------------------------------

        public void DrawPurchseMessage(Vector2 ScreenResolution, SpriteFont BigFont, SpriteBatch spritebatch)
        {
            if (bActive || RestoreActive)
            {
                // Text size scales with screen width: a 1280-wide screen gives about 0.142.
                float TextWidthMult = ScreenResolution.X / 9000;

                // The purchase line sits at 94% of the height and the restore line at 90%, so the
                // two do not overlap when both are shown.
                Vector2 StringLocation = new Vector2((ScreenResolution.X) * 0.35f, ScreenResolution.Y  * 0.94f);
                Vector2 RestoreStringLocation = new Vector2((ScreenResolution.X) * 0.35f, ScreenResolution.Y * 0.9f);

                // When both operations are active, only the purchase text is drawn here.
                if (bActive)
                {

                    if (Wait_Sucess_Fail == 0)
                    {

                        if (Frame == 0)
                        {
                            DrawTextWithDropShadow(Localization.GetText("Attempting to purchase content", 117), TextWidthMult, StringLocation, Color.White, fAlpha, BigFont, spritebatch, ScreenResolution, true);
                        }

                        else if (Frame == 1)
                        {
                            DrawTextWithDropShadow(Localization.GetText("Attempting to purchase content.", 118), TextWidthMult, StringLocation, Color.White, fAlpha, BigFont, spritebatch, ScreenResolution, true);
                        }

                        else if (Frame == 2)
                        {
                            DrawTextWithDropShadow(Localization.GetText("Attempting to purchase content..", 119), TextWidthMult, StringLocation, Color.White, fAlpha, BigFont, spritebatch, ScreenResolution, true);
                        }

                        else if (Frame == 3)
                        {
                            DrawTextWithDropShadow(Localization.GetText("Attempting to purchase content...", 120), TextWidthMult, StringLocation, Color.White, fAlpha, BigFont, spritebatch, ScreenResolution, true);
                        }
                    }

                    else
                    {
                        if (Wait_Sucess_Fail == 1)
                        {
                            // Result text is drawn at full alpha in green or red, ignoring the
                            // faded fAlpha used by the waiting text. The success text starts
                            // further right, at 80% of the width, and the failure text at 64%.
                            DrawTextWithDropShadow(Localization.GetText("Success.", 121), TextWidthMult, new Vector2((ScreenResolution.X) * 0.80f, StringLocation.Y), Color.Green, 1, BigFont, spritebatch, ScreenResolution, true);
                        }

                        else if (Wait_Sucess_Fail == 2)
                        {
                            DrawTextWithDropShadow(Localization.GetText("Purchase Failed.", 122), TextWidthMult, new Vector2((ScreenResolution.X) * 0.64f, StringLocation.Y), Color.Red, 1, BigFont, spritebatch, ScreenResolution, true);
                        }
                    }
                }

                else
                {
                    if (Restore_Wait_Sucess_Fail == 0)
                    {

                        if (Frame == 0)
                        {
                            DrawTextWithDropShadow(Localization.GetText("Attempting to restore content", 123), TextWidthMult, RestoreStringLocation, Color.White, fAlpha, BigFont, spritebatch, ScreenResolution, true);
                        }

                        else if (Frame == 1)
                        {
                            DrawTextWithDropShadow(Localization.GetText("Attempting to restore content.", 124), TextWidthMult, RestoreStringLocation, Color.White, fAlpha, BigFont, spritebatch, ScreenResolution, true);
                        }

                        else if (Frame == 2)
                        {
                            DrawTextWithDropShadow(Localization.GetText("Attempting to restore content..", 125), TextWidthMult, RestoreStringLocation, Color.White, fAlpha, BigFont, spritebatch, ScreenResolution, true);
                        }

                        else if (Frame == 3)
                        {
                            DrawTextWithDropShadow(Localization.GetText("Attempting to restore content...", 126), TextWidthMult, RestoreStringLocation, Color.White, fAlpha, BigFont, spritebatch, ScreenResolution, true);
                        }
                    }

                    else
                    {
                        if (Restore_Wait_Sucess_Fail == 1)
                        {
                            DrawTextWithDropShadow(Localization.GetText("Restored.", 127), TextWidthMult, new Vector2((ScreenResolution.X) * 0.80f, RestoreStringLocation.Y), Color.Green, 1, BigFont, spritebatch, ScreenResolution, true);
                        }

                        else if (Restore_Wait_Sucess_Fail == 2)
                        {
                            DrawTextWithDropShadow(Localization.GetText("Restored Failed.", 128), TextWidthMult, new Vector2((ScreenResolution.X) * 0.64f, RestoreStringLocation.Y), Color.Red, 1, BigFont, spritebatch, ScreenResolution, true);
                        }
                    }
                }
            }
        }
    }
}
