/*
 * Shows three on-screen rates: draw rate, update rate and the lowest draw rate seen in a rolling
 * window of about ten seconds. UpdateFPS adds each update's delta to RenderTime. DrawFPS turns the
 * time gathered since the last draw into a rate and then sets it back to zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace Hirigana_Beat
{
    class FPSCounter : GameObject
    {
        private float RenderTime;
        private float LongestFrameTime;
        private float ClearLowestFrameRateTimer;

        /// <summary>
        /// RenderTime keeps adding up until the next DrawFPS call. If two updates of 0.01 s each
        /// come before one draw, the draw reports 1/0.02 = 50.
        /// </summary>
        public void UpdateFPS(float deltatime)
        {
            RenderTime += deltatime;
            ClearLowestFrameRateTimer += deltatime;

            // Once more than ten seconds have passed, the slowest-frame record is cleared so the
            // "Lowest" figure follows recent play.
            if(ClearLowestFrameRateTimer > 10)
            {
                ClearLowestFrameRateTimer = 0;
                LongestFrameTime = 0;
            }
        }

        public void DrawFPS(float DeltaTime, Game1 Game1Instance, SpriteFont Font, Vector2 ScreenRes, SpriteBatch spritebatch)
        {
            float scale = 0.14f;
            DrawTextWithDropShadow("FPS: " + 1 / RenderTime, Game1Instance.Rescale(scale), Game1Instance.Reposition(new Vector2(20, 20)), Color.White, 1, Font, spritebatch, ScreenRes, true);
            if (DeltaTime != RenderTime)//not bothering rendering the same thing twice for update and render
                DrawTextWithDropShadow("Update: " + 1 / DeltaTime, Game1Instance.Rescale(scale), Game1Instance.Reposition(new Vector2(20, 50)), Color.White, 1, Font, spritebatch, ScreenRes, true);

            if (RenderTime > LongestFrameTime)//so second counter counts slowest frame rendered over a 10 second span
                LongestFrameTime = RenderTime;

            DrawTextWithDropShadow("Lowest: " + 1 / LongestFrameTime, Game1Instance.Rescale(scale), Game1Instance.Reposition(new Vector2(20, 80)), Color.White, 1, Font, spritebatch, ScreenRes, true);
            // Reset after drawing so the next frame's time starts from zero.
            RenderTime = 0;
        }
    }
}
