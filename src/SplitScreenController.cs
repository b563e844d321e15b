/*
 * Builds the viewport list for the current platform and renders the game once per viewport.
 * Single-screen builds get one full-window viewport. Dual-screen builds get a top and a bottom
 * viewport: 3DS and Wii U sizes are multiplied by WindowsScreenResZoom, while other dual-screen
 * targets use fixed pixel sizes. BeginRenderSplitScreen opens the four sprite batches, points the
 * device at each viewport, runs Game1's draw loop and closes the batches. On dual-screen runs it
 * also updates Game1.ScreenResolution and the stored top and bottom screen sizes. CurrentViewport
 * is internal static, so it can be read during the draw loop.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Hirigana_Beat
{
    class SplitScreenController
    {

        
        internal static int CurrentViewport = 0;
        /// <summary>
        /// Multiplies the 3DS and Wii U viewport sizes and offsets; 1 keeps their native pixel
        /// sizes.
        /// </summary>
        internal static int WindowsScreenResZoom=1;
        internal static int TopScreenOffsetFor3DS=80;
        /// <summary>
        /// Stays -1 until both screen sizes are known, then holds top height over bottom height:
        /// 240/240 = 1 on 3DS and 720/480 = 1.5 on Wii U.
        /// </summary>
        internal static float TopScreenMultiplierForWorld = -1;
        

       public List<Viewport> viewports;

       /// <summary>
       /// On two screens, takes the last viewport's size, the bottom one; throws if the list is
       /// empty. On one screen ScreenResolution is the play area that UpdateScreenResolution eases.
       /// </summary>
       public  void SetScreenRes()
        {
            if (viewports != null && FlagSettings.Platform_DualScreen)
            {
                Viewport lastViewport = viewports[viewports.Count - 1];

                Game1.ScreenResolution = new Vector2(lastViewport.Width, lastViewport.Height);

            }

        }

        public SplitScreenController(int ScreenWidth, int ScreenHeight)
        {
            viewports = new List<Viewport>();

            if (FlagSettings.Platform_DualScreen == false)
            {

                Viewport viewport1 = new Viewport();
                viewport1.X = 0;
                viewport1.Y = 0;
                viewport1.Width = ScreenWidth;
                viewport1.Height = ScreenHeight;
                viewports.Add(viewport1);
                return;

            }

            Viewport viewport2 = new Viewport();
             


            if (FlagSettings.PlatformIs3DS)
            {
                // 40 is (400 - 320) / 2, the inset that centres the 320-wide lower screen under
                // the 400-wide upper one. Unlike the viewport X below, it is not multiplied by the
                // zoom.
                Game1.SplitScreenLowerViewPortOffset = 40;
                viewport2.X = 0;
                viewport2.Y = 0;
                viewport2.Width = 400 * WindowsScreenResZoom;
                viewport2.Height = 240 * WindowsScreenResZoom;
                viewports.Add(viewport2);




                viewport2 = new Viewport();
                viewport2.X = 40 * WindowsScreenResZoom;
                viewport2.Y = 240 * WindowsScreenResZoom;
                viewport2.Width = 320 * WindowsScreenResZoom;
                viewport2.Height = 240 * WindowsScreenResZoom;
                viewports.Add(viewport2);

                return;
            }


              if (FlagSettings.PlatformIsWiiU)
            {
               
                viewport2.X = 0;
                viewport2.Y = 0;
                viewport2.Width = 1280 * WindowsScreenResZoom;
                viewport2.Height = 720 * WindowsScreenResZoom;
                viewports.Add(viewport2);

                viewport2 = new Viewport();

                // Centres the 854-wide lower screen: (1280 - 854) × 0.5 = 213 at zoom 1.
                Game1.SplitScreenLowerViewPortOffset = (int)((1280 * WindowsScreenResZoom - 854 * WindowsScreenResZoom) * .5f);
                  

                viewport2.X = (int)Game1.SplitScreenLowerViewPortOffset;
                viewport2.Y = 720 * WindowsScreenResZoom;
                viewport2.Width = 854 * WindowsScreenResZoom;
                viewport2.Height = 480 * WindowsScreenResZoom;
                viewports.Add(viewport2);

                return;
            }

            // Dual-screen targets other than 3DS and Wii U: a full-width top viewport 540 tall and
            // a fixed 640 by 360 lower viewport starting at y 540. None of these values are scaled
            // by the zoom.
            viewport2.X = 0;
            viewport2.Y = 0;
            viewport2.Width = ScreenWidth;
            viewport2.Height = 540;
            viewports.Add(viewport2);
            
           
            
            
            viewport2 = new Viewport();

            viewport2.X = 159;
            viewport2.Y = 540;
            viewport2.Width = 640;
            viewport2.Height = 360;
            viewports.Add(viewport2);
        }

        public void BeginRenderSplitScreen(GraphicsDevice GraphicsDevice, ref SpriteBatch pointSpriteBatch, ref SpriteBatch spriteBatch,
         ref SpriteBatch pointSpriteBatchTopLayer, ref DistanceFontSpriteBatch hiraganaSpriteBatch, Game1 Game1Instance,
            FPSCounter FpsCounter, float DeltaTime,SpriteFont BigFont)
        {
            
            
            // Reset on every call, so viewports are numbered from 0 each frame.
            CurrentViewport = 0;
            foreach (Viewport viewport in viewports)
            {
                if (FlagSettings.Platform_DualScreen)
                {
                    Game1.ScreenResolution = new Vector2(viewport.Width, viewport.Height);
                    Game1.SetUpScreenRatio();
                    if (CurrentViewport == 0)
                    {
                        Game1.SplitScreen_TopScreenSize = Game1.ScreenResolution;
                    }
                    else
                    {
                        // The bottom size is recorded only the first time, while the top size is
                        // rewritten on every pass.
                        if (Game1.SplitScreen_BottomScreenSize.X <= 0)
                        {
                            Game1.SplitScreen_BottomScreenSize = Game1.ScreenResolution;
                        }
                    }

                    // The ratio is computed once both sizes are known. On the first frame that
                    // happens on the bottom viewport's pass, after the top one has been stored.
                    if (Game1.SplitScreen_TopScreenSize.X > 0 && Game1.SplitScreen_BottomScreenSize.X > 0)
                    {
                        TopScreenMultiplierForWorld = Game1.SplitScreen_TopScreenSize.Y / Game1.SplitScreen_BottomScreenSize.Y;

                    }

                }


                // Deferred batches submit their sprites at End, and all four End calls happen
                // before the next viewport is assigned. That keeps each pass's sprites on its own
                // screen.
                pointSpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend,
                    SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);
                pointSpriteBatchTopLayer.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend,
                  SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);
                spriteBatch.Begin();
                hiraganaSpriteBatch.Begin();
                GraphicsDevice.Viewport = viewport;
                Game1Instance.DrawGameLoop();
               
                // Incremented after DrawGameLoop, so during drawing CurrentViewport equals the
                // index of the viewport in use.
                CurrentViewport++;
                pointSpriteBatch.End();

                spriteBatch.End();
                hiraganaSpriteBatch.End();
                pointSpriteBatchTopLayer.End();
               

            }
        }
        



    }
}
