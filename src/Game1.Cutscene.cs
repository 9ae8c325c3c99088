/*
 * Plays every scripted scene between battles as a step machine kept in shared fields: Level picks
 * the scene and Cutscenetimeline is the step within it. Each call runs the Level checks and the
 * step checks in source order. They are separate if statements, so a step that changes the counter
 * or Level lets the matching later block run in the same call. A timed step ends once
 * gameTime.TotalGameTime is more than cutsceneTime past previouscutsceneTime, and the code usually
 * restamps that field at the same moment. Scenes change shared state (screen layers, player, the
 * enemies and explosions lists, music and the counter digits). A scene ends by setting Gamemode to
 * 2, by moving Level on with the counter back at 0, or by leaving the counter on a value that no
 * block of that Level tests.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO.IsolatedStorage;


namespace raadx
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Takes the current GameTime and returns nothing; all its work is writing shared fields of
        /// Game1. Motion steps move a sprite by a fixed number of pixels per call, not per second,
        /// so how far something travels in a step depends on how many calls fit into one
        /// cutsceneTime span. Several scenes read enemies[0] or enemies[1] by index, so they rely
        /// on the enemies list holding the expected entries at those positions when they run.
        /// </summary>
        private void Cutscene(GameTime gameTime)
        {
            //Cutscenes
            //Cutscene Intro
            if (Level == 0)
            {
                // Each test wants the button down now and up in the stored previous state, so a
                // held button fires once instead of on every call. Because && binds tighter than
                // ||, the three tests are plain alternatives: any one of them counts as a press.
                if (currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter) ||
                    currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released ||
                    currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released)
                {
                    // Previous is overwritten with current and the devices are read again. After
                    // this, a button still held shows as down in both fields, so any later test of
                    // these fields in the same update does not see the press handled here as a new
                    // one.
                    previousGamePadState = currentGamePadState;
                    previousKeyboardState = currentKeyboardState;
                    currentKeyboardState = Keyboard.GetState();
                    currentGamePadState = GamePad.GetState(controllingPlayer);

                    // Restamping here gives the step landed on a full cutsceneTime span, no matter
                    // how much of the old span had already passed.
                    previouscutsceneTime = gameTime.TotalGameTime;
                    // A press during the tale steps 0–4 jumps to step 5, the start of the walk. A
                    // press at step 5 or later jumps to 33, the battle setup. For example,
                    // pressing at step 2 lands on 5, and pressing again at step 20 lands on 33.
                    // Pressing at 33 sets 33 again.
                    if (Cutscenetimeline < 5)
                    {
                        Cutscenetimeline = 5;
                    }
                    else
                    {
                        //Skip to the battle
                        Cutscenetimeline = 33;
                    }
                }

                //Cutscene Intro
                if (Cutscenetimeline < 5)
                {
                    // Steps 0 to 4 keep the talebegin image as the screen layer and advance one
                    // step per cutsceneTime span, so the tale lasts five spans unless skipped.
                    screen = talebegin;
                    // From step 1 on, Screentransition drops by 2 per call while it is above 0.
                    // From 100 it reaches 0 after 50 calls. Step 0 leaves it untouched, so the
                    // first span keeps whatever value it started with.
                    if (Cutscenetimeline > 0 && Screentransition > 0)
                    {
                        Screentransition = Screentransition - 1;
                        Screentransition = Screentransition - 1;
                    }
                    // This is the timed advance used throughout the method. The step ends only
                    // when the elapsed time strictly exceeds cutsceneTime, and restamping
                    // previouscutsceneTime starts the next step's span at this moment.
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // One-shot setup, reached either by the timed advance from step 4 or directly by a
                // skip. It zeroes both screen layers, loads the world1 view with shadowpower 50
                // and places the player sprite at (450, 360). It then moves to 6 in the same call,
                // so the block below starts the walk at once.
                if (Cutscenetimeline == 5)
                {
                    PlayMusic(rockoftheme);

                    Screenfill = 0;
                    Screentransition = 0;
                    mainBackground = world1;
                    secondTopground = world1top;
                    mainTopground = world1top;
                    shadowpower = 50;

                    // Only PlayerAnimation.Position is set in this scene; player.Position is left
                    // as it was. The Update call after it refreshes the sprite with the new
                    // position and Direction.
                    player.PlayerAnimation.Position = new Vector2(450, 360);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);

                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline = 6;
                }

                // Steps 6 and 7 both move the player sprite up 1 pixel per call, each for one
                // cutsceneTime span. Two spans of 100 calls would lift it from y = 360 to y = 160.
                if (Cutscenetimeline == 6)
                {
                    player.PlayerAnimation.Position.Y -= 1;

                    player.PlayerAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                if (Cutscenetimeline == 7)
                {
                    player.PlayerAnimation.Position.Y -= 1;

                    player.PlayerAnimation.Update(gameTime);

                    // When step 7's span ends, a cover layer using zeppelinshadow appears with
                    // Screentransition 100 at x = 550. From step 8 on it slides left 1 pixel per
                    // call.
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        Screentransition = 100;
                        screencoverX = 550;
                        screencover = zeppelinshadow;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                // Step 8 slides the cover. When its span ends, the player turns to Direction 3
                // before the longer slide of steps 9 to 16.
                if (Cutscenetimeline == 8)
                {
                    screencoverX -= 1;

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        player.PlayerAnimation.Direction = 3;
                        player.PlayerAnimation.Update(gameTime);

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                // Covers steps 9 through 16. When this block moves the counter from 15 to 16, the
                // step-16 block below runs in the same call. That block moves the counter straight
                // on to 17, so 16 never lasts past one call.
                if (Cutscenetimeline > 8 && Cutscenetimeline < 17)
                {
                    screencoverX -= 1;

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                //Flying over the city
                if (Cutscenetimeline == 16)
                {
                    // Swaps to the full-screen map image with Screenfill 1. It then builds a fresh
                    // airship animation, initializes it at (-400, -400) and moves it to (280,
                    // 260), so the position given to Initialize is not the one it keeps.
                    Screentransition = 0;
                    Screenfill = 1;
                    screen = map;

                    Cinematicanimation = new Animation();
                    Cinematicanimation.Initialize(airship, new Vector2(-400, -400), 48, 46, 2, 100, Color.White, 3f, true, 0, 0);

                    Cinematicanimation.Position = new Vector2(280, 260);
                    Cinematicanimation.Update(gameTime);

                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline += 1;
                }

                //Reach enemy cruiser
                if (Cutscenetimeline > 16 && Cutscenetimeline < 20)
                {
                    // Steps 17 to 19 drift the airship left by 0.1 pixel per call over three
                    // spans. After 300 calls it would sit at x = 250.
                    Cinematicanimation.Position.X -= 0.1f;
                    Cinematicanimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                //Cruiser Crash
                if (Cutscenetimeline == 20)
                {
                    // Cruiser scene. The clouds backdrop starts at x = -450 and scrolls right 1
                    // pixel per call through steps 21 and 22. A new badguy animation replaces the
                    // airship in Cinematicanimation.
                    ScreenbgPositionX = -450;

                    Screentransition = 0;
                    Screenfill = 1;
                    screen = zeppelin;
                    screenbg = cloudsbg;

                    Cinematicanimation = new Animation();
                    Cinematicanimation.Initialize(badguy, new Vector2(500, 270), 21, 25, 2, 100, Color.White, 3f, true, 0, 0);

                    Cinematicanimation.Update(gameTime);

                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline += 1;
                }
                // Steps 21 and 22 keep scrolling the backdrop and updating the badguy animation
                // each call, two spans in all.
                if (Cutscenetimeline > 20 && Cutscenetimeline < 23)
                {
                    ScreenbgPositionX += 1;
                    Cinematicanimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                //Cruiser Army
                if (Cutscenetimeline == 23)
                {
                    // Switches to the zeppelinarmy image. It parks the badguy animation at (-400,
                    // -400) instead of discarding it and lays a blackscreen cover at x = 0, which
                    // then slides left.
                    Screenfill = 1;
                    screen = zeppelinarmy;
                    Cinematicanimation.Position = new Vector2(-400, -400);
                    Cinematicanimation.Update(gameTime);

                    Screentransition = 100;
                    screencoverX = 0;
                    screencover = blackscreen;

                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline += 1;
                }
                // Steps 24 to 30 move the blackscreen cover left 2 pixels per call, seven spans in
                // all. When this block moves the counter to 31, the step-31 block runs in the same
                // call.
                if (Cutscenetimeline > 23 && Cutscenetimeline < 31)
                {
                    screencoverX -= 2;

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                // Untimed setup that brings back the world1 shadowed view with the player sprite
                // at (480, 270), Direction 0 and Health 38. It does not restamp the clock, so step
                // 32's wait is timed from the stamp taken when step 30 ended.
                if (Cutscenetimeline == 31)
                {
                    shadowpower = 50;

                    Screentransition = 100;
                    screencoverX = 67;
                    screencover = zeppelinshadow;

                    Screenfill = 0;
                    Cinematicanimation.Position = new Vector2(-400, -400);
                    Cinematicanimation.Update(gameTime);

                    player.Health = 38;
                    player.PlayerAnimation.Position = new Vector2(480, 270);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);

                    Cutscenetimeline += 1;
                }
                // A plain wait of one span between the restored view and the battle setup.
                if (Cutscenetimeline == 32)
                {
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                // Battle setup, reached from step 32 or from a skip. It repeats the background,
                // player, shadow and cover assignments of steps 5 and 31, so skipping ends in the
                // same state as watching the whole scene.
                if (Cutscenetimeline == 33)
                {
                    PlayMusic(rockoftheme);

                    screen = blackscreen;
                    mainBackground = world1;
                    secondTopground = world1top;
                    mainTopground = world1top;

                    player.Health = 38;
                    player.PlayerAnimation.Position = new Vector2(480, 270);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);

                    shadowpower = 50;

                    Screentransition = 100;
                    screencoverX = 67;
                    Screenfill = 0;
                    screencover = zeppelinshadow;

                    // Hunderter, Zehner and Einer are set to 0, 5 and 0, the digits of the
                    // spawntickets value 50 set next, before UpdateCounter runs. The later wave
                    // setups follow the same pattern.
                    Hunderter = 0;
                    Zehner = 5;
                    Einer = 0;
                    spawntickets = 50;

                    UpdateCounter(gameTime);

                    // Gamemode becomes 2, but nothing in this block changes Cutscenetimeline, so
                    // the counter stays at 33.
                    Gamemode = 2;


                    Cinematicanimation = new Animation();
                    // The Controls animation is created with looping false and then added to the
                    // explosions list instead of being kept only in Cinematicanimation.
                    Cinematicanimation.Initialize(Controls, new Vector2(480, 260), 107, 48, 2, 800, Color.White, 3f, false, 0, 0);
                    explosions.Add(Cinematicanimation);
                }
            }

            //Battle required to start the next cutscene


            //Cutscense after Level 1
            if (Level == 1)
            {
                // Level 1 repeats the cruiser scene of intro step 20 after the first battle. The
                // music stops, the clouds restart at x = -450 and a new badguy animation is built
                // at (500, 270).
                if (Cutscenetimeline == 0)
                {
                    StopMusic(rockoftheme);

                    screen = zeppelin;
                    screenbg = cloudsbg;
                    ScreenbgPositionX = -450;

                    Screentransition = 0;
                    Screenfill = 1;

                    Cinematicanimation = new Animation();
                    Cinematicanimation.Initialize(badguy, new Vector2(500, 270), 21, 25, 2, 100, Color.White, 3f, true, 0, 0);

                    Cinematicanimation.Update(gameTime);

                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline += 1;
                }

                // Steps 1 and 2 scroll the clouds right 1 pixel per call and update the badguy,
                // two spans in all.
                if (Cutscenetimeline > 0 && Cutscenetimeline < 3)
                {
                    ScreenbgPositionX += 1;
                    Cinematicanimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                // Step 3 plays the beam sound and replaces the badguy with an explosionTexture
                // animation at the same spot. The two Update calls around the scroll advance that
                // animation twice in this call.
                if (Cutscenetimeline == 3)
                {
                    beamSound.Play();

                    Cinematicanimation = new Animation();
                    Cinematicanimation.Initialize(explosionTexture, new Vector2(500, 270), 16, 16, 9, 65, Color.White, 3f, false, 6, 4);
                    Cinematicanimation.Update(gameTime);

                    ScreenbgPositionX += 1;
                    Cinematicanimation.Update(gameTime);

                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline += 1;
                }

                // The range test matches only step 4, which keeps scrolling and updating for one
                // more span.
                if (Cutscenetimeline > 3 && Cutscenetimeline < 5)
                {
                    ScreenbgPositionX += 1;
                    Cinematicanimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                // Untimed setup for the first boss fight. It restores the world1 shadowed view,
                // builds a boss Enemy from boss1Texture at (480, 200) and sets both
                // player.Position and PlayerAnimation.Position to (480, 320). It jumps to 6
                // without restamping, so step 6 waits from the stamp taken when step 4 ended.
                if (Cutscenetimeline == 5)
                {

                    mainBackground = world1;
                    secondTopground = world1top;
                    mainTopground = world1top;
                    shadowpower = 50;

                    Screentransition = 100;
                    screencoverX = 67;
                    screencover = zeppelinshadow;

                    Screenfill = 0;

                    //Battle starts

                    //Boss
                    Animation bossAnimation = new Animation();
                    bossAnimation.Initialize(boss1Texture, new Vector2(480, 200), 21, 27, 0, 150, Color.White, 3f, true, 0, 0);

                    Enemy boss = new Enemy();
                    boss.Initialize(bossAnimation, new Vector2(480, 200), 200, 3, 2.0f);

                    // Later steps reach the boss as enemies[0], which is this entry only if the
                    // list was empty before this Add.
                    enemies.Add(boss);

                    player.Position = new Vector2(480, 320);
                    player.PlayerAnimation.Position = new Vector2(480, 320);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    enemies[0].EnemyAnimation.Update(gameTime);

                    // Einer 1 with spawntickets 0 is what reaches UpdateCounter here, unlike the
                    // wave setups, which set all three digits.
                    Einer = 1;

                    spawntickets = 0;
                    UpdateCounter(gameTime);

                    Cutscenetimeline = 6;
                }

                if (Cutscenetimeline == 6)
                {
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 7;
                    }
                }

                // Step 7 runs once. A second boss1Texture animation with looping false goes into
                // explosions, and the boss turns to Direction 2. explosions[0] is then shifted by
                // (+8, -4), and that entry is the new animation only when the list was empty
                // beforehand.
                if (Cutscenetimeline == 7)
                {
                    Animation explosion = new Animation();
                    explosion.Initialize(boss1Texture, new Vector2(480, 200), 21, 27, 0, 300, Color.White, 3f, false, 0, 1);

                    enemies[0].EnemyAnimation.Direction = 2;
                    enemies[0].EnemyAnimation.Update(gameTime);

                    explosions.Add(explosion);

                    explosions[0].Position.X += 8;
                    explosions[0].Position.Y -= 4;

                    UpdateExplosions(gameTime);

                    Cutscenetimeline = 8;
                }

                // Step 8 calls UpdateExplosions on every call until its span ends, then turns the
                // boss to Direction 3 and restamps the clock.
                if (Cutscenetimeline == 8)
                {

                    for (int x = explosions.Count - 1; x >= 0; x--)
                    {
                        explosions[0].Position.X += 4;
                        explosions[0].Position.Y -= 2;
                    }

                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        enemies[0].EnemyAnimation.Direction = 3;
                        enemies[0].EnemyAnimation.Update(gameTime);

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 9;
                    }
                }

                // Step 9 is a bare one-span wait before the screen goes black.
                if (Cutscenetimeline == 9)
                {

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 10;
                    }
                }


                if (Cutscenetimeline == 10)
                {
                    // Step 10 sets the black screen layer and, on every call, puts the boss on
                    // Direction 4 with frameStart 8 and frameCount 10 before updating its
                    // animation.
                    screen = blackscreen;


                    enemies[0].EnemyAnimation.Direction = 4;
                    enemies[0].EnemyAnimation.frameStart = 8;
                    enemies[0].EnemyAnimation.frameCount = 10;
                    enemies[0].EnemyAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        // At the end of step 10's span the fight starts. Boss2 music plays, and
                        // previousBossmoveTime is stamped together with the cutscene clock. The
                        // boss gets Bossmode 1, and Boss becomes 1 with Bosswait 0. Gamemode is
                        // then set to 2 while the counter stays at 10.
                        PlayMusic(boss2);

                        previouscutsceneTime = gameTime.TotalGameTime;
                        previousBossmoveTime = gameTime.TotalGameTime;

                        enemies[0].Bossmode = 1;

                        Boss = 1;
                        Bosswait = 0;

                        Screenfill = 0;

                        Gamemode = 2;
                    }
                }
            }

            //Cutscenes after Level 2
            if (Level == 2)
            {
                // Level 2 follows the first boss fight. It stops the boss2 music, explodes and
                // beams away enemies[0], walks the player out and then moves on to Level 3.
                if (Cutscenetimeline == 0)
                {
                    //Stop victory music
                    StopMusic(boss2);

                    Screenfill = 0;

                    bossexplodeSound.Play();
                    //Explosions
                    Animation boss2explode = new Animation();
                    // Two big explosions sit at offsets (-20, -20) and (+20, +20) from the boss's
                    // Position. They are read before the boss is changed or deactivated.
                    boss2explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y - 20), 32, 32, 11, 30, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss2explode);

                    boss2explode = new Animation();
                    boss2explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y + 20), 32, 32, 11, 30, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss2explode);

                    // The boss is put on Direction 7 with frameStart 12 and frameCount 14 and
                    // updated once in that pose. Level 5 and Level 8 reuse the same values for
                    // their downed bosses.
                    enemies[0].EnemyAnimation.Direction = 7;
                    enemies[0].EnemyAnimation.frameStart = 12;
                    enemies[0].EnemyAnimation.frameCount = 14;
                    enemies[0].EnemyAnimation.Update(gameTime);



                    UpdateExplosions(gameTime);

                    Cutscenetimeline = 1;
                }
                // Step 1 only lets the explosions play, calling UpdateExplosions each call until
                // one span has passed.
                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                    }
                }

                // Step 2 runs once. The beam animation starts at the boss's current Position, then
                // the boss is marked inactive and both lists are updated in the same call.
                if (Cutscenetimeline == 2)
                {
                    beamSound.Play();

                    Animation ultraBeam = new Animation();
                    ultraBeam.Initialize(explosionTexture, enemies[0].Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);

                    explosions.Add(ultraBeam);

                    enemies[0].Active = false;
                    UpdateEnemies(gameTime);
                    UpdateExplosions(gameTime);

                    Cutscenetimeline = 3;
                }

                // Steps 3 and 4 are two more spans of explosion updates. Only the end of step 4
                // turns the player to Direction 3.
                if (Cutscenetimeline == 3)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 4;
                    }
                }

                if (Cutscenetimeline == 4)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        player.PlayerAnimation.Direction = 3;
                        player.PlayerAnimation.Update(gameTime);

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 5;
                    }
                }

                // Steps 5 to 7 slide the cover right 1 pixel per call, three spans in all.
                if (Cutscenetimeline > 4 && Cutscenetimeline < 8)
                {
                    screencoverX += 1;

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Steps 8 to 12 keep the cover sliding and also walk the player sprite right 2
                // pixels per call over five spans. Example: 100 calls per span would move it 1000
                // pixels.
                if (Cutscenetimeline > 7 && Cutscenetimeline < 13)
                {
                    screencoverX += 1;
                    player.PlayerAnimation.Position.X += 1f;
                    player.PlayerAnimation.Position.X += 1f;
                    player.PlayerAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Last step. Every enemy is marked inactive, Boss is cleared, the cover is parked
                // at x = 800, and Level becomes 3 with the counter at 0. The Level 3 block comes
                // later in this method, so its step 0 runs in this same call.
                if (Cutscenetimeline == 13)
                {
                    for (int x = enemies.Count - 1; x >= 0; x--)
                    {
                        enemies[x].Active = false;
                    }

                    UpdateEnemies(gameTime);

                    player.PlayerAnimation.Direction = 3;
                    Boss = 0;
                    screencoverX = 800;
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Level = 3;
                    Cutscenetimeline = 0;
                    Screentransition = 255;
                }
            }

            //Cutscenes after Level 3
            if (Level == 3)
            {

                // Step 0 loads the world2 view with shadowpower 100 and places the player sprite
                // at the left edge, (0, 270). It does not restamp; the stamp taken by the Level 2
                // hand-off earlier in this call is what step 1 waits on.
                if (Cutscenetimeline == 0)
                {
                    Screenfill = 0;
                    Screentransition = 0;
                    shadowpower = 100;
                    mainBackground = world2;
                    secondTopground = world2top;
                    mainTopground = world2top;
                    player.PlayerAnimation.Position.X = 0f;
                    player.PlayerAnimation.Position.Y = 270f;
                    player.PlayerAnimation.Update(gameTime);

                    Cutscenetimeline += 1;
                }

                // Steps 1 to 4 walk the player sprite right 2 pixels per call over four spans.
                if (Cutscenetimeline > 0 && Cutscenetimeline < 5)
                {
                    player.PlayerAnimation.Position.X += 1f;
                    player.PlayerAnimation.Position.X += 1f;
                    player.PlayerAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Wave setup for Level 3. player.Position is copied from where the walk left the
                // sprite, Health returns to 38, and spawntickets 60 with digits 0, 6, 0 goes to
                // UpdateCounter before Gamemode is set to 2.
                if (Cutscenetimeline == 5)
                {
                    PlayMusic(ultralevel);

                    screen = blackscreen;
                    mainBackground = world2;
                    secondTopground = world2top;
                    mainTopground = world2top;

                    player.Health = 38;
                    player.Position = player.PlayerAnimation.Position;
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);

                    shadowpower = 100;

                    Screentransition = 100;
                    screencoverX = 800;
                    Screenfill = 0;
                    screencover = zeppelinshadow;

                    Hunderter = 0;
                    Zehner = 6;
                    Einer = 0;
                    spawntickets = 60;

                    UpdateCounter(gameTime);

                    Gamemode = 2;
                }
            }

            //Cutscene after Level 4 - Boss 4
            if (Level == 4)
            {
                // Level 4 builds the second boss from boss2Texture above the screen at y = -200.
                // It places the player at (480, 420) and jumps the counter to 7, so steps 1 to 6
                // are never used in this scene.
                if (Cutscenetimeline == 0)
                {
                    //Stop music
                    StopMusic(ultralevel);

                    Screenfill = 0;
                    Screentransition = 0;

                    //Boss
                    Animation bossAnimation = new Animation();
                    bossAnimation.Initialize(boss2Texture, new Vector2(480, -200), 78, 89, 0, 150, Color.White, 3f, true, 0, 0);

                    Enemy boss = new Enemy();
                    boss.Initialize(bossAnimation, new Vector2(480, -200), 400, 3, 2.0f);

                    enemies.Add(boss);

                    player.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    enemies[0].EnemyAnimation.Update(gameTime);

                    Einer = 1;

                    spawntickets = 0;
                    UpdateCounter(gameTime);

                    // The stamp here gives the descent that starts at step 7 a full first span.
                    previouscutsceneTime = gameTime.TotalGameTime;

                    Cutscenetimeline = 7;
                }
                // Steps 7 to 13 lower the boss by 1 pixel per call, seven spans in all. Position
                // and EnemyAnimation.Position are both moved, so the two keep the same offset.
                if (Cutscenetimeline > 6 && Cutscenetimeline < 14)
                {
                    enemies[0].Position.Y += 1f;
                    enemies[0].EnemyAnimation.Position.Y += 1f;
                    enemies[0].EnemyAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Step 14 starts the fight. Boss2 music plays and both clocks are stamped. The
                // boss gets Bossmode 3, Boss becomes 2 and Gamemode becomes 2. The counter stays
                // at 14.
                if (Cutscenetimeline == 14)
                {
                    PlayMusic(boss2);

                    previouscutsceneTime = gameTime.TotalGameTime;
                    previousBossmoveTime = gameTime.TotalGameTime;

                    enemies[0].Bossmode = 3;

                    Bosswait = 0;

                    Boss = 2;
                    Screenfill = 0;
                    Gamemode = 2;
                }
            }

            //Cutscene after Level 5 - Boss 4
            if (Level == 5)
            {
                // Level 5 follows the second boss fight with the same shape as Level 2. It has
                // four big explosions at the ±20 corners of the boss's Position, with the sixth
                // Initialize argument set to 30, 30, 60 and 80 in turn.
                if (Cutscenetimeline == 0)
                {
                    //Stop victory music
                    StopMusic(boss2);

                    Screentransition = 0;
                    Screenfill = 0;

                    bossexplodeSound.Play();

                    //Explosions
                    Animation boss2explode = new Animation();
                    boss2explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y - 20), 32, 32, 11, 30, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss2explode);

                    boss2explode = new Animation();
                    boss2explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y + 20), 32, 32, 11, 30, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss2explode);

                    boss2explode = new Animation();
                    boss2explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y + 20), 32, 32, 11, 60, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss2explode);

                    boss2explode = new Animation();
                    boss2explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y - 20), 32, 32, 11, 80, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss2explode);



                    // The boss's spriteStrip is swapped to boss1Texture, and FrameWidth and
                    // FrameHeight are set to the 21 by 27 that boss1's animation was built with at
                    // Level 1. The Direction 7, frameStart 12 and frameCount 14 pose is then taken
                    // from that strip.
                    enemies[0].EnemyAnimation.spriteStrip = boss1Texture;
                    enemies[0].EnemyAnimation.FrameWidth = 21;
                    enemies[0].EnemyAnimation.FrameHeight = 27;
                    enemies[0].EnemyAnimation.Direction = 7;
                    enemies[0].EnemyAnimation.frameStart = 12;
                    enemies[0].EnemyAnimation.frameCount = 14;
                    enemies[0].EnemyAnimation.Update(gameTime);

                    UpdateExplosions(gameTime);

                    Cutscenetimeline = 1;
                }

                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                    }
                }

                // Step 2 runs once. It puts the beam on the boss's Position, deactivates the boss
                // and updates both lists.
                if (Cutscenetimeline == 2)
                {
                    beamSound.Play();

                    Animation ultraBeam = new Animation();
                    ultraBeam.Initialize(explosionTexture, enemies[0].Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);

                    explosions.Add(ultraBeam);

                    enemies[0].Active = false;
                    UpdateEnemies(gameTime);
                    UpdateExplosions(gameTime);

                    Cutscenetimeline = 3;
                }

                if (Cutscenetimeline == 3)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 4;
                    }
                }

                // When step 4's span ends the player faces Direction 0. Steps 5 to 9 then lift the
                // sprite 2 pixels per call over five spans.
                if (Cutscenetimeline == 4)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        player.PlayerAnimation.Direction = 0;
                        player.PlayerAnimation.Update(gameTime);

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 5;
                    }
                }

                if (Cutscenetimeline > 4 && Cutscenetimeline < 10)
                {
                    player.PlayerAnimation.Position.Y -= 1f;
                    player.PlayerAnimation.Position.Y -= 1f;
                    player.PlayerAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Same cleanup as the last step of Level 2, but Screentransition is left as it is.
                // Level 6 starts in this same call.
                if (Cutscenetimeline == 10)
                {
                    for (int x = enemies.Count - 1; x >= 0; x--)
                    {
                        enemies[x].Active = false;
                    }

                    UpdateEnemies(gameTime);

                    player.PlayerAnimation.Direction = 0;
                    Boss = 0;
                    screencoverX = 800;
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Level = 6;
                    Cutscenetimeline = 0;
                }
            }

            //Cutscenes after Level 6
            if (Level == 6)
            {
                // Step 0 shows cutscenelevel3screen under world2 topgrounds with shadowpower 50
                // and places the player sprite at (500, 540).
                if (Cutscenetimeline == 0)
                {
                    Screenfill = 0;
                    Screentransition = 0;
                    shadowpower = 50;

                    mainBackground = cutscenelevel3screen;
                    secondTopground = world2top;
                    mainTopground = world2top;

                    player.PlayerAnimation.Position.X = 500f;
                    player.PlayerAnimation.Position.Y = 540f;
                    player.PlayerAnimation.Update(gameTime);

                    Cutscenetimeline += 1;
                }
                // Steps 1 to 3 lift the player 2 pixels per call over three spans.
                if (Cutscenetimeline > 0 && Cutscenetimeline < 4)
                {
                    player.PlayerAnimation.Position.Y -= 1f;
                    player.PlayerAnimation.Position.Y -= 1f;
                    player.PlayerAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Step 4 switches to the world3 view with shadowpower 100 and puts the player back
                // at (500, 540) for a second climb in steps 5 and 6. It does not restamp, so step
                // 5 is timed from the stamp taken when step 3 ended.
                if (Cutscenetimeline == 4)
                {
                    shadowpower = 100;

                    mainBackground = world3;
                    secondTopground = world3top;
                    mainTopground = world3top;

                    player.PlayerAnimation.Position.X = 500f;
                    player.PlayerAnimation.Position.Y = 540f;
                    player.PlayerAnimation.Update(gameTime);

                    Cutscenetimeline+=1;
                }

                if (Cutscenetimeline > 4 && Cutscenetimeline < 7)
                {
                    player.PlayerAnimation.Position.Y -= 1f;
                    player.PlayerAnimation.Position.Y -= 1f;
                    player.PlayerAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                // Wave setup for Level 6. Rockoforgan music plays, player.Position is copied from
                // the sprite, Health is set to 38, and spawntickets 75 with digits 0, 7, 5 goes to
                // UpdateCounter.
                if (Cutscenetimeline == 7)
                {
                    PlayMusic(rockoforgan);

                    screen = blackscreen;
                    mainBackground = world3;
                    secondTopground = world3top;
                    mainTopground = world3top;
                    player.Health = 38;
                    player.Position = player.PlayerAnimation.Position;
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);

                    shadowpower = 100;

                    Screentransition = 100;
                    screencoverX = 800;
                    Screenfill = 0;
                    screencover = zeppelinshadow;

                    Hunderter = 0;
                    Zehner = 7;
                    Einer = 5;
                    spawntickets = 75;

                    UpdateCounter(gameTime);


                    Gamemode = 2;
                }
            }

            //Cutscene after Level 7 - Boss 6
            if (Level == 7)
            {
                // Level 7 builds the third boss from five Enemy entries at y = 300, all to the
                // right of the 960-pixel-wide positions used elsewhere. The head is at x = 1000
                // and four tail segments are at 1085, 1157, 1229 and 1301, which is 85 and then 72
                // pixels apart.
                if (Cutscenetimeline == 0)
                {
                    //Stop music
                    StopMusic(rockoforgan);

                    Screenfill = 0;
                    Screentransition = 0;

                    //Boss
                    Animation boss3headAnimation = new Animation();
                    boss3headAnimation.Initialize(boss3headATexture, new Vector2(1000, 300), 34, 34, 2, 100, Color.White, 3f, true, 0, 2);

                    Enemy boss3head = new Enemy();
                    boss3head.Initialize(boss3headAnimation, new Vector2(1000, 300), 110, 5, 2.0f);

                    enemies.Add(boss3head);

                    Animation boss3tailAnimation2 = new Animation();
                    // Each tail segment gets its own Animation. The sixth argument steps from 120
                    // to 180 in twenties, and the last segment's final argument is 1 where the
                    // others have 0.
                    boss3tailAnimation2.Initialize(boss3tailTexture, new Vector2(1085, 300), 25, 26, 2, 120, Color.White, 3f, true, 0, 0);

                    Enemy boss3tail2 = new Enemy();
                    boss3tail2.Initialize(boss3tailAnimation2, new Vector2(1085, 300), 110, 5, 2.0f);

                    enemies.Add(boss3tail2);

                    Animation boss3tailAnimation3 = new Animation();
                    boss3tailAnimation3.Initialize(boss3tailTexture, new Vector2(1157, 300), 25, 26, 2, 140, Color.White, 3f, true, 0, 0);

                    Enemy boss3tail3 = new Enemy();
                    boss3tail3.Initialize(boss3tailAnimation3, new Vector2(1157, 300), 110, 5, 2.0f);

                    enemies.Add(boss3tail3);

                    Animation boss3tailAnimation4 = new Animation();
                    boss3tailAnimation4.Initialize(boss3tailTexture, new Vector2(1229, 300), 25, 26, 2, 160, Color.White, 3f, true, 0, 0);

                    Enemy boss3tail4 = new Enemy();
                    boss3tail4.Initialize(boss3tailAnimation4, new Vector2(1229, 300), 110, 5, 2.0f);

                    enemies.Add(boss3tail4);

                    Animation boss3tailAnimation5 = new Animation();
                    boss3tailAnimation5.Initialize(boss3tailTexture, new Vector2(1301, 300), 25, 26, 2, 180, Color.White, 3f, true, 0, 1);

                    Enemy boss3tail5 = new Enemy();
                    boss3tail5.Initialize(boss3tailAnimation5, new Vector2(1301, 300), 110, 5, 2.0f);

                    enemies.Add(boss3tail5);

                    player.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    // Indexes 0 to 4 refer to these five parts only if enemies was empty before
                    // the Adds. The same five indexes are used for the slide and for Bossmode
                    // below.
                    enemies[0].EnemyAnimation.Update(gameTime);
                    enemies[1].EnemyAnimation.Update(gameTime);
                    enemies[2].EnemyAnimation.Update(gameTime);
                    enemies[3].EnemyAnimation.Update(gameTime);
                    enemies[4].EnemyAnimation.Update(gameTime);

                    // Einer starts at 2 here and is raised to 5 when the fight starts at step 2.
                    Einer = 2;

                    spawntickets = 0;

                    UpdateCounter(gameTime);

                    Cutscenetimeline += 1;
                }
                // Only step 1 matches this test. All five parts slide left 4 pixels per call for
                // one span. Example: the head starts at x = 1000 and sits at 600 after 100 calls,
                // and every part keeps its spacing.
                if (Cutscenetimeline > 0 && Cutscenetimeline < 2)
                {
                    enemies[0].Position.X -= 4f;
                    enemies[0].EnemyAnimation.Position.X -= 4f;
                    enemies[0].EnemyAnimation.Update(gameTime);
                    enemies[1].Position.X -= 4f;
                    enemies[1].EnemyAnimation.Position.X -= 4f;
                    enemies[1].EnemyAnimation.Update(gameTime);
                    enemies[2].Position.X -= 4f;
                    enemies[2].EnemyAnimation.Position.X -= 4f;
                    enemies[2].EnemyAnimation.Update(gameTime);
                    enemies[3].Position.X -= 4f;
                    enemies[3].EnemyAnimation.Position.X -= 4f;
                    enemies[3].EnemyAnimation.Update(gameTime);
                    enemies[4].Position.X -= 4f;
                    enemies[4].EnemyAnimation.Position.X -= 4f;
                    enemies[4].EnemyAnimation.Update(gameTime);


                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Step 2 starts the fight with boss1 music. The head and the first three tails get
                // Bossmode 4 and the last tail gets Bossmode 3. Boss becomes 3 and Gamemode
                // becomes 2, and the counter stays at 2.
                if (Cutscenetimeline == 2)
                {
                    PlayMusic(boss1);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    previousBossmoveTime = gameTime.TotalGameTime;

                    enemies[0].Bossmode = 4;
                    enemies[1].Bossmode = 4;
                    enemies[2].Bossmode = 4;
                    enemies[3].Bossmode = 4;
                    enemies[4].Bossmode = 3;

                    Bosswait = 0;

                    Einer = 5;

                    Boss = 3;
                    Screenfill = 0;
                    Gamemode = 2;
                }
            }

            //Cutscene after Level 8 - Boss 6
            if (Level == 8)
            {
                // Level 8 follows the third boss. Three explosions burst around enemies[0], with
                // the argument after Color.White set to 6, 6 and 15 instead of the 3 used by most
                // animations here. The head is deactivated at once.
                if (Cutscenetimeline == 0)
                {
                    //Stop victory music
                    StopMusic(boss1);

                    Screentransition = 0;
                    Screenfill = 0;

                    bossexplodeSound.Play();

                    //Explosions
                    Animation boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y - 20), 32, 32, 11, 80, Color.White, 6f, false, 0, 5);

                    explosions.Add(boss3explode);

                    boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y + 20), 32, 32, 11, 100, Color.White, 6f, false, 0, 5);

                    explosions.Add(boss3explode);

                    boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y + 20), 32, 32, 11, 60, Color.White, 15f, false, 0, 5);

                    explosions.Add(boss3explode);

                    enemies[0].Active = false;

                    UpdateEnemies(gameTime);
                    UpdateExplosions(gameTime);

                    Cutscenetimeline = 1;
                }

                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);

                    // When step 1's span ends, another explosion goes off at (480, 270) with that
                    // argument at 30. The background becomes cutscenelevel4screen and the player
                    // sprite is parked above the screen at y = -540.
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        bossexplodeSound.Play();

                        Animation boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(480, 270), 32, 32, 11, 60, Color.White, 30f, false, 0, 5);

                        explosions.Add(boss3explode);

                        mainBackground = cutscenelevel4screen;

                        player.PlayerAnimation.Position.X = 480f;
                        player.PlayerAnimation.Position.Y = -540f;
                        player.PlayerAnimation.Update(gameTime);

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                    }
                }

                // Step 2 updates the explosions once and falls into step 3 in the same call.
                if (Cutscenetimeline == 2)
                {
                    UpdateExplosions(gameTime);

                    Cutscenetimeline = 3;
                }

                if (Cutscenetimeline == 3)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 4;
                    }
                }

                // After steps 3 and 4 have each waited a span, the player turns to Direction 1.
                if (Cutscenetimeline == 4)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        player.PlayerAnimation.Direction = 1;
                        player.PlayerAnimation.Update(gameTime);

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 5;
                    }
                }

                // Cleanup before Level 9. Level and the counter are set before the trial check.
                // Even when Gamemode becomes 8, the Level 9 block below still runs its step 0 in
                // this call.
                if (Cutscenetimeline == 5)
                {
                    for (int x = enemies.Count - 1; x >= 0; x--)
                    {
                        enemies[x].Active = false;
                    }

                    UpdateEnemies(gameTime);

                    player.PlayerAnimation.Direction = 0;
                    Boss = 0;
                    screencoverX = 800;
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Level = 9;
                    Cutscenetimeline = 0;

                    // Guide.IsTrialMode is the XNA GamerServices flag for a game running as a
                    // trial. Only in that case is Gamemode set here.
                    if (Guide.IsTrialMode)
                    {
                        Gamemode = 8;
                    }
                }

            }

            //Cutscenes after Level 9
            if (Level == 9)
            {

                // Step 0 loads the world4 view and places the player sprite above the screen at
                // (480, -340), then restamps the clock so the fall gets a full first span.
                if (Cutscenetimeline == 0)
                {
                    Screenfill = 0;
                    Screentransition = 0;
                    shadowpower = 100;
                    mainBackground = world4;
                    secondTopground = world4top;
                    mainTopground = world4top;
                    player.PlayerAnimation.Position.X = 480f;
                    player.PlayerAnimation.Position.Y = -340f;
                    player.PlayerAnimation.Update(gameTime);

                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline += 1;
                }

                if (Cutscenetimeline > 0 && Cutscenetimeline < 3)
                {
                    // This nested chain steps Direction 0 to 1 to 2 to 3 and back to 0, one per
                    // call, so the sprite spins while it falls. A Direction outside 0 to 3 matches
                    // none of the tests and stays as it is.
                    if (player.PlayerAnimation.Direction == 0)
                    {
                        player.PlayerAnimation.Direction = 1;
                    }
                    else
                    {
                        if (player.PlayerAnimation.Direction == 1)
                        {
                            player.PlayerAnimation.Direction = 2;
                        }
                        else
                        {
                            if (player.PlayerAnimation.Direction == 2)
                            {
                                player.PlayerAnimation.Direction = 3;
                            }
                            else
                            {
                                if (player.PlayerAnimation.Direction == 3)
                                {
                                    player.PlayerAnimation.Direction = 0;
                                }
                            }
                        }
                    }

                    // The two adds drop the sprite 6 pixels per call. Example: 100 calls take it
                    // from y = -340 to y = 260.
                    player.PlayerAnimation.Position.Y += 1f;
                    player.PlayerAnimation.Position.Y += 5f;
                    player.PlayerAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                // Wave setup for Level 9. Rockof music plays, player.Position is copied from the
                // sprite, and spawntickets 80 with digits 0, 8, 0 goes to UpdateCounter.
                if (Cutscenetimeline == 3)
                {
                    PlayMusic(rockof);

                    screen = blackscreen;
                    mainBackground = world4;
                    secondTopground = world4top;
                    mainTopground = world4top;
                    player.Health = 38;
                    player.Position = player.PlayerAnimation.Position;
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);

                    shadowpower = 100;

                    Screentransition = 100;
                    screencoverX = 800;
                    Screenfill = 0;
                    screencover = zeppelinshadow;

                    Hunderter = 0;
                    Zehner = 8;
                    Einer = 0;
                    spawntickets = 80;

                    UpdateCounter(gameTime);


                    Gamemode = 2;
                }
            }

            //Cutscene after Level 10 - Boss 6
            if (Level == 10)
            {
                // Level 10 builds the fourth boss from boss4Texture at (1000, 300) and sets the
                // player to (480, 420). It counts up to step 1 instead of jumping, and it does not
                // restamp.
                if (Cutscenetimeline == 0)
                {
                    //Stop music
                    StopMusic(rockof);

                    Screenfill = 0;
                    Screentransition = 0;

                    //Boss
                    Animation bossAnimation = new Animation();
                    bossAnimation.Initialize(boss4Texture, new Vector2(1000, 300), 74, 34, 2, 100, Color.White, 3f, true, 0, 2);

                    Enemy boss = new Enemy();
                    boss.Initialize(bossAnimation, new Vector2(1000, 300), 250, 5, 2.0f);

                    enemies.Add(boss);

                    player.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    enemies[0].EnemyAnimation.Update(gameTime);

                    Einer = 1;

                    spawntickets = 0;

                    UpdateCounter(gameTime);

                    Cutscenetimeline += 1;
                }
                // Only step 1 matches this test. The boss slides left 4 pixels per call for one
                // span.
                if (Cutscenetimeline > 0 && Cutscenetimeline < 2)
                {
                    enemies[0].Position.X -= 4f;
                    enemies[0].EnemyAnimation.Position.X -= 4f;
                    enemies[0].EnemyAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Step 2 starts the fight with boss2 music and both clocks stamped. The boss gets
                // Bossmode 3, Boss becomes 4 and Gamemode becomes 2, with the counter left at 2.
                if (Cutscenetimeline == 2)
                {
                    PlayMusic(boss2);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    previousBossmoveTime = gameTime.TotalGameTime;

                    enemies[0].Bossmode = 3;

                    Bosswait = 0;

                    Einer = 1;

                    Boss = 4;
                    Screenfill = 0;
                    Gamemode = 2;
                }
            }

            //Cutscene after Level 11 - Boss 6
            if (Level == 11)
            {
                //Boss is down
                if (Cutscenetimeline == 0)
                {
                    //Stop victory music
                    StopMusic(boss2);

                    // Level 11 follows the fourth boss. Two explosions with the argument after
                    // Color.White at 4 and 6 go off around enemies[0], which is deactivated in the
                    // same call.
                    Screentransition = 0;
                    Screenfill = 0;

                    bossexplodeSound.Play();

                    //Explosions
                    Animation boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y - 20), 32, 32, 11, 80, Color.White, 4f, false, 0, 5);

                    explosions.Add(boss3explode);

                    boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y + 20), 32, 32, 11, 60, Color.White, 6f, false, 0, 5);

                    explosions.Add(boss3explode);

                    UpdateExplosions(gameTime);

                    enemies[0].Active = false;

                    UpdateEnemies(gameTime);

                    Cutscenetimeline = 1;
                }

                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                    }
                }

                // Step 2 runs once. It sets off three explosions at fixed screen points, (150,
                // 100), (600, 400) and (300, 300), and calls UpdateExplosions between the Adds.
                // The first two are therefore advanced more often in this call than the last one.
                if (Cutscenetimeline == 2)
                {
                    bossexplodeSound.Play();

                    //Explosions
                    Animation boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(150, 100), 32, 32, 11, 80, Color.White, 6f, false, 0, 5);

                    explosions.Add(boss3explode);

                    boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(600, 400), 32, 32, 11, 60, Color.White, 8f, false, 0, 5);

                    explosions.Add(boss3explode);

                    UpdateExplosions(gameTime);

                    boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(300, 300), 32, 32, 11, 100, Color.White, 12f, false, 0, 5);

                    explosions.Add(boss3explode);

                    UpdateExplosions(gameTime);
                    UpdateExplosions(gameTime);

                    Cutscenetimeline = 3;
                }

                if (Cutscenetimeline == 3)
                {
                    UpdateExplosions(gameTime);

                    // When step 3's span ends, a second set of three explosions goes off at other
                    // fixed points, again with updates between the Adds.
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        bossexplodeSound.Play();

                        //Explosions2
                        Animation boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(450, 200), 32, 32, 11, 30, Color.White, 6f, false, 0, 5);

                        explosions.Add(boss3explode);

                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(200, 400), 32, 32, 11, 60, Color.White, 8f, false, 0, 5);

                        explosions.Add(boss3explode);

                        UpdateExplosions(gameTime);

                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(800, 100), 32, 32, 11, 80, Color.White, 12f, false, 0, 5);

                        explosions.Add(boss3explode);

                        UpdateExplosions(gameTime);

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 4;
                    }
                }

                if (Cutscenetimeline == 4)
                {

                    UpdateExplosions(gameTime);

                    // When step 4's span ends, the third set goes off. Its first blast sits on the
                    // player sprite's position. The player is then set to Direction 0, ready for
                    // the spin that follows.
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        bossexplodeSound.Play();

                        //Explosions3
                        Animation boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(player.PlayerAnimation.Position.X, player.PlayerAnimation.Position.Y), 32, 32, 11, 30, Color.White, 6f, false, 0, 5);

                        explosions.Add(boss3explode);

                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(800, 100), 32, 32, 11, 60, Color.White, 8f, false, 0, 5);

                        explosions.Add(boss3explode);

                        UpdateExplosions(gameTime);

                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(200, 400), 32, 32, 11, 40, Color.White, 12f, false, 0, 5);

                        explosions.Add(boss3explode);

                        UpdateExplosions(gameTime);

                        player.PlayerAnimation.Direction = 0;
                        player.PlayerAnimation.Update(gameTime);

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 5;
                    }
                }

                if (Cutscenetimeline > 4 && Cutscenetimeline < 8)
                {
                    // Steps 5 to 7 spin the player with the same 0 to 1 to 2 to 3 to 0 chain as
                    // Level 9 while lifting it 6 pixels per call.
                    if (player.PlayerAnimation.Direction == 0)
                    {
                        player.PlayerAnimation.Direction = 1;
                    }
                    else
                    {
                        if (player.PlayerAnimation.Direction == 1)
                        {
                            player.PlayerAnimation.Direction = 2;
                        }
                        else
                        {
                            if (player.PlayerAnimation.Direction == 2)
                            {
                                player.PlayerAnimation.Direction = 3;
                            }
                            else
                            {
                                if (player.PlayerAnimation.Direction == 3)
                                {
                                    player.PlayerAnimation.Direction = 0;
                                }
                            }
                        }
                    }

                    player.PlayerAnimation.Position.Y -= 1f;
                    player.PlayerAnimation.Position.Y -= 5f;
                    player.PlayerAnimation.Update(gameTime);

                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        // Only the span ending at step 5 adds the four explosions at the corners
                        // (150, 100), (800, 100), (150, 500) and (800, 500). The ends of steps 6
                        // and 7 only advance the counter.
                        if (Cutscenetimeline == 5)
                        {
                            bossexplodeSound.Play();

                            //Explosions3
                            Animation boss3explode = new Animation();
                            boss3explode.Initialize(bigexplosionTexture, new Vector2(150, 100), 32, 32, 11, 30, Color.White, 8f, false, 0, 5);

                            explosions.Add(boss3explode);

                            boss3explode = new Animation();
                            boss3explode.Initialize(bigexplosionTexture, new Vector2(800, 100), 32, 32, 11, 30, Color.White, 8f, false, 0, 5);

                            explosions.Add(boss3explode);

                            UpdateExplosions(gameTime);

                            boss3explode = new Animation();
                            boss3explode.Initialize(bigexplosionTexture, new Vector2(150, 500), 32, 32, 11, 30, Color.White, 8f, false, 0, 5);

                            explosions.Add(boss3explode);

                            UpdateExplosions(gameTime);

                            boss3explode = new Animation();
                            boss3explode.Initialize(bigexplosionTexture, new Vector2(800, 500), 32, 32, 11, 30, Color.White, 8f, false, 0, 5);

                            explosions.Add(boss3explode);

                            UpdateExplosions(gameTime);
                        }


                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Cleanup before Level 12, the same as the earlier ones except that the explosions
                // are updated once more. Level 12's step 0 runs in this same call.
                if (Cutscenetimeline == 8)
                {
                    for (int x = enemies.Count - 1; x >= 0; x--)
                    {
                        enemies[x].Active = false;
                    }

                    UpdateEnemies(gameTime);

                    UpdateExplosions(gameTime);

                    player.PlayerAnimation.Direction = 0;
                    Boss = 0;
                    screencoverX = 800;
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Level = 12;
                    Cutscenetimeline = 0;
                }
            }

            //Cutscenes after Level 12
            if (Level == 12)
            {
                //Airship Descends
                if (Cutscenetimeline == 0)
                {
                    // Step 0 of Level 12 uses the zeppelin image as the main background, with
                    // pixelTexture as both topgrounds. It places the player at (480, 500) and
                    // switches the screen layer to cutscenelevel5screen with a splash animation at
                    // (400, 400).
                    Screentransition = 0;

                    shadowpower = 100;
                    mainBackground = zeppelin;
                    secondTopground = pixelTexture;
                    mainTopground = pixelTexture;

                    player.PlayerAnimation.Position.X = 480f;
                    player.PlayerAnimation.Position.Y = 500f;
                    player.PlayerAnimation.Update(gameTime);

                    Screenfill = 1;
                    screen = cutscenelevel5screen;

                    Cinematicanimation = new Animation();
                    Cinematicanimation.Initialize(splash, new Vector2(400, 400), 17, 12, 2, 40, Color.White, 3f, true, 0, 0);

                    Cinematicanimation.Update(gameTime);


                    Cutscenetimeline += 1;
                }

                // Step 1 plays the splash for one span. It is timed from the stamp set by Level
                // 11's cleanup in this same call, because step 0 does not restamp.
                if (Cutscenetimeline == 1)
                {

                    Cinematicanimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                //Big Meli appears
                if (Cutscenetimeline == 2)
                {
                    // Step 2 replaces the splash with the microhero animation at (400, 400) and
                    // restamps the clock.
                    Cinematicanimation = new Animation();
                    Cinematicanimation.Initialize(microhero, new Vector2(400, 400), 6, 8, 2, 100, Color.White, 3f, true, 0, 0);

                    Cinematicanimation.Update(gameTime);

                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline += 1;
                }

                //Big Meli hovering
                if (Cutscenetimeline > 2 && Cutscenetimeline < 4)
                {
                    // Only step 3 matches this test. The animation rises 4 pixels per call for one
                    // span.
                    Cinematicanimation.Position.Y -= 4;
                    Cinematicanimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                //Small intro
                if (Cutscenetimeline == 4)
                {
                    // Wave setup for Level 12. The microhero animation is moved to x = -200,
                    // ultralevel music plays, and spawntickets 80 with digits 0, 8, 0 goes to
                    // UpdateCounter.
                    PlayMusic(ultralevel);

                    screen = blackscreen;
                    mainBackground = zeppelin;
                    secondTopground = pixelTexture;
                    mainTopground = pixelTexture;
                    player.Health = 38;
                    player.Position = player.PlayerAnimation.Position;
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);

                    Cinematicanimation.Position.X = -200f;
                    Cinematicanimation.Update(gameTime);

                    shadowpower = 100;

                    Screentransition = 100;
                    screencoverX = 800;
                    Screenfill = 0;
                    screencover = zeppelinshadow;

                    Hunderter = 0;
                    Zehner = 8;
                    Einer = 0;
                    spawntickets = 80;

                    UpdateCounter(gameTime);

                    Gamemode = 2;
                }
            }

            //Cutscene after Level 13 - Boss 7
            if (Level == 13)
            {
                //Boss is down
                if (Cutscenetimeline == 0)
                {
                    //Stop victory music
                    StopMusic(ultralevel);

                    // Level 13 follows the wave. It stops the music, resets boss5bodyactive to 0
                    // and boss5bodyX to 150, and builds a badguyfloating boss above the screen at
                    // (500, -120).
                    Screentransition = 0;
                    Screenfill = 0;

                    boss5bodyactive = 0;
                    boss5bodyX = 150;
                    Screentransition = 0;

                    //Boss
                    Animation bossAnimation = new Animation();
                    bossAnimation.Initialize(badguyfloating, new Vector2(500, -120), 36, 32, 2, 100, Color.White, 3f, true, 0, 0);

                    Enemy boss = new Enemy();
                    boss.Initialize(bossAnimation, new Vector2(500, -120), 200, 5, 2.0f);

                    enemies.Add(boss);

                    player.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    enemies[0].EnemyAnimation.Update(gameTime);

                    Einer = 1;

                    spawntickets = 0;

                    UpdateCounter(gameTime);

                    Cutscenetimeline += 1;
                }
                // Steps 1 to 3 lower the boss 2 pixels per call, keeping Position and
                // EnemyAnimation.Position together. Example: 100 calls bring it from y = -120 to y
                // = 80.
                if (Cutscenetimeline > 0 && Cutscenetimeline < 4)
                {

                    enemies[0].Position.Y += 2f;
                    enemies[0].EnemyAnimation.Position.Y += 2f;
                    enemies[0].EnemyAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }

                }

                // Step 4 starts the bossfinal music while the boss is still shown, restamps, and
                // moves on at once.
                if (Cutscenetimeline == 4)
                {
                    enemies[0].EnemyAnimation.Update(gameTime);
                    PlayMusic(bossfinal);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline += 1;
                }

                if (Cutscenetimeline > 4 && Cutscenetimeline < 10)
                {
                    UpdateExplosions(gameTime);
                    enemies[0].EnemyAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        // Each time a span ends in steps 5 to 9, six energycharge animations are
                        // spawned. Their sixth argument is a base minus Cutscenetimeline times 15,
                        // so it shrinks step by step. For the 150 base, step 5 gives 75 and step 9
                        // gives 15.
                        int cutscenetime = Cutscenetimeline * 15;
                        Animation explosion = new Animation();
                        // explosionY is passed as the X coordinate and explosionX as the Y
                        // coordinate. Because Random.Next excludes its upper bound, the two random
                        // charges land with X in 100 to 799 and Y in 100 to 499.
                        int explosionY = random.Next(100, 800);
                        int explosionX = random.Next(100, 500);
                        explosion.Initialize(energycharge, new Vector2(explosionY, explosionX), 67, 67, 4, 150 - cutscenetime, Color.White, 3f, false, 0, 5);

                        explosions.Add(explosion);

                        Animation explosion1 = new Animation();
                        explosionY = random.Next(100, 800);
                        explosionX = random.Next(100, 500);
                        explosion1.Initialize(energycharge, new Vector2(explosionY, explosionX), 67, 67, 4, 150 - cutscenetime, Color.White, 3f, false, 0, 5);

                        explosions.Add(explosion1);

                        explosion = new Animation();
                        // The remaining four charges all sit 25 pixels left of the boss, with
                        // bases of 150, 200, 250 and 180. The third and fourth also use 6 and 4
                        // instead of 3 for the argument after Color.White.
                        explosion.Initialize(energycharge, new Vector2(enemies[0].Position.X - 25, enemies[0].Position.Y), 67, 67, 4, 150 - cutscenetime, Color.White, 3f, false, 0, 5);

                        explosions.Add(explosion);

                        explosion = new Animation();
                        explosion.Initialize(energycharge, new Vector2(enemies[0].Position.X - 25, enemies[0].Position.Y), 67, 67, 4, 200 - cutscenetime, Color.White, 3f, false, 0, 5);

                        explosions.Add(explosion);

                        explosion = new Animation();
                        explosion.Initialize(energycharge, new Vector2(enemies[0].Position.X - 25, enemies[0].Position.Y), 67, 67, 4, 250 - cutscenetime, Color.White, 6f, false, 0, 5);

                        explosions.Add(explosion);

                        explosion = new Animation();
                        explosion.Initialize(energycharge, new Vector2(enemies[0].Position.X - 25, enemies[0].Position.Y), 67, 67, 4, 180 - cutscenetime, Color.White, 4f, false, 0, 5);

                        explosions.Add(explosion);

                        UpdateExplosions(gameTime);
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Step 10 switches to the whitescreen layer with Screenfill 1, restamps and moves
                // on in the same call.
                if (Cutscenetimeline == 10)
                {
                    screen = whitescreen;
                    Screenfill = 1;
                    UpdateExplosions(gameTime);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline += 1;
                }
                    
                if (Cutscenetimeline == 11)
                {

                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        // Once the white screen has shown for a span, boss5bodyactive is set to 1
                        // and the enemies are updated. enemies[0] is then initialized again in
                        // place with boss5Texture at (500, 90), so it keeps its slot in the list.
                        boss5bodyactive = 1;
                        UpdateEnemies(gameTime);

                        boss5bodyX = 150;

                        Animation boss5Animation = new Animation();
                        boss5Animation.Initialize(boss5Texture, new Vector2(480, 90), 35, 58, 2, 200, Color.White, 3f, true, 0, 0);

                        Enemy boss5 = new Enemy();
                        enemies[0].Initialize(boss5Animation, new Vector2(500, 90), 300, 5, 2.0f);

                        UpdateEnemies(gameTime);

                        Screenfill = 0;

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Step 12 is a one-span wait while the explosions finish.
                if (Cutscenetimeline == 12)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Step 13 starts the fight. Both clocks are stamped, the boss gets Bossmode 3,
                // Boss becomes 5 and Gamemode becomes 2. The counter stays at 13 and the bossfinal
                // music from step 4 keeps playing.
                if (Cutscenetimeline == 13)
                {
                    previouscutsceneTime = gameTime.TotalGameTime;
                    previousBossmoveTime = gameTime.TotalGameTime;

                    enemies[0].Bossmode = 3;

                    Bosswait = 0;

                    Einer = 1;

                    Boss = 5;
                    Screenfill = 0;
                    Gamemode = 2;
                }

            }

            //Cutscene after Level 14 - Final boss 8
            if (Level == 14)
            {
                //Boss is down
                if (Cutscenetimeline == 0)
                {
                    //Stop victory music
                    StopMusic(bossfinal);

                    // Level 14 follows the final form of that boss. Four explosions at the ±20
                    // corners of enemies[0] go off with the sixth argument at 40 before any
                    // waiting starts.
                    Screentransition = 0;
                    Screenfill = 0;

                    bossexplodeSound.Play();

                    //Explosions
                    Animation boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y - 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss3explode);

                    boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y + 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss3explode);

                    boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y + 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss3explode);

                    boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y - 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss3explode);

                    UpdateExplosions(gameTime);

                    Cutscenetimeline = 1;
                }

                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);

                    // When step 1's span ends, four more explosions go off at wider offsets around
                    // the boss.
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        bossexplodeSound.Play();

                        //Explosions
                        Animation boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 30, enemies[0].Position.Y - 30), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);

                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 40, enemies[0].Position.Y + 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);

                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y + 40), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);

                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y - 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);


                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                    }
                }

                // Step 2 runs once. It sets off a third ring of four explosions, then initializes
                // enemies[0] again in place with the badguydone animation. The new position keeps
                // the boss's current X and sets Y to 345.
                if (Cutscenetimeline == 2)
                {
                    bossexplodeSound.Play();

                    //Explosions
                    Animation boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 50, enemies[0].Position.Y - 40), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss3explode);

                    boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 10, enemies[0].Position.Y + 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss3explode);

                    boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 30, enemies[0].Position.Y + 30), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss3explode);

                    boss3explode = new Animation();
                    boss3explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y - 40), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss3explode);

                    //Body
                    Animation boss5Animation = new Animation();
                    boss5Animation.Initialize(badguydone, new Vector2(480, 90), 20, 19, 2, 200, Color.White, 3f, true, 0, 0);

                    Enemy boss5 = new Enemy();
                    enemies[0].Initialize(boss5Animation, new Vector2(enemies[0].Position.X, 345), 30, 5, 2.0f);

                    UpdateEnemies(gameTime);
                    UpdateExplosions(gameTime);

                    Cutscenetimeline = 3;
                }

                if (Cutscenetimeline == 3)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 4;
                    }
                }

                // When step 4's span ends, four explosions land at random points with X from 100
                // to 799 and Y from 316 to 499, since Random.Next excludes its upper bound.
                if (Cutscenetimeline == 4)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        bossexplodeSound.Play();

                        int explosionX = random.Next(100, 800);
                        int explosionY = random.Next(316, 500);
                        //Maximum = 800,500
                        //Explosions
                        Animation boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(explosionX, explosionY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);

                        explosionX = random.Next(100, 800);
                        explosionY = random.Next(316, 500);
                        //Maximum = 800,500
                        //Explosions
                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(explosionX, explosionY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);

                        explosionX = random.Next(100, 800);
                        explosionY = random.Next(316, 500);
                        //Maximum = 800,500
                        //Explosions
                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(explosionX, explosionY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);
                        explosionX = random.Next(100, 800);
                        explosionY = random.Next(316, 500);
                        //Maximum = 800,500
                        //Explosions
                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(explosionX, explosionY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);

                        UpdateExplosions(gameTime);

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 5;
                    }
                }

                // Only step 5 matches this test. It is one more span ending in another batch of
                // four random explosions.
                if (Cutscenetimeline > 4 && Cutscenetimeline < 6)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        bossexplodeSound.Play();

                        int explosionX = random.Next(100, 800);
                        int explosionY = random.Next(316, 500);
                        //Maximum = 800,500
                        //Explosions
                        Animation boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(explosionX, explosionY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);

                        explosionX = random.Next(100, 800);
                        explosionY = random.Next(316, 500);
                        //Maximum = 800,500
                        //Explosions
                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(explosionX, explosionY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);

                        explosionX = random.Next(100, 800);
                        explosionY = random.Next(316, 500);
                        //Maximum = 800,500
                        //Explosions
                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(explosionX, explosionY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);
                        explosionX = random.Next(100, 800);
                        explosionY = random.Next(316, 500);
                        //Maximum = 800,500
                        //Explosions
                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(explosionX, explosionY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Step 6 adds a meli Enemy 48 pixels left of the player sprite. Later steps reach
                // it as enemies[1], which holds only while enemies[0] is the sole earlier entry.
                if (Cutscenetimeline == 6)
                {
                    //Meli comes
                    Animation meliAnimation = new Animation();
                    meliAnimation.Initialize(meli, new Vector2(player.PlayerAnimation.Position.X - 48, player.PlayerAnimation.Position.Y), 16, 16, 2, 100, Color.White, 3f, true, 0, 0);

                    Enemy meliux = new Enemy();
                    meliux.Initialize(meliAnimation, new Vector2(player.PlayerAnimation.Position.X - 48, player.PlayerAnimation.Position.Y), 80, 5, 2.0f);

                    enemies.Add(meliux);

                    UpdateEnemies(gameTime);

                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline += 1;
                }

                // Steps 7 and 8 each end with a further batch of four random explosions.
                if (Cutscenetimeline > 6 && Cutscenetimeline < 9)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        bossexplodeSound.Play();

                        int explosionX = random.Next(100, 800);
                        int explosionY = random.Next(316, 500);
                        //Maximum = 800,500
                        //Explosions
                        Animation boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(explosionX, explosionY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);

                        explosionX = random.Next(100, 800);
                        explosionY = random.Next(316, 500);
                        //Maximum = 800,500
                        //Explosions
                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(explosionX, explosionY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);

                        explosionX = random.Next(100, 800);
                        explosionY = random.Next(316, 500);
                        //Maximum = 800,500
                        //Explosions
                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(explosionX, explosionY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);
                        explosionX = random.Next(100, 800);
                        explosionY = random.Next(316, 500);
                        //Maximum = 800,500
                        //Explosions
                        boss3explode = new Animation();
                        boss3explode.Initialize(bigexplosionTexture, new Vector2(explosionX, explosionY), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                        explosions.Add(boss3explode);

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                //Boss6 really gone
                if (Cutscenetimeline == 9)
                {
                    // Step 9 puts beam animations on enemies[1] and on the player sprite,
                    // deactivates enemies[1], and moves the player off the left edge to x = -200
                    // in both Position and PlayerAnimation.Position.
                    beamSound.Play();

                    Animation ultraBeam = new Animation();
                    ultraBeam.Initialize(explosionTexture, enemies[1].Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);

                    explosions.Add(ultraBeam);

                    Animation beam = new Animation();
                    beam.Initialize(explosionTexture, player.PlayerAnimation.Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);

                    explosions.Add(beam);

                    enemies[1].Active = false;
                    UpdateEnemies(gameTime);

                    player.Position.X = -200f;
                    player.PlayerAnimation.Position.X = -200f;
                    player.Update(gameTime);
                    player.PlayerAnimation.Update(gameTime);

                    UpdateExplosions(gameTime);

                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline += 1;
                }

                // Step 10 is a one-span wait while the beams play out.
                if (Cutscenetimeline == 10)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Step 11 switches to the full-screen map with an airshipexplode animation at
                // (350, 150).
                if (Cutscenetimeline == 11)
                {

                    Screenfill = 1;
                    screen = map;

                    Cinematicanimation = new Animation();
                    Cinematicanimation.Initialize(airshipexplode, new Vector2(350, 150), 48, 28, 2, 200, Color.White, 3f, true, 0, 0);

                    Cinematicanimation.Update(gameTime);

                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline += 1;
                }


                //Battle explosion
                if (Cutscenetimeline > 11 && Cutscenetimeline < 14)
                {
                    // Steps 12 and 13 drift the wreck down and to the left by 1 pixel on each axis
                    // per call. Each span ends with the boss explosion sound.
                    Cinematicanimation.Position.X -= 1;
                    Cinematicanimation.Position.Y += 1;
                    Cinematicanimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        bossexplodeSound.Play();

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Final cleanup. The wreck is parked at x = -400, every enemy is deactivated and
                // Boss is cleared. Level becomes 15 with the counter at 0, so Level 15's step 0
                // runs in this same call.
                if (Cutscenetimeline == 14)
                {
                    Cinematicanimation.Position.X = -400;
                    Cinematicanimation.Update(gameTime);
                    for (int x = enemies.Count - 1; x >= 0; x--)
                    {
                        enemies[x].Active = false;
                    }

                    UpdateEnemies(gameTime);

                    player.PlayerAnimation.Direction = 0;
                    Boss = 0;
                    screencoverX = 800;
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Level = 15;
                    Cutscenetimeline = 0;
                }

            }

            //Cutscenes after Level 15
            if (Level == 15)
            {
                // Step 0 of Level 15 starts the sad music, loads the world6 view with shadowpower
                // 100 and places the player sprite at (500, 270).
                if (Cutscenetimeline == 0)
                {
                    PlayMusic(sad);

                    Screenfill = 0;
                    Screentransition = 0;
                    shadowpower = 100;
                    mainBackground = world6;
                    secondTopground = world6top;
                    mainTopground = world6top;

                    player.PlayerAnimation.Position.X = 500f;
                    player.PlayerAnimation.Position.Y = 270f;
                    player.PlayerAnimation.Update(gameTime);

                    Cutscenetimeline += 1;
                }

                // Step 1 holds the view for one span. It is timed from the stamp set by Level 14's
                // cleanup in this call.
                if (Cutscenetimeline == 1)
                {
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Wave setup for Level 15. player.Position is copied from the sprite and Health is
                // set to 38, and spawntickets 85 with digits 0, 8, 5 goes to UpdateCounter. The
                // sad music keeps playing, since no PlayMusic call appears here.
                if (Cutscenetimeline == 2)
                {
                    screen = blackscreen;

                    mainBackground = world6;
                    secondTopground = world6top;
                    mainTopground = world6top;
                    player.Health = 38;
                    player.Position = player.PlayerAnimation.Position;
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);

                    shadowpower = 100;

                    Screentransition = 100;
                    screencoverX = 800;
                    Screenfill = 0;
                    screencover = zeppelinshadow;

                    Hunderter = 0;
                    Zehner = 8;
                    Einer = 5;
                    spawntickets = 85;

                    UpdateCounter(gameTime);


                    Gamemode = 2;
                }
            }

            //Cutscene after Level 16 - Final boss Act 1
            if (Level == 16)
            {
                // Level 16 stops the sad music and builds the boss from boss6Texture at (1000,
                // 300), then places the player at (480, 420).
                if (Cutscenetimeline == 0)
                {
                    //Stop Sad music
                    StopMusic(sad);

                    Screenfill = 0;
                    Screentransition = 0;

                    //Boss
                    Animation bossAnimation = new Animation();
                    bossAnimation.Initialize(boss6Texture, new Vector2(1000, 300), 48, 49, 2, 100, Color.White, 3f, true, 0, 0);

                    Enemy boss = new Enemy();
                    boss.Initialize(bossAnimation, new Vector2(1000, 300), 300, 5, 2.0f);

                    enemies.Add(boss);

                    player.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);
                    enemies[0].EnemyAnimation.Update(gameTime);

                    Einer = 1;

                    spawntickets = 0;

                    UpdateCounter(gameTime);
                    Cutscenetimeline += 1;
                }
                // Only step 1 matches this test. The boss slides left 4 pixels per call for one
                // span.
                if (Cutscenetimeline > 0 && Cutscenetimeline < 2)
                {
                    enemies[0].Position.X -= 4f;
                    enemies[0].EnemyAnimation.Position.X -= 4f;
                    enemies[0].EnemyAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Step 2 starts the fight with boss1 music. The boss gets Bossmode 1 and boss6mode
                // is reset to 0. Boss becomes 6 and Gamemode becomes 2, with the counter left at
                // 2.
                if (Cutscenetimeline == 2)
                {
                    PlayMusic(boss1);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    previousBossmoveTime = gameTime.TotalGameTime;

                    enemies[0].Bossmode = 1;

                    boss6mode = 0;

                    Bosswait = 0;

                    Einer = 1;

                    Boss = 6;
                    Screenfill = 0;
                    Gamemode = 2;
                }
            }

            //Cutscene after Level 17 - Final Boss Act 1  - Time travel to Form 2
            if (Level == 17)
            {

                //Boss is down
                if (Cutscenetimeline == 0)
                {
                    //Stop victory music
                    StopMusic(boss1);

                    // Level 17 follows that fight. Step 0 only stops the music and updates both
                    // lists once before the wait.
                    Screentransition = 0;
                    Screenfill = 0;

                    UpdateEnemies(gameTime);
                    UpdateExplosions(gameTime);

                    Cutscenetimeline = 1;
                }

                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                    }
                }

                //Timetravel

                if (Cutscenetimeline == 2)
                {
                    // Step 2 runs once. It puts a beam on the player sprite's position and then
                    // moves the sprite off screen to x = -250.
                    beamSound.Play();

                    //Player
                    Animation ultraBeam = new Animation();
                    ultraBeam.Initialize(explosionTexture, player.PlayerAnimation.Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);

                    explosions.Add(ultraBeam);

                    UpdateExplosions(gameTime);


                    player.PlayerAnimation.Position.X = -250;
                    player.PlayerAnimation.Update(gameTime);

                    Cutscenetimeline = 3;
                }

                // When step 3's span ends the sad music starts. Step 4 then waits another span
                // before the scene changes.
                if (Cutscenetimeline == 3)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        PlayMusic(sad);

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 4;
                    }
                }

                if (Cutscenetimeline == 4)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        // The background becomes cutscenelevel7screen with pixelTexture
                        // topgrounds. A child Enemy built from earthguardian is added at (474,
                        // 180), the player is placed at (477, 348), and earthcrystal is placed at
                        // (474, 240) between them.
                        shadowpower = 100;
                        mainBackground = cutscenelevel7screen;
                        secondTopground = pixelTexture;
                        mainTopground = pixelTexture;

                        //Child
                        Animation childAnimation = new Animation();
                        childAnimation.Initialize(earthguardian, new Vector2(474, 180), 16, 20, 2, 200, Color.White, 3f, true, 0, 0);

                        Enemy child = new Enemy();
                        child.Initialize(childAnimation, new Vector2(474, 180), 35, 5, 0);

                        enemies.Add(child);

                        UpdateEnemies(gameTime);

                        player.Position = new Vector2(477, 348);
                        player.PlayerAnimation.Position = new Vector2(477, 348);
                        player.PlayerAnimation.Direction = 0;
                        player.PlayerAnimation.Update(gameTime);

                        earthcrystal.Position.X = 474;
                        earthcrystal.Position.Y = 240;
                        earthcrystal.Update(gameTime);

                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 5;
                    }
                }

                // Only step 5 matches this test. It keeps earthcrystal and the enemies updating
                // for one span.
                if (Cutscenetimeline > 4 && Cutscenetimeline < 6)
                {
                    earthcrystal.Update(gameTime);
                    UpdateEnemies(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Steps 6 and 7 lower earthcrystal 1 pixel per call, updating it and the enemies
                // each call.
                if (Cutscenetimeline > 5 && Cutscenetimeline < 8)
                {
                    earthcrystal.Position.Y += 1;
                    earthcrystal.Update(gameTime);
                    UpdateEnemies(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                //WAVE FORM
                if (Cutscenetimeline == 8)
                {
                    // Step 8 moves earthcrystal off screen to y = -200 and starts an energycharge
                    // animation on player.Position, which was set at step 4.
                    earthcrystal.Position.Y = -200;
                    earthcrystal.Update(gameTime);

                    Animation balltransformation = new Animation();
                    balltransformation.Initialize(energycharge, new Vector2(player.Position.X, player.Position.Y), 67, 67, 4, 50, Color.White, 3f, false, 0, 5);

                    explosions.Add(balltransformation);

                    UpdateExplosions(gameTime);

                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline += 1;
                }

                if (Cutscenetimeline == 9)
                {
                    UpdateExplosions(gameTime);
                    UpdateEnemies(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        // When step 9's span ends, the player is recentred at (480, 260) facing
                        // Direction 1. timetravel is set to 1 and every enemy is deactivated.
                        player.Position = new Vector2(480, 260);
                        player.PlayerAnimation.Position = new Vector2(480, 260);
                        player.PlayerAnimation.Direction = 1;
                        player.PlayerAnimation.Update(gameTime);
                        timetravel = 1;

                        for (int x = enemies.Count - 1; x >= 0; x--)
                        {
                            enemies[x].Active = false;
                        }
                        earthcrystal.Update(gameTime);
                        UpdateEnemies(gameTime);
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                if (Cutscenetimeline > 9 && Cutscenetimeline < 12)
                {
                    // During steps 10 and 11, while timetravel is 1, RotationAngle grows by 0.1
                    // per call. Example: 100 calls add 10.
                    if (timetravel == 1)
                    {
                        RotationAngle += .1f;
                        if (RotationAngle == 360)
                            RotationAngle = 0;
                    }
                    UpdateExplosions(gameTime);
                    UpdateEnemies(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Steps 12 and 13 show the talefuture image as a full-screen layer for two spans.
                if (Cutscenetimeline > 11 && Cutscenetimeline < 14)
                {
                    Screenfill = 1;
                    screen = talefuture;
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Cleanup before Level 18. Enemies are deactivated again, Screenfill and
                // timetravel go back to 0, Boss is cleared, and Level becomes 18 with the counter
                // at 0.
                if (Cutscenetimeline == 14)
                {
                    for (int x = enemies.Count - 1; x >= 0; x--)
                    {
                        enemies[x].Active = false;
                    }

                    Screenfill = 0;

                    timetravel = 0;

                    earthcrystal.Update(gameTime);
                    UpdateEnemies(gameTime);

                    player.PlayerAnimation.Direction = 0;
                    Boss = 0;
                    screencoverX = 800;
                    previouscutsceneTime = gameTime.TotalGameTime;
                    Level = 18;
                    Cutscenetimeline = 0;
                }

            }

            //Cutscenes after Level 18 - Time travel to Future
            if (Level == 18)
            {
                // Step 0 of Level 18 loads the world7 view and places the player at (500, 540).
                // Steps 1 and 2 lift it 2 pixels per call.
                if (Cutscenetimeline == 0)
                {
                    Screenfill = 0;
                    Screentransition = 0;
                    shadowpower = 100;
                    mainBackground = world7;
                    secondTopground = world7top;
                    mainTopground = world7top;

                    player.PlayerAnimation.Position.X = 500f;
                    player.PlayerAnimation.Position.Y = 540f;
                    player.PlayerAnimation.Update(gameTime);

                    Cutscenetimeline += 1;
                }
                if (Cutscenetimeline > 0 && Cutscenetimeline < 3)
                {
                    player.PlayerAnimation.Position.Y -= 1f;
                    player.PlayerAnimation.Position.Y -= 1f;
                    player.PlayerAnimation.Update(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Wave setup for Level 18. Future music plays, the player's Position comes from
                // the sprite, and spawntickets 100 with digits 1, 0, 0 goes to UpdateCounter.
                if (Cutscenetimeline == 3)
                {
                    PlayMusic(future);

                    screen = blackscreen;
                    mainBackground = world7;
                    secondTopground = world7top;
                    mainTopground = world7top;
                    player.Health = 38;
                    player.Position = player.PlayerAnimation.Position;
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);

                    shadowpower = 100;

                    Screentransition = 100;
                    screencoverX = 800;
                    Screenfill = 0;
                    screencover = zeppelinshadow;

                    Hunderter = 1;
                    Zehner = 0;
                    Einer = 0;
                    spawntickets = 100;

                    UpdateCounter(gameTime);


                    Gamemode = 2;
                }
            }

            //Cutscene after Level 19 - Boss 8 - True form
            if (Level == 19)
            {
                // Level 19 stops the future music and places the player at (480, 420).
                // finalbossintroY and finalbossintroTexture are reset so the intro overlay starts
                // from the first picture.
                if (Cutscenetimeline == 0)
                {
                    //Stop music
                    StopMusic(future);

                    Screenfill = 0;
                    Screentransition = 0;

                    // The overlay starts at y = -200 and, during step 1, moves down 3 pixels per
                    // call. Example: after 100 calls it is at y = 100.
                    finalbossintroY = -200;

                    finalbossintroTexture = finalbossintro1Texture;

                    Screentransition = 0;

                    player.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Position = new Vector2(480, 420);
                    player.PlayerAnimation.Direction = 0;
                    player.PlayerAnimation.Update(gameTime);

                    Einer = 1;

                    spawntickets = 0;

                    UpdateCounter(gameTime);

                    Cutscenetimeline += 1;
                }

                if (Cutscenetimeline > 0 && Cutscenetimeline < 2)
                {
                    finalbossintroY += 3;
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Steps 2, 3 and 4 each wait a span and then move to the next intro picture, so
                // pictures 2, 3 and 4 each show for one span.
                if (Cutscenetimeline == 2)
                {
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        finalbossintroTexture = finalbossintro2Texture;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                if (Cutscenetimeline == 3)
                {
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        finalbossintroTexture = finalbossintro3Texture;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                if (Cutscenetimeline == 4)
                {
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        finalbossintroTexture = finalbossintro4Texture;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }
                // Step 5 sets the fifth picture and adds the final boss from finalbossTexture at
                // (490, 207). Later steps reach it as enemies[0].
                if (Cutscenetimeline == 5)
                {
                    finalbossintroTexture = finalbossintro5Texture;


                    //Boss
                    Animation bossAnimation = new Animation();
                    bossAnimation.Initialize(finalbossTexture, new Vector2(490, 207), 20, 23, 2, 100, Color.White, 3f, true, 0, 1);

                    Enemy boss = new Enemy();
                    boss.Initialize(bossAnimation, new Vector2(490, 207), 300, 5, 2.0f);

                    enemies.Add(boss);

                    enemies[0].EnemyAnimation.Update(gameTime);

                    previouscutsceneTime = gameTime.TotalGameTime;
                    Cutscenetimeline += 1;
                }
                // Only step 6 matches this test. The overlay moves back up 3 pixels per call while
                // the boss animates, and the boss faces Direction 0 when the span ends.
                if (Cutscenetimeline > 5 && Cutscenetimeline < 7)
                {
                    finalbossintroY -= 3;
                    enemies[0].EnemyAnimation.Update(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        enemies[0].EnemyAnimation.Direction = 0;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Step 7 starts the fight with bossfinal2 music. The boss gets Bossmode 4, Boss
                // becomes 7 and Gamemode becomes 2, with the counter left at 7.
                if (Cutscenetimeline == 7)
                {
                    PlayMusic(bossfinal2);
                    previouscutsceneTime = gameTime.TotalGameTime;
                    previousBossmoveTime = gameTime.TotalGameTime;

                    enemies[0].Bossmode = 4;

                    Bosswait = 0;

                    Einer = 1;

                    Boss = 7;
                    Screenfill = 0;
                    Gamemode = 2;
                }
            }

            //Cutscene after Level 20 - Final Boss Act 3
            if (Level == 20)
            {
                //Boss is down
                if (Cutscenetimeline == 0)
                {
                    // Level 20 is the first phase change of the final boss. It sets off two
                    // explosions at the ±20 corners, swaps the boss's spriteStrip to
                    // finalboss2Texture and sets Direction 2 before the lists update.
                    Screentransition = 0;
                    Screenfill = 0;

                    bossexplodeSound.Play();

                    //Explosions
                    Animation boss7explode = new Animation();
                    boss7explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y - 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss7explode);

                    boss7explode = new Animation();
                    boss7explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y + 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss7explode);

                    //Boss
                    enemies[0].EnemyAnimation.spriteStrip = finalboss2Texture;
                    enemies[0].EnemyAnimation.Direction = 2;

                    UpdateEnemies(gameTime);
                    UpdateExplosions(gameTime);

                    Cutscenetimeline = 1;
                }

                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                    }
                }

                // Step 2 sets the boss to Direction 0 on every call but does not update its
                // animation here, then waits a span.
                if (Cutscenetimeline == 2)
                {

                    enemies[0].EnemyAnimation.Direction = 0;

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 3;
                    }
                }

                // When step 3's span ends, the fight resumes. The boss's Health is set directly to
                // 300, it gets Bossmode 4, Boss becomes 7 and Gamemode becomes 2.
                if (Cutscenetimeline == 3)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        previousBossmoveTime = gameTime.TotalGameTime;

                        enemies[0].Bossmode = 4;

                        enemies[0].Health = 300;
                        Bosswait = 0;

                        Einer = 1;

                        UpdateCounter(gameTime);

                        Boss = 7;
                        Screenfill = 0;
                        Gamemode = 2;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        // The counter is set to 4, which no Level 20 block tests, so later calls
                        // with Level 20 do nothing in this method.
                        Cutscenetimeline = 4;
                    }
                }
            }

            //Cutscene after Level 21 - Final Boss Act 2
            if (Level == 21)
            {
                // Level 21 is the next phase change. After two explosions, enemies[0] is
                // initialized again in place from finalboss3Texture, 30 pixels lower than its
                // current position, facing Direction 0.
                if (Cutscenetimeline == 0)
                {
                    Screentransition = 0;
                    Screenfill = 0;

                    bossexplodeSound.Play();

                    //Explosions
                    Animation boss7explode = new Animation();
                    boss7explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X - 20, enemies[0].Position.Y - 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss7explode);

                    boss7explode = new Animation();
                    boss7explode.Initialize(bigexplosionTexture, new Vector2(enemies[0].Position.X + 20, enemies[0].Position.Y + 20), 32, 32, 11, 40, Color.White, 3f, false, 0, 5);

                    explosions.Add(boss7explode);

                    //Boss
                    Animation bossAnimation = new Animation();
                    bossAnimation.Initialize(finalboss3Texture, new Vector2(enemies[0].Position.X, enemies[0].Position.Y + 30), 20, 18, 2, 100, Color.White, 3f, true, 0, 0);

                    Enemy boss = new Enemy();
                    enemies[0].Initialize(bossAnimation, new Vector2(enemies[0].Position.X, enemies[0].Position.Y + 30), 80, 5, 2.0f);

                    enemies[0].EnemyAnimation.Direction = 0;

                    UpdateEnemies(gameTime);
                    UpdateExplosions(gameTime);

                    Cutscenetimeline = 1;
                }

                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                    }
                }

                // Step 2 sets Direction 1 on every call for one span, without an animation update
                // here.
                if (Cutscenetimeline == 2)
                {

                    enemies[0].EnemyAnimation.Direction = 1;

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 3;
                    }
                }

                // When step 3's span ends, the fight resumes. Health is set to 180 after the 80
                // given to Initialize, the boss gets Bossmode 1, Boss becomes 0 and Gamemode
                // becomes 2. The counter is then set to 4, which no Level 21 block tests.
                if (Cutscenetimeline == 3)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        previousBossmoveTime = gameTime.TotalGameTime;

                        enemies[0].Bossmode = 1;

                        enemies[0].Health = 180;
                        Bosswait = 0;

                        Einer = 1;

                        UpdateCounter(gameTime);

                        Boss = 0;
                        Screenfill = 0;
                        Gamemode = 2;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 4;
                    }
                }
            }

            //Cutscene after Level 22 - Time travel to the final stage
            if (Level == 22)
            {
                // Level 22 stops the bossfinal2 music, puts a beam on the player sprite and moves
                // the sprite off screen to x = -250, then restamps for the wait.
                if (Cutscenetimeline == 0)
                {
                    StopMusic(bossfinal2);
                    Screentransition = 0;
                    Screenfill = 0;

                    beamSound.Play();

                    Animation beam = new Animation();
                    beam.Initialize(explosionTexture, player.PlayerAnimation.Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);

                    explosions.Add(beam);

                    UpdateExplosions(gameTime);

                    player.PlayerAnimation.Position.X = -250;
                    player.PlayerAnimation.Update(gameTime);


                    UpdateExplosions(gameTime);

                    previouscutsceneTime = gameTime.TotalGameTime;

                    Cutscenetimeline = 1;
                }

                if (Cutscenetimeline == 1)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        // When step 1's span ends, the player is recentred at (480, 270) facing
                        // Direction 1 and timetravel is turned on. The topgrounds become
                        // pixelTexture, the counter is set to 2 and Level becomes 23. Level 23's
                        // first block tests for 2, so it runs in this same call.
                        player.PlayerAnimation.Position.X = 480f;
                        player.PlayerAnimation.Position.Y = 270f;
                        player.PlayerAnimation.Direction = 1;
                        player.PlayerAnimation.Update(gameTime);
                        timetravel = 1;
                        secondTopground = pixelTexture;
                        mainTopground = pixelTexture;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 2;
                        Level = 23;
                    }

                }

            }

            //Cutscenes after Level 23 + Time Travel back to title
            if (Level == 23)
            {
                // Steps 2 and 3 spin RotationAngle by 0.1 per call while timetravel is 1 and keep
                // both lists updating.
                if (Cutscenetimeline > 1 && Cutscenetimeline < 4)
                {
                    if (timetravel == 1)
                    {
                        RotationAngle += .1f;
                        if (RotationAngle == 360)
                            RotationAngle = 0;
                    }
                    UpdateExplosions(gameTime);
                    UpdateEnemies(gameTime);
                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Only step 4 matches this test. It turns timetravel off and shows the talebegin
                // image full screen for one span.
                if (Cutscenetimeline > 3 && Cutscenetimeline < 5)
                {
                    timetravel = 0;
                    Screenfill = 1;
                    screen = talebegin;

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline += 1;
                    }
                }

                // Step 5 is a one-span wait while the explosions update.
                if (Cutscenetimeline == 5)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 6;
                    }
                }

                // Step 6 runs once. It loads lastscenescreen under world1 topgrounds, puts the
                // player at (500, 440) in both position fields and adds a defeated-badguy Enemy at
                // (480, 260).
                if (Cutscenetimeline == 6)
                {
                    mainBackground = lastscenescreen;
                    secondTopground = world1top;
                    mainTopground = world1top;
                    player.PlayerAnimation.Position.X = 500f;
                    player.PlayerAnimation.Position.Y = 440f;
                    player.Position.X = 500f;
                    player.Position.Y = 440f;
                    player.PlayerAnimation.Update(gameTime);

                    //Defeated bad guy
                    Animation badguydoneAnimation = new Animation();
                    badguydoneAnimation.Initialize(badguydone, new Vector2(480, 260), 20, 19, 2, 100, Color.White, 3f, true, 0, 0);

                    Enemy badguydone1 = new Enemy();
                    badguydone1.Initialize(badguydoneAnimation, new Vector2(480, 260), 5, 0, 0);

                    enemies.Add(badguydone1);

                    Cutscenetimeline = 7;
                }

                if (Cutscenetimeline == 7)
                {
                    UpdateExplosions(gameTime);

                    if (gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime)
                    {
                        // When step 7's span ends, the title music starts. Einer is 1 when
                        // UpdateCounter runs and is then set to 2, so the counter update sees 1
                        // while the field ends as 2.
                        PlayMusic(titlemusic);

                        previouscutsceneTime = gameTime.TotalGameTime;

                        Einer = 1;

                        UpdateCounter(gameTime);

                        Einer = 2;
                        Screenfill = 0;
                        Gamemode = 2;

                        // Boss becomes 8 with Bosswait 0 and Health goes back to 38. The counter
                        // is set to 4, which the step-4 block of this scene tests, so a later call
                        // with Level 23 shows the talebegin step again.
                        Boss = 8;
                        Bosswait = 0;
                        previouscutsceneTime = gameTime.TotalGameTime;
                        Cutscenetimeline = 4;
                        player.Health = 38;
                    }
                }

            }
        }
    }
}
