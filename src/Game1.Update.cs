/*
 * Runs the game's per-frame logic and its title menus. Update polls the keyboard and the
 * controlling gamepad, then dispatches on Gamemode to the title screen, cutscene, main play,
 * reset, pause, three minigames or the purchase screen. Titlescreen is a state machine keyed on
 * StartupVerlauf. It walks from the startup logo through the title, the main menu, the skin picker
 * and the minigame menu, and hands control to another Gamemode once the player confirms. All menus
 * detect presses as edges between the current input state and the one saved the frame before, so
 * that shared pair must be refreshed at the top of each Update.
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
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Releases the render target if one exists and clears the field, so a second unload skips
        /// the dispose. Any exception thrown by Dispose is swallowed, and the thread then blocks
        /// for 300 ms before returning.
        /// </summary>
        protected override void UnloadContent()
        {
            if (renderTarget != null)

                try

                {

                    renderTarget.Dispose();

                    renderTarget = null;

                }

                catch

                {



                }

            System.Threading.Thread.Sleep(300);

        }


        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {

            // The previous states must be saved before the new reads, otherwise every edge test
            // (pressed now, released before) compares a state with itself and never fires.
            previousGamePadState = currentGamePadState;
            previousKeyboardState = currentKeyboardState;
            currentKeyboardState = Keyboard.GetState();
            // Only the pad chosen in the title screen is read here, so input from the other pads
            // is ignored by every handler that uses currentGamePadState.
            currentGamePadState = GamePad.GetState(controllingPlayer);


            

            //TitleScreen Update


            if (Gamemode == 0)
            {
                
                // The mode checks are separate ifs, not else-ifs, so a handler that changes
                // Gamemode lets a later check run in the same frame. For example, confirming a
                // skin sets Gamemode to 1 inside Titlescreen, and Cutscene then runs in this same
                // Update.
                Titlescreen(gameTime);
            }
            if (Gamemode == 1)
            {
                Cutscene(gameTime);
            }

            // Main game 

            if (Gamemode == 2)
            {

                // Player, items, enemies and the boss all move before UpdateCollision, so
                // collisions are tested against this frame's positions. Projectiles and enemy
                // projectiles only advance after that test.
                UpdatePlayer(gameTime);
                UpdateItems(gameTime);
                UpdateEnemies(gameTime);

                // The boss is only updated while Boss is positive; zero or below skips it
                // entirely.
                if (Boss > 0)
                    UpdateBoss(gameTime);

                UpdateCollision(gameTime);
                UpdateProjectiles(gameTime);
                UpdateEnemyprojectiles(gameTime);
                UpdateExplosions(gameTime);
                UpdateAtmosphere(gameTime);
                if (Swordslash.Active)
                    UpdateSwordSlash(gameTime);


            }

            if (Gamemode == 3)
            {
                // Explosions keep animating while Reset runs, so effects that started in play can
                // finish on the reset screen.
                UpdateExplosions(gameTime);

                Reset(gameTime);
            }

            //Pause Menu

            if (Gamemode == 4)
            {

               Pause(gameTime);
            }

            if (Gamemode == 5)
            {

                MinigameKing(gameTime);
            }
            if (Gamemode == 6)
            {
                
                MinigameAvoid(gameTime);
                
            }
            if (Gamemode == 7)
            {
                
                MinigameRPG(gameTime);
            }

            if (Gamemode == 8)
            {
                // Reached from the minigame menu when the chosen minigame is locked in trial mode.
                Purchase(gameTime);
            }
            
            base.Update(gameTime);
        }

        //title update

        void Titlescreen(GameTime gameTime)
        {
            
            // StartupVerlauf 0 runs for a single frame: it starts the title music and the logo
            // sound, shows the logo and moves on to 1.
            if (StartupVerlauf == 0)
            {
                PlayMusic(titlemusic);
                CaldadexSound.Play();
                screen = caldadexlogo;
                StartupVerlauf = 1;
            }
            else if (StartupVerlauf > 0 && StartupVerlauf < 4)
            {
                // States 1 to 3 each wait until cutsceneTime has passed since previouscutsceneTime
                // and then step once. Three such waits bring the sequence to 4.
                if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                {
                    previouscutsceneTime = gameTime.TotalGameTime;
                    StartupVerlauf++;
                }

            }
            else if (StartupVerlauf == 4)
            {
                
                // State 4 is a one-frame setup that builds the title animation and jumps straight
                // to 6; value 5 is never assigned here.
                PlayMusic(titlemusic);

                screen = title;
                Animation titleanim = new Animation();
                titleanim.Initialize(player1Texture, new Vector2(351, 378), 16, 16, 2, 150, Color.White, 3f, true, 0, 1);
                Cinematicanimation = titleanim;
                StartupVerlauf = 6;
            }
            else if (StartupVerlauf == 6)
            {
                
                Cinematicanimation.Update(gameTime);
                // The background scrolls one pixel left per Update and snaps back to 0 on reaching
                // -1135, so a full loop takes 1135 frames. The exact equality works because the
                // value only ever moves down by one from 0.
                ScreenbgPositionX--;
                if (ScreenbgPositionX == -1135)
                    ScreenbgPositionX = 0;



                // The first pad, in order One to Four, holding Start becomes the controlling
                // player. This frame's current state was already read from the old pad, so the new
                // pad's Start edge shows up on the next Update. That frame then pairs the old
                // pad's released state with the new pad's pressed one.
                for (PlayerIndex playerIndex = PlayerIndex.One; playerIndex <= PlayerIndex.Four; playerIndex++)
                {
                    if (GamePad.GetState(playerIndex).Buttons.Start == ButtonState.Pressed)
                    {
                        controllingPlayer = playerIndex;
                        break;
                    }
                }
                       
              

                // Enter or a fresh Start press leaves the title for the main menu, replacing the
                // title animation with the pointing hand at the first entry.
                if (currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter) 
                    || (currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released))
                {
                    Animation hand1 = new Animation();
                    hand1.Initialize(hand, new Vector2(382, 385), 17, 17, 2, 150, Color.White, 3f, true, 0, 0);
                    Cinematicanimation = hand1;
                    screen = menu;
                    StartupVerlauf = 7;
                }
            }
            else if (StartupVerlauf == 7)
            {
                Cinematicanimation.Update(gameTime);
                ScreenbgPositionX--;
                if (ScreenbgPositionX == -1135)
                    ScreenbgPositionX = 0;

                // The thumbstick counts as one press when its Y value crosses the 0.35 threshold
                // in this frame, so holding it past the threshold moves the cursor only once.
                if (currentKeyboardState.IsKeyDown(Keys.Down) && previousKeyboardState.IsKeyUp(Keys.Down) || currentGamePadState.DPad.Down == ButtonState.Pressed && previousGamePadState.DPad.Down == ButtonState.Released || currentGamePadState.ThumbSticks.Left.Y <-0.35f && previousGamePadState.ThumbSticks.Left.Y > -0.35f)
                {
                    // In state 7 chosenskin serves as the main-menu cursor over three entries, 0
                    // to 2.
                    chosenskin++;

                }
                if (currentKeyboardState.IsKeyDown(Keys.Up) && previousKeyboardState.IsKeyUp(Keys.Up) || currentGamePadState.DPad.Up == ButtonState.Pressed && previousGamePadState.DPad.Up == ButtonState.Released || currentGamePadState.ThumbSticks.Left.Y > 0.35f && previousGamePadState.ThumbSticks.Left.Y < 0.35f)
                {
                    chosenskin--;

                }
                // The cursor wraps around: up from 0 gives -1, which becomes 2, and down from 2
                // gives 3, which becomes 0.
                if (chosenskin == -1)
                    chosenskin = 2;
                if (chosenskin == 3)
                    chosenskin = 0;
                // Each entry has a fixed hand height: 385, 418 and 448.
                if (chosenskin == 0)
                    Cinematicanimation.Position.Y = 385;

                if (chosenskin == 1)
                    Cinematicanimation.Position.Y = 418;
                if (chosenskin == 2)
                    Cinematicanimation.Position.Y = 448;
                
                
                if (currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter) || (currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released) || (currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released))
                {
                    // Entry 0 opens the skin picker through the setup state 8. Parking the hand at
                    // (-400, -400) keeps it off screen for the frame before state 8 replaces it.
                    if (chosenskin == 0)
                    {
                        StartupVerlauf = 8;
                        Cinematicanimation.Position = new Vector2(-400, -400);
                        Cinematicanimation.Update(gameTime);
                    }
                    if (chosenskin == 1)
                    {
                        
                        StartupVerlauf = 10;
                        
                        
                        

                    }
                    // Entry 2 quits the game.
                    if (chosenskin == 2)
                    {
                        this.Exit();
                    }
                        // Copying current into previous and reading again makes the press count as
                        // already handled. Any further edge test in this same call then sees no
                        // fresh press.
                        previousGamePadState = currentGamePadState;
                        previousKeyboardState = currentKeyboardState;
                        currentKeyboardState = Keyboard.GetState();
                        currentGamePadState = GamePad.GetState(PlayerIndex.One);
                    
                    
                }
            }
            else if (StartupVerlauf == 8)
            {
                // State 8 is a one-frame setup for the skin picker. It shows a preview of the
                // current player texture at (474, 318) and goes to 9, with chosenskin still 0 from
                // the menu choice.
                Cinematicanimation.Update(gameTime);
                ScreenbgPositionX--;
                if (ScreenbgPositionX == -1135)
                    ScreenbgPositionX = 0;
                     Animation hand1 = new Animation();
                    hand1.Initialize(player1Texture, new Vector2(474, 318), 16, 16, 2, 150, Color.White, 3f, true, 0, 1);
                    Cinematicanimation = hand1;
                
                screen = skinscreen;
                StartupVerlauf = 9;
            }
            else if (StartupVerlauf == 9)
            {
                Cinematicanimation.Update(gameTime);
                ScreenbgPositionX--;
                if (ScreenbgPositionX == -1135)
                    ScreenbgPositionX = 0;

                if (currentKeyboardState.IsKeyDown(Keys.Right) && previousKeyboardState.IsKeyUp(Keys.Right) || currentGamePadState.DPad.Right == ButtonState.Pressed && previousGamePadState.DPad.Right == ButtonState.Released || currentGamePadState.ThumbSticks.Left.X > 0.35f && previousGamePadState.ThumbSticks.Left.X < 0.35f)
                {
                    // In state 9 chosenskin indexes six skins, 0 to 5, changed with left and right
                    // and wrapping at both ends.
                    chosenskin++;

                }
                if (currentKeyboardState.IsKeyDown(Keys.Left) && previousKeyboardState.IsKeyUp(Keys.Left) || currentGamePadState.DPad.Left == ButtonState.Pressed && previousGamePadState.DPad.Left == ButtonState.Released || currentGamePadState.ThumbSticks.Left.X < -0.35f && previousGamePadState.ThumbSticks.Left.X > -0.35f)
                {
                    chosenskin--;

                }
                if (chosenskin == -1)
                    chosenskin = 5;
                if (chosenskin == 6)
                    chosenskin = 0;
                // The preview strip is swapped every frame to match the highlighted skin, before
                // anything is confirmed.
                if (chosenskin == 0)
                    Cinematicanimation.spriteStrip = normalskin1Texture;

                if (chosenskin == 1)
                    Cinematicanimation.spriteStrip = retroskin1Texture;
                if (chosenskin == 2)
                    Cinematicanimation.spriteStrip = wolfskin1Texture;
                if (chosenskin == 3)
                    Cinematicanimation.spriteStrip = knightskin1Texture;
                if (chosenskin == 4)
                    Cinematicanimation.spriteStrip = draculaskin1Texture;
                if (chosenskin == 5)
                    Cinematicanimation.spriteStrip = rpgskin1Texture;
                if (currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter) || (currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released) || (currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released))
                {
                    // Confirming copies the chosen skin's first strip, second strip and arrow
                    // texture into the player and the shared texture fields. Only this branch
                    // commits the choice; browsing with left and right only changes the preview.
                    if (chosenskin == 0)
                    {
                        player.PlayerAnimation.spriteStrip = normalskin1Texture;
                        player1Texture = normalskin1Texture;
                        player2Texture = normalskin2Texture;
                        playerarrowTexture = normalarrowTexture;
                        
                                
                    }
                    
                    if (chosenskin == 1)
                    {

                        player.PlayerAnimation.spriteStrip = retroskin1Texture;
                        player1Texture = retroskin1Texture;
                        player2Texture = retroskin2Texture;
                        playerarrowTexture = retroarrowTexture;
                        
                        
                    }
                    
                    if (chosenskin == 2)
                    {

                        player.PlayerAnimation.spriteStrip = wolfskin1Texture;
                        player1Texture = wolfskin1Texture;
                        player2Texture = wolfskin2Texture;
                        playerarrowTexture = wolfarrowTexture;
                       
                    }
                    if (chosenskin == 3)
                    {

                        player.PlayerAnimation.spriteStrip = knightskin1Texture;
                        player1Texture = knightskin1Texture;
                        player2Texture = knightskin2Texture;
                        playerarrowTexture = knightarrowTexture;
                        
                    }
                    if (chosenskin == 4)
                    {

                        player.PlayerAnimation.spriteStrip = draculaskin1Texture;
                        player1Texture = draculaskin1Texture;
                        player2Texture = draculaskin2Texture;
                        playerarrowTexture = draculaarrowTexture;
                       
                    }
                    if (chosenskin == 5)
                    {

                        player.PlayerAnimation.spriteStrip = rpgskin1Texture;
                        player1Texture = rpgskin1Texture;
                        player2Texture = rpgskin2Texture;
                        playerarrowTexture = rpgarrowTexture;

                    }
                    // The press is marked as handled, as in the menu, so the back check below
                    // cannot also fire in this frame.
                    previousGamePadState = currentGamePadState;
                    previousKeyboardState = currentKeyboardState;
                    currentKeyboardState = Keyboard.GetState();
                    currentGamePadState = GamePad.GetState(controllingPlayer);
                    Cinematicanimation.Position = new Vector2(-400, -400);
                    Cinematicanimation.Update(gameTime);
                    // The sword slash is turned off and Screentransition is set to 255 before play
                    // moves to the cutscene mode.
                    Swordslash.Active = false;
                    Screentransition = 255;
                    Gamemode = 1;

                }
                // Back returns to the main menu with the hand at the first entry's height, and
                // the cursor there with it.
                if (currentKeyboardState.IsKeyDown(Keys.Escape) && previousKeyboardState.IsKeyUp(Keys.Escape) || (currentGamePadState.Buttons.Back == ButtonState.Pressed && previousGamePadState.Buttons.Back == ButtonState.Released) || currentGamePadState.Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released)
                {
                    screen = title;
                    Animation hand1 = new Animation();
                    hand1.Initialize(hand, new Vector2(382, 385), 17, 17, 2, 150, Color.White, 3f, true, 0, 0);
                    Cinematicanimation = hand1;
                    screen = menu;
                    chosenskin = 0;
                    StartupVerlauf = 7;
                }

            }
            else if (StartupVerlauf == 10)
            {
                // State 10 is a one-frame setup for the minigame menu. It puts the hand at (235,
                // 220) on the first of its two entries and resets the cursor to 0.
                Cinematicanimation.Update(gameTime);
                ScreenbgPositionX--;
                if (ScreenbgPositionX == -1135)
                    ScreenbgPositionX = 0;
                Cinematicanimation.Position.X = 235;
                Cinematicanimation.Position.Y = 220;
                chosenskin = 0;
                screen = minigamemenu;
                StartupVerlauf = 11;
            }
            else if (StartupVerlauf == 11)
            {
                Cinematicanimation.Update(gameTime);
                ScreenbgPositionX--;
                if (ScreenbgPositionX == -1135)
                    ScreenbgPositionX = 0;
                

                if (currentKeyboardState.IsKeyDown(Keys.Right) && previousKeyboardState.IsKeyUp(Keys.Right) || currentGamePadState.DPad.Right == ButtonState.Pressed && previousGamePadState.DPad.Right == ButtonState.Released || currentGamePadState.ThumbSticks.Left.X > 0.35f && previousGamePadState.ThumbSticks.Left.X < 0.35f )
                {
                    // Right and Left set the cursor directly rather than stepping it, so the two
                    // entries do not wrap and extra presses at either end change nothing.
                    chosenskin = 1;

                }
                if (currentKeyboardState.IsKeyDown(Keys.Left) && previousKeyboardState.IsKeyUp(Keys.Left) || currentGamePadState.DPad.Left == ButtonState.Pressed && previousGamePadState.DPad.Left == ButtonState.Released || currentGamePadState.ThumbSticks.Left.X < -0.35f && previousGamePadState.ThumbSticks.Left.X > -0.35f)
                {
                    chosenskin = 0;

                }
                // Each entry moves the hand to its own X position and picks the preview image
                // shown for that minigame.
                if (chosenskin == 0)
                {
                    Cinematicanimation.Position.X = 235;
                    minigameanzeige = minigameanzeige1;
                }
                if (chosenskin == 1)
                {
                    Cinematicanimation.Position.X = 505;
                    minigameanzeige = minigameanzeige2;
                }
                if (currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter) || (currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)  || (currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released))
                {
                    // Entry 0 starts the minigame run in Gamemode 7 with its music and Screenfill
                    // reset to 0.
                    if (chosenskin == 0)
                    {
                        PlayMusic(travelling);
                        Gamemode = 7;
                        Screenfill = 0;
                    }
                    if (chosenskin == 1)
                    {
                        // Guide.IsTrialMode gates entry 1. A full version starts the minigame run
                        // in Gamemode 6, while trial mode shows the buy screen through Gamemode 8.
                        if (!Guide.IsTrialMode)
                        {
                            PlayMusic(avoidsong);
                            Gamemode = 6;
                            Screenfill = 0;
                        }
                        else
                        {
                            Purchasescreen = Buyscreen;
                            Gamemode = 8;
                        }
                    }
                    // The press is marked as handled and the hand is moved off screen, as on the
                    // other confirm paths.
                    previousGamePadState = currentGamePadState;
                    previousKeyboardState = currentKeyboardState;
                    currentKeyboardState = Keyboard.GetState();
                    currentGamePadState = GamePad.GetState(controllingPlayer);
                    Cinematicanimation.Position = new Vector2(-400, -400);
                    Cinematicanimation.Update(gameTime);
                }
                // Back returns to the main menu in state 7 with the cursor and hand on the first
                // entry, as from the skin picker.
                if (currentKeyboardState.IsKeyDown(Keys.Escape) && previousKeyboardState.IsKeyUp(Keys.Escape) || (currentGamePadState.Buttons.Back == ButtonState.Pressed && previousGamePadState.Buttons.Back == ButtonState.Released) || currentGamePadState.Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released)
                {
                    screen = title;
                    Animation hand1 = new Animation();
                    hand1.Initialize(hand, new Vector2(382, 385), 17, 17, 2, 150, Color.White, 3f, true, 0, 0);
                    Cinematicanimation = hand1;
                    screen = menu;
                    chosenskin = 0;
                    StartupVerlauf = 7;
                }
                

            }
        
    }
}
}
