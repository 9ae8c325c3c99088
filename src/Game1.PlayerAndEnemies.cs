/*
 * Spawns and steps the game's actors each frame: enemies with a type and entry edge chosen per
 * level, player arrows, dragon fire, explosions, and the player's movement, sword combo, secondary
 * weapons and pause input. UpdatePlayer compares current and previous keyboard and gamepad
 * snapshots, so most actions start only on a fresh press. It shares flags such as Swordslash,
 * Arrowfiring, Spearusing and Windactive that lock movement while an action runs. New projectiles
 * and animations go into the shared projectiles, explosions and Enemyprojectiles lists.
 * UpdateEnemies uses spawntickets and timers to call AddEnemy, keeps enemies inside a
 * level-dependent box and, on a kill, plays an explosion, may drop a power-up orb and decrements
 * Einer before removing the enemy.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion
namespace raadx
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Builds one enemy and appends it to enemies. It picks a type from 1 to 5 that sets both
        /// the animation strip and the values passed to Enemy.Initialize. It also picks one of four
        /// screen edges to spawn from.
        /// </summary>
        private void AddEnemy()
        {
            // Create the animation object
            Animation enemyAnimation = new Animation();
            // random.Next(1, 5) excludes its upper bound, so the roll is 1 to 4; type 5 comes only
            // from the Level > 17 override below.
            int zufallszahl = random.Next(1, 5);
            // On Level 0 any roll of 3 or 4 is redrawn from 1 to 2, so only the two enemyTexture
            // variants appear.
            while (Level == 0 && zufallszahl > 2)
            {
                zufallszahl = random.Next(1, 3);
            }
            // Levels 3 and 6 limit the pool to types 1 to 3 the same way. Other levels up to 17
            // keep the full 1 to 4 range.
            while (Level == 3 && zufallszahl > 3)
            {
                zufallszahl = random.Next(1, 4);
            }
            while (Level == 6 && zufallszahl > 3)
            {
                zufallszahl = random.Next(1, 4);
            }
            // From Level 18 on, every spawn is type 5, whatever was rolled above.
            if (Level > 17)
                zufallszahl = 5;
            // Types 1 and 2 share enemyTexture but differ in the fifth argument and the last two
            // arguments. Types 3 and 4 use their own strips with 20x26 and 16x21 frames.
            if (zufallszahl == 1)
                enemyAnimation.Initialize(enemyTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 0);
            if (zufallszahl == 2)
                enemyAnimation.Initialize(enemyTexture, Vector2.Zero, 16, 16, 4, 100, Color.White, 3f, true, 2, 1);
            if (zufallszahl == 3)
                enemyAnimation.Initialize(enemy2Texture, Vector2.Zero, 20, 26, 0, 100, Color.White, 3f, true, 0, 0);
            if (zufallszahl == 4)
                enemyAnimation.Initialize(enemy3Texture, Vector2.Zero, 16, 21, 0, 100, Color.White, 3f, true, 0, 0);
            if (zufallszahl == 5)
                enemyAnimation.Initialize(finalenemyTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 0);

            // Randomly generate the position of the enemy
            Vector2 position = new Vector2(random.Next(-100, GraphicsDevice.Viewport.Width + 100), random.Next(-100, GraphicsDevice.Viewport.Height + 100));

            // Edge roll 1 to 4. Every branch below overwrites both X and Y, so the random position
            // above never survives.
            int entstehungsort = random.Next(1, 5);
            // Level 12 never uses edge 4 (Y = -40); those spawns come in at Y = 570 instead,
            // matching the lower band the player is clamped to on Levels 12 to 14.
            if (Level == 12 && entstehungsort == 4)
                entstehungsort = 3;

            // if left side
            if (entstehungsort == 1)
            {
                // X = 1000 lies past the right clamp limits used for both player and enemies, so
                // the enemy starts outside the play area.
                position.X = 1000;
                position.Y = random.Next(-100, GraphicsDevice.Viewport.Height + 100);
                // On Level 12 the Y range starts at 316, so side spawns line up with the lower
                // band where the player can move.
                if (Level == 12)
                {
                    position.X = 1000;
                    position.Y = random.Next(316, GraphicsDevice.Viewport.Height + 100);
                }
            }
            // if Right side
            else if (entstehungsort == 2)
            {
                // X = -40 places the enemy just past the left edge. Y follows the same Level 12
                // restriction as edge 1.
                position.X = -40;
                position.Y = random.Next(-100, GraphicsDevice.Viewport.Height + 100);
                if (Level == 12)
                {
                    position.X = -40;
                    position.Y = random.Next(316, GraphicsDevice.Viewport.Height + 100);
                }
            }
            // if top
            else if (entstehungsort == 3)
            {
                // Edge 3 spawns below the play area at Y = 570, at any X from -100 to viewport
                // width + 99.
                position.X = random.Next(-100, GraphicsDevice.Viewport.Width + 100);
                position.Y = 570;
            }
            // if bot
            else if (entstehungsort == 4)
            {
                // Edge 4 spawns above the play area at Y = -40.
                position.X = random.Next(-100, GraphicsDevice.Viewport.Width + 100);
                position.Y = -40;
            }

            // Create an enemy
            Enemy enemy = new Enemy();

            // Each type gets its own three numeric values. Types 2 and 4 pass 1 as the second
            // value, and 1 is the enemyMoveSpeed that UpdateEnemies checks before letting an enemy
            // fire cannonballs, if Initialize stores it there.
            if (zufallszahl == 1)
                enemy.Initialize(enemyAnimation, position, 8, 2, 1.2f);
            else if (zufallszahl == 2)
                enemy.Initialize(enemyAnimation, position, 3, 1, 2.2f);
            else if (zufallszahl == 3)
                enemy.Initialize(enemyAnimation, position, 30, 3, 0.5f);
            else if (zufallszahl == 4)
                enemy.Initialize(enemyAnimation, position, 10, 1, 1f);
            else if (zufallszahl == 5)
                enemy.Initialize(enemyAnimation, position, 20, 2, 2f);
            // New enemies start with InBox unset as far as this code goes. UpdateEnemies only
            // begins clamping them once they have crossed into the play box.
            enemies.Add(enemy);
        }

        /// <summary>
        /// Spawns the player's arrow as a Projectile at the given position, heading in the player's
        /// current facing direction.
        /// </summary>
        private void AddProjectile(Vector2 position)
        {
            Animation projectileAnimation = new Animation();
            // The last argument copies the player's direction (0 up, 1 down, 2 left, 3 right, as
            // set in UpdatePlayer), so the arrow flies the way the player faces.
            projectileAnimation.Initialize(projectileTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, player.PlayerAnimation.Direction);
            Projectile projectile = new Projectile();
            // Dragonactive and 0 are passed through to the projectile. AddFire passes a random
            // value in that last slot instead of 0.
            projectile.Initialize(GraphicsDevice.Viewport, projectileAnimation, position,Dragonactive,0);

            projectiles.Add(projectile);
        }

        /// <summary>
        /// Spawns one dragon fire projectile offset from the given position in the dragon's facing
        /// direction. It is called repeatedly while the fire button is held and the cooldown
        /// allows.
        /// </summary>
        private void AddFire(Vector2 position)
        {
            Animation fireAnimation = new Animation();
            fireAnimation.Initialize(fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, Dragon.Direction);
            Projectile FireProjectile = new Projectile();
            // The fire starts 50 pixels above the position. For the horizontal facings it is
            // shifted 150 pixels further: a player at (400, 300) facing left (2) gets fire at
            // (250, 250).
            Vector2 position2 = new Vector2(position.X, position.Y - 50);
            if(Dragon.Direction == 2)
                position2.X -= 150;
            if (Dragon.Direction == 3)
                position2.X += 150;
            // The sound plays once per fire projectile, so its rate follows the dragonfireTime
            // cooldown in UpdatePlayer.
            fireSound.Play();
            // random.Next(5, 15) yields 5 to 14, giving each fire projectile its own value in the
            // last slot.
            FireProjectile.Initialize(GraphicsDevice.Viewport, fireAnimation, position2,Dragonactive,random.Next(5,15));

            projectiles.Add(FireProjectile);
        }

        /// <summary>
        /// Queues an explosion animation at the given position. The same explosions list also
        /// carries the spear animation added in UpdatePlayer.
        /// </summary>
        private void AddExplosion(Vector2 position)
        {
            Animation explosion = new Animation();
            // Unlike the looping enemy and projectile animations, this one is created with false
            // in the looping-flag slot, as are the slash and arrow-firing animations.
            explosion.Initialize(explosionTexture, position, 16, 16, 5, 65, Color.White, 3f, false,3,4);
            explosions.Add(explosion);
        }

        /// <summary>
        /// Runs once per frame while playing: movement, screen clamping, item and weapon input,
        /// slash timers, and pause checks. It relies on currentKeyboardState, previousKeyboardState
        /// and the gamepad snapshots being refreshed before it runs.
        /// </summary>
        private void UpdatePlayer(GameTime gameTime)
        {
            // The player is updated first so the animation and position changes below build on
            // this frame's state.
            player.Update(gameTime);

            // Animations
            Animation playerslash;
            // These locals hold freshly built animations before they are stored in the shared
            // fields Swordslash, Arrowfire and Powerfield, or in explosions.
            Animation swordslash2;
            Animation arrowfiring;
            Animation powerfield;
            Animation speardown;
                // Movement for the player

            if ((!Swordslash.Active && Arrowfiring==0 && Spearusing==0) && Windactive==0)
            {
                // Direction codes set here are 0 up, 1 down, 2 left and 3 right. Diagonal input
                // sets both position changes, and the later check wins the facing.
                if (currentKeyboardState.IsKeyDown(Keys.Left) ||
                    currentGamePadState.DPad.Left==  ButtonState.Pressed ||
                    currentGamePadState.ThumbSticks.Left.X < -0.35f)
                {
                    // Inside this block Windactive is already 0, so the facing always follows the
                    // input.
                    if (Windactive != 1)
                        player.PlayerAnimation.Direction = 2;
                    // While slashrecovery is 10 or more the player can turn but not move.
                    if(slashrecovery < 10)
                        player.Position.X -= playerMoveSpeed;
                }
                if (currentKeyboardState.IsKeyDown(Keys.Right) ||
                    currentGamePadState.DPad.Right== ButtonState.Pressed ||
                    currentGamePadState.ThumbSticks.Left.X > 0.35f)
                {
                    if (Windactive != 1)
                        player.PlayerAnimation.Direction = 3;
                    if (slashrecovery < 10)
                        player.Position.X += playerMoveSpeed;
                }
                if (currentKeyboardState.IsKeyDown(Keys.Up) ||
                    currentGamePadState.DPad.Up==  ButtonState.Pressed ||
                    currentGamePadState.ThumbSticks.Left.Y > 0.35f)
                {
                    if (Windactive != 1)
                        player.PlayerAnimation.Direction = 0;
                    if (slashrecovery < 10)
                        player.Position.Y -= playerMoveSpeed;
                }
                if (currentKeyboardState.IsKeyDown(Keys.Down) ||
                    currentGamePadState.DPad.Down== ButtonState.Pressed ||
                    currentGamePadState.ThumbSticks.Left.Y < -0.35f)
                {
                    if (Windactive != 1)
                        player.PlayerAnimation.Direction = 1;
                    if (slashrecovery < 10)
                        player.Position.Y += playerMoveSpeed;
                }
            }
            else if(Arrowfiring == 0 && Spearusing == 0)
            {
                // Reached while a slash runs or Windactive is nonzero, with no arrow or spear in
                // use. slashrecovery counts frames here and is reset when a new slash starts or
                // SlashTime elapses.
                slashrecovery += 1;
                // Keeps the animation and the slash drawn at the player's position while the
                // player is locked in place.
                player.PlayerAnimation.Position = player.Position;
                player.PlayerAnimation.Update(gameTime);
                Swordslash.Position = player.Position;
            }
                // The walk animation advances only while some direction input is held, so a
                // standing player stays on one frame.
                if (currentKeyboardState.IsKeyDown(Keys.Up) ||
                    currentGamePadState.DPad.Up == ButtonState.Pressed ||
                    currentGamePadState.ThumbSticks.Left.Y > 0.35f ||
                    currentKeyboardState.IsKeyDown(Keys.Down) ||
                    currentGamePadState.DPad.Down == ButtonState.Pressed ||
                    currentGamePadState.ThumbSticks.Left.Y < -0.35f ||
                    currentKeyboardState.IsKeyDown(Keys.Left) ||
                    currentGamePadState.DPad.Left == ButtonState.Pressed ||
                    currentGamePadState.ThumbSticks.Left.X < -0.35f ||
                    currentKeyboardState.IsKeyDown(Keys.Right) ||
                    currentGamePadState.DPad.Right == ButtonState.Pressed ||
                    currentGamePadState.ThumbSticks.Left.X > 0.35f
                    )
                    player.PlayerAnimation.Update(gameTime);
            // Levels 12 to 14 confine the player to a lower band (Y 316 to 520), and Levels 18 to
            // 22 to a smaller arena. All other levels use the default box.
            if (Level > 11 && Level < 15)
            {
                player.Position.X = MathHelper.Clamp(player.Position.X, 20, 940);
                player.Position.Y = MathHelper.Clamp(player.Position.Y, 316, 520);
            }
            else if (Level > 17 && Level < 23)
            {
                player.Position.X = MathHelper.Clamp(player.Position.X, 260, 710);
                player.Position.Y = MathHelper.Clamp(player.Position.Y, 100, 408);
            }
            else
            {
                player.Position.X = MathHelper.Clamp(player.Position.X, 100, 880);
                player.Position.Y = MathHelper.Clamp(player.Position.Y, 100, 450);
            }
            //eingesammelte Powerups

            if (Itemuse == 1 && Poweruporb < 4)
            {
                // Dragon fire is not edge-triggered: holding S or A fires again each time
                // dragonfireTime has passed since previousDragonFireTime.
                if (Dragonactive == 1)
                {
                    // && binds tighter than ||, so this reads as (S held and cooldown passed) or
                    // (A held and cooldown passed).
                    if (currentKeyboardState.IsKeyDown(Keys.S) &&
                    gameTime.TotalGameTime - previousDragonFireTime > dragonfireTime ||
                    currentGamePadState.Buttons.A == ButtonState.Pressed &&
                    gameTime.TotalGameTime - previousDragonFireTime > dragonfireTime)
                    {
                        previousDragonFireTime = gameTime.TotalGameTime;
                        AddFire(player.Position);
                    }
                }
                if (Kingactive == 1)
                {
                        // The King attack needs a fresh press and no running slash. It reuses
                        // Swordslash, so the same timers and movement lock apply as for the
                        // player's own sword.
                        if (currentKeyboardState.IsKeyDown(Keys.S) && previousKeyboardState.IsKeyUp(Keys.S) && !Swordslash.Active ||
                        currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released && Swordslash.Active == false)
                        {
                            swordslash2 = new Animation();
                            // The King's strip is switched to its attack frames. This method never
                            // switches it back.
                            King.spriteStrip = king2Texture;
                            sword2Sound.Play();
                            // The attack animation is placed at King.Position and faces
                            // King.Direction, not the player's position or facing.
                            swordslash2.Initialize(kingattackTexture,King.Position,96,91,2,100,Color.White,3.0f,false,0,King.Direction);
                            Swordslash = swordslash2;
                            // Resetting slashrecovery and slashhitable and stamping both timers
                            // starts the hit delay and the combo window, as a player slash does.
                            slashrecovery = 0;
                            slashhitable = 0;
                            previousSlashTime = gameTime.TotalGameTime;
                            previousSlashHitableTime = gameTime.TotalGameTime;
                        }
                }
            }
            else
            {
                // Schwertschlag
                if (currentKeyboardState.IsKeyDown(Keys.S) &&
                    previousKeyboardState.IsKeyUp(Keys.S) &&
                    Swordslash.Active == false && Spearusing == 0 && Arrowfiring == 0 && Windactive == 0 ||
                    currentGamePadState.Buttons.A == ButtonState.Pressed &&
                    previousGamePadState.Buttons.A == ButtonState.Released &&
                    Swordslash.Active == false && Spearusing == 0 && Arrowfiring == 0 && Windactive == 0)
                    {
                        player.PlayerAnimation.spriteStrip = player2Texture;
                        playerslash = new Animation();
                        // swordslashes cycles 0 → 1 → 2 → 0, picking sword, sword2 and sword3
                        // strips in turn. The third hit uses sword2Sound.
                        if (swordslashes == 0)
                        {
                            sword1Sound.Play();
                            playerslash.Initialize(swordTexture, player.Position, 49, 44, 2, 75, Color.White, 3.0f, false, 0, player.PlayerAnimation.Direction);
                            Swordslash = playerslash;
                            slashrecovery = 0;
                            slashhitable = 0;
                            swordslashes = 1;
                            previousSlashTime = gameTime.TotalGameTime;
                            previousSlashHitableTime = gameTime.TotalGameTime;
                        }
                        else if (swordslashes == 1)
                        {
                            sword1Sound.Play();
                            playerslash.Initialize(sword2Texture, player.Position, 49, 44, 2, 75, Color.White, 3.0f, false, 0, player.PlayerAnimation.Direction);
                            Swordslash = playerslash;
                            slashrecovery = 0;
                            slashhitable = 0;
                            swordslashes = 2;
                            previousSlashTime = gameTime.TotalGameTime;
                            previousSlashHitableTime = gameTime.TotalGameTime;
                        }
                        else if (swordslashes == 2)
                        {
                            // After the third hit swordslashes is back at 0, so the next press
                            // restarts the combo from the first strip.
                            sword2Sound.Play();
                            playerslash.Initialize(sword3Texture, player.Position, 49, 44, 2, 75, Color.White, 3.0f, false, 0, player.PlayerAnimation.Direction);
                            Swordslash = playerslash;
                            slashrecovery = 0;
                            slashhitable = 0;
                            swordslashes = 0;
                            previousSlashTime = gameTime.TotalGameTime;
                            previousSlashHitableTime = gameTime.TotalGameTime;
                        }
                    }
            }

            //Zeiteinschätzungen für die Schläge
            if (gameTime.TotalGameTime - previousSlashHitableTime > SlashHitableTime)
            {
                // A slash can only hit once SlashHitableTime has passed since it started. Before
                // that slashhitable stays 0.
                slashhitable = 1;
            }
            // If no new slash starts within SlashTime, the combo resets to the first hit and
            // slashrecovery returns to 0, which lifts the movement block.
            if (gameTime.TotalGameTime - previousSlashTime > SlashTime)
            {
                swordslashes = 0;
                slashrecovery = 0;
            }

            // Pfeil oder andere
            if (currentKeyboardState.IsKeyDown(Keys.A) &&
                    previousKeyboardState.IsKeyUp(Keys.A) &&
                    gameTime.TotalGameTime - previousFireTime > fireTime && Arrowfiring == 0 ||
                    currentGamePadState.Buttons.X == ButtonState.Pressed &&
                    previousGamePadState.Buttons.X == ButtonState.Released &&
                    gameTime.TotalGameTime - previousFireTime > fireTime && Arrowfiring == 0)
                {

                    // The arrow is not spawned here. This starts the bow animation, and the
                    // projectile is added once that animation ends.
                    if (Arrowactive == 1)
                    {
                        previousFireTime = gameTime.TotalGameTime;
                        BowSound.Play();
                        arrowfiring = new Animation();
                        // The player is updated before the strip swap, so the bow animation starts
                        // from the player's current position and direction.
                        player.PlayerAnimation.Update(gameTime);
                        player.Update(gameTime);
                        player.PlayerAnimation.spriteStrip = player2Texture;
                        arrowfiring.Initialize(playerarrowTexture,player.Position,16,16,2,100,Color.White,3f,false,0,player.PlayerAnimation.Direction);
                        Arrowfire = arrowfiring;
                        Arrowfire.Update(gameTime);
                        // Arrowfiring = 1 blocks movement, further A/X presses and the sword until
                        // the bow animation finishes below.
                        Arrowfiring = 1;
                    }
                    // Arrowactive, Thunderactive and Spearactive are checked independently, so one
                    // press triggers every item whose flag is 1.
                    if (Thunderactive == 1)
                    {
                        thunderSound.Play();
                        previousFireTime = gameTime.TotalGameTime;
                        powerfield = new Animation();
                        // The thunder animation is placed at the fixed point (480, 270), not at
                        // the player.
                        powerfield.Initialize(ThunderstruckTexture, new Vector2(480, 270), 320, 180, 2, 100, Color.White, 3.0f, false, 0, 0);
                        Powerfield = powerfield;
                        // poweruptimer is set to 10 here. It is counted down elsewhere.
                        poweruptimer = 10;
                    }
                    // Using the spear forces the player to face down (1) and blocks movement until
                    // SpearusingTime passes.
                    if (Spearactive == 1)
                    {
                        previousSpearusingTime = gameTime.TotalGameTime;
                        player.PlayerAnimation.spriteStrip = player2Texture;
                        player.PlayerAnimation.Direction = 1;
                        player.PlayerAnimation.Update(gameTime);
                        speardown = new Animation();
                        // The spear animation is stored in explosions, so it is updated and drawn
                        // with explosions. Spearposition records where it was used.
                        speardown.Initialize(SpearTexture, player.PlayerAnimation.Position, 43, 43, 4, 100, Color.White, 3.0f, false, 0, 5);
                        explosions.Add(speardown);
                        Spearposition = player.PlayerAnimation.Position;
                        Spearusing = 1;
                    }
                }
            // Once the bow animation has run out, the arrow leaves from the player's current
            // position, which may differ from where firing began.
            if (Arrowfiring == 1)
            {
                Arrowfire.Update(gameTime);
                if (!Arrowfire.Active)
                {
                    AddProjectile(player.Position);
                    player.PlayerAnimation.spriteStrip = player1Texture;
                    Arrowfiring = 0;
                }
            }
            if (Spearusing == 1)
            {
                // The spear lock is purely time-based from previousSpearusingTime. The strip
                // returns to player1Texture when it ends.
                if (gameTime.TotalGameTime - previousSpearusingTime > SpearusingTime)
                {
                    player.PlayerAnimation.spriteStrip = player1Texture;
                    Spearusing = 0;
                }


            }

               
            // Enter or Start, on a fresh press, sets Gamemode to 4.
            if (currentKeyboardState.IsKeyDown(Keys.Enter) &&
                    previousKeyboardState.IsKeyUp(Keys.Enter) ||
                    currentGamePadState.Buttons.Start == ButtonState.Pressed &&
                    previousGamePadState.Buttons.Start == ButtonState.Released)
            {
                // The snapshots are shifted forward one step, so the press that opened this mode
                // is stored as the previous state for whatever reads these fields next.
                previousGamePadState = currentGamePadState;
                previousKeyboardState = currentKeyboardState;
                currentKeyboardState = Keyboard.GetState();
                currentGamePadState = GamePad.GetState(controllingPlayer);
                Gamemode = 4;
            }

            //Forces Pause if the guide is open or the controller gets disconnected
            if (Guide.IsVisible == true ||
                    currentGamePadState.IsConnected == false)
                {
                    // Gamemode also becomes 4 on any frame where the Guide is visible or the
                    // controlling gamepad reports not connected.
                    Gamemode = 4;
                }
        }

        /// <summary>
        /// Spawns enemies on a timer, triggers enemy cannonballs, keeps enemies in the play box,
        /// and removes finished enemies. Killed ones explode and may drop a power-up.
        /// </summary>
        private void UpdateEnemies(GameTime gameTime)
        {
            // Spawn a new enemy when the spawn time has passed
            if (gameTime.TotalGameTime - previousSpawnTime > enemySpawnTime && spawntickets > 0)
            {
                // At most one enemy spawns per call, and each spawn uses up one of spawntickets.
                // Once tickets reach 0 no more enemies appear.
                previousSpawnTime = gameTime.TotalGameTime;

                // Add an Enemy
                AddEnemy();
                spawntickets -= 1;

            }
            // randomshoot stays 0 except on the frame a cannonball interval ends. It is then 1 to
            // 4, and only 3 fires, so about one interval in four produces shots.
            int randomshoot = 0;
                if (gameTime.TotalGameTime - previouscannonballTime > cannonballTime)
                {
                    previouscannonballTime = gameTime.TotalGameTime;
                    randomshoot = random.Next(1,5);
                }
            // Update the Enemies
            for (int i = enemies.Count - 1; i >= 0; i--)
            {
                // Enemies are visited from the end so RemoveAt(i) below doesn't shift an unvisited
                // enemy into the current index.
                enemies[i].Update(gameTime, player.Position);
                
                // On a firing frame every enemy with enemyMoveSpeed == 1 shoots once.
                if (enemies[i].enemyMoveSpeed == 1)
                {
                    if (randomshoot == 3)
                    {
                        Animation projectileAnimation = new Animation();
                        int richtung =0;
                        // The cannonball aims along one axis only. Horizontal wins unless the X
                        // positions are exactly equal, and it defaults to 0 (up) if the enemy sits
                        // on the player.
                        if (enemies[i].Position.X > player.Position.X)
                        {
                            richtung = 2;
                        }
                        else if (enemies[i].Position.X < player.Position.X)
                        {
                            richtung = 3;
                        }
                        else if (enemies[i].Position.Y > player.Position.Y)
                        {
                            richtung = 0;
                        }
                        else if (enemies[i].Position.Y < player.Position.Y)
                        {
                            richtung = 1;
                        }
                        projectileAnimation.Initialize(cannonballTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, richtung);
                        Enemyprojectile cannonball = new Enemyprojectile();
                        // The cannonball starts at the enemy's position and is stored in
                        // Enemyprojectiles, not in the player's projectiles list.
                        cannonball.Initialize(GraphicsDevice.Viewport, projectileAnimation, enemies[i].Position);
                        Enemyprojectiles.Add(cannonball);

                    }
                }

                //Keeps enemies inside the play area once they have entered it
                if (enemies[i].Bossmode<2)
                {
                    // Enemies whose Bossmode is 2 or higher skip clamping. From Level 18 the box
                    // matches the arena the player is clamped to.
                    if (Level > 17)
                    {
                        // InBox turns on the first frame an enemy is strictly inside the box, and
                        // after that it is clamped to the edges. Example: an enemy spawned at X =
                        // 1000 walks freely until X drops below 710 with Y inside 99 to 408, then
                        // can no longer leave.
                        if (enemies[i].InBox == true)
                        {
                            if (enemies[i].Position.X < 260)
                                enemies[i].Position.X = 260;
                            if (enemies[i].Position.X > 710)
                                enemies[i].Position.X = 710;
                            if (enemies[i].Position.Y < 99)
                                enemies[i].Position.Y = 99;
                            if (enemies[i].Position.Y > 408)
                                enemies[i].Position.Y = 408;
                        }
                        else
                        {
                            if (enemies[i].Position.X > 260 && enemies[i].Position.X < 710 && enemies[i].Position.Y > 99 && enemies[i].Position.Y < 408)
                                enemies[i].InBox = true;
                        }
                    }
                    else
                    {
                        // The default box is 60 to 900 by 60 to 480, wider than the player's 100
                        // to 880 by 100 to 450 on most levels.
                        if (enemies[i].InBox == true)
                        {
                            if (enemies[i].Position.X < 60)
                                enemies[i].Position.X = 60;
                            if (enemies[i].Position.X > 900)
                                enemies[i].Position.X = 900;
                            if (enemies[i].Position.Y < 60)
                                enemies[i].Position.Y = 60;
                            if (enemies[i].Position.Y > 480)
                                enemies[i].Position.Y = 480;
                            // On Level 12 enemies already in the box are also kept at Y ≥ 316, the
                            // band the player is held to.
                            if (enemies[i].Position.Y < 316 && Level == 12)
                                enemies[i].Position.Y = 316;
                        }
                        else
                        {
                            if (enemies[i].Position.X > 60 && enemies[i].Position.X < 900 && enemies[i].Position.Y > 60 && enemies[i].Position.Y < 480)
                                enemies[i].InBox = true;
                        }
                    }
                }
                // The boss in enemies[0] stays in the list, for UpdateBoss to end its fight and for
                // Level 20's cutscene to revive Boss 7.
                if (enemies[i].Active == false && !((Boss > 0 || Level == 20) && i == 0 && enemies[i].Bossmode > 0))
                {

                    // Enemies that go inactive with health left are removed below without an
                    // explosion or drop.
                    if (enemies[i].Health <= 0)
                    {
                        explode1Sound.Play();
                        AddExplosion(enemies[i].Position);
                        // A drop is rolled only when no orb is waiting (Poweruporb == 0) and no
                        // item is in use.
                        if (Poweruporb == 0 && Itemuse==0)
                        {
                            // The roll is 1 to 14 and is redrawn while it equals LastPowerup.
                            int zufallszahl = random.Next(1,15);
                        while (zufallszahl == LastPowerup)
                        {
                            zufallszahl = random.Next(1,15);
                        }
                        // Only rolls below 10 are remembered, so a roll of 12 never blocks 12 on
                        // the next kill.
                        if (zufallszahl < 10)
                            LastPowerup = zufallszahl;
                            // Each orb sets its own pair of frames, a Direction code and a
                            // Poweruporb id, and appears at the dead enemy's position. Rolls of 10
                            // to 14 match no branch, leave Poweruporb at 0 and drop nothing.
                            if (zufallszahl == 1)
                            {
                                Powerup.frameStart = 0;
                                Powerup.frameCount = 2;
                                Powerup.Direction = 4;
                                Poweruporb = 1;
                                Powerup.Position = enemies[i].Position;
                                previousPowerupTime = gameTime.TotalGameTime;
                            }
                            if (zufallszahl == 2)
                            {
                                Powerup.frameStart = 2;
                                Powerup.frameCount = 4;
                                Powerup.Direction = 5;
                                Poweruporb = 2;
                                Powerup.Position = enemies[i].Position;
                                previousPowerupTime = gameTime.TotalGameTime;
                            }
                            if (zufallszahl == 4)
                            {
                                Powerup.frameStart = 4;
                                Powerup.frameCount = 6;
                                Powerup.Direction = 6;
                                Poweruporb = 4;
                                Powerup.Position = enemies[i].Position;
                                previousPowerupTime = gameTime.TotalGameTime;
                            }
                            if (zufallszahl == 5)
                            {
                                Powerup.frameStart = 6;
                                Powerup.frameCount = 8;
                                Powerup.Direction = 7;
                                Poweruporb = 5;
                                Powerup.Position = enemies[i].Position;
                                previousPowerupTime = gameTime.TotalGameTime;
                            }
                            if (zufallszahl == 6)
                            {
                                Powerup.frameStart = 8;
                                Powerup.frameCount = 10;
                                Powerup.Direction = 8;
                                Poweruporb = 6;
                                Powerup.Position = enemies[i].Position;
                                previousPowerupTime = gameTime.TotalGameTime;
                            }
                            if (zufallszahl == 7)
                            {
                                Powerup.frameStart = 10;
                                Powerup.frameCount = 12;
                                Powerup.Direction = 9;
                                Poweruporb = 7;
                                Powerup.Position = enemies[i].Position;
                                previousPowerupTime = gameTime.TotalGameTime;
                            }
                            // Orb 8 can drop only from Level 6, and orb 9 only from Level 3.
                            // Earlier, those rolls drop nothing.
                            if (zufallszahl == 8 && Level > 5)
                            {
                                Powerup.frameStart = 12;
                                Powerup.frameCount = 14;
                                Powerup.Direction = 10;
                                Poweruporb = 8;
                                Powerup.Position = enemies[i].Position;
                                previousPowerupTime = gameTime.TotalGameTime;
                            }
                            if (zufallszahl == 9 && Level > 2)
                            {
                                Powerup.frameStart = 14;
                                Powerup.frameCount = 16;
                                Powerup.Direction = 11;
                                Poweruporb = 9;
                                Powerup.Position = enemies[i].Position;
                                previousPowerupTime = gameTime.TotalGameTime;
                            }
                            // previousPowerupTime is stamped even when no orb was chosen.
                            previousPowerupTime = gameTime.TotalGameTime;
                        }
                    }
                    // Einer counts down for every removed enemy, killed or not, and UpdateCounter
                    // runs before the removal.
                    Einer -= 1;
                    UpdateCounter(gameTime);
                    enemies.RemoveAt(i);

                }
            }
        }
    }
}
