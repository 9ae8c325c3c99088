/*
 * A tile drawn at its Position with a full white tint. Update does nothing, Static is stored but
 * not read here, and Game1.Draw skips inactive tiles before calling Draw.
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
    class Tiles
    {
        public Texture2D Tileset;
        public Vector2 Position;
        public bool Active;
        public bool Static;
        public void Initialize(Texture2D tileset, Vector2 position, bool state)
        {
            Tileset = tileset;
            Position = position;
            Active = true;
            Static = state;
        }
        public void Update()
        {
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            // The size is fixed at 48×48 whatever the texture's size, so the whole texture is
            // scaled to fit.
            spriteBatch.Draw(Tileset, new Rectangle((int)Position.X, (int)Position.Y, 48,48), new Color(255,255,255,255));
        }
    }
}
