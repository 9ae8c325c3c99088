/*
 * Plays the story's battles through GameDriver, one Update at a time with held keys, and reads
 * Game1's private fields by reflection. Each test builds its own driver in a using statement, so
 * every test starts from a fresh program. In these tests Gamemode is 1 in a cutscene, 2 in battle,
 * 3 after a death, 4 while paused and 0 back at the menu. Counter turns the three counter fields
 * into one string, so a wave's count is checked in a single assertion.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace raadx.Tests
{
    public class BattleTests
    {
        /// <summary>
        /// Concatenates the three ints in the order Hunderter, Zehner, Einer with no padding: 0, 5
        /// and 0 give "050".
        /// </summary>
        static string Counter(GameDriver game) =>
            $"{game.Get<int>("Hunderter")}{game.Get<int>("Zehner")}{game.Get<int>("Einer")}";

        /// <summary>
        /// StartStory ends in Level 0's intro cutscene, and SkipIntro's two Enter presses reach the
        /// battle, where the counter starts at 50.
        /// </summary>
        [Fact]
        public void EnterSkipsTheIntroAndClearingTheWaveStartsLevelOnesCutscene()
        {
            using var game = new GameDriver();
            game.StartStory();
            Assert.Equal(1, game.Gamemode);
            game.SkipIntro();
            Assert.Equal(2, game.Gamemode);
            Assert.Equal("050", Counter(game));
            // Assert.Same compares object references, so ZehnerTexture must be the very Zahl5
            // texture the game loaded.
            Assert.Same(game.Get<Texture2D>("Zahl5"), game.Get<Texture2D>("ZehnerTexture"));

            // PlayLevel fails after 6000 frames, which is 100 seconds of game time at 60 frames a
            // second. "000" afterwards shows that the whole wave was cleared before Level 1's
            // cutscene began.
            game.PlayLevel(6000);
            Assert.Equal("000", Counter(game));
            Assert.Equal(1, game.Level);
            Assert.Equal(1, game.Gamemode);
        }

        [Fact]
        public void BeatingLevelOnesBossGoesOnIntoLevelTwo()
        {
            using var game = new GameDriver();
            game.StartBattle();
            game.PlayLevel(6000);
            // Level 1 opens with a cutscene, so the test waits up to 2000 frames for Gamemode 2.
            // Only then does the boss fight show as Boss 1 with one enemy.
            game.Until(() => game.Gamemode == 2, 2000, "Level 1's boss fight");
            Assert.Equal(1, game.Get<int>("Boss"));
            Assert.Single(game.Get<List<Enemy>>("enemies"));
            // The boss needs a longer limit than the wave. Winning lands in Level 2's cutscene
            // with Boss back at 0.
            game.PlayLevel(20000);
            Assert.Equal(2, game.Level);
            Assert.Equal(1, game.Gamemode);
            Assert.Equal(0, game.Get<int>("Boss"));
        }

        [Fact]
        public void WhenHealthRunsOutTheLevelIsPlayedAgainFromItsCutscene()
        {
            using var game = new GameDriver();
            game.StartBattle();
            // No keys are held, so the battle runs on until the player's Health reaches 0 or less.
            // That must happen within 6000 frames.
            game.Until(() => game.Gamemode != 2, 6000, "the player's death");
            Assert.Equal(3, game.Gamemode);
            Assert.True(game.Get<Player>("player").Health <= 0);

            // After the death state the game returns to Level 0's cutscene with Health refilled to
            // 38 and the enemy list emptied.
            game.Until(() => game.Gamemode == 1, 1000, "the cutscene again");
            Assert.Equal(0, game.Level);
            Assert.Equal(38, game.Get<Player>("player").Health);
            Assert.Empty(game.Get<List<Enemy>>("enemies"));
            game.SkipIntro();
            Assert.Equal(2, game.Gamemode);
            Assert.Equal("050", Counter(game));
            // Every one of the wave's 50 is still either an unspent spawn ticket or an enemy on
            // the field.
            Assert.Equal(50, game.Get<int>("spawntickets") + game.Get<List<Enemy>>("enemies").Count);
        }

        [Fact]
        public void EnterPausesAndResumesAndEscapeReturnsToTheMenu()
        {
            using var game = new GameDriver();
            game.StartBattle();
            // A second of battle runs first, so the pause is tested on a battle already under way.
            game.Wait(60);
            game.Press(Keys.Enter);
            Assert.Equal(4, game.Gamemode);
            var position = game.Get<Player>("player").Position;
            // Position is a Vector2 struct, so the value saved above is a copy. Equality after a
            // frame with Right held shows that the pause froze movement.
            game.Frame(Keys.Right);
            Assert.Equal(position, game.Get<Player>("player").Position);
            game.Press(Keys.Enter);
            Assert.Equal(2, game.Gamemode);

            // Enter pauses the battle again, so Escape is pressed from the pause screen.
            game.Press(Keys.Enter);
            game.Press(Keys.Escape);
            Assert.Equal(0, game.Gamemode);
            Assert.Equal(7, game.StartupVerlauf);
            Assert.Same(game.Get<Texture2D>("menu"), game.Get<Texture2D>("screen"));
            Assert.Empty(game.Get<List<Enemy>>("enemies"));

            // The menu cursor stays on the first entry, so NewGame starts the story again at Level
            // 0's cutscene.
            game.NewGame();
            Assert.Equal(1, game.Gamemode);
            Assert.Equal(0, game.Level);
        }

        [Fact]
        public void OrbsAreCollectedByWalkingOntoThemAndUsed()
        {
            using var game = new GameDriver();
            game.StartBattle();
            // This is the game's own list, so later Count checks see the shots the game adds, and
            // Clear empties the game's list itself.
            var projectiles = game.Get<List<Projectile>>("projectiles");

            // Orb 4 is the bow, and the A button's HUD texture switches to it.
            game.Collect(4);
            Assert.Equal(1, game.Get<int>("Arrowactive"));
            Assert.Same(game.Get<Texture2D>("hudbowTexture"), game.Get<Texture2D>("AbuttonTexture"));
            game.Press(Keys.A);
            Assert.Equal(1, game.Get<int>("Arrowfiring"));
            // Arrowfiring is 1 just after the press and falls back to 0 once the arrow is in the
            // projectile list, which must happen within 60 frames.
            game.Until(() => projectiles.Count > 0, 60, "the arrow");
            Assert.Equal(0, game.Get<int>("Arrowfiring"));

            // The bow's time runs out, and the next orb is a dragon, which S uses.
            game.Until(() => game.Get<int>("Itemuse") == 0, 500, "the bow's end");
            Assert.Same(game.Get<Texture2D>("spaceTexture"), game.Get<Texture2D>("AbuttonTexture"));
            // Emptying the list first lets Assert.Single count only the shot that S makes.
            projectiles.Clear();
            game.Get<Player>("player").Position.X = 480;
            // Collect lays the orb 60 px to the right of the player, here at x 540. Orb 1 is the
            // dragon, which sets playerMoveSpeed to 2.
            game.Collect(1);
            Assert.Equal(1, game.Get<int>("Dragonactive"));
            Assert.Equal(2f, game.Get<float>("playerMoveSpeed"));
            game.Frame(Keys.S);
            Assert.Single(projectiles);
            Assert.Same(game.Get<Texture2D>("fireTexture"), projectiles[0].Texture.spriteStrip);
        }

        [Fact]
        public void WithoutAControllerTheBattlePausesAtOnce()
        {
            // controller: false skips attaching the virtual pad, so GamePad reports no connected
            // controller for player one.
            using var game = new GameDriver(controller: false);
            game.StartStory();
            game.Press(Keys.Enter);
            // Frame(Keys.Enter) holds Enter without the empty release frame that Press adds.
            // Gamemode is therefore read right after the frame that leaves the cutscene.
            game.Frame(Keys.Enter);
            Assert.Equal(4, game.Gamemode);
            // Enter resumes a normal pause, but without a pad the battle goes straight back to
            // Gamemode 4.
            game.Press(Keys.Enter);
            Assert.Equal(4, game.Gamemode);
        }
    }
}
