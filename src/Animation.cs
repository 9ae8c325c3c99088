using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace raadx
{
    /// <summary>
    /// The frames sit side by side in one row from x=0, so frame i starts at i * FrameWidth.
    /// </summary>
    class Animation
    {
        Rectangle sourceRect = new Rectangle();
        Rectangle destinationRect = new Rectangle();

        // The image representing the collection of images used for animation 
        public Texture2D spriteStrip;

        // The scale used to display the sprite strip 
        float scale;

        // The time since we last updated the frame
        public int elapsedTime;

        // The time we display a frame until the next one
        public int frameTime;

        // The number of frames that the animation contains 
        public int frameStart;
        /// <summary>
        /// Despite the name, this is the exclusive end index of the frame range, not a count.
        /// </summary>
        public int frameCount;

        //Animation Direction
        public int Direction;
        /// <summary>
        /// This starts at 0, so any other first Direction resets currentFrame to frameStart on the
        /// first update.
        /// </summary>
        int PreviousDirection;
        // The index of the current frame we are displaying 
        public int currentFrame;

        // The color of the frame we will be displaying 
        public Color color;

        // The area of the image strip we want to display 
        public int FrameWidth;
        public int FrameHeight;

        public bool Active;

        public bool Looping;

        public Vector2 Position;

        /// <summary>
        /// startframe becomes both the first frame shown and the start of the loop range.
        /// </summary>
        public void Initialize(Texture2D texture, Vector2 position,
            int frameWidth, int frameHeight, int frameCount, int frametime, Color color, float scale, bool looping, int startframe, int direction)
        {
            this.color = color;
            this.FrameWidth = frameWidth;
            this.FrameHeight = frameHeight;
            this.frameCount = frameCount;
            this.frameTime = frametime;
            this.scale = scale;

            Looping = looping;
            Position = position;
            spriteStrip = texture;

            // Set the time to zero 
            elapsedTime = 0;
            currentFrame = startframe;
            frameStart = startframe;
            Direction = direction;

            // Set the Animation to active by default 
            Active = true;
        }
        /// <summary>
        /// Source and destination rectangles are only built here, so Draw before the first Update
        /// uses empty rectangles.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // Don't update the animation if it is not active 
            if (Active == false)
                return;

            // Directions 0 to 3 override the range from Initialize on every update: 0 uses frames
            // 0-1, 1 uses 2-3, 2 uses 4-5 and 3 uses 6-7. Any other Direction keeps the Initialize
            // range.
            if (Direction == 0)//up
            {
                frameStart = 0;
                frameCount = 2;
            }//up

            if (Direction == 1)//down
            {
                frameStart = 2;
                frameCount = 4;
            }//down
            if (Direction == 2)//left
            {
                frameStart = 4;
                frameCount = 6;
            }//left

            if (Direction == 3)//right
            {
                frameStart = 6;
                frameCount = 8;
            }//right

            if (PreviousDirection != Direction)
                currentFrame = frameStart;

            PreviousDirection = Direction;

                // Update the elapsed time 
                elapsedTime += (int)gameTime.ElapsedGameTime.TotalMilliseconds;

                // If the elapsed time is larger than the frame time 
                // we need to switch frames 
                if (elapsedTime > frameTime)
                {
                        // Move to the next frame
                        currentFrame++;

                        // If the currentFrame is equal to frameCount reset currentFrame to frameStart 
                        if (currentFrame == frameCount)
                        {
                        // Wrapping needs currentFrame to equal frameCount exactly, so it must stay
                        // below frameCount. A non-looping animation stops here, and Draw then
                        // shows nothing.
                        currentFrame = frameStart;
                        // If we are not looping deactivate the animation 
                        if (Looping == false)
                            Active = false;
                        }

                    // Reset the elapsed time to zero 
                    elapsedTime = 0;
                }

            // Grab the correct frame in the image strip by multiplying the currentFrame index by the Frame width 
            sourceRect = new Rectangle(currentFrame * FrameWidth,0, FrameWidth, FrameHeight);

            // Center the scaled frame on the position 
            destinationRect = new Rectangle((int)Position.X - (int)(FrameWidth * scale) / 2,
            (int)Position.Y - (int)(FrameHeight * scale) / 2,
            (int)(FrameWidth * scale),
            (int)(FrameHeight * scale));
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            // Only draw the active animation 
            if (Active)
            {
                // destinationRect centers the scaled frame on Position. A 32-wide frame at scale 2
                // is 64 wide with its left edge at X - 32.
                spriteBatch.Draw(spriteStrip, destinationRect, sourceRect, color);
            }
        }
    }
}
