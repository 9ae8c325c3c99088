/*
 * Holds the player's position, health and animation, and runs a countdown that makes the sprite
 * blink. Initialize sets health to 38. Each Update copies Position to the animation and, while
 * invincibilitycounter is above zero, toggles invincibility, which Game1.Draw reads to skip
 * drawing the player. Draw delegates to the animation.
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
    class Player
    {
        public Animation PlayerAnimation;
        public Vector2 Position;
        public bool Active;
        public int Health;
        public int invincibilitycounter = 0;
        public int invincibility = 0;
        public int Width
        {
            get { return PlayerAnimation.FrameWidth; }
        }
        public int Height
        {
            get { return PlayerAnimation.FrameHeight; }
        }
        public void Initialize(Animation animation, Vector2 position)
        {
            PlayerAnimation = animation;
            Position = position;
            Active = true;
            Health = 38;
        }
        public void Update(GameTime gameTime)
        {
            // Update the Animation Position 
            PlayerAnimation.Position = Position;

            // Trace with counter 3 and invincibility 0: it becomes 1 with counter 2, then 0 with
            // counter 1. On the last step the toggle is overridden to 0 as the counter reaches 0,
            // so the countdown always ends with the player visible.
            if (invincibilitycounter > 0)
            {
                if (invincibility == 0)
                {
                    invincibility = 1;
                }
                else invincibility = 0;

                if (invincibilitycounter == 1)
                    invincibility = 0;

                invincibilitycounter--;
            }

        }
        public void Draw(SpriteBatch spriteBatch)
        {
            // Draw the animation 
            PlayerAnimation.Draw(spriteBatch);
        }
    }
}
