/*
 * Runs one frame of a small tile-based RPG inside Game1, chosen by the integer state
 * RPGMinigameVerlauf: -3 victory, -2 game over, -1 title, 0 build the current world, 1 walking, 2
 * field menu, 3 battle, 4 inn, 5 a screen reached from the menu. Button presses count only on the
 * frame they go from up to down in the captured keyboard and gamepad snapshots, while movement and
 * cursor keys are read as held. The tile list, the shared explosions animation list and many
 * texture fields carry state between frames, and several textures double as values: RPGLevTexture
 * is the hero's level, RPGHPTexture the hit points, and the menu textures are cursors. The title,
 * build and walking states are separate if blocks, so one Enter press can run the title, the world
 * build and the first walking frame in a single call, while states 2 to 5 form one else-if chain
 * with walking.
 */
using System;
using System.Linq;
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
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Takes the frame's GameTime only to pass it to UpdateExplosions and RPGHero.Update;
        /// everything else comes from fields and the input snapshots.
        /// </summary>
        void MinigameRPG(GameTime gameTime)
        {

            // Victory screen, entered when monster 9 falls in battle. Enter or Start on its down
            // edge resets the run and moves to the title state -1; because the title test is part
            // of this else-if chain, that same press is not seen by the title branch.
            if (RPGMinigameVerlauf == -3) //Gewonnen-Screen
            {

                MicroRPGScreenTexture = MicroRPGVictoryTexture;
                // A press counts only on its down edge: down in the current snapshot and up in the
                // previous one (or Start pressed now and released before), so holding Enter across
                // frames fires once.
                if ((currentKeyboardState.IsKeyDown(Keys.Enter) == true && previousKeyboardState.IsKeyUp(Keys.Enter) == true)
                    || (currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released))
                {
                    // Puts the run back to its starting values: monster HP 3 and X 324, no XP,
                    // orbs or counted steps, world 0, level 1 with four hit points
                    // (RPGHP4Texture), item slot 0, every menu on its first entry and the hero
                    // facing down (Direction 1, the value the Down key sets). The same list is
                    // reset in the game-over branch and in entry 2 of the field menu, so a new
                    // piece of minigame state needs resetting in all three places.
                    RPGMonsterX = 324;
                    RPGMonsterHP = 3;
                    RPGXP = 0;
                    AttackAnimation = 0;
                    RPGMinigameWorld = 0;
                    RPGRandomencounter = 0;
                    RPGOrbCount = 0;
                    RPGMenuTexture = RPGMenu1Texture;
                    RPGItemTexture = RPGItem0Texture;
                    RPGinnmenuTexture = RPGinnmenu1Texture;
                    RPGBattlemenuTexture = RPGBattlemenu1Texture;
                    RPGLevTexture = RPGLev1Texture;
                    RPGHPTexture = RPGHP4Texture;
                    RPGMonsterTexture = RPGMonster1Texture;
                    RPGHero.Direction = 1;
                    // The travelling track plays on the title screen; the adventure track starts
                    // only when world 0 is built.
                    PlayMusic(travelling);
                    RPGMinigameVerlauf = -1;
                }

            }

            else if (RPGMinigameVerlauf == -2) //Gameover-Screen
            {
                // Game over, entered from battle when the monster hits while RPGHPTexture is
                // already RPGHP1Texture. Its reset matches the victory screen's and also leads
                // back to the title state.
                MicroRPGScreenTexture = MicroRPGGameoverTexture;
                if ((currentKeyboardState.IsKeyDown(Keys.Enter) == true && previousKeyboardState.IsKeyUp(Keys.Enter) == true)
                    || (currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released))
                {
                    RPGMonsterX = 324;
                    RPGMonsterHP = 3;
                    RPGXP = 0;
                    AttackAnimation = 0;
                    RPGMinigameWorld = 0;
                    RPGRandomencounter = 0;
                    RPGOrbCount = 0;
                    RPGMenuTexture = RPGMenu1Texture;
                    RPGItemTexture = RPGItem0Texture;
                    RPGinnmenuTexture = RPGinnmenu1Texture;
                    RPGBattlemenuTexture = RPGBattlemenu1Texture;
                    RPGLevTexture = RPGLev1Texture;
                    RPGHPTexture = RPGHP4Texture;
                    RPGMonsterTexture = RPGMonster1Texture;
                    RPGHero.Direction = 1;
                    PlayMusic(travelling);
                    RPGMinigameVerlauf = -1;
                }
            }

            else if (RPGMinigameVerlauf == -1) //Startscreen
            {

                // Title screen: on the down edge of Enter or Start it queues three overlay
                // animations and goes straight into the world-build state.
                MicroRPGScreenTexture = MicroRPGTitleTexture;
                if ((currentKeyboardState.IsKeyDown(Keys.Enter) == true && previousKeyboardState.IsKeyUp(Keys.Enter) == true)
                    || (currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released))
                {
                    // Shifts the input snapshots and reads fresh ones before leaving. The build
                    // and walking states run later in this same call, and walking opens the field
                    // menu on a Start down edge; after the shift, previous already holds the
                    // pressed Start button, so the press that left the title is not seen a second
                    // time as a menu request.
                    previousGamePadState = currentGamePadState;
                    previousKeyboardState = currentKeyboardState;
                    currentKeyboardState = Keyboard.GetState();
                    currentGamePadState = GamePad.GetState(controllingPlayer);
                    // The three animations go into the shared explosions list. The world 0 build
                    // does not clear that list, so they stay on top of the first map; the builds
                    // for worlds 1 to 4 do clear it.
                    Animation Zielanzeige1 = new Animation();
                    Zielanzeige1.Initialize(RPGDestinationTexture, new Vector2(408, 312), 17, 17, 8, 800, Color.White, 3f, false, 0, 5);
                    explosions.Add(Zielanzeige1);
                    Animation Zielanzeige2 = new Animation();
                    Zielanzeige2.Initialize(RPGDestinationTexture, new Vector2(168, 264), 17, 17, 8, 800, Color.White, 3f, false, 0, 5);
                    explosions.Add(Zielanzeige2);
                    Animation Zielanzeige3 = new Animation();
                    Zielanzeige3.Initialize(RPGText1Texture, new Vector2(390, 260), 160, 11, 2, 1200, Color.White, 3f, false, 0, 0);
                    explosions.Add(Zielanzeige3);
                    ChosenSound.Play();
                    // Setting 0 here lets the separate world-build block below run in this same
                    // call.
                    RPGMinigameVerlauf = 0;
                }
            }

            // World build: empties tiles, fills it with a fresh map for RPGMinigameWorld and ends
            // in walking state 1, which is the next block and so also runs this call. Below,
            // "blocking" means a tile built with true as the last Initialize argument, the flag
            // the walking state tests as Static; tiles built with false can be walked on.
            if (RPGMinigameVerlauf == 0) //Weltenquerung
            {

                // Removing from the end keeps each RemoveAt off the shifting part of the list; the
                // map is always rebuilt from empty.
                for (int i = tiles.Count - 1; i >= 0; i--)
                {
                    tiles.RemoveAt(i);
                }
                // Overworld. Unlike the other worlds it keeps the explosions list, so the title's
                // overlays and the orb message queued when a boss falls are still shown after
                // arriving here.
                if (RPGMinigameWorld == 0)
                {
                    // Each build starts its track once, since the build itself lasts one frame.
                    PlayMusic(adventure);
                    int x = 0;
                    int y = 0;
                    // Layout shared by every world: x starts at 0 and grows by 48 before each
                    // tile, wrapping from 720 back to 48 while y grows by 48, so a row has 14
                    // tiles at x = 48 to 672 and tile n sits at x = 48 + 48 * (n % 14), y = 48 *
                    // (n / 14). Rows y = 0 to 480 take 154 tiles; tiles 154 and 155 land at y =
                    // 528, x = 48 and 96.
                    while (tiles.Count < 156)
                    {
                        Tiles RPGTiles = new Tiles();
                        x += 48;
                        if (x == 48 + 672)
                        {
                            x = 48;
                            y += 48;
                        }
                        // Special tiles are chosen by list index before any border rule. By the
                        // index formula 34 is x 336 y 96, 105 is x 384 y 336, 66 is x 528 y 192,
                        // 86 is x 144 y 288 and 123 is x 576 y 384; the walking state's S / A
                        // checks use these same cells for the inn and the four world entrances.
                        if (tiles.Count == 34)
                        {
                            RPGTiles.Initialize(RPGWatertempelTexture, new Vector2(x, y), false);
                        }
                        else if (tiles.Count <= 35)
                        {
                            RPGTiles.Initialize(RPGWaterTexture, new Vector2(x, y), true);
                        }
                        else if (tiles.Count == 105)
                        {
                            RPGTiles.Initialize(RPGVillageTexture, new Vector2(x, y), false);
                        }
                        else if (tiles.Count == 66)
                        {
                            RPGTiles.Initialize(RPGCastleTexture, new Vector2(x, y), false);
                        }
                        else if (tiles.Count == 86)
                        {
                            RPGTiles.Initialize(RPGForestTexture, new Vector2(x, y), false);
                        }
                        else if (tiles.Count == 123)
                        {
                            RPGTiles.Initialize(RPGMountainTexture, new Vector2(x, y), false);
                        }
                        else if (x == 48)
                        {
                            RPGTiles.Initialize(RPGForestTexture, new Vector2(x, y), true);
                        }

                        else if (x == 672)
                        {
                            RPGTiles.Initialize(RPGWaterTexture, new Vector2(x, y), true);
                        }
                        else if (y == 480)
                        {
                            RPGTiles.Initialize(RPGForestTexture, new Vector2(x, y), true);
                        }
                        else if (y > 288
                            && x < 288)
                        {
                            RPGTiles.Initialize(RPGForestTexture, new Vector2(x, y), true);
                        }
                        else RPGTiles.Initialize(RPGGrassTexture, new Vector2(x, y), false);
                        tiles.Add(RPGTiles);
                    }

                    // Hero coordinates are 24 more than the top-left of the cell underneath, which
                    // the collision test in the walking state relies on: 48 + 24 * 15 = 408 and 48
                    // + 24 * 11 = 312 put the hero on the cell at x 384, y 288 (tile 91, grass).
                    // RPGGoal equal to the position marks the hero as at rest. Returning here
                    // after a boss also places the hero on this cell, not at the entrance used.
                    RPGHero.Position.X = 48 + (24 * 15); RPGHero.Position.Y = 48 + (24 * 11);
                    RPGGoal = RPGHero.Position;
                    RPGMinigameVerlauf += 1;
                }
                else if (RPGMinigameWorld == 1)
                {
                    // Drops leftover animations, such as the title overlays or an orb message,
                    // before this map is entered.
                    for (int i = explosions.Count - 1; i >= 0; i--)
                    {
                        explosions.RemoveAt(i);
                    }
                    PlayMusic(forest);
                    int x = 0;
                    int y = 0;
                    int schalter1 = 1;
                    int schalter2 = 1;
                    while (tiles.Count < 156)
                    {
                        Tiles RPGTiles = new Tiles();
                        x += 48;
                        // Worked through: row 0 keeps schalter2 at 1; the wrap into row 1 sets
                        // schalter1 to 0, so along row 1 schalter2 reads 1, 0, 1, 0 from x = 48
                        // and ends at 0 for x = 672; the next wrap flips it once more back to 1
                        // and sets schalter1 to 1, so all of row 2 reads 1. Odd rows therefore
                        // have open cells at x = 48 + 96k with blocking cells between them, and
                        // even rows are open.
                        if (schalter1 == 0)
                        {
                            if (schalter2 == 0)
                            {
                                schalter2 = 1;
                            }
                            else
                            {
                                schalter2 = 0;
                            }
                        }
                        if (x == 48 + 672)
                        {
                            x = 48;
                            y += 48;
                            if (schalter1 == 0)
                            {
                                schalter1 = 1;
                            }
                            else
                            {
                                schalter1 = 0;
                            }
                        }

                        // Index 20 is x 336, y 48 in row 1; the pattern would make it grass, and
                        // it becomes the world's walkable orb tile instead. The hero point over
                        // it, 48 + 24 * 13 = 360 and 48 + 24 * 1 = 72, is where the walking state
                        // starts the boss fight.
                        if (tiles.Count == 20)
                        {
                            RPGTiles.Initialize(RPGGreenorbTexture, new Vector2(x, y), false);
                        }
                        else if (x == 48)
                        {
                            RPGTiles.Initialize(RPGTreeTexture, new Vector2(x, y), true);
                        }

                        else if (x == 672)
                        {
                            RPGTiles.Initialize(RPGTreeTexture, new Vector2(x, y), true);
                        }
                        else if (y == 0)
                        {
                            RPGTiles.Initialize(RPGTreeTexture, new Vector2(x, y), true);
                        }
                        else if (y == 480)
                        {
                            RPGTiles.Initialize(RPGTreeTexture, new Vector2(x, y), true);
                        }
                        else if (schalter2 == 1)
                        {
                            RPGTiles.Initialize(RPGGrassTexture, new Vector2(x, y), false);
                        }
                        else RPGTiles.Initialize(RPGTreeTexture, new Vector2(x, y), true);
                        tiles.Add(RPGTiles);
                    }

                    // 48 + 25 * 24 = 648 and 48 + 24 * 17 = 456 are the cell at x 624, y 432,
                    // column 12 of odd row 9, which the pattern leaves open.
                    RPGHero.Position.X = 48 + (25 * 24); RPGHero.Position.Y = 48 + (24 * 17);
                    RPGGoal = RPGHero.Position;
                    RPGMinigameVerlauf += 1;
                }
                else if (RPGMinigameWorld == 2)
                {
                    for (int i = explosions.Count - 1; i >= 0; i--)
                    {
                        explosions.RemoveAt(i);
                    }
                    PlayMusic(cave);
                    int x = 0;
                    int y = 0;
                    int schalter1 = 1;
                    int schalter2 = 1;
                    while (tiles.Count < 156)
                    {
                        Tiles RPGTiles = new Tiles();
                        x += 48;
                        if (schalter1 == 0)
                        {
                            if (schalter2 == 0)
                            {
                                schalter2 = 1;
                            }
                            else
                            {
                                schalter2 = 0;
                            }
                        }
                        if (x == 48 + 672)
                        {
                            x = 48;
                            y += 48;
                            if (schalter1 == 0)
                            {
                                schalter1 = 1;
                            }
                            else
                            {
                                schalter1 = 0;
                            }
                        }

                        if (tiles.Count == 20)
                        {
                            RPGTiles.Initialize(RPGRedorbTexture, new Vector2(x, y), false);
                        }
                        else if (x == 48)
                        {
                            RPGTiles.Initialize(AvoidWallTexture, new Vector2(x, y), true);
                        }

                        else if (x == 672)
                        {
                            RPGTiles.Initialize(AvoidWallTexture, new Vector2(x, y), true);
                        }
                        else if (y == 0)
                        {
                            RPGTiles.Initialize(AvoidWallTexture, new Vector2(x, y), true);
                        }
                        else if (y == 480)
                        {
                            RPGTiles.Initialize(AvoidWallTexture, new Vector2(x, y), true);
                        }
                        else if (schalter2 == 1)
                        {
                            RPGTiles.Initialize(AvoidTileTexture, new Vector2(x, y), false);
                        }
                        else RPGTiles.Initialize(AvoidWallTexture, new Vector2(x, y), true);
                        tiles.Add(RPGTiles);
                    }

                    RPGHero.Position.X = 48 + (25 * 24); RPGHero.Position.Y = 48 + (24 * 17);
                    RPGGoal = RPGHero.Position;
                    RPGMinigameVerlauf += 1;
                }
                else if (RPGMinigameWorld == 3)
                {
                    for (int i = explosions.Count - 1; i >= 0; i--)
                    {
                        explosions.RemoveAt(i);
                    }
                    PlayMusic(dungeon);
                    int x = 0;
                    int y = 0;
                    int schalter1 = 1;
                    int schalter2 = 1;
                    while (tiles.Count < 156)
                    {
                        Tiles RPGTiles = new Tiles();
                        x += 48;
                        // The y == 480 term is what makes the bottom border alternate; the other
                        // rows flip exactly as in worlds 1 and 2.
                        if ((schalter1 == 0) || (y == 480))
                        {
                            if (schalter2 == 0)
                            {
                                schalter2 = 1;
                            }
                            else
                            {
                                schalter2 = 0;
                            }
                        }
                        if (x == 48 + 672)
                        {
                            x = 48;
                            y += 48;
                            if (schalter1 == 0)
                            {
                                schalter1 = 1;
                            }
                            else
                            {
                                schalter1 = 0;
                            }
                        }

                        if (tiles.Count == 20)
                        {
                            RPGTiles.Initialize(RPGBlueorbTexture, new Vector2(x, y), false);
                        }
                        else if (x == 48)
                        {
                            RPGTiles.Initialize(RPGWaterTexture, new Vector2(x, y), true);
                        }

                        else if (x == 672)
                        {
                            RPGTiles.Initialize(RPGWaterTexture, new Vector2(x, y), true);
                        }
                        else if (y == 0)
                        {
                            RPGTiles.Initialize(RPGWaterTexture, new Vector2(x, y), true);
                        }
                        else if (y == 480)
                        {
                            if (schalter2 == 1)
                            {
                                RPGTiles.Initialize(RPGWaterpalace1Texture, new Vector2(x, y), true);
                            }
                            else RPGTiles.Initialize(RPGWaterTexture, new Vector2(x, y), true);
                        }
                        else if (schalter2 == 1)
                        {
                            RPGTiles.Initialize(RPGWaterpalace2Texture, new Vector2(x, y), false);
                        }
                        else if (y == 48)
                        {
                            RPGTiles.Initialize(RPGWaterTexture, new Vector2(x, y), true);
                        }
                        else RPGTiles.Initialize(RPGWaterpalace1Texture, new Vector2(x, y), true);
                        tiles.Add(RPGTiles);
                    }

                    RPGHero.Position.X = 48 + (25 * 24); RPGHero.Position.Y = 48 + (24 * 17);
                    RPGGoal = RPGHero.Position;
                    RPGMinigameVerlauf += 1;
                }
                else if (RPGMinigameWorld == 4)
                {
                    for (int i = explosions.Count - 1; i >= 0; i--)
                    {
                        explosions.RemoveAt(i);
                    }
                    PlayMusic(cutscene);
                    int x = 0;
                    int y = 0;
                    int schalter1 = 1;
                    int schalter2 = 1;
                    while (tiles.Count < 156)
                    {
                        Tiles RPGTiles = new Tiles();
                        x += 48;
                        if (schalter1 == 0 || y == 480)
                        {
                            if (schalter2 == 0)
                            {
                                schalter2 = 1;
                            }
                            else
                            {
                                schalter2 = 0;
                            }
                        }
                        if (x == 48 + 672)
                        {
                            x = 48;
                            y += 48;
                            if (schalter1 == 0)
                            {
                                schalter1 = 1;
                            }
                            else
                            {
                                schalter1 = 0;
                            }
                        }

                        if (tiles.Count == 20)
                        {
                            RPGTiles.Initialize(RPGLastorbTexture, new Vector2(x, y), false);
                        }
                        else if (x == 48)
                        {
                            RPGTiles.Initialize(RPGCastle2Texture, new Vector2(x, y), true);
                        }

                        else if (x == 672)
                        {
                            RPGTiles.Initialize(RPGCastle2Texture, new Vector2(x, y), true);
                        }
                        else if (y == 0)
                        {
                            RPGTiles.Initialize(RPGCastle2Texture, new Vector2(x, y), true);
                        }
                        else if (y == 480)
                        {
                            RPGTiles.Initialize(RPGCastle2Texture, new Vector2(x, y), true);
                        }
                        else if (schalter2 == 1)
                        {
                            RPGTiles.Initialize(RPGCastle1Texture, new Vector2(x, y), false);
                        }
                        else RPGTiles.Initialize(RPGCastle2Texture, new Vector2(x, y), true);
                        tiles.Add(RPGTiles);
                    }

                    RPGHero.Position.X = 48 + (25 * 24); RPGHero.Position.Y = 48 + (24 * 17);
                    RPGGoal = RPGHero.Position;
                    RPGMinigameVerlauf += 1;

                }
            }

            // Walking: new input is taken only while the hero stands exactly on RPGGoal; between
            // cells the hero only moves toward it, so each accepted move covers one whole cell.
            if (RPGMinigameVerlauf == 1) //Bewegung
            {
                // At rest the encounter draw, the menu, the action button and new moves are
                // handled, in that order.
                if (RPGGoal == RPGHero.Position)
                {

                    // RPGRandomencounter counts requested steps, less one for each blocked
                    // request. Once it passes 3, the next rest frame draws Zufallsmonster from
                    // random.Next(1, 5), and only the values 3 and 4 start a fight; any other
                    // result keeps walking, and the counter is reset either way, so another draw
                    // needs four more counted steps.
                    if (RPGRandomencounter > 3)
                    {
                        int Zufallsmonster = 0;
                        Zufallsmonster = random.Next(1, 5);
                        // Each world offers two monsters, stronger in later worlds, with HP equal
                        // to the monster's number: world 0 has 1 and 2, world 1 has 2 and 3, world
                        // 2 has 3 and 4, world 3 has 4 and 5, and world 4 has monster 5 for both
                        // values. Every case clears the animation list and sets the monster's X to
                        // 324 and AttackAnimation to 0 before entering battle state 3.
                        if (RPGMinigameWorld == 0)
                        {
                            if (Zufallsmonster == 3)
                            {

                                for (int i = explosions.Count - 1; i >= 0; i--)
                                {
                                    explosions.RemoveAt(i);
                                }
                                RPGMonsterTexture = RPGMonster1Texture;
                                RPGMonsterHP = 1;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }

                            if (Zufallsmonster == 4)
                            {

                                for (int i = explosions.Count - 1; i >= 0; i--)
                                {
                                    explosions.RemoveAt(i);
                                }
                                RPGMonsterTexture = RPGMonster2Texture;
                                RPGMonsterHP = 2;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }

                        }
                        if (RPGMinigameWorld == 1)
                        {
                            if (Zufallsmonster == 3)
                            {

                                for (int i = explosions.Count - 1; i >= 0; i--)
                                {
                                    explosions.RemoveAt(i);
                                }
                                RPGMonsterTexture = RPGMonster2Texture;
                                RPGMonsterHP = 2;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }

                            if (Zufallsmonster == 4)
                            {

                                for (int i = explosions.Count - 1; i >= 0; i--)
                                {
                                    explosions.RemoveAt(i);
                                }
                                RPGMonsterTexture = RPGMonster3Texture;
                                RPGMonsterHP = 3;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }
                        }
                        if (RPGMinigameWorld == 2)
                        {
                            if (Zufallsmonster == 3)
                            {

                                for (int i = explosions.Count - 1; i >= 0; i--)
                                {
                                    explosions.RemoveAt(i);
                                }
                                RPGMonsterTexture = RPGMonster3Texture;
                                RPGMonsterHP = 3;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }

                            if (Zufallsmonster == 4)
                            {

                                for (int i = explosions.Count - 1; i >= 0; i--)
                                {
                                    explosions.RemoveAt(i);
                                }
                                RPGMonsterTexture = RPGMonster4Texture;
                                RPGMonsterHP = 4;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }
                        }
                        if (RPGMinigameWorld == 3)
                        {
                            if (Zufallsmonster == 3)
                            {

                                for (int i = explosions.Count - 1; i >= 0; i--)
                                {
                                    explosions.RemoveAt(i);
                                }
                                RPGMonsterTexture = RPGMonster4Texture;
                                RPGMonsterHP = 4;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }

                            if (Zufallsmonster == 4)
                            {

                                for (int i = explosions.Count - 1; i >= 0; i--)
                                {
                                    explosions.RemoveAt(i);
                                }
                                RPGMonsterTexture = RPGMonster5Texture;
                                RPGMonsterHP = 5;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }
                        }
                        if (RPGMinigameWorld == 4)
                        {
                            if (Zufallsmonster == 3)
                            {

                                for (int i = explosions.Count - 1; i >= 0; i--)
                                {
                                    explosions.RemoveAt(i);
                                }
                                RPGMonsterTexture = RPGMonster5Texture;
                                RPGMonsterHP = 5;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }

                            if (Zufallsmonster == 4)
                            {

                                for (int i = explosions.Count - 1; i >= 0; i--)
                                {
                                    explosions.RemoveAt(i);
                                }
                                RPGMonsterTexture = RPGMonster5Texture;
                                RPGMonsterHP = 5;
                                RPGMonsterX = 324;
                                AttackAnimation = 0;
                                RPGMinigameVerlauf = 3;
                            }
                        }
                        RPGRandomencounter = 0;
                    }

                    // Opens the field menu on an A key or Start down edge; the state test stops it
                    // on a frame when an encounter has just begun above.
                    if ((currentKeyboardState.IsKeyDown(Keys.A) == true && previousKeyboardState.IsKeyUp(Keys.A) == true && RPGMinigameVerlauf == 1)
                    || (currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released && RPGMinigameVerlauf == 1))
                    {
                        ChosenSound.Play();
                        RPGMinigameVerlauf = 2;
                    }
                    // S or gamepad A acts on the hero's current cell, compared as exact hero
                    // coordinates, that is the cell's top-left plus 24.
                    if ((currentKeyboardState.IsKeyDown(Keys.S) == true && previousKeyboardState.IsKeyUp(Keys.S) == true)
                    || (currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released))
                    {
                        // Inn cell: 408, 360 is the cell at x 384, y 336, tile 105, the village in
                        // world 0. In worlds 1 to 4 that cell is blocking (odd row 7, odd column
                        // 7), so the inn can only be reached on the overworld.
                        if (RPGHero.Position.X == 48 + (24 * 15)
                            && RPGHero.Position.Y == 48 + (24 * 13))
                        {
                            ChosenSound.Play();
                            RPGMinigameVerlauf = 4;
                        }
                        // World entrances open one at a time by RPGOrbCount: with 0 orbs the
                        // forest cell at x 144, y 288 (tile 86) leads to world 1, with 1 orb the
                        // mountain at x 576, y 384 (tile 123) to world 2, with 2 the water temple
                        // at x 336, y 96 (tile 34) to world 3 and with 3 the castle at x 528, y
                        // 192 (tile 66) to world 4. State 0 builds the new map on the next call,
                        // and the move checks below are skipped because the state is no longer 1.
                        if (RPGHero.Position.X == 48 + (24 * 5)
                            && RPGHero.Position.Y == 48 + (24 * 11)
                            && RPGMinigameWorld == 0 && RPGOrbCount == 0)
                        {
                            RPGMinigameWorld = 1;
                            RPGMinigameVerlauf = 0;
                        }
                        if (RPGHero.Position.X == 48 + (24 * 23)
                                && RPGHero.Position.Y == 48 + (24 * 15)
                                && RPGMinigameWorld == 0 && RPGOrbCount == 1)
                        {
                            RPGMinigameWorld = 2;
                            RPGMinigameVerlauf = 0;
                        }
                        if (RPGHero.Position.X == 48 + (24 * 13)
                                && RPGHero.Position.Y == 48 + (24 * 3)
                                && RPGMinigameWorld == 0 && RPGOrbCount == 2)
                        {
                            RPGMinigameWorld = 3;
                            RPGMinigameVerlauf = 0;
                        }
                        if (RPGHero.Position.X == 48 + (24 * 21)
                                && RPGHero.Position.Y == 48 + (24 * 7)
                                && RPGMinigameWorld == 0 && RPGOrbCount == 3)
                        {
                            RPGMinigameWorld = 4;
                            RPGMinigameVerlauf = 0;
                        }
                        // Boss fights start on the orb cell (tile 20, hero point 360, 72) of
                        // worlds 1 to 4: monsters 6, 7, 8 and 9 with 4, 5, 6 and 10 HP. Unlike
                        // random encounters, these leave the animation list as it is.
                        if (RPGHero.Position.X == 48 + (24 * 13)
                                && RPGHero.Position.Y == 48 + (24 * 1)
                                && RPGMinigameWorld == 1)
                        {
                            RPGMonsterTexture = RPGMonster6Texture;
                            RPGMonsterHP = 4;
                            RPGMonsterX = 324;
                            AttackAnimation = 0;
                            RPGMinigameVerlauf = 3;
                        }
                        if (RPGHero.Position.X == 48 + (24 * 13)
                                && RPGHero.Position.Y == 48 + (24 * 1)
                                && RPGMinigameWorld == 2)
                        {
                            RPGMonsterTexture = RPGMonster7Texture;
                            RPGMonsterHP = 5;
                            RPGMonsterX = 324;
                            AttackAnimation = 0;
                            RPGMinigameVerlauf = 3;
                        }
                        if (RPGHero.Position.X == 48 + (24 * 13)
                                && RPGHero.Position.Y == 48 + (24 * 1)
                                && RPGMinigameWorld == 3)
                        {
                            RPGMonsterTexture = RPGMonster8Texture;
                            RPGMonsterHP = 6;
                            RPGMonsterX = 324;
                            AttackAnimation = 0;
                            RPGMinigameVerlauf = 3;
                        }
                        if (RPGHero.Position.X == 48 + (24 * 13)
                                && RPGHero.Position.Y == 48 + (24 * 1)
                                && RPGMinigameWorld == 4)
                        {
                            RPGMonsterTexture = RPGMonster9Texture;
                            RPGMonsterHP = 10;
                            RPGMonsterX = 324;
                            AttackAnimation = 0;
                            RPGMinigameVerlauf = 3;
                        }
                    }

                    // Moves read held keys, the D-pad or the left stick past 0.35, not edges, so
                    // holding a direction walks cell after cell. Each pressed direction aims
                    // RPGGoal one 48-pixel cell from the current position and counts a step; with
                    // several held the later tests win (Down over Up over Right over Left), yet
                    // every one adds to the counter. Direction is 2 left, 3 right, 0 up and 1
                    // down.
                    if ((currentKeyboardState.IsKeyDown(Keys.Left) == true || currentGamePadState.DPad.Left == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.X < -0.35f)
                        && RPGMinigameVerlauf == 1)
                    {
                        RPGHero.Direction = 2;
                        RPGGoal = new Vector2(RPGHero.Position.X - 48, RPGHero.Position.Y);
                        RPGRandomencounter += 1;
                    }

                    if ((currentKeyboardState.IsKeyDown(Keys.Right) == true || currentGamePadState.DPad.Right == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.X > 0.35f)
                        && RPGMinigameVerlauf == 1)
                    {
                        RPGHero.Direction = 3;
                        RPGGoal = new Vector2(RPGHero.Position.X + 48, RPGHero.Position.Y);
                        RPGRandomencounter += 1;
                    }

                    if ((currentKeyboardState.IsKeyDown(Keys.Up) == true || currentGamePadState.DPad.Up == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.Y > 0.35f)
                        && RPGMinigameVerlauf == 1)
                    {
                        RPGHero.Direction = 0;
                        RPGGoal = new Vector2(RPGHero.Position.X, RPGHero.Position.Y - 48);
                        RPGRandomencounter += 1;
                    }

                    if ((currentKeyboardState.IsKeyDown(Keys.Down) == true || currentGamePadState.DPad.Down == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.Y < -0.35f)
                        && RPGMinigameVerlauf == 1)
                    {
                        RPGHero.Direction = 1;
                        RPGGoal = new Vector2(RPGHero.Position.X, RPGHero.Position.Y + 48);
                        RPGRandomencounter += 1;
                    }
                }
                // Runs every frame: if the target cell holds a Static tile, the goal snaps back to
                // the hero and one counted step is taken back. Example in world 0: from hero point
                // 408, 168 (grass, tile 49) pressing Up aims at 408, 120, whose cell at x 384, y
                // 96 is tile 35, blocking water, so the hero stays put.
                for (int i = 0; i < tiles.Count; i++)
                {
                    if (RPGGoal.X - 24 == tiles[i].Position.X && RPGGoal.Y - 24 == tiles[i].Position.Y && tiles[i].Static == true)
                    {
                        RPGGoal = RPGHero.Position;
                        RPGRandomencounter -= 1;
                    }
                }



                //Schritt Bewegung
                if (RPGHero.Position.X < RPGGoal.X)
                {
                    // The hero moves 2 pixels per frame on each axis toward the goal, so a
                    // 48-pixel cell takes 24 frames. Because 2 divides 48 and positions start on
                    // whole grid points, the hero lands exactly on RPGGoal, which the rest test at
                    // the top of this state needs; a step that doesn't divide 48 would pass the
                    // goal and never match it.
                    RPGHero.Position.X = RPGHero.Position.X + 2;
                }
                if (RPGHero.Position.X > RPGGoal.X)
                {
                    RPGHero.Position.X = RPGHero.Position.X - 2;
                }
                if (RPGHero.Position.Y < RPGGoal.Y)
                {
                    RPGHero.Position.Y = RPGHero.Position.Y + 2;
                }
                if (RPGHero.Position.Y > RPGGoal.Y)
                {
                    RPGHero.Position.Y = RPGHero.Position.Y - 2;
                }
                // Advances the shared animation list; the walking, menu, battle, inn and state 5
                // branches each do this, the three screen states don't.
                UpdateExplosions(gameTime);
            }

            else if (RPGMinigameVerlauf == 2) //Menu der Wälder
            {
                // Field menu: A, Start or B on its down edge closes it. RPGMenuTexture is the
                // cursor, Up choosing entry 1 and Down entry 2 while held.
                if ((currentKeyboardState.IsKeyDown(Keys.A) == true && previousKeyboardState.IsKeyUp(Keys.A) == true)
                    || (currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)
                    || (currentGamePadState.Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released))
                {
                    ChosenSound.Play();
                    RPGMinigameVerlauf = 1;
                }
                if (currentKeyboardState.IsKeyDown(Keys.Up) == true
                    || currentGamePadState.DPad.Up == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.Y > 0.35f) RPGMenuTexture = RPGMenu1Texture;
                if (currentKeyboardState.IsKeyDown(Keys.Down) == true
                    || currentGamePadState.DPad.Down == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.Y < -0.35f) RPGMenuTexture = RPGMenu2Texture;
                if ((currentKeyboardState.IsKeyDown(Keys.S) == true && previousKeyboardState.IsKeyUp(Keys.S) == true)
                    || (currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released))
                {
                    ChosenSound.Play();
                    // Entry 1 goes to state 5. Entry 2 clears the map and animations, resets the
                    // run as the victory screen does and writes the outer fields: title music,
                    // screen, the hand animation in Cinematicanimation, Screenfill, chosenskin,
                    // StartupVerlauf 7 and Gamemode 0.
                    if (RPGMenuTexture == RPGMenu1Texture) RPGMinigameVerlauf = 5;
                    if (RPGMenuTexture == RPGMenu2Texture)
                    {
                        for (int i = tiles.Count - 1; i >= 0; i--)
                        {
                            tiles.RemoveAt(i);
                        }
                        for (int i = explosions.Count - 1; i >= 0; i--)
                        {
                            explosions.RemoveAt(i);
                        }
                        RPGMonsterX = 324;
                        RPGMonsterHP = 3;
                        RPGXP = 0;
                        AttackAnimation = 0;
                        RPGMinigameVerlauf = -1;
                        RPGMinigameWorld = 0;
                        RPGRandomencounter = 0;
                        RPGOrbCount = 0;
                        RPGMenuTexture = RPGMenu1Texture;
                        RPGItemTexture = RPGItem0Texture;
                        RPGinnmenuTexture = RPGinnmenu1Texture;
                        RPGBattlemenuTexture = RPGBattlemenu1Texture;
                        RPGLevTexture = RPGLev1Texture;
                        RPGHPTexture = RPGHP4Texture;
                        RPGMonsterTexture = RPGMonster1Texture;
                        RPGHero.Direction = 1;
                        Screenfill = 1;
                        chosenskin = 0;
                        PlayMusic(titlemusic);
                        screen = title;
                        Animation hand2 = new Animation();
                        hand2.Initialize(hand, new Vector2(382, 385), 17, 17, 2, 150, Color.White, 3f, true, 0, 0);
                        Cinematicanimation = hand2;
                        screen = menu;
                        StartupVerlauf = 7;
                        Gamemode = 0;
                    }
                }

                UpdateExplosions(gameTime);
            }

            else if (RPGMinigameVerlauf == 3) //Battle
            {
                // Battle, paced by AttackAnimation as a frame counter: 0 waits for a menu choice,
                // 1 to 59 plays the hero's attack, 60 applies the damage, 61 to 79 is the
                // monster's turn and 80 applies the monster's hit.
                if (AttackAnimation > 0 && AttackAnimation < 60)
                {
                    UpdateExplosions(gameTime);
                    AttackAnimation += 1;
                }

                else if (AttackAnimation == 60 || (AttackAnimation > 59 && AttackAnimation < 80))
                {
                    // Damage equals the level read from RPGLevTexture, 1 to 4. Example: monster 9
                    // has 10 HP, so a level 1 hero needs ten attacks and a level 4 hero three (10,
                    // 6, 2, -2).
                    if (AttackAnimation == 60)
                    {
                        if (RPGLevTexture == RPGLev1Texture) RPGMonsterHP -= 1;
                        if (RPGLevTexture == RPGLev2Texture) RPGMonsterHP -= 2;
                        if (RPGLevTexture == RPGLev3Texture) RPGMonsterHP -= 3;
                        if (RPGLevTexture == RPGLev4Texture) RPGMonsterHP -= 4;
                        // A kill gives 1 XP, returns to walking with the step counter cleared and
                        // then checks bosses and level-ups. AttackAnimation is set to 0 here, but
                        // the increment after this block leaves it at 1, so every way into battle
                        // sets it back to 0 first.
                        if (RPGMonsterHP <= 0)
                        {
                            RPGXP += 1;
                            RPGMonsterX = 324;
                            AttackAnimation = 0;
                            RPGRandomencounter = 0;
                            RPGMinigameVerlauf = 1;
                        
                        // Bosses 6, 7 and 8 each give the next item and orb count, return to world
                        // 0 through state 0 and queue the RPGText2Texture message, which the world
                        // 0 build keeps. Boss 9 instead plays the credits track and moves to the
                        // victory screen.
                        if(RPGMonsterTexture == RPGMonster6Texture)
                        {
                                RPGItemTexture = RPGItem1Texture;
                                RPGOrbCount = 1;
                                RPGMinigameWorld = 0;
                                RPGMinigameVerlauf = 0;
                            Animation Zielanzeige3 = new Animation();
                            Zielanzeige3.Initialize(RPGText2Texture, new Vector2(390, 260), 97, 11, 2, 1200, Color.White, 3f, false, 0, 0);
                            explosions.Add(Zielanzeige3);
                        }

                        if (RPGMonsterTexture == RPGMonster7Texture)
                        {
                            RPGItemTexture = RPGItem2Texture;
                            RPGOrbCount = 2;
                            RPGMinigameWorld = 0;
                            RPGMinigameVerlauf = 0;
                            Animation Zielanzeige3 = new Animation();
                            Zielanzeige3.Initialize(RPGText2Texture, new Vector2(390, 260), 97, 11, 2, 1200, Color.White, 3f, false, 0, 0);
                            explosions.Add(Zielanzeige3);
                        }
                        if (RPGMonsterTexture == RPGMonster8Texture)
                        {
                            RPGItemTexture = RPGItem3Texture;
                            RPGOrbCount = 3;
                            RPGMinigameWorld = 0;
                            RPGMinigameVerlauf = 0;
                            Animation Zielanzeige3 = new Animation();
                            Zielanzeige3.Initialize(RPGText2Texture, new Vector2(390, 260), 97, 11, 2, 1200, Color.White, 3f, false, 0, 0);
                            explosions.Add(Zielanzeige3);
                        }
                        if (RPGMonsterTexture == RPGMonster9Texture)
                        {
                            PlayMusic(credits);
                            RPGMinigameVerlauf = -3;
                        }

                        // schalter records that a level-up happened, so the level-up animation is
                        // queued once. Thresholds count kills since the last level: 5 at level 1,
                        // 10 at level 2 and 15 at level 3; each resets RPGXP to 0 and sets the new
                        // level's full hit points (5, 6, 7), so at most one level-up happens per
                        // kill although the tests run in a row. Level 4 has no further threshold.
                        int schalter = 0;

                        if (RPGLevTexture == RPGLev1Texture && RPGXP == 5)
                        {
                            RPGLevTexture = RPGLev2Texture;
                            RPGHPTexture = RPGHP5Texture;
                            RPGXP = 0;
                            schalter = 1;
                        }

                        if (RPGLevTexture == RPGLev2Texture && RPGXP == 10)
                        {
                            RPGLevTexture = RPGLev3Texture;
                            RPGHPTexture = RPGHP6Texture;
                            RPGXP = 0;
                            schalter = 1;
                        }

                        if (RPGLevTexture == RPGLev3Texture && RPGXP == 15)
                        {
                            RPGLevTexture = RPGLev4Texture;
                            RPGHPTexture = RPGHP7Texture;
                            RPGXP = 0;
                            schalter = 1;
                        }

                        if (schalter == 1)
                        {
                            Animation Zielanzeige3 = new Animation();
                            Zielanzeige3.Initialize(RPGLevelupTexture, new Vector2(400, 500), 32, 9, 2, 800, Color.White, 3f, false, 0, 0);
                            explosions.Add(Zielanzeige3);
                            UpdateExplosions(gameTime);
                        }
                        }
                    }
                    // On frame 61 the monster's X moves 8 to the left, to 316, for its turn, and
                    // goes back to 324 at frame 80. A failed escape jumps straight to 61, skipping
                    // the hero's attack and the damage frame.
                    if (AttackAnimation == 61)
                    {
                        RPGMonsterX = 316;
                    }
                    AttackAnimation += 1;
                }
                else if (AttackAnimation > 79)
                {
                    // The monster's hit costs one point whatever the monster: hit points live only
                    // in which RPGHPTexture is set, one texture lower per hit. At RPGHP1Texture
                    // the next hit is game over, so a level 1 hero at four points survives three
                    // hits and falls on the fourth.
                    if (RPGHPTexture == RPGHP8Texture)
                    {
                        RPGHPTexture = RPGHP7Texture;
                    }
                    else if (RPGHPTexture == RPGHP7Texture)
                    {
                        RPGHPTexture = RPGHP6Texture;
                    }
                    else if (RPGHPTexture == RPGHP6Texture)
                    {
                        RPGHPTexture = RPGHP5Texture;
                    }
                    else if (RPGHPTexture == RPGHP5Texture)
                    {
                        RPGHPTexture = RPGHP4Texture;
                    }
                    else if (RPGHPTexture == RPGHP4Texture)
                    {
                        RPGHPTexture = RPGHP3Texture;
                    }
                    else if (RPGHPTexture == RPGHP3Texture)
                    {
                        RPGHPTexture = RPGHP2Texture;
                    }
                    else if (RPGHPTexture == RPGHP2Texture)
                    {
                        RPGHPTexture = RPGHP1Texture;
                    }
                    else if (RPGHPTexture == RPGHP1Texture)
                    {
                        RPGMinigameVerlauf = -2;
                    }
                    RPGMonsterX = 324;
                    // Back to 0 so the next frame waits for a new menu choice.
                    AttackAnimation = 0;
                }
                else
                {
                    // Choice frame: S or gamepad A on its down edge confirms the entry held in
                    // RPGBattlemenuTexture, and Up or Down held moves that cursor.
                    if ((currentKeyboardState.IsKeyDown(Keys.S) == true && previousKeyboardState.IsKeyUp(Keys.S) == true)
                        || (currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released))
                    {
                        ChosenSound.Play();
                        if (RPGBattlemenuTexture == RPGBattlemenu1Texture)
                        {
                            // Entry 1 starts the attack: a sound, an explosion animation in the
                            // shared list and AttackAnimation 1, which the 1 to 59 branch then
                            // counts up.
                            sword2Sound.Play();
                            Animation Anim2 = new Animation();
                            Anim2.Initialize(explosionTexture, new Vector2(409, 237), 16, 16, 2, 65, Color.White, 3f, false, 0, 4);
                            explosions.Add(Anim2);
                            AttackAnimation += 1;
                        }
                        if (RPGBattlemenuTexture == RPGBattlemenu2Texture)
                        {
                            // Entry 2 draws flucht from random.Next(1, 3): 1 gets away and returns
                            // to walking with the step counter cleared, 2 fails and gives the turn
                            // to the monster by jumping to frame 61.
                            int flucht = 0;
                            flucht = random.Next(1, 3);
                            if (flucht == 1)
                            {
                                RPGRandomencounter = 0;
                                RPGMinigameVerlauf = 1;
                            }
                            if (flucht == 2)
                            {
                                AttackAnimation = 61;
                            }
                        }
                    }
                    if (currentKeyboardState.IsKeyDown(Keys.Up) == true
                        || currentGamePadState.DPad.Up == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.Y > 0.35f) RPGBattlemenuTexture = RPGBattlemenu1Texture;
                    if (currentKeyboardState.IsKeyDown(Keys.Down) == true
                        || currentGamePadState.DPad.Down == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.Y < -0.35f) RPGBattlemenuTexture = RPGBattlemenu2Texture;
                }
                UpdateExplosions(gameTime);
            }

            else if (RPGMinigameVerlauf == 4) //Inn
            {
                // Inn: A or B on its down edge leaves without resting, and RPGinnmenuTexture is
                // the cursor set by Up or Down held.
                if ((currentKeyboardState.IsKeyDown(Keys.A) == true && previousKeyboardState.IsKeyUp(Keys.A) == true)
                    || (currentGamePadState.Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released))
                {
                    RPGMinigameVerlauf = 1;
                }
                if (currentKeyboardState.IsKeyDown(Keys.Up) == true
                    || currentGamePadState.DPad.Up == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.Y > 0.35f) RPGinnmenuTexture = RPGinnmenu1Texture;
                if (currentKeyboardState.IsKeyDown(Keys.Down) == true
                    || currentGamePadState.DPad.Down == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.Y < -0.35f) RPGinnmenuTexture = RPGinnmenu2Texture;
                // The cursor is part of each condition, so one press either leaves (entry 2) or
                // rests and leaves (entry 1).
                if ((currentKeyboardState.IsKeyDown(Keys.S) == true && previousKeyboardState.IsKeyUp(Keys.S) == true && RPGinnmenuTexture == RPGinnmenu2Texture)
                     || (currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released && RPGinnmenuTexture == RPGinnmenu2Texture))
                {
                    ChosenSound.Play();
                    RPGMinigameVerlauf = 1;
                }
                else if ((currentKeyboardState.IsKeyDown(Keys.S) == true && previousKeyboardState.IsKeyUp(Keys.S) == true && RPGinnmenuTexture == RPGinnmenu1Texture)
                    || (currentGamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released && RPGinnmenuTexture == RPGinnmenu1Texture))
                {
                    ChosenSound.Play();
                    // Resting refills hit points by level: RPGLevTexture 1 to 4 map to
                    // RPGHP4Texture to RPGHP7Texture, the same full values the level-up code sets.
                    if (RPGLevTexture == RPGLev1Texture) RPGHPTexture = RPGHP4Texture;
                    if (RPGLevTexture == RPGLev2Texture) RPGHPTexture = RPGHP5Texture;
                    if (RPGLevTexture == RPGLev3Texture) RPGHPTexture = RPGHP6Texture;
                    if (RPGLevTexture == RPGLev4Texture) RPGHPTexture = RPGHP7Texture;
                    RPGMinigameVerlauf = 1;
                }

                UpdateExplosions(gameTime);
            }



            else if (RPGMinigameVerlauf == 5) //Verlassen-Frage
            {
                // State 5 reads only A or B on its down edge, which returns to the field menu.
                if ((currentKeyboardState.IsKeyDown(Keys.A) == true && previousKeyboardState.IsKeyUp(Keys.A) == true)
                    || (currentGamePadState.Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released))
                {
                    RPGMinigameVerlauf = 2;
                }
                UpdateExplosions(gameTime);
            }

            // Runs after every state, including the title and end screens.
            RPGHero.Update(gameTime);

        }
    }
}
