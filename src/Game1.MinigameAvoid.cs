/*
 * Runs one frame of a minigame in which the player sprite carries a 96-pixel light box around a
 * bounded field, collecting paper pickups while a creature moves to a new spot on a timer.
 * AvoidMinigameVerlauf selects the step: -1 waits for Enter or Start, 0 builds the tile grid and
 * adds an animation to explosions, 1 is play, 4 is pause, and 2 and 3 are end screens. The light
 * box decides whether the tiles, the creature and the paper are Active, and touching the
 * creature's core raises AvoidScreenTrans. Checks at the end of every call switch to 2 when
 * AvoidScreenTrans passes 245 and to 3 when eight papers are held.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Linq;

namespace raadx
{
    // This is the main type for your game
    public partial class Game1 : Game
    {
        /// <summary>
        /// Expects the current and previous keyboard and gamepad states to hold this frame and the
        /// last one, because Enter, Start, Escape and Back act only on the frame they go down;
        /// holding them does nothing more.
        /// </summary>
        private void MinigameAvoid(GameTime gameTime)
        {
            if (AvoidMinigameVerlauf == -1)
            {
                // && binds tighter than ||, so the keyboard edge alone or the Start edge alone
                // starts the setup step.
                if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)
                {
                    AvoidMinigameVerlauf = 0;
                }
            }
            else if (AvoidMinigameVerlauf == 0)
            {
                // x starts one step left of the first column, so the first += 48 puts it at 248.
                // Columns run from 248 to 632, nine per row, and reaching 680 wraps to the next
                // row 48 lower. So 54 tiles fill six rows, with y from 150 to 390. The wrap needs
                // x to hit 680 exactly, which holds because 680 - 200 is 480, ten steps of 48.
                int x = 200;
                int y = 150;
                // Only tops the list up to 54, so after a restart from an end screen, which leaves
                // the tiles in place, no new tiles are built.
                while (tiles.Count < 54)
                {
                    Tiles tile = new Tiles();
                    x += 48;
                    if (x == 680)
                    {
                        x = 248;
                        y += 48;
                    }
                    tile.Initialize(AvoidTileTexture, new Vector2(x, y), false);
                    tiles.Add(tile);
                }
                Animation explosion = new Animation();
                explosion.Initialize(AvoidItRun, new Vector2(480, 260), 115, 11, 2, 800, Color.White, 3f, false, 0, 0);
                explosions.Add(explosion);
                // Setup runs on a single frame, and the next call enters play.
                AvoidMinigameVerlauf++;
              
            }
            else if (AvoidMinigameVerlauf == 1)
            {
                // Each direction moves one pixel per frame and stops at the field edge, which
                // keeps X within 272 to 656 and Y within 174 to 414. The four checks are
                // independent, so diagonal input moves on both axes and the later check's
                // Direction wins. The stick needs more than 0.35 deflection.
                if ((currentKeyboardState.IsKeyDown(Keys.Left) || currentGamePadState.DPad.Left == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.X < -0.35f) && AvoidPlayer.Position.X > 272)
                {
                    AvoidPlayer.Direction = 2;

                    AvoidPlayer.Position.X -= 1;
                }

                if ((currentKeyboardState.IsKeyDown(Keys.Right) || currentGamePadState.DPad.Right == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.X > 0.35f) && AvoidPlayer.Position.X < 656)
                {
                    AvoidPlayer.Direction = 3;

                    AvoidPlayer.Position.X += 1;
                }
                if ((currentKeyboardState.IsKeyDown(Keys.Up) || currentGamePadState.DPad.Up == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.Y > 0.35f) && AvoidPlayer.Position.Y > 174)
                {
                    AvoidPlayer.Direction = 0;

                    AvoidPlayer.Position.Y -= 1;
                }
                if ((currentKeyboardState.IsKeyDown(Keys.Down) || currentGamePadState.DPad.Down == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.Y < -0.35f) && AvoidPlayer.Position.Y < 414)
                {
                    AvoidPlayer.Direction = 1;

                    AvoidPlayer.Position.Y += 1;
                }
                // Enter or Start pauses, but the rest of this frame's play logic still runs before
                // the pause takes hold.
                if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)
                {
                   AvoidMinigameVerlauf = 4;
                }
                // Opening the system guide or losing the gamepad also pauses, and this is checked
                // on every play frame.
                if(Guide.IsVisible == true || currentGamePadState.IsConnected == false)
                {
                    AvoidMinigameVerlauf = 4;
                }
                AvoidPlayer.Update(gameTime);
                // The light follows the player's position each frame, so it is drawn where the
                // light box below is tested.
                AvoidLight.Position.X = AvoidPlayer.Position.X;
                AvoidLight.Position.Y = AvoidPlayer.Position.Y;
                AvoidLight.Update(gameTime);

            
                // The light box is 96 by 96, centred on the player position, and drives every
                // visibility and pickup test below. Example: a player at (300,300) gives a box
                // from (252,252) to (348,348).
                Rectangle lightRectangle = new Rectangle((int)AvoidPlayer.Position.X - 48,
                (int)AvoidPlayer.Position.Y - 48,
                96,
                96);
                for (int i = 0; i < tiles.Count; i++)
                {
                    // Tile rectangles use Position as their top-left corner, unlike the creature
                    // and paper boxes below, which are centred on Position. A tile is Active only
                    // while it overlaps the light, so tiles go dark again as the player moves
                    // away.
                    Rectangle tileRectangle = new Rectangle((int)tiles[i].Position.X,
                    (int)tiles[i].Position.Y,
                    48,
                    48);
                    if (lightRectangle.Intersects(tileRectangle))
                    {
                        tiles[i].Active = true;
                    }
                    else
                    {
                        tiles[i].Active = false;
                    }
                    

                }
                // This 48-pixel box is centred on the creature, and its overlap with the light
                // only decides whether the creature is shown.
                Rectangle itRectangle = new Rectangle((int)AvoidIt.Position.X - 24,
                (int)AvoidIt.Position.Y - 24,
                48,
                48);
                if (lightRectangle.Intersects(itRectangle))
                {
                    AvoidIt.Active = true;
                }
                else
                {
                    AvoidIt.Active = false;
                }
                AvoidIt.Update(gameTime);
                // Only this 16-pixel core counts as contact, so the creature can be lit without
                // darkening the screen.
                Rectangle itCoreRectangle = new Rectangle((int)AvoidIt.Position.X - 8,
                (int)AvoidIt.Position.Y - 8,
                16,
                16);
               
                {
                    if (lightRectangle.Intersects(itCoreRectangle))
                    {
                        // The sound starts only when contact begins from full clarity at 0, not on
                        // every frame of contact.
                        if (AvoidScreenTrans < 1) ItSound.Play();
                        // Darkness rises 5 per frame while the creature's 16-pixel core touches
                        // the light box and falls 15 per frame otherwise, to no less than 0. From 0
                        // it takes 50 frames of unbroken contact to pass 245 (reaching 250) and end
                        // the run. The cap stops increases once it reaches 255.
                        if (AvoidScreenTrans < 255) AvoidScreenTrans += 5;
                    }
                    else
                    {
                        // Example: when contact ends at 100, the value drops to 85, 70 and so on,
                        // and reaches 0 on the seventh frame, where the step from 10 is clamped to
                        // 0.
                        if (AvoidScreenTrans > 0) AvoidScreenTrans = Math.Max(AvoidScreenTrans - 15, 0);
                        
                    }
                }
                Rectangle paperRectangle = new Rectangle((int)AvoidPaper.Position.X - 24,
                                  (int)AvoidPaper.Position.Y - 24,
                                  48,
                                  48);
                if (lightRectangle.Intersects(paperRectangle))
                {
                    AvoidPaper.Active = true;

                }
                else
                {
                    AvoidPaper.Active = false;

                }
                AvoidPaper.Update(gameTime);
                // Pickup needs the light box to cover the 2-pixel point at the paper's Position,
                // which is the centre of its 48-pixel box, so lighting only the paper's edge is
                // not enough.
                Rectangle paperPointRectangle = new Rectangle((int)AvoidPaper.Position.X,
                (int)AvoidPaper.Position.Y,
                2,
                2);
                if (lightRectangle.Intersects(paperPointRectangle))
                {
                    AvoidPaper.Active = false;
                    AvoidPaperCount++;
                    // Each count from 1 to 8 selects its own counter texture, and the check at the
                    // end of the method ends the run when the count reaches 8.
                    if (AvoidPaperCount == 1) AvoidPaperCounterTexture = AvoidPaperCounter1Texture;
                    if (AvoidPaperCount == 2) AvoidPaperCounterTexture = AvoidPaperCounter2Texture;
                    if (AvoidPaperCount == 3) AvoidPaperCounterTexture = AvoidPaperCounter3Texture;
                    if (AvoidPaperCount == 4) AvoidPaperCounterTexture = AvoidPaperCounter4Texture;
                    if (AvoidPaperCount == 5) AvoidPaperCounterTexture = AvoidPaperCounter5Texture;
                    if (AvoidPaperCount == 6) AvoidPaperCounterTexture = AvoidPaperCounter6Texture;
                    if (AvoidPaperCount == 7) AvoidPaperCounterTexture = AvoidPaperCounter7Texture;
                    if (AvoidPaperCount == 8) AvoidPaperCounterTexture = AvoidPaperCounter8Texture;

                    // Random.Next excludes its upper bound, so X falls in 272 to 655 and Y in 174
                    // to 413.
                    AvoidPaper.Position.X = random.Next(272, 656);
                    AvoidPaper.Position.Y = random.Next(174, 414);
                    // The first test uses a 112-pixel box that reaches 64 pixels left of and above
                    // the player and 48 to the right and below. Each retry tests against the
                    // 96-pixel box centred on the player instead. Rerolling until there is no
                    // overlap places the new paper outside the light box it was last tested
                    // against.
                    Rectangle playerRectangle = new Rectangle(
                    (int)AvoidPlayer.Position.X - 64,
                    (int)AvoidPlayer.Position.Y - 64,
                    112,
                    112);
                    Rectangle newPaperRectangle = new Rectangle((int)AvoidPaper.Position.X - 24,
                                     (int)AvoidPaper.Position.Y - 24,
                                     48,
                                     48);
                
                    while (playerRectangle.Intersects(newPaperRectangle))
                    {
                        AvoidPaper.Position.X = random.Next(272, 656);
                        AvoidPaper.Position.Y = random.Next(174, 414);
                        AvoidPaper.Update(gameTime);
                        newPaperRectangle = new Rectangle((int)AvoidPaper.Position.X - 24,
                                     (int)AvoidPaper.Position.Y - 24,
                                     48,
                                     48);
                        playerRectangle = new Rectangle((int)AvoidPlayer.Position.X - 48,
                        (int)AvoidPlayer.Position.Y - 48,
                        96,
                        96);
                    }
                    // The paper is hidden after placement, and the next frame's light test shows
                    // it again if it is lit.
                    AvoidPaper.Active = false;
                    AvoidPaper.Update(gameTime);
                }
                // Once more than ItTime has passed since the last move, the creature jumps to a
                // new random spot. The timer then restarts from this frame's TotalGameTime.
                if (gameTime.TotalGameTime - previousItTime > ItTime)
                {
                    AvoidIt.Active = false;
                    AvoidIt.Position.X = random.Next(272, 656);
                    AvoidIt.Position.Y = random.Next(174, 414);
                    Rectangle playerRectangle = new Rectangle(
                    (int)AvoidPlayer.Position.X - 64,
                    (int)AvoidPlayer.Position.Y - 64,
                    112,
                    112);
                    Rectangle newItRectangle = new Rectangle((int)AvoidIt.Position.X - 24,
                                     (int)AvoidIt.Position.Y - 24,
                                     48,
                                     48);
                    // Uses the same reroll rule as the paper, with the same 112-pixel first box
                    // and 96-pixel retry box, so the creature ends outside the box it was last
                    // tested against.
                    while (playerRectangle.Intersects(newItRectangle))
                    {
                        AvoidIt.Position.X = random.Next(272, 656);
                        AvoidIt.Position.Y = random.Next(174, 414);
                        AvoidIt.Update(gameTime);
                        newItRectangle = new Rectangle((int)AvoidIt.Position.X - 24,
                                     (int)AvoidIt.Position.Y - 24,
                                     48,
                                     48);
                        playerRectangle = new Rectangle((int)AvoidPlayer.Position.X - 48,
                        (int)AvoidPlayer.Position.Y - 48,
                        96,
                        96);
                    }
                    AvoidIt.Active = false;
                    AvoidIt.Update(gameTime);
                    previousItTime = gameTime.TotalGameTime;
                }
               
                // This is called only from the play step, so it does not run during setup, pause
                // or the end screens.
                UpdateExplosions(gameTime);

            }
            else
            {
                // Both end screens wait for Enter or Start, then reset the counters, rebuild the
                // player, light, creature and paper at their start positions, and return to -1.
                // The tiles and explosions lists are kept.
                if (AvoidMinigameVerlauf == 3 || AvoidMinigameVerlauf == 2)
                {
                    if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)
                    {
                        AvoidMinigameVerlauf = -1;
                        AvoidPaperCount = 0;
                        AvoidScreenTrans = 0;
                        AvoidPlayer = new Animation();
                        AvoidPlayer.Initialize(AvoidPlayerTexture, new Vector2(300f, 300f), 16, 16, 2, 250, Color.White, 3f, true, 0, 1);
                        AvoidLight = new Animation();
                        AvoidLight.Initialize(AvoidLightTexture, new Vector2(300f, 300f), 64, 64, 2, 250, Color.White, 3f, true, 0, 0);
                        AvoidIt = new Animation();
                        AvoidIt.Initialize(AvoidItTexture, new Vector2(400f, 300f), 16, 16, 2, 50, Color.White, 3f, true, 0, 0);
                        AvoidPaper = new Animation();
                        AvoidPaper.Initialize(AvoidPaperTexture, new Vector2(600f, 250f), 16, 16, 2, 50, Color.White, 3f, true, 0, 0);
                        AvoidPaperCounterTexture = AvoidPaperCounter0Texture;
                    }
                }
                else
                {
                    if (AvoidMinigameVerlauf == 4)
                    {
                        if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)
                        {
                            AvoidMinigameVerlauf = 1;
                        }
                        // Escape or Back while paused leaves the minigame. It empties tiles and
                        // explosions, performs the same reset as an end screen, and then sets the
                        // game state back to the menu with the title music.
                        if ((currentKeyboardState.IsKeyDown(Keys.Escape) && previousKeyboardState.IsKeyUp(Keys.Escape))|| currentGamePadState.Buttons.Back == ButtonState.Pressed && previousGamePadState.Buttons.Back == ButtonState.Released)
                        {
                            for (int i = tiles.Count - 1; i >= 0; i--)
                                tiles.RemoveAt(i);
                            for (int i = explosions.Count - 1; i >= 0; i--)
                                explosions.RemoveAt(i);
                            AvoidMinigameVerlauf = -1;
                            AvoidPaperCount = 0;
                            AvoidScreenTrans = 0;
                            AvoidPlayer = new Animation();
                            AvoidPlayer.Initialize(AvoidPlayerTexture, new Vector2(300f, 300f), 16, 16, 2, 250, Color.White, 3f, true, 0, 1);
                            AvoidLight = new Animation();
                            AvoidLight.Initialize(AvoidLightTexture, new Vector2(300f, 300f), 64, 64, 2, 250, Color.White, 3f, true, 0, 0);
                            AvoidIt = new Animation();
                            AvoidIt.Initialize(AvoidItTexture, new Vector2(400f, 300f), 16, 16, 2, 50, Color.White, 3f, true, 0, 0);
                            AvoidPaper = new Animation();
                            AvoidPaper.Initialize(AvoidPaperTexture, new Vector2(600f, 250f), 16, 16, 2, 50, Color.White, 3f, true, 0, 0);
                            AvoidPaperCounterTexture = AvoidPaperCounter0Texture;
                            chosenskin = 0;

                            Screenfill = 1;
                            PlayMusic(titlemusic);
                            screen = title;
                            Animation animation = new Animation();
                            animation.Initialize(hand, new Vector2(382, 385), 17, 17, 2, 150, Color.White, 3f, true, 0, 0);
                            Cinematicanimation = animation;

                            screen = menu;
                            StartupVerlauf = 7;
                            Gamemode = 0;

                        }
                    }
                }
            }
            // These tests run after every branch, including pause and the end screens, and the
            // resets above set both values to 0 so a restart is not caught here.
            if(AvoidScreenTrans > 245)
            {
                AvoidMinigameVerlauf = 2;
            }
            // If both conditions hold on the same frame, this test runs second, so the run counts
            // as won with state 3.
            if (AvoidPaperCount == 8)
            {
                AvoidMinigameVerlauf = 3;
            }
        }
    }
}
