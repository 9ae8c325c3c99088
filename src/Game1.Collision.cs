/*
 * Runs the per-frame combat bookkeeping for the game: moving and culling player and enemy
 * projectiles, resolving every overlap in UpdateCollision, and aging hit effects. UpdateCollision
 * mostly marks projectiles inactive instead of removing them, and UpdateProjectiles and
 * UpdateEnemyprojectiles drop inactive entries on their next pass. Effects created during
 * collisions go into the explosions list, which UpdateExplosions updates and prunes.
 * UpdateSwordSlash rebuilds the shared Hitbox rectangle, which UpdateCollision uses for sword hits
 * on enemies and for batting enemy shots back.
 */
namespace raadx;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
public partial class Game1 : Game
{
    /// <summary>
    /// Advances every player projectile, culls Dragonfire shots that stray too far from the player,
    /// and removes entries whose Active flag is false, including those cleared by UpdateCollision.
    /// </summary>
    void UpdateProjectiles(GameTime gameTime)
    {
        // Walking backwards keeps RemoveAt from shifting a not-yet-visited element into the
        // current index, so no projectile is skipped.
        for (int i = projectiles.Count - 1; i >= 0; i--)
        {
                projectiles[i].Update(gameTime);
                // Dragonfire shots are culled relative to the player, not the viewport. With the
                // player at X 500 and a 40-pixel frame, a shot dies once its X passes 830 or drops
                // below 170.
                if (projectiles[i].Dragonfire == 1)
                {
                    //if projectiles pass past screen, then activity = false
                    if (projectiles[i].Position.X + (projectiles[i].Texture.FrameWidth / 2) > player.Position.X + 350)
                    {
                        projectiles[i].Active = false;
                    }
                    if (projectiles[i].Position.X - (projectiles[i].Texture.FrameWidth / 2) < player.Position.X - 350)
                    {
                        projectiles[i].Active = false;
                    }
                    // Vertically only the downward bound exists here, with the shot's bottom edge
                    // checked against 200 pixels below the player.
                    if (projectiles[i].Position.Y + (projectiles[i].Texture.FrameHeight / 2) > player.Position.Y + 200)
                    {
                        projectiles[i].Active = false;
                    }

                }
            //if projectiles are not active, then remove them
            if (!projectiles[i].Active)
            {
                projectiles.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Same update-then-remove pass as UpdateProjectiles for enemy shots, with no distance culling.
    /// Inactive shots flagged by UpdateCollision are removed here.
    /// </summary>
    void UpdateEnemyprojectiles(GameTime gameTime)
    {
        // Reverse order lets RemoveAt run inside the loop without skipping the next shot.
        for (int i = Enemyprojectiles.Count - 1; i >= 0; i--)
        {
            Enemyprojectiles[i].Update(gameTime);
            //if projectiles are not active, then remove them
            if (!Enemyprojectiles[i].Active)
            {
                Enemyprojectiles.RemoveAt(i);
            }
        }
    }
 /// <summary>
 /// Resolves, in order: player–enemy contact, enemy–enemy separation, powerup pickup, player
 /// projectiles against enemies, enemy projectiles against the player and the sword, sword slashes
 /// against enemies, and the area attacks of the active powerup. Each section rebuilds the
 /// rectangles it needs, and playerRectangle is reused for several different boxes.
 /// </summary>
 void UpdateCollision(GameTime gameTime)
{
    
    // Contact box centered on the player at three times its size. With Width 16 the box spans X−24
    // to X+24.
    Rectangle playerRectangle = new Rectangle((int)player.Position.X - (player.Width*3/2),
        (int)player.Position.Y - (player.Height*3/2), player.Width*3, player.Height*3);
        

    Rectangle enemyRectangle;
    for (int i = 0; i < enemies.Count; i++)
    {
        // Enemy contact box uses the same centered triple-size rule as the player box.
        enemyRectangle = new Rectangle((int)enemies[i].Position.X - (enemies[i].Width*3/2),
            (int)enemies[i].Position.Y - (enemies[i].Height*3/2), enemies[i].Width*3, enemies[i].Height*3);
        if (playerRectangle.Intersects(enemyRectangle))
        {
            // In Windactive mode touching a Bossmode 0 enemy hurts the enemy instead. This repeats
            // every frame of overlap, so each frame costs it 8 health.
            if (Windactive == 1 && enemies[i].Bossmode == 0)
            {
                enemies[i].Health -= 8;
                    Animation hit = new Animation();
                    hit.Initialize(explosionTexture, enemies[i].Position, 16, 16, 2, 65, Color.White, 3f, false, 0,  4);
                    explosions.Add(hit);
                }
            else
            {
                

                // attack counts frames of contact while no slash is playing. It gates contact
                // damage below, so a single-frame brush does not hurt the player.
                if (!Swordslash.Active)
                    enemies[i].attack += 1;
                // Each axis pushes the player half a move step away from the enemy while
                // Arrowfiring is nonzero. An equal coordinate on an axis gives no push on that
                // axis. The animation position is shifted with the player so the sprite stays
                // aligned.
                if (player.Position.X > enemies[i].Position.X && Arrowfiring != 0)
                {
                    player.Position.X += playerMoveSpeed / 2;
                    player.PlayerAnimation.Position.X += playerMoveSpeed / 2;
                    player.PlayerAnimation.Update(gameTime);
                }
                if (player.Position.X < enemies[i].Position.X && Arrowfiring != 0)
                {
                    player.Position.X -= playerMoveSpeed / 2;
                    player.PlayerAnimation.Position.X -= playerMoveSpeed / 2;
                    player.PlayerAnimation.Update(gameTime);
                }
                if (player.Position.Y > enemies[i].Position.Y && Arrowfiring != 0)
                {
                    player.Position.Y += playerMoveSpeed / 2;
                    player.PlayerAnimation.Position.Y += playerMoveSpeed / 2;
                    player.PlayerAnimation.Update(gameTime);
                }
                if (player.Position.Y < enemies[i].Position.Y && Arrowfiring != 0)
                {
                    player.Position.Y -= playerMoveSpeed / 2;
                    player.PlayerAnimation.Position.Y -= playerMoveSpeed / 2;
                    player.PlayerAnimation.Update(gameTime);
                }
                // Contact damage lands once attack has reached 3 and the invincibility counter is
                // zero. The counter resets to 0 only inside this block.
                if (enemies[i].attack >= 3 && player.invincibilitycounter == 0)
                {
                    player.Health -= enemies[i].Damage;
                    // 30 is the invincibility window started by this hit. No further contact or
                    // projectile damage lands while the counter is nonzero.
                    player.invincibilitycounter = 30;
                    Animation hit = new Animation();
                    hit.Initialize(explosionTexture, player.Position, 16, 16, 2, 65, Color.White, 3f, false, 0, 4);
                    explosions.Add(hit);
                    // Enemies with Bossmode below 2 take 1 point of recoil damage whenever they
                    // hurt the player.
                    if (enemies[i].Bossmode < 2)
                    {
                        enemies[i].Health -= 1;
                        hit = new Animation();
                        hit.Initialize(explosionTexture, enemies[i].Position, 16, 16, 2, 65, Color.White, 3f, false, 0, 4);
                        explosions.Add(hit);
                    }
                    // Death hands control to Gamemode 3. It makes the player invincible, resets
                    // the cutscene and screen-cover state, plays the explosion, and stamps the
                    // cutscene start time.
                    if (player.Health <= 0)
                    {
                        Arrowfire.Position = new Vector2(-400, -400);
                        player.invincibility = 1;
                        Cutscenetimeline = 0;
                        Screenfill = 1;
                        Screentransition = 0;
                        screencoverX = 0;
                        screencover = blackscreen;
                        explode1Sound.Play();
                        AddExplosion(player.Position);
                        Gamemode = 3;
                        previouscutsceneTime = gameTime.TotalGameTime;
                    }

                    enemies[i].attack = 0;
                }
                // Hit is set to 1 on any non-wind contact with a Bossmode 0 or 1 enemy, even when
                // no damage landed.
                if (enemies[i].Bossmode < 2)
                    enemies[i].Hit = 1;
            }
            

        }

    }
    // Every ordered pair is visited, so two overlapping enemies each get pushed 1 pixel apart per
    // axis per frame. For n enemies this runs n×(n−1) checks.
    for (int i = 0; i < enemies.Count; i++)
    {
        for (int j = 0; j < enemies.Count; j++)
        {
            if (i != j)
            {
                // These separation boxes start at the enemy position and are twice its size,
                // unlike the centered boxes used elsewhere.
                enemyRectangle = new Rectangle((int)enemies[i].Position.X,
                (int)enemies[i].Position.Y, enemies[i].Width*2, enemies[i].Height*2);
                Rectangle enemy2Rectangle = new Rectangle((int)enemies[j].Position.X,
                (int)enemies[j].Position.Y, enemies[j].Width*2, enemies[j].Height*2);
                if (enemyRectangle.Intersects(enemy2Rectangle))
                {
                    // Only enemy j moves in this iteration. Enemy i is moved when the roles swap.
                    if (enemies[j].Position.X > enemies[i].Position.X)
                        enemies[j].Position.X += 1;
                    if (enemies[j].Position.X < enemies[i].Position.X)
                        enemies[j].Position.X -= 1;
                    if (enemies[j].Position.Y > enemies[i].Position.Y)
                        enemies[j].Position.Y += 1;
                    if (enemies[j].Position.Y < enemies[i].Position.Y)
                        enemies[j].Position.Y -= 1;
                }
            }
        }
    }

    // Pickups are only possible while no item is in use (Itemuse 0). Most branches set Itemuse to
    // 1, which blocks further pickups.
    if (Itemuse == 0)
    {
        // For pickups the player box starts at the player position and is 2 wide by 3 tall,
        // instead of centered.
        playerRectangle = new Rectangle((int)player.Position.X, (int)player.Position.Y, player.Width*2, player.Height*3);
        Rectangle Powerupupgraderectangle = new Rectangle((int)Powerup.Position.X, (int)Powerup.Position.Y, Powerup.FrameWidth*3, Powerup.FrameHeight*3);
        {
            // Poweruporb selects the effect. The checks are separate ifs, so a branch that zeroes
            // Poweruporb (6 and 8) keeps later branches from also matching.
            if (playerRectangle.Intersects(Powerupupgraderectangle))
            {
                if (Poweruporb == 1)
                {
                    SbuttonTexture = hudfireTexture;
                    transformSound.Play();
                    Animation poof = new Animation();
                    poof.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0,4);
                    explosions.Add(poof);
                    Itemuse = 1;
                    Dragonactive = 1;
                    player.invincibility = 1;
                    playerMoveSpeed = 2f;
                    // Moving the orb to (−400, −400) keeps it from overlapping the player again on
                    // later frames.
                    Powerup.Position = new Vector2(-400, -400);
                    Powerup.Update(gameTime);
                    poweruptimer = 200;
                }
                if (Poweruporb == 2)
                {
                    SbuttonTexture = hudkingswordTexture;
                    transformSound.Play();
                    Animation poof = new Animation();
                    poof.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0,4);
                    explosions.Add(poof);
                    Itemuse = 1;
                    Kingactive = 1;
                    player.invincibility = 1;
                    playerMoveSpeed = 3f;
                    Powerup.Position = new Vector2(-400, -400);
                    Powerup.Update(gameTime);
                    poweruptimer = 200;
                }
                // Orbs 4, 5 and 9 equip an A-button item. Each shows the button sparkle and the
                // obtained message and starts a 400 timer.
                if (Poweruporb == 4)
                {
                    Animation sparkle = new Animation();
                    sparkle.Initialize(sparkTexture, new Vector2(254, 77), 27, 27, 2, 100, Color.White, 3f, false, 0, 5);
                    ButtonSpark = sparkle;
                    Animation gotitem = new Animation();
                    gotitem.Initialize(obtainedmessage, new Vector2(480, 450), 125, 20, 2, 800, Color.White, 3f, false, 0, 0);
                    explosions.Add(gotitem);
                    AbuttonTexture = hudbowTexture;
                    Itemuse = 1;
                    Arrowactive = 1;
                    Powerup.Position = new Vector2(-400, -400);
                    Powerup.Update(gameTime);
                    poweruptimer = 400;
                }
                if (Poweruporb == 5)
                {
                    Animation spacestart = new Animation();
                    spacestart.Initialize(spaceTexture, new Vector2(-400, -400), 1, 1, 2, 200, Color.White, 3f, true, 0, 4);
                    Powerfield = spacestart;
                    Animation sparkle = new Animation();
                    sparkle.Initialize(sparkTexture, new Vector2(254, 77), 27, 27, 2, 100, Color.White, 3f, false, 0, 5);
                    ButtonSpark = sparkle;
                    Animation gotitem = new Animation();
                    gotitem.Initialize(obtainedmessage, new Vector2(480, 450), 125, 20, 2, 800, Color.White, 3f, false, 0, 0);
                    explosions.Add(gotitem);
                    AbuttonTexture = hudboltTexture;
                    Itemuse = 1;
                    Thunderactive = 1;
                    Powerup.Position = new Vector2(-400, -400);
                    Powerup.Update(gameTime);
                    poweruptimer = 400;

                }
                // Healing does not set Itemuse, so another pickup can follow. Health 30 plus 15
                // gives 45, which the cap reduces to 38.
                if (Poweruporb == 6)
                {
                    Animation healanimation = new Animation();
                    healanimation.Initialize(HealingTexture, player.PlayerAnimation.Position, 19, 20, 4, 100, Color.White, 3f, false, 0, 5);
                    explosions.Add(healanimation);
                    healSound.Play();
                    player.Health += 15;
                    if (player.Health >= 38)
                        player.Health = 38;
                    Powerup.Position = new Vector2(-400, -400);
                    Powerup.Update(gameTime);
                    Poweruporb = 0;
                }
                // Orb 7 sets up a Powerfield animation and Gameoverstyle, which the area-attack
                // section below tests against enemies.
                if (Poweruporb == 7)
                {
                    Animation darkness = new Animation();
                    darkness.Initialize(GameoverstyleTexture, new Vector2(480, -100), 320, 17, 2, 100, Color.White, 3f, true, 0, 5);
                    Powerfield = darkness;
                    Itemuse = 1;
                    Gameoverstyle = 1;
                    poweruptimer = 150;
                    Powerup.Position = new Vector2(-400,-400);
                    Powerup.Update(gameTime);
                }
                // Orb 8 enters Windactive mode, which changes contact and enemy-shot handling
                // above and below. It sets move speed to 6 and replaces the player animation with
                // the wind strip facing direction 0.
                if (Poweruporb == 8)
                {
                    SbuttonTexture = spaceTexture;
                    transformSound.Play();
                    Animation poof = new Animation();
                    poof.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0, 4);
                    explosions.Add(poof);
                    Itemuse = 1;
                    Windactive = 1;
                    Poweruporb = 0;
                    Windspeed = 0;
                    playerMoveSpeed = 6f;
                    Animation wind = new Animation();
                    wind.Initialize(WindTheKnightRightTexture, player.PlayerAnimation.Position, 20, 31, 6, 50, Color.White, 3f, true, 0, 5);
                    player.PlayerAnimation = wind;
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.spriteStrip = WindTheKnightRightTexture;
                    Powerup.Position = new Vector2(-400, -400);
                    Powerup.Update(gameTime);
                    poweruptimer = 400;
                }
                if (Poweruporb == 9)
                {
                    Animation sparkle = new Animation();
                    sparkle.Initialize(sparkTexture, new Vector2(254, 77), 27, 27, 2, 100, Color.White, 3f, false, 0, 5);
                    ButtonSpark = sparkle;
                    Animation gotitem = new Animation();
                    gotitem.Initialize(obtainedmessage, new Vector2(480, 450), 125, 20, 2, 800, Color.White, 3f, false, 0, 0);
                    explosions.Add(gotitem);
                    AbuttonTexture = hudspearTexture;
                    Itemuse = 1;
                    Spearactive = 1;
                    Powerup.Position = new Vector2(-400, -400);
                    Powerup.Update(gameTime);
                    poweruptimer = 400;
                }

            }
        }

    }

    // The projectile's box is centered at triple size. The enemy box is offset by half the size
    // but twice as large, so it extends further right and down than left and up.
    for (int i = 0; i < projectiles.Count; i++)
    {
        playerRectangle = new Rectangle((int)projectiles[i].Position.X - (projectiles[i].Width*3/2),
                (int)projectiles[i].Position.Y - (projectiles[i].Height*3/2), projectiles[i].Width*3, projectiles[i].Height*3);
        // The loop also stops once the shot is deactivated, so a shot damages at most one enemy.
        for (int j = 0; j < enemies.Count && projectiles[i].Active; j++)
        {
            enemyRectangle = new Rectangle((int)enemies[j].Position.X - (enemies[j].Width/2),
                (int)enemies[j].Position.Y - (enemies[j].Height/2), enemies[j].Width*2, enemies[j].Height*2);
            // Speed 7 marks a shot batted back by the sword, which uses a box of half the usual
            // height.
            if (projectiles[i].projectileMoveSpeed == 7)
            {
                enemyRectangle = new Rectangle((int)enemies[j].Position.X - (enemies[j].Width/2),
                (int)enemies[j].Position.Y - (enemies[j].Height/2), enemies[j].Width*2, enemies[j].Height);
            }
            // Enemies are hittable only when Hit is 0 or 12. Any player shot can damage Bossmode
            // below 4.
            if ((playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 0 && enemies[j].Bossmode < 4) ||

                (playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 12 && enemies[j].Bossmode < 4))
            {
                enemies[j].Health -= projectiles[i].Damage;
                // Hit is only changed for enemies whose InBox is true, so others can take shots on
                // consecutive frames.
                if (enemies[j].InBox)
                    enemies[j].Hit = 1;
                // Only the flag is cleared here, which ends this shot's pass over the enemies. The
                // list entry is removed later by UpdateProjectiles.
                projectiles[i].Active = false;
                if (projectiles[i].projectileMoveSpeed == 7)
                {
                    bossexplodeSound.Play();
                    Animation big = new Animation();
                    big.Initialize(bigexplosionTexture, new Vector2(enemies[j].Position.X, enemies[j].Position.Y),
                        32, 32, 11, 20, Color.White, 3f, false, 0, 5);
                    explosions.Add(big);
                }
                else
                {
                    // The impact effect follows the shot's sprite strip: fire shots leave a fire
                    // burst, and others leave the standard explosion.
                    if (projectiles[i].Texture.spriteStrip == fireTexture)
                    {
                        Animation hit = new Animation();
                        hit.Initialize(fireTexture, enemies[j].Position, 16, 16, 0, 65, Color.White, 3f, false, 0, 4);
                        explosions.Add(hit);
                    }
                    else
                    {
                        Animation hit = new Animation();
                        hit.Initialize(explosionTexture, enemies[j].Position, 16, 16, 2, 65, Color.White, 3f, false, 0, 4);
                        explosions.Add(hit);
                    }
                }
            }
            // Bossmode 4 enemies are immune to everything except batted-back speed-7 shots.
            if ((playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 0 && enemies[j].Bossmode == 4) ||
                (playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 12 && enemies[j].Bossmode == 4))
            {
                if (projectiles[i].projectileMoveSpeed == 7)
                {
                    enemies[j].Health -= projectiles[i].Damage;
                    if (enemies[j].InBox)
                        enemies[j].Hit = 1;
                    projectiles[i].Active = false;
                    bossexplodeSound.Play();
                    Animation big = new Animation();
                    big.Initialize(bigexplosionTexture, new Vector2(enemies[j].Position.X, enemies[j].Position.Y),
                        32, 32, 11, 20, Color.White, 3f, false, 0, 5);
                    explosions.Add(big);
                }
            }

        }
    }

    // Each enemy shot is tested against the player body, then against the sword hitbox.
    for (int i = 0; i < Enemyprojectiles.Count; i++)
    {
        playerRectangle = new Rectangle((int)player.Position.X, (int)player.Position.Y, player.Width*2, player.Height*3);
        Rectangle enemyProjectileRectangle = new Rectangle((int)Enemyprojectiles[i].Position.X, (int)Enemyprojectiles[i].Position.Y, Enemyprojectiles[i].Width*2, Enemyprojectiles[i].Height*2);
        if (playerRectangle.Intersects(enemyProjectileRectangle))
        {
            // Windactive makes the player absorb enemy shots without taking damage.
            if (Windactive == 1)
            {
                Enemyprojectiles[i].Active = false;
            }
            else
            {
                // Damage is blocked while the Dragon or King form is active or the invincibility
                // counter is running. The shot then stays active and can hit again once the blocks
                // end.
                if (Dragonactive == 0 && Kingactive == 0 && player.invincibilitycounter == 0)
                {
                    player.Health -= Enemyprojectiles[i].Damage;
                    player.invincibilitycounter = 30;
                    Animation hit = new Animation();
                    hit.Initialize(explosionTexture, player.Position, 16, 16, 2, 65, Color.White, 3f, false, 0, 4);
                    explosions.Add(hit);
                    Enemyprojectiles[i].Active = false;
                    if (player.Health <= 0)
                    {
                        Arrowfire.Position = new Vector2(-400, -400);
                        player.invincibility = 1;
                        Cutscenetimeline = 0;
                        Screenfill = 1;
                        Screentransition = 0;
                        screencoverX = 0;
                        screencover = blackscreen;
                        explode1Sound.Play();
                        AddExplosion(player.Position);
                        Gamemode = 3;
                        previouscutsceneTime = gameTime.TotalGameTime;
                    }
                }
            }
        }
        // Only enemy shots with speed 5 can be deflected, using the Hitbox rectangle left by
        // UpdateSwordSlash.
        if (Swordslash.Active && Enemyprojectiles[i].projectileMoveSpeed == 5)
        {
            playerRectangle = Hitbox;
            if (playerRectangle.Intersects(enemyProjectileRectangle))
            {
                AddExplosion(Enemyprojectiles[i].Position);
                Animation eyeball = new Animation();
                eyeball.Initialize(eyeballTexture, Vector2.Zero, 21, 20, 0, 100, Color.White, 3f, true, 0, player.PlayerAnimation.Direction);
                Projectile newProjectile = new Projectile();
                // The new shot starts where the enemy shot was. It is added after the
                // player-projectile loop has already run, so it first tests for hits next frame.
                newProjectile.Initialize(GraphicsDevice.Viewport, eyeball, Enemyprojectiles[i].Position, 0, 0);
                projectiles.Add(newProjectile);
                // Speed 7 is the marker that the projectile loop checks for the shorter box, the
                // big explosion and the ability to hurt Bossmode 4.
                newProjectile.projectileMoveSpeed = 7;
                newProjectile.Damage =12;
                Enemyprojectiles[i].Active = false;


            }
        }
    }
            
    // Sword damage needs both an active slash and slashhitable set to 1.
    if (Swordslash.Active && slashhitable == 1)
    {
        for (int j = 0; j < enemies.Count; j++)
        {
            playerRectangle = Hitbox;
            // Centered box at twice the enemy size.
            enemyRectangle = new Rectangle((int)enemies[j].Position.X - ((enemies[j].Width*2) / 2),
                (int)enemies[j].Position.Y - ((enemies[j].Height*2) / 2), enemies[j].Width*2, enemies[j].Height*2);
            if ((playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 0 && enemies[j].Bossmode < 4) ||
                (playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 12 && enemies[j].Bossmode < 4))
            {
                // A sword hit deals 3, or 6 while Kingactive is 1.
                enemies[j].Health -= 3;
                if (Kingactive == 1)
                    enemies[j].Health -= 3;
                if (enemies[j].InBox)
                    enemies[j].Hit = 4;
                // Knockback is 6.7 pixels on each axis away from the player, applied only when
                // swordslashes is 0 and Bossmode is below 2.
                if (swordslashes == 0 && enemies[j].Bossmode < 2)
                {
                    if (enemies[j].Position.Y > player.Position.Y)
                        enemies[j].Position.Y += 10 * 0.67f;
                    if (enemies[j].Position.Y < player.Position.Y)
                        enemies[j].Position.Y -= 10 * 0.67f;
                    if (enemies[j].Position.X > player.Position.X)
                        enemies[j].Position.X += 10 * 0.67f;
                    if (enemies[j].Position.X < player.Position.X)
                        enemies[j].Position.X -= 10 * 0.67f;
                }

                int sword = 0;
                // Next(1, 5) returns 1 to 4, picking one of the four sound-and-effect pairs below.
                sword = random.Next(1, 5);
                if (sword == 1)
                {
                    hurt1Sound.Play();
                    Animation hit = new Animation();
                    hit.Initialize(explosionTexture, enemies[j].Position, 16, 16, 2, 65, Color.White, 3f, false, 0, 4);
                    explosions.Add(hit);
                }
                if (sword == 2)
                {
                    hurt2Sound.Play();
                    Animation hit = new Animation();
                    hit.Initialize(explosion2Texture, enemies[j].Position, 16, 16, 3, 65, Color.White, 3f, false, 0, 4);
                    explosions.Add(hit);
                }
                if (sword == 3)
                {
                    hurt3Sound.Play();
                    Animation hit = new Animation();
                    hit.Initialize(explosion3Texture, enemies[j].Position, 17, 17, 3, 65, Color.White, 3f, false, 0, 4);
                    explosions.Add(hit);
                }
                if (sword == 4)
                {
                    hurt4Sound.Play();
                    Animation hit = new Animation();
                    hit.Initialize(explosion4Texture, enemies[j].Position, 25, 25, 3, 65, Color.White, 3f, false, 0, 4);
                    explosions.Add(hit);
                }
            }
        }
    }
    // The outer condition guarantees at least one of the mode checks inside sets playerRectangle,
    // so the box never carries over from an earlier section.
    if (Itemuse > 0 && (Dragonactive == 1 || Kingactive == 1 || Thunderactive == 1 || Gameoverstyle == 1 || Spearusing == 1))
    {
        for (int j = 0; j < enemies.Count; j++)
        {
            // When several modes are on, later checks overwrite earlier ones: the spear box wins,
            // then the Powerfield, then the King, then the Dragon.
            if (Dragonactive == 1)
            {
                playerRectangle = new Rectangle((int)Dragon.Position.X - ((Dragon.FrameWidth*3) / 2),
                    (int)Dragon.Position.Y - Dragon.FrameHeight*3 / 2, Dragon.FrameWidth*3, Dragon.FrameHeight*3);
            }
            if (Kingactive == 1)
            {
                playerRectangle = new Rectangle((int)King.Position.X - ((King.FrameWidth*3) / 2),
                    (int)King.Position.Y - King.FrameHeight*3 / 2, King.FrameWidth*3, King.FrameHeight*3);
            }
            if (Thunderactive == 1 || Gameoverstyle == 1)
            {
                    playerRectangle = new Rectangle((int)Powerfield.Position.X - ((Powerfield.FrameWidth *3) / 2),
                    (int)Powerfield.Position.Y - Powerfield.FrameHeight*3 / 2, Powerfield.FrameWidth*3, Powerfield.FrameHeight*3);
            }
            // The spear box is 129 by 129, centered on Spearposition.
            if (Spearusing == 1)
            {
                playerRectangle = new Rectangle((int)Spearposition.X - 64, (int)Spearposition.Y - 64, 129, 129);
            }
            enemyRectangle = new Rectangle((int)enemies[j].Position.X - ((enemies[j].Width) / 2),
                (int)enemies[j].Position.Y - ((enemies[j].Height) / 2), enemies[j].Width*2, enemies[j].Height*2);
            // Area attacks skip Bossmode 3 and above and use the same Hit 0 or 12 gate as other
            // hits.
            if ((playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 0 && enemies[j].Bossmode < 3) ||
                (playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 12 && enemies[j].Bossmode < 3))
            {
                hurt1Sound.Play();
                enemies[j].Health -= 30;
                // Unlike shots and sword hits, Hit is set here whether or not InBox is true.
                enemies[j].Hit = 1;
                // Knockback here has no Bossmode limit, unlike the sword section.
                if (swordslashes == 0)
                {
                    if (enemies[j].Position.Y > player.Position.Y)
                        enemies[j].Position.Y += 10 * 0.67f;
                    if (enemies[j].Position.Y < player.Position.Y)
                        enemies[j].Position.Y -= 10 * 0.67f;
                    if (enemies[j].Position.X > player.Position.X)
                        enemies[j].Position.X += 10 * 0.67f;
                    if (enemies[j].Position.X < player.Position.X)
                        enemies[j].Position.X -= 10 * 0.67f;
                }
                Animation hit = new Animation();
                hit.Initialize(explosionTexture, enemies[j].Position, 16, 16, 2, 65, Color.White, 3f, false, 0, 4);
                explosions.Add(hit);
            }

        }

        }
    }
    /// <summary>
    /// Advances every hit effect and removes finished ones, in reverse so RemoveAt does not skip
    /// entries.
    /// </summary>
    void UpdateExplosions(GameTime gameTime)
    {
        for (int i = explosions.Count - 1; i >= 0; i--)
        {
            explosions[i].Update(gameTime);
            if (!explosions[i].Active)
            {
                explosions.RemoveAt(i);
            }
        }
    }
    /// <summary>
    /// Rebuilds the sword Hitbox from the player's facing each call, moves the slash animation in
    /// King form, and restores the normal textures once the slash ends.
    /// </summary>
    void UpdateSwordSlash(GameTime gameTime)
    {
        // For 0 the box sits above the player's position, for 1 below, for 2 to the left and for 3
        // to the right. Vertical boxes are 96 by 63 and horizontal boxes 63 by 96.
        if (player.PlayerAnimation.Direction == 0)
            Hitbox = new Rectangle((int)player.Position.X - 48, (int)player.Position.Y - 63, 96, 63);
        if (player.PlayerAnimation.Direction == 1)
            Hitbox = new Rectangle((int)player.Position.X - 48, (int)player.Position.Y + 14, 96, 63);
        if (player.PlayerAnimation.Direction == 2)
            Hitbox = new Rectangle((int)player.Position.X - 90, (int)player.Position.Y - 48, 63, 96);
        if (player.PlayerAnimation.Direction == 3)
            Hitbox = new Rectangle((int)player.Position.X + 24, (int)player.Position.Y - 51, 63, 96);
        // In King form a much larger 132 by 186 box replaces the side boxes for King.Direction 2
        // and 3.
        if (Kingactive == 1)
        {
            if (King.Direction == 2)
                Hitbox = new Rectangle((int)player.Position.X - 153, (int)player.Position.Y - 69, 132, 186);
            if (King.Direction == 3)
                Hitbox = new Rectangle((int)player.Position.X + 24, (int)player.Position.Y - 69, 132, 186);
            // Each call lifts the slash 11 pixels and slides it 8 pixels toward the King's facing.
            Swordslash.Position.Y -= 11;
            if (King.Direction == 3)
                Swordslash.Position.X += 8;
            if (King.Direction == 2)
                Swordslash.Position.X -= 8;

        }
        Swordslash.Update(gameTime);
        // The sprite strips are reset only when no slash is playing and Windactive is 0, so the
        // wind strip is left in place.
        if (!Swordslash.Active && Windactive == 0)
        {
            player.PlayerAnimation.spriteStrip = player1Texture;
            King.spriteStrip = kingTexture;
        }
    }
}
