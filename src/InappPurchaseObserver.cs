/*
 * Simulates a store for in-app purchases as a drawable component that adds itself to the game's
 * components when it is built. Purchase starts one active request or queues any other identifier.
 * Update advances the timer and reports the result back to Game1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Hirigana_Beat
{
    partial class Game1
    {
        // This is a fake in-app purchase observer that resolves a purchase after 3 seconds, succeeding or failing at random.
        class InAppPurchaseObserver : DrawableGameComponent
        {
            Game1 game1;
            string active;
            float time;
            System.Random random;
            Microsoft.Xna.Framework.Graphics.SpriteFont font;
            float failtimer;
            Microsoft.Xna.Framework.Graphics.SpriteBatch sb;

            public void RestorePurchases()
            {

            }

            List<string> failed = new List<string>();

            /// <summary>
            /// The component registers itself with game1.Components, so constructing it is enough
            /// for it to start receiving Update and Draw calls.
            /// </summary>
            public InAppPurchaseObserver(Game1 game1)
                : base(game1)
            {
                this.game1 = game1;

                random = new System.Random();

                game1.Components.Add(this);
            }

            public override void Update(GameTime gameTime)
            {
                base.Update(gameTime);

                if (font == null)
                    Initialize();

                // failtimer counts down to zero and never below it; it is set to 3 seconds after a
                // failed purchase.
                if (failtimer > 0)
                    failtimer = Math.Max(0, failtimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

                if (active != null)
                {
                    time += (float)gameTime.ElapsedGameTime.TotalSeconds;

                    // When more than 3 seconds have passed, the active request is settled. Every
                    // queued identifier is then reported as failed, and both the active request
                    // and the queue are cleared.
                    if (time > 3)
                    {
                        if (random.NextDouble() < 0.5)
                            game1.OnPurchaseComplete(active, false);
                        else
                        {
                            game1.OnPurchaseFailed(active);
                            failtimer = 3;
                        }

                        foreach (string identifier in failed)
                            game1.OnPurchaseFailed(identifier);

                        active = null;
                        failed.Clear();
                    }
                }
            }

            public override void Draw(GameTime gameTime)
            {
                base.Draw(gameTime);

                if (failtimer > 0)
                {
                    if (font == null)
                    {
                        font = game1.Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("SpriteFont1");
                        sb = new Microsoft.Xna.Framework.Graphics.SpriteBatch(game1.GraphicsDevice);
                    }

                    sb.Begin();
                    sb.End();
                }
            }

            /// <summary>
            /// Calling again with the active identifier restarts its 3-second timer. A different
            /// identifier is queued and will fail when the active one settles.
            /// </summary>
            public void Purchase(string identifier)
            {
                if (active == null || active == identifier)
                {
                    active = identifier;
                    time = 0;
                }
                else
                {
                    failed.Add(identifier);
                }
            }
        }
    }
}
