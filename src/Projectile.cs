/*
 * Moves a projectile a fixed step each update in one of four directions read from its animation.
 * It clears Active once the projectile crosses a viewport edge, and it draws through that same
 * animation. Initialize must run before Update or Draw, because it sets the animation, viewport
 * and speed that they read.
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
    class Projectile
    {
        public Animation Texture;
        public Vector2 Position;
        public bool Active;
        public int Dragonfire;
        public int Bonusround;
        public int Damage;
        Viewport viewport;

        public int Width
        { get { return Texture.FrameWidth; } }
        public int Height
        { get { return Texture.FrameHeight; } }
        public float projectileMoveSpeed;

        /// <summary>
        /// Dragonfire 1 gives damage 6 and Dragonfire 0 gives 30; any other value leaves Damage as
        /// it was.
        /// </summary>
        public void Initialize(Viewport viewport, Animation animation, Vector2 position, int dragonfireactive, int bonusround)
        {
            Texture = animation;
            Position = position;
            Dragonfire = dragonfireactive;
            this.viewport = viewport;
            Bonusround = bonusround;
            Active = true;
            if (Dragonfire == 1)
                Damage = 6;
            if (Dragonfire == 0)
                Damage = 30;
            projectileMoveSpeed = 10f;
        }

        public void Update(GameTime gameTime)
        {
            // Directions 0 to 3 move up, down, left and right by projectileMoveSpeed, which is 10
            // pixels per call; other values move nothing here.
            if (Texture.Direction == 0)
                Position.Y -= projectileMoveSpeed;
            if (Texture.Direction == 1)
                Position.Y += projectileMoveSpeed;
            if (Texture.Direction == 2)
                Position.X -= projectileMoveSpeed;
            if (Texture.Direction == 3)
                Position.X += projectileMoveSpeed;
            // Dragonfire shots also drift down by Bonusround each call, so direction 0 with
            // Bonusround 2 nets 8 pixels up.
            if (Dragonfire == 1)
                Position.Y += Bonusround;

            // Each check measures half a frame out from Position.
            if (Position.X + Texture.FrameWidth / 2 > viewport.Width)
                Active = false;
            if (Position.X - Texture.FrameWidth / 2 < viewport.X)
                Active = false;
            if (Position.Y + Texture.FrameHeight / 2 > viewport.Height)
                Active = false;
            if (Position.Y - Texture.FrameHeight / 2 < viewport.Y)
                Active = false;

            // Copying Position into the animation before its update keeps the drawn frame on the
            // projectile.
            Texture.Position = Position;
            Texture.Update(gameTime);

        }

        public void Draw(SpriteBatch spriteBatch)
        {
            Texture.Draw(spriteBatch);

        }
    }
}
