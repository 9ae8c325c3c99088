/*
 * Plays both minigames to their ends through GameDriver. MicroRpgTests keep one driver in a field,
 * so that small helpers for stepping, fighting and resting act on the same game.
 * RPGMinigameVerlauf is the state those helpers follow: here -1 is the title, 1 walking, 2 the
 * menu A opens, 3 a battle, 4 the inn, -2 game over and -3 victory. AvoidTests runs the other
 * minigame with the guide set out of trial mode, and checks its walls, its lit tiles, both endings
 * and its pause.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace raadx.Tests
{
    public class MicroRpgTests
    {
        /// <summary>
        /// Each test assigns this in its own using statement, so the helpers only work inside that
        /// block and every test plays a new game.
        /// </summary>
        GameDriver game;

        int State => game.Get<int>("RPGMinigameVerlauf");
        Animation Hero => game.Get<Animation>("RPGHero");
        /// <summary>
        /// Compares the two fields' texture objects, so a level or HP display is identified by
        /// which loaded texture it holds.
        /// </summary>
        bool Shows(string field, string texture) => game.Get<Texture2D>(field) == game.Get<Texture2D>(texture);

        /// <summary>Main menu, the minigame menu's left game, and Enter on its title.</summary>
        void Start()
        {
            // The left game on the minigame menu sets Gamemode 7 at the title, state -1. Enter
            // there starts walking, state 1.
            game.ToMinigameMenu();
            game.Press(Keys.Enter);
            Assert.Equal(7, game.Gamemode);
            Assert.Equal(-1, State);
            game.Press(Keys.Enter);
            Assert.Equal(1, State);
        }

        /// <summary>One 48 px step, and the frame after it, on which an encounter is rolled.</summary>
        void Step(Keys direction)
        {
            game.Frame(direction);
            // The hero moves towards RPGGoal and must land on it exactly within 30 frames. The
            // extra empty frame afterwards is the one that may start a battle.
            game.Until(() => Hero.Position == game.Get<Vector2>("RPGGoal"), 30, "the end of a step");
            game.Frame();
        }

        /// <summary>Puts the hero down on the tile south of a spot, as at the end of a walk, and steps onto it.</summary>
        void StepOnto(float x, float y)
        {
            // Putting both the hero and RPGGoal on the tile below makes the hero stand still
            // there. Step(Up) then walks the 48 px onto the spot; for example, (360, 72) is
            // reached from (360, 120).
            Hero.Position = new Vector2(x, y + 48);
            game.Set("RPGGoal", Hero.Position);
            Step(Keys.Up);
            // The step may roll an encounter, which is fought out so that the position check runs
            // with the hero walking again.
            if (State == 3)
                Fight();
            Assert.Equal(new Vector2(x, y), Hero.Position);
        }

        /// <summary>Attacks until the battle ends.</summary>
        void Fight()
        {
            // Up is held once before attacking. In the game-over test, Down before S is the choice
            // that tries to flee.
            game.Frame(Keys.Up);
            for (int i = 0; State == 3; i++)
            {
                Assert.True(i < 2000, "the battle did not end");
                // S is pressed only while AttackAnimation is 0, and empty frames let a running
                // animation finish. The limit of 2000 counts loop turns, and a Press spends two
                // frames.
                if (game.Get<int>("AttackAnimation") == 0)
                    game.Press(Keys.S);
                else
                    game.Frame();
            }
        }

        /// <summary>Walks between the start and the village until a monster appears, and beats it.</summary>
        void WinEncounter()
        {
            for (int i = 0; State == 1; i++)
            {
                Assert.True(i < 100, "no encounter");
                // At y 312, the start's row, the hero steps down, and from anywhere else it steps
                // up. This shuttles between 312 and 360 until a step rolls a battle.
                Step(Hero.Position.Y == 312 ? Keys.Down : Keys.Up);
            }
            Assert.Equal(3, State);
            Fight();
            Assert.Equal(1, State);
        }

        /// <summary>Rests at the inn, one tile south of the start.</summary>
        void Rest()
        {
            // From the start tile, the hero steps down onto the inn, and that step can itself
            // start a battle. S opens the inn as state 4, and Up with S again returns to walking.
            if (Hero.Position.Y == 312)
                Step(Keys.Down);
            if (State == 3)
                Fight();
            game.Press(Keys.S);
            Assert.Equal(4, State);
            game.Frame(Keys.Up);
            game.Press(Keys.S);
            Assert.Equal(1, State);
        }

        [Fact]
        public void TheHeroWalksRestsAtTheInnEntersADungeonAndTheMenuLeaves()
        {
            using (game = new GameDriver())
            {
                Start();
                Assert.Equal(new Vector2(408, 312), Hero.Position);
                Step(Keys.Down);
                Assert.Equal(new Vector2(408, 360), Hero.Position);
                Step(Keys.Up);
                Step(Keys.Left);
                Assert.Equal(new Vector2(360, 312), Hero.Position);
                // Water fills the top rows: a step into it is refused.
                Hero.Position = new Vector2(456, 120);
                game.Set("RPGGoal", Hero.Position);
                Step(Keys.Up);
                Assert.Equal(new Vector2(456, 120), Hero.Position);

                Hero.Position = new Vector2(408, 312);
                game.Set("RPGGoal", Hero.Position);
                // HP is forced down to the HP1 texture so the inn's effect shows: after resting,
                // HP reads HP4.
                game.Set("RPGHPTexture", game.Get<Texture2D>("RPGHP1Texture"));
                Rest();
                Assert.True(Shows("RPGHPTexture", "RPGHP4Texture"));

                // The forest's dungeon, the first one.
                Hero.Position = new Vector2(216, 312);
                game.Set("RPGGoal", Hero.Position);
                Step(Keys.Left);
                // S on the entrance and one more frame switch RPGMinigameWorld to 1 and move the
                // hero to the dungeon's start, (648, 456).
                game.Press(Keys.S);
                game.Frame();
                Assert.Equal(1, game.Get<int>("RPGMinigameWorld"));
                Assert.Equal(1, State);
                Assert.Equal(new Vector2(648, 456), Hero.Position);

                // A opens the menu, state 2. Down and S then choose the entry that leaves for the
                // main menu and resets the minigame to its title state.
                game.Press(Keys.A);
                Assert.Equal(2, State);
                game.Frame(Keys.Down);
                game.Press(Keys.S);
                Assert.Equal(0, game.Gamemode);
                Assert.Equal(7, game.StartupVerlauf);
                Assert.Equal(-1, State);
            }
        }

        [Fact]
        public void BattlesAreWonForALevelUpAtFiveAndLostToGameOver()
        {
            using (game = new GameDriver())
            {
                Start();
                // After each of the first four wins, RPGXP equals the win count and the level
                // stays Lev1. Resting in between refills HP for the next battle.
                for (int wins = 1; wins < 5; wins++)
                {
                    WinEncounter();
                    Assert.Equal(wins, game.Get<int>("RPGXP"));
                    Assert.True(Shows("RPGLevTexture", "RPGLev1Texture"));
                    Rest();
                }
                // The fifth win raises the level to Lev2 with HP5 and resets RPGXP to 0.
                WinEncounter();
                Assert.True(Shows("RPGLevTexture", "RPGLev2Texture"));
                Assert.True(Shows("RPGHPTexture", "RPGHP5Texture"));
                Assert.Equal(0, game.Get<int>("RPGXP"));

                // Trying to flee over and over: every failure costs one HP step, and at the
                // last one the game is over.
                for (int i = 0; State != -2; i++)
                {
                    // The limit counts loop turns, not frames, since a turn may run several
                    // frames.
                    Assert.True(i < 20000, "no game over");
                    if (State == 1)
                        Step(Hero.Position.Y == 312 ? Keys.Down : Keys.Up);
                    else if (game.Get<int>("AttackAnimation") == 0)
                    {
                        game.Frame(Keys.Down);
                        game.Press(Keys.S);
                    }
                    else
                        game.Frame();
                }
                // Enter on the game-over screen returns to the title with the start values: Lev1,
                // HP4 and 0 XP.
                game.Press(Keys.Enter);
                Assert.Equal(-1, State);
                Assert.True(Shows("RPGLevTexture", "RPGLev1Texture"));
                Assert.True(Shows("RPGHPTexture", "RPGHP4Texture"));
                Assert.Equal(0, game.Get<int>("RPGXP"));
            }
        }

        [Fact]
        public void EachDungeonsBossGivesItsOrbAndTheFourthTheVictory()
        {
            using (game = new GameDriver())
            {
                Start();
                // The hero fights encounters until the level texture reads Lev4 before any dungeon
                // is tried.
                while (!Shows("RPGLevTexture", "RPGLev4Texture"))
                {
                    WinEncounter();
                    // Rest is skipped while HP shows HP5, HP6 or HP7. Any other HP texture sends
                    // the hero to the inn before the next encounter.
                    if (!Shows("RPGHPTexture", "RPGHP5Texture") && !Shows("RPGHPTexture", "RPGHP6Texture") && !Shows("RPGHPTexture", "RPGHP7Texture"))
                        Rest();
                }
                // Each dungeon's entrance, and the orb it gives.
                var entrances = new[] { new Vector2(168, 312), new Vector2(600, 408), new Vector2(360, 120), new Vector2(552, 216) };
                // Only three item textures are listed: after the fourth boss the game goes to
                // victory, which is checked through state -3 once the loop ends.
                var items = new[] { "RPGItem1Texture", "RPGItem2Texture", "RPGItem3Texture" };
                for (int orb = 0; orb < 4; orb++)
                {
                    // Resting first refills HP, and StepOnto then puts the hero below this round's
                    // entrance wherever the last round ended.
                    Rest();
                    StepOnto(entrances[orb].X, entrances[orb].Y);
                    game.Press(Keys.S);
                    game.Frame();
                    Assert.Equal(orb + 1, game.Get<int>("RPGMinigameWorld"));

                    // The same spot, (360, 72), is walked onto in every dungeon. S there starts
                    // the boss battle, state 3.
                    StepOnto(360, 72);
                    game.Press(Keys.S);
                    Assert.Equal(3, State);
                    Fight();
                    if (orb < 3)
                    {
                        Assert.Equal(orb + 1, game.Get<int>("RPGOrbCount"));
                        Assert.True(Shows("RPGItemTexture", items[orb]));
                        // One frame after the orb is counted, the hero is back in world 0 on the
                        // start tile, (408, 312).
                        game.Frame();
                        Assert.Equal(0, game.Get<int>("RPGMinigameWorld"));
                        Assert.Equal(new Vector2(408, 312), Hero.Position);
                    }
                }
                // The victory screen texture appears one frame after the state turns to -3. Enter
                // then returns to the title with RPGOrbCount reset to 0.
                Assert.Equal(-3, State);
                game.Frame();
                Assert.True(Shows("MicroRPGScreenTexture", "MicroRPGVictoryTexture"));
                game.Press(Keys.Enter);
                Assert.Equal(-1, State);
                Assert.Equal(0, game.Get<int>("RPGOrbCount"));
            }
        }
    }

    public class AvoidTests
    {
        [Fact]
        public void AvoidIsPlayedToBothEndsAndPausedBackToTheMenu()
        {
            using var game = new GameDriver(paid: true);
            // The local functions re-read the fields on each call, so they see whatever objects
            // the game holds at that moment.
            int State() => game.Get<int>("AvoidMinigameVerlauf");
            Animation Player() => game.Get<Animation>("AvoidPlayer");
            game.ToMinigameMenu();
            // Right picks the minigame menu's second game, which runs as Gamemode 6. Enter and one
            // frame start play with 54 tiles.
            game.Press(Keys.Right);
            game.Press(Keys.Enter);
            Assert.Equal(6, game.Gamemode);
            Assert.Equal(-1, State());
            game.Press(Keys.Enter);
            game.Frame();
            Assert.Equal(1, State());
            Assert.Equal(54, game.Get<List<Tiles>>("tiles").Count);

            // The walls hold the player in.
            for (int i = 0; i < 150; i++)
                game.Frame(Keys.Left, Keys.Up);
            // After 150 frames of Left and Up, the player is held in the corner at (272, 174).
            Assert.Equal(new Vector2(272, 174), Player().Position);

            // Only the tiles near the player are lit.
            foreach (var tile in game.Get<List<Tiles>>("tiles"))
                Assert.Equal(tile.Position.X < 272 + 48 && tile.Position.Y < 174 + 48, tile.Active);

            // Eight papers, each with the player put down beside it.
            var paper = game.Get<Animation>("AvoidPaper");
            for (int count = 1; count <= 8; count++)
            {
                // The player is put 50 px left of the paper's current spot and walks right, and
                // the count must rise within 10 frames. paper is read once, so each round uses
                // wherever the game has put that object.
                Player().Position = paper.Position - new Vector2(50, 0);
                for (int i = 0; game.Get<int>("AvoidPaperCount") < count; i++)
                {
                    Assert.True(i < 10, "paper " + count + " not collected");
                    game.Frame(Keys.Right);
                }
            }
            // Eight papers end the round with state 3, and Enter returns to the title state, -1.
            Assert.Equal(3, State());
            game.Press(Keys.Enter);
            Assert.Equal(-1, State());

            // The creature, just moved, with the player put down beside it.
            game.Press(Keys.Enter);
            game.Frame();
            var it = game.Get<Animation>("AvoidIt");
            var spot = it.Position;
            game.Until(() => it.Position != spot, 300, "the creature's move");
            Player().Position = it.Position - new Vector2(40, 0);
            game.Until(() => State() != 1, 60, "the player caught");
            Assert.Equal(2, State());
            game.Press(Keys.Enter);
            Assert.Equal(-1, State());

            // In a third round, Enter pauses as state 4 and held Right does not move the player.
            // Enter again resumes, and a further pause with Escape leaves for the main menu with
            // the tile list emptied.
            game.Press(Keys.Enter);
            game.Frame();
            game.Press(Keys.Enter);
            Assert.Equal(4, State());
            var position = Player().Position;
            game.Frame(Keys.Right);
            Assert.Equal(position, Player().Position);
            game.Press(Keys.Enter);
            Assert.Equal(1, State());
            game.Press(Keys.Enter);
            game.Press(Keys.Escape);
            Assert.Equal(0, game.Gamemode);
            Assert.Equal(7, game.StartupVerlauf);
            Assert.Empty(game.Get<List<Tiles>>("tiles"));
        }
    }
}
