/*
 * Moves an enemy shot a fixed step each update in one of nine directions, read from its
 * Animation's Direction field, and switches it off once half its frame passes a viewport edge.
 * Initialize must run first to set the animation, viewport, damage and speed. Update then moves
 * the shot, copies Position into the animation and advances it, and Draw hands off to the
 * animation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace raadx
{
    class Enemyprojectile
    {
        public Animation Texture;
        public Vector2 Position;
        public bool Active;
        public int Damage;
        Viewport viewport;
        public float projectileMoveSpeed;
        /// <summary>
        /// This is the unscaled frame size of the animation, not the size it is drawn at.
        /// </summary>
        public int Width
        {
            get { return Texture.FrameWidth; }
        }

        public int Height
        {
            get { return Texture.FrameHeight; }
        }

        public void Initialize(Viewport viewport, Animation animation, Vector2 position)
        {
            Texture = animation;
            Position = position;
            this.viewport = viewport;
            Active = true;
            Damage = 6;
            projectileMoveSpeed = 10f;

        }
        /// <summary>
        /// Direction is also the movement code. Values 0–3 move along one axis. Values 4–7 move the
        /// full speed on both axes, so at speed 10 a diagonal shot covers about 14 px per update.
        /// Value 8 moves down exactly like 1. For example, Direction 3 starting at (100, 50) gives
        /// (110, 50) after one update.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // Update the position of the Projectile 
            if (Texture.Direction == 0)//up
                Position.Y -= projectileMoveSpeed;
            if (Texture.Direction == 1)//down
                Position.Y += projectileMoveSpeed;
            if (Texture.Direction == 2)//left
                Position.X -= projectileMoveSpeed;
            if (Texture.Direction == 3)//right
                Position.X += projectileMoveSpeed;
            if (Texture.Direction == 4)//diagonal左上
            {
                Position.Y -= projectileMoveSpeed;
                Position.X -= projectileMoveSpeed;
            }
            if (Texture.Direction == 5)//diagonal右下
            {
                Position.Y += projectileMoveSpeed;
                Position.X += projectileMoveSpeed;
            }
            if (Texture.Direction == 6)//diagonal左下
            {
                Position.Y += projectileMoveSpeed;
                Position.X -= projectileMoveSpeed;
            }
            if (Texture.Direction == 7)//diagonal右上
            {
                Position.Y -= projectileMoveSpeed;
                Position.X += projectileMoveSpeed;
            }
            if (Texture.Direction == 8)//straight follow
            {
                Position.Y += projectileMoveSpeed;
            }
            // Deactivate the bullet if it goes out of screen 
            if (Position.X + Texture.FrameWidth / 2 > viewport.Width)
                Active = false;

            // Each edge test uses half the frame width or height because the animation draws
            // centred on Position. The shot still moves and animates on this update; only Active
            // changes.
            if (Position.X - Texture.FrameWidth / 2 < viewport.X)
                Active = false;

            if (Position.Y + Texture.FrameHeight / 2 > viewport.Height)
                Active = false;

            if (Position.Y - Texture.FrameHeight / 2 < viewport.Y)
                Active = false;


            // Update the projectile animation 
            Texture.Position = Position;
            // Animation.Update rebuilds the destination rectangle from the Position copied just
            // before, so the copy must come first. For Direction 0–3 it also resets the frame
            // range.
            Texture.Update(gameTime);
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            // Draw the projectile animation 
            Texture.Draw(spriteBatch);
        }
    }
}
