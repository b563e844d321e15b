/*
 * Runs the "ULTRA-MODE" level menu and then its game. A grid of framed level buttons takes taps. A
 * tap that a button consumes switches the state to game setup, and the next part of the same
 * update creates the game loop and runs it. The title fades in or out toward a target alpha, and
 * the game loop is drawn only after it exists.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace Hirigana_Beat
{
    class TetrisMode
    {
        /// <summary>
        /// Static, so its value is shared across all instances.
        /// </summary>
        public static int ActiveTetrisLevel;

        private List<FramedButton> framedtetrisbuttons = new List<FramedButton>();
        private float ScreenTimer;
        private float LogoAl;
        private float LogoTargetAl;
        private TetrisModeState tModeState;
        TetrisGameLoop tetrisgameloop;

        /// <summary>
        /// Resets the menu: the page 0 buttons are added, the title starts invisible and fades in,
        /// and the state returns to the menu.
        /// </summary>
        public void SetUpTetrisMode(Vector2 ScreenResolution)
        {
            SetUpButtons(0, ScreenResolution);
            ScreenTimer = 0;
            LogoTargetAl = 1;
            LogoAl = 0;
            tModeState = TetrisModeState.TetrisMenu;
        }

        //@note this is mostly a direct clone of the advance mode page system.
        public void SetUpButtons(int Page, Vector2 ScreenResolution)
        {
            // The grid is 8 columns by 4 rows. For a 960-pixel width, Xcell = 960 / (8 + 1) ≈
            // 106.7, and for a 544-pixel height, Ycell = 544 / (4 + 1.5) ≈ 98.9.
            float x = 8, y = 4;
            float Cellbuffer = 0.5f;
            float Xcell = (ScreenResolution.X / (x + Cellbuffer * 2));
            float YBuffer = 0.75f;
            float Ycell = (ScreenResolution.Y / (y + YBuffer * 2));

            for (int YLevelCounter = 0; YLevelCounter < y; YLevelCounter++)
            {
                for (int XLevelCounter = 0; XLevelCounter < x; XLevelCounter++)
                {
                    // Levels are numbered from 1, with 32 per page. For example, page 0, row 1,
                    // column 2 gives 0 + 1 + 8 + 2 = 11.
                    int Level = (int)(Page * x * y + 1 + YLevelCounter * x + XLevelCounter);
                    // This works out to X = Xcell * (1 + column) and Y = Ycell * (1.25 + row).
                    // Column 0 sits one cell in from the left edge and row 0 sits 1.25 cells down.
                    Vector2 NewLocation = new Vector2((Xcell * 0.5f) + (Xcell * Cellbuffer) + (Xcell * XLevelCounter), (Ycell * 0.5f) + (YBuffer * Ycell) + (Ycell * YLevelCounter));
                    FramedButton FrameButton = new FramedButton(ButtonResult.PlayTetrisLevel, NewLocation, false, 2, ScreenResolution, true);
                    FrameButton.LevelIndex = Level;
                    FrameButton.SetButtonName();
                    framedtetrisbuttons.Add(FrameButton);
                }
            }
        }

        public void UpdateTetrisMode(float DeltaTime, ref Vector2 GestureTapLocation, out bool GameStarted, System.Random Rnd, Vector2 ScreenResolution, Game1 Game1Instance)
        {
            GameStarted = false;
            // The tap is wrapped in a one-element array so that UpdateButton can change it through
            // the ref. A changed value means a button used the tap.
            Vector2[] holder = new Vector2[1];

            holder[0] = GestureTapLocation;

            foreach (FramedButton Fb in framedtetrisbuttons)
            {     
                // Once one button reports a press, the remaining buttons are not updated in this
                // frame.
                if (!GameStarted) // Check if a song button has been pressed if it's not already been detected, if it has in previous loop just skip it until it's not being updated anymore.
                    GameStarted = Fb.UpdateButton(ref holder, DeltaTime);
            }

            // A consumed tap fades the title out, moves the buttons off screen and starts game
            // setup, then passes the changed tap back to the caller.
            if (holder[0] != GestureTapLocation)
            {
                Transition(false, 0, true);
                tModeState = TetrisModeState.TetrisGameSetUp;

                GestureTapLocation = holder[0];
            }

            updateLogoAlpha(DeltaTime);

            switch (tModeState)
            {
                case TetrisModeState.TetrisGameSetUp: //first frame of tetris mode gets called to avoid crash
                case TetrisModeState.TetrisGame:

                    // The game loop is created here, on the first update after the state change.
                    // Until then tetrisgameloop is null, which is why drawing checks for the
                    // TetrisGame state.
                    if (tModeState == TetrisModeState.TetrisGameSetUp)
                    {
                        SetUpTetrisGame(Rnd,ScreenResolution);
                        tModeState = TetrisModeState.TetrisGame;
                    }
                    tetrisgameloop.UpdateTetrisGameLoop(ref GestureTapLocation, DeltaTime, Rnd, ScreenResolution, Game1Instance);

                    break;
            }
        }

        /// <summary>
        /// Fades in at 1 alpha per second and out at 2 per second. From 0, fading to full takes 1
        /// s, and fading out takes 0.5 s. Clamping makes the alpha land exactly on 0 or 1, which
        /// ends the adjustment.
        /// </summary>
        public void updateLogoAlpha(float DeltaTime)
        {
            if (LogoAl != LogoTargetAl)
            {
                if (LogoTargetAl > LogoAl)
                    LogoAl += DeltaTime;
                else
                    LogoAl -= DeltaTime*2;

                LogoAl = MathHelper.Clamp(LogoAl, 0, 1);
            }
        }

        public void SetUpTetrisGame(Random Rnd, Vector2 ScreenResolution)
        {
            tetrisgameloop = new TetrisGameLoop(Rnd, ScreenResolution);
        }

        public void Transition(bool BackTomenu, int NextPage, bool ToGame)
        {
            // The title fades out when the player goes to the game or back to the menu. The
            // buttons leave the screen in every case.
            if (BackTomenu || ToGame)
                LogoTargetAl = 0;
            foreach (FramedButton Fb in framedtetrisbuttons)
                Fb.LerpOffScreen();      
        }

        public void DrawTetrisMode(DistanceFontSpriteBatch hiraganaSpriteBatch, DistanceFont[] distancefonts, Vector2 ScreenResolution, SpriteFont BigFont, SpriteBatch pointSpriteBatch, Texture2D tMihiroWalkcycle, float LogoAlpha, Texture2D WhitePixel)
        {
            // The title scale is the screen width divided by 700, so a width of 1400 draws it at
            // 2×. Its alpha comes from LogoAl.
            TextFunctions.DrawJustifiedText("ULTRA-MODE", ScreenResolution.X / 700, new Vector2(ScreenResolution.X * 0.24f, ScreenResolution.Y * 0.08f), Color.White,LogoAl, BigFont, pointSpriteBatch, ScreenResolution, true, true);
            hiraganaSpriteBatch.DrawString(distancefonts[1], "あ", ScreenResolution.X * 0.5f, ScreenResolution.Y * 0.5f, 0.5f, DistanceFontAlign.Center, Color.White);
            foreach (FramedButton Fb in framedtetrisbuttons)
                Fb.DrawButton(pointSpriteBatch,tMihiroWalkcycle, BigFont, ScreenResolution);
            if (tModeState == TetrisModeState.TetrisGame)
               tetrisgameloop.DrawTetrisLoop(hiraganaSpriteBatch, distancefonts, ScreenResolution, WhitePixel,pointSpriteBatch);
        }
    }
}
