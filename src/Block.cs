/*
 * Moves one note block along the bottom of the screen in time with the song and draws it with an
 * optional character hint. A block cycles through SetUpForSpawn and bActive: SetUpBoxForSpawning
 * queues a character on an idle block, SpawnBox activates it at the right edge and fixes its hint
 * alpha and song times, and Update moves it until it passes the left edge, which makes it idle
 * again. DrawBlocks draws active blocks only.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Hirigana_Beat
{
    class Block : GameObject
    {
        /// <summary>
        /// Chooses the movement in Update: true places the block from the audio position, false
        /// adds ScrollSpeed.X each call. SpawnBox stores the song times only when true.
        /// </summary>
        private bool isNewBlockCode = true;

        public bool SetUpForSpawn = false;
        public int SpawnOrder = 0;

        /// <summary>
        /// StoredCharacter indexes Progress, ButtonArray and Button.characterstrings; CharacterSet
        /// picks how DrawBlocks renders it.
        /// </summary>
        private Game1.StructCharacterArray Character;

        public float HelperAlpha = 0;

        private float HelperScale;
        
        /// <summary>
        /// Song times in the units of the AudioPosition passed to Update: the block is at the right
        /// edge at spawnTime and at the screen centre at eventTime.
        /// </summary>
        public float eventTime = 0;
        public float spawnTime = 0;


        public Block(Texture2D Sprite)
        {
            tSprite = Sprite;
            bActive = false;
            fRed = 128;
            fGreen = 128;
            fBlue = 128;
            fTargetAlpha = 1.0f;
            fAlpha = 1.0f;
            DrawRect = new Rectangle(528, 504, 16, 16);
            DrawtoRectangle = true;
        }

        public void resetbox()
        {
            bActive = false;
            SetUpForSpawn = false;
        }

        public void SetBoxHeight(Vector2 ScreenResolution)
        {
            float fYOffset = 3.0f;

            if (bActive)
            {
                // With height 480 and scale 2 the block's Y is 480 - (16 + 3) * 2 = 442.
                vLocation.Y = ScreenResolution.Y - ((16 + fYOffset) * scale);
            }
        }

        public virtual bool SpawnBox(Vector2 ScreenResolution, int[] Progress, int Difficulty_Arcade_Normal_Hard,
          float MissionAlpha, bool Mode_TutorialMode, float songSpawnTime, float songEventTime)
        {
            float fYOffset = 3.0f;
            bool Spawned = false;
            // Only a queued, idle block spawns, and Spawned is true just on that call; a repeat
            // call before the block goes idle does nothing.
            if (SetUpForSpawn == true && bActive == false)
            {
                // Size follows screen width: 800 wide gives scale 2, so the 16-unit block is drawn
                // 32 pixels wide.
                scale = ScreenResolution.X / 400;

                vLocation = new Vector2(ScreenResolution.X, ScreenResolution.Y - ((16 + fYOffset) * scale));


                bActive = true;
                Spawned = true;
                SetUpForSpawn = false;

                HelperScale = ScreenResolution.X / 800 / 2;
              
                // The hint fades as progress on the stored character rises: below 25 gives 0.9,
                // below 50 gives 0.6, below 75 gives 0.3, and 75 or more hides it.
                if (Progress[Character.StoredCharacter] < 75)
                {
                    if (Progress[Character.StoredCharacter] < 25)
                    {
                        HelperAlpha = 0.9f;
                    }
                    else
                    {
                        if (Progress[Character.StoredCharacter] < 50)
                        {
                            HelperAlpha = 0.6f;
                        }
                        else
                        {
                            if (Progress[Character.StoredCharacter] < 75)
                            {
                                HelperAlpha = 0.3f;
                            }
                        }
                    }
                }
                else
                {
                    HelperAlpha = 0;
                }

                // Later checks override progress: difficulty 3 takes MissionAlpha, and tutorial
                // mode, checked last, shows the hint fully.
                if (Difficulty_Arcade_Normal_Hard == 3)
                {
                    HelperAlpha = MissionAlpha;
                }

                if (Mode_TutorialMode == true)
                {
                    HelperAlpha = 1f;
                }

                if (isNewBlockCode == true)
                {
                    spawnTime = songSpawnTime;
                    eventTime = songEventTime;
                }
            }

            return Spawned;
        }

        public bool SetUpBoxForSpawning(int NextCharacter, int CharacterSet, int spawnorder)
        {
            bool SetUp = false;

            if (bActive == false && SetUpForSpawn == false)
            {
                SetUpForSpawn = true;
                SetUp = true;

                Character.StoredCharacter = NextCharacter;
                Character.CharacterSet = CharacterSet;
                SpawnOrder = spawnorder;
            }

            return SetUp;
        }

        public void NewBoxMovement(float AudioPosition, Vector2 screenResolution, Vector2 ScrollSpeed, bool songOver, bool playerDead)
        {
            if (!songOver && !playerDead )
            {
                // t runs from 0 at spawnTime to 1 at eventTime, so X = W - t * W / 2: with W 800,
                // spawn 1000, event 3000 and audio 2000, t is 0.5 and X is 600. Past eventTime t
                // exceeds 1 and the block keeps moving left.
                float t = (AudioPosition - spawnTime) / (eventTime - spawnTime);
                vLocation.X = screenResolution.X + 
                    (t  * ((screenResolution.X / 2.0f) - screenResolution.X));
            }
            else
            {
                // After the song ends or the player dies, the block drifts by ScrollSpeed.X per
                // call instead.
                vLocation.X += ScrollSpeed.X;
            }
        }

        /// <summary>
        /// Hides GameObject.Update via new, so a call through a GameObject reference runs the base
        /// method, not this one.
        /// </summary>
        public virtual new void Update(Vector2 ScrollSpeed, float DeltaTime, float AudioPosition, Vector2 screenResolution, bool songOver, bool playerDead)
        {
            if (bActive == true)
            {
                if (isNewBlockCode == false)
                {
                    vLocation.X += ScrollSpeed.X;
                }
                else
                {
                    NewBoxMovement(AudioPosition, screenResolution, ScrollSpeed, songOver, playerDead);
                }

                // Once past the left edge by one block width (16 * scale) the block goes idle and
                // can be queued again.
                if (vLocation.X < -16 * scale)
                {
                    bActive = false;
                    SetUpForSpawn = false;
                }
            }

            UpdateColours(DeltaTime);
        }

        public void DrawBlocks(SpriteBatch spritebatch, Vector2 VerticalScrollDrawOffset, Button[] ButtonArray,
            Texture2D GestureSheet, DistanceFontSpriteBatch hiraganaSpriteBatch, DistanceFont[] distancefonts,
            Vector2 ScreenResolution, float PositionMultiplier)
        {
            if (bActive == true)
            {
                Draw(spritebatch, tSprite, new Vector2(vLocation.X + VerticalScrollDrawOffset.X, vLocation.Y + VerticalScrollDrawOffset.Y) * PositionMultiplier, scale * PositionMultiplier, 0f, DrawtoRectangle);

                if (Character.CharacterSet == 0)
                {
                    // DrawRect is swapped for this call and restored afterwards, so the block's
                    // own source rectangle is intact for the next Draw.
                    Rectangle OldRect = DrawRect;
                    DrawRect = new Rectangle(529, 152, 64, 64);
                    // Set 0 draws the gesture icon from the matching button's source rectangle,
                    // regardless of HelperAlpha.
                    DrawCustomColourNonUniformRectangle(spritebatch, GestureSheet, new Vector2(vLocation.X + VerticalScrollDrawOffset.X, vLocation.Y + VerticalScrollDrawOffset.Y) * PositionMultiplier, new Vector2(HelperScale, HelperScale) * PositionMultiplier, Color.White, 0.9f, 0.0f, ButtonArray[Character.StoredCharacter].DrawRect, this.DrawOrigin);
                
                    DrawRect = OldRect;
                }
                else
                {
                    // Other sets draw text centred 8 * scale in from vLocation, half of the
                    // 16-unit block, using font CharacterSet - 1 and language CharacterSet + 2;
                    // sets 3 and 6 use half the hint scale.
                    if (HelperAlpha > 0.0f)
                    {
                        if (Character.CharacterSet == 3 || Character.CharacterSet == 6)
                        {
                            hiraganaSpriteBatch.DrawString(distancefonts[Character.CharacterSet - 1], Button.characterstrings[Character.StoredCharacter]
                                .ReturnLanguage(Character.CharacterSet + 2),
                                PositionMultiplier * (vLocation.X + 8 * scale + VerticalScrollDrawOffset.X),
                                PositionMultiplier * (vLocation.Y + 8 * scale + VerticalScrollDrawOffset.Y), HelperScale * 0.5f * PositionMultiplier,
                                DistanceFontAlign.Center, Color.White * HelperAlpha);
                        }
                        else
                        {
                            hiraganaSpriteBatch.DrawString(distancefonts[Character.CharacterSet - 1], Button.characterstrings[Character.StoredCharacter]
                                .ReturnLanguage(Character.CharacterSet + 2),
                                PositionMultiplier * (vLocation.X + 8 * scale + VerticalScrollDrawOffset.X),
                                PositionMultiplier * (vLocation.Y + 8 * scale + VerticalScrollDrawOffset.Y), HelperScale * PositionMultiplier,
                                DistanceFontAlign.Center, Color.White * HelperAlpha); 
                        }
                    }                   
                }
            }
        }
    }
}
