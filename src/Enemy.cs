/*
 * Moves one enemy toward the player each frame, pushes it away for a short knockback after a hit,
 * and marks it inactive once its health runs out. Initialize must run first, because Width,
 * Height, Update and Draw all read the animation it assigns. Update copies Position into the
 * animation, so Draw shows the result of the latest Update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace raadx
{
    class Enemy
    {
        public int attack = 0;
		public int Bossmode = 0;
		public Animation EnemyAnimation;
        
        public Vector2 Position;
        public Vector2 PlayerPosition;
        
        public bool Active;
        public bool InBox;

        public int Health;
        public int Hit;
        public TimeSpan HitTime;
        public TimeSpan previousHitTime;
        public int Damage;

        public int Value;

        /// <summary>
        /// Pixels added per Update on each axis while chasing. The axes move independently, so a
        /// diagonal step covers more distance than a straight one.
        /// </summary>
        public float enemyMoveSpeed;

        public int Width
        {
            get { return EnemyAnimation.FrameWidth; }
        }

        public int Height
        {
            get { return EnemyAnimation.FrameHeight; }
        }

        public void Initialize(Animation animation, Vector2 position, int health, int damage, float enemyspeed)
        {
            EnemyAnimation = animation;

            Position = position;

            Active = true;
            InBox = false;

            Health = health;
            Hit = 0;
            previousHitTime = TimeSpan.Zero;
            HitTime = TimeSpan.FromSeconds(1);

            Damage = damage;

            enemyMoveSpeed = enemyspeed;

            Value = 100;
        }

        public void Update(GameTime gameTime, Vector2 playerposition)
        {
            PlayerPosition = playerposition;

            // Hit counts frames since the knockback began; once HitTime (one second from
            // Initialize) has passed since previousHitTime, the enemy resumes chasing.
            // previousHitTime follows the clock while Hit is 0, so the window is measured from
            // the hit.
            if (Hit == 0 || gameTime.TotalGameTime - previousHitTime > HitTime)
            {
                Hit = 0;
                previousHitTime = gameTime.TotalGameTime;
            }

            // A Bossmode of 2 or more skips both chase and knockback, so the enemy moves only if
            // other code changes Position.
            if (Hit == 0 && Bossmode < 2)
                {
                // The chase tests read the animation's position from the previous Update and
                // compare the frame's centre with a 32-pixel band starting at the player's
                // coordinate. For example, a 64-high frame at Y 100 has centre 132: a player at Y
                // 150 draws it down, one at Y 95 draws it up, and one at Y 120 leaves it still.
                if (EnemyAnimation.Position.Y + EnemyAnimation.FrameHeight / 2 < PlayerPosition.Y)
                    Position.Y += enemyMoveSpeed;

                if (EnemyAnimation.Position.Y + EnemyAnimation.FrameHeight / 2 > PlayerPosition.Y + 32f)
                    Position.Y -= enemyMoveSpeed;

                if (EnemyAnimation.Position.X + EnemyAnimation.FrameWidth / 2 < PlayerPosition.X)
                    Position.X += enemyMoveSpeed;

                if (EnemyAnimation.Position.X + EnemyAnimation.FrameWidth / 2 > PlayerPosition.X + 32f)
                    Position.X -= enemyMoveSpeed;
            }

            else if (Hit > 0 && Hit < 12 && Bossmode < 2) //Cause knockback
            {
                // The push is 1.7 pixels away from the player along X, with a vertical nudge away
                // from a 48-pixel band. Only when the X values match exactly does the push switch
                // to the Y axis.
                if (EnemyAnimation.Position.X > PlayerPosition.X)
                {
                    Position.X += 1.7f;
                    if (EnemyAnimation.Position.Y + EnemyAnimation.FrameHeight / 2 < PlayerPosition.Y)
                        Position.Y -= 1.7f;
                    if (EnemyAnimation.Position.Y + EnemyAnimation.FrameHeight / 2 > PlayerPosition.Y + 48f)
                        Position.Y += 1.7f;
                }
                else if (EnemyAnimation.Position.X < PlayerPosition.X)
                {
                    Position.X -= 1.7f;
                    if (EnemyAnimation.Position.Y + EnemyAnimation.FrameHeight / 2 < PlayerPosition.Y)
                        Position.Y -= 1.7f;
                    if (EnemyAnimation.Position.Y + EnemyAnimation.FrameHeight / 2 > PlayerPosition.Y + 48f)
                        Position.Y += 1.7f;
                }
                else if (EnemyAnimation.Position.Y > PlayerPosition.Y)
                {
                    Position.Y += 1.7f;
                    if (EnemyAnimation.Position.X + EnemyAnimation.FrameWidth / 2 < PlayerPosition.X)
                        Position.X -= 1.7f;
                    if (EnemyAnimation.Position.X + EnemyAnimation.FrameWidth / 2 > PlayerPosition.X + 48f)
                        Position.X += 1.7f;
                }
                else if (EnemyAnimation.Position.Y < PlayerPosition.Y)
                {
                    Position.Y -= 1.7f;
                    if (EnemyAnimation.Position.X + EnemyAnimation.FrameWidth / 2 < PlayerPosition.X)
                        Position.X -= 1.7f;
                    if (EnemyAnimation.Position.X + EnemyAnimation.FrameWidth / 2 > PlayerPosition.X + 48f)
                        Position.X += 1.7f;
                }

                Hit++;
            }

            EnemyAnimation.Position = Position;
            EnemyAnimation.Update(gameTime);

            // This check comes after movement, so an enemy at zero health still moves and animates
            // on the frame it is deactivated.
            if (Health <= 0)
            {
                Active = false;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            EnemyAnimation.Draw(spriteBatch);
        }
    }
}
