/*
 * Each test sets up one moment of play, often by writing fields such as enemy Health or
 * spawntickets directly, then checks one rule of the game. The rules cover boss shots, the final
 * boss's bolts, Boss 4's explosions, the menu cursor after going back, repeated contact damage,
 * knock-back and bosses killed by a single hit. StartAtCutscene jumps straight to a level's
 * cutscene, and some tests run with the guide set out of trial mode.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace raadx.Tests
{
    /// <summary>The rules that plain slips in the first commit broke in play.</summary>
    public class RuleTests
    {
        [Fact]
        public void BossShotsGetTheBossSpeedAndNotTheShotsBeforeThem()
        {
            using var game = new GameDriver();
            game.StartAtCutscene(7);
            // This is the game's live list, so the Until condition sees each new shot as the game
            // adds it.
            var shots = game.Get<List<Enemyprojectile>>("Enemyprojectiles");
            var fire = game.Get<Texture2D>("fireTexture");
            var rock = game.Get<Texture2D>("rockTexture");
            // The fight must reach a moment with fireballs on screen within 3000 frames. Rock
            // shots must be in the list alongside them, and only the fire shots may have speed 15.
            game.Until(() => game.Gamemode == 2 && shots.Any(s => s.Texture.spriteStrip == fire), 3000, "Boss 3's fireballs");
            Assert.Contains(shots, s => s.Texture.spriteStrip == rock);
            Assert.All(shots.Where(s => s.Texture.spriteStrip == fire), s => Assert.Equal(15, s.projectileMoveSpeed));
            Assert.All(shots.Where(s => s.Texture.spriteStrip == rock), s => Assert.NotEqual(15, s.projectileMoveSpeed));
        }

        [Fact]
        public void TheFinalBossesFourBoltsAreFourShots()
        {
            using var game = new GameDriver(paid: true);
            game.StartAtCutscene(19);
            var ball = game.Get<Texture2D>("ThunderboltballTexture");
            // The test waits, for up to 5000 frames, for an explosion drawn with the bolt ball
            // texture.
            game.Until(() => game.Get<List<Animation>>("explosions").Any(e => e.spriteStrip == ball), 5000, "the final boss's bolts");
            var shots = game.Get<List<Enemyprojectile>>("Enemyprojectiles");
            // Distinct drops repeated entries, so equal counts mean that no entry appears twice in
            // the list.
            Assert.Equal(shots.Count, shots.Distinct().Count());
        }

        [Fact]
        public void BossFoursDeathExplosionsPlayAllTheirFrames()
        {
            using var game = new GameDriver(paid: true);
            game.StartAtCutscene(10);
            game.Until(() => game.Gamemode == 2, 1000, "Boss 4's fight");
            // With Health at 29, the fight must end within 10 frames with no attack made. The
            // final boss test relies on the same value.
            game.Get<List<Enemy>>("enemies")[0].Health = 29;
            game.Until(() => game.Level == 11, 10, "the end of Boss 4's fight");
            // Twenty frames later, exactly two explosions using the big explosion texture must be
            // in the list.
            game.Wait(20);
            var big = game.Get<Texture2D>("bigexplosionTexture");
            Assert.Equal(2, game.Get<List<Animation>>("explosions").Count(e => e.spriteStrip == big));
        }

        [Fact]
        public void BackFromTheSkinPickerPutsTheMenuCursorOnTheFirstEntry()
        {
            using var game = new GameDriver();
            game.ToMenu();
            game.Press(Keys.Enter);
            game.Frame();
            // Two Right presses leave the skin index at 2, which on the menu would be the exit
            // entry. After Escape the index must be 0, so Enter opens the skin picker rather than
            // exiting.
            game.Press(Keys.Right);
            game.Press(Keys.Right);
            game.Press(Keys.Escape);
            Assert.Equal(7, game.StartupVerlauf);
            Assert.Equal(0, game.Get<int>("chosenskin"));
            game.Press(Keys.Enter);
            Assert.False(game.Exited);
            Assert.Equal(9, game.StartupVerlauf);
        }

        [Fact]
        public void AnEnemyThatStaysInContactHurtsAgainAfterThePlayerBlinks()
        {
            using var game = new GameDriver();
            game.StartBattle();
            var enemies = game.Get<List<Enemy>>("enemies");
            game.Until(() => enemies.Count == 1, 100, "the first enemy");
            // With no spawn tickets left, the first enemy stays the only one, so enemies[0] stays
            // the same object.
            game.Set("spawntickets", 0);
            var player = game.Get<Player>("player");
            int hits = 0;
            // Each of 120 frames puts the enemy on the player again and counts the frames in which
            // Health dropped. More than one hit shows that damage resumes after the blinking.
            for (int i = 0; i < 120; i++)
            {
                int health = player.Health;
                enemies[0].Position = player.Position;
                game.Frame();
                if (player.Health < health)
                    hits++;
            }
            Assert.True(hits > 1, "hits: " + hits);
        }

        [Fact]
        public void ABossKilledByOneHitEndsItsFight()
        {
            using var game = new GameDriver();
            game.StartAtCutscene(1);
            game.Until(() => game.Gamemode == 2, 1000, "Boss 1's fight");
            // Orb 5 is collected before the boss's Health is set to 30. One A press must then end
            // the fight and reach Level 2's cutscene within 60 frames.
            game.Collect(5);
            game.Get<List<Enemy>>("enemies")[0].Health = 30;
            game.Press(Keys.A);
            game.Until(() => game.Level == 2, 60, "the end of Boss 1's fight");
            Assert.Equal(1, game.Gamemode);
        }

        [Fact]
        public void BackFromTheMinigameMenuPutsTheMenuCursorOnTheFirstEntry()
        {
            using var game = new GameDriver();
            game.ToMinigameMenu();
            // The cursor is moved off the first entry before Escape. Enter back on the menu must
            // still open the skin picker at StartupVerlauf 9.
            game.Press(Keys.Right);
            game.Press(Keys.Escape);
            Assert.Equal(7, game.StartupVerlauf);
            game.Press(Keys.Enter);
            Assert.Equal(9, game.StartupVerlauf);
        }

        [Fact]
        public void TheFinalBossKilledByOneHitComesBackForItsNextFight()
        {
            using var game = new GameDriver(paid: true);
            game.StartAtCutscene(19);
            game.Until(() => game.Gamemode == 2, 1000, "Boss 7's first fight");
            var enemies = game.Get<List<Enemy>>("enemies");
            // Health 0 ends the first fight. The second fight, in Level 20, must bring the boss in
            // at 300 Health, and 29 then ends that fight.
            enemies[0].Health = 0;
            game.Until(() => game.Level == 20 && game.Gamemode == 2, 1000, "Boss 7's second fight");
            Assert.Equal(300, enemies[0].Health);
            enemies[0].Health = 29;
            game.Until(() => game.Level == 21, 60, "the end of Boss 7's second fight");
        }

        [Fact]
        public void AHitEnemyIsKnockedBackEvenWhenItWasLastHitLongAgo()
        {
            using var game = new GameDriver();
            game.StartBattle();
            var enemies = game.Get<List<Enemy>>("enemies");
            game.Until(() => enemies.Count == 1, 100, "the first enemy");
            game.Set("spawntickets", 0);
            // Right is pressed once before the enemy is put 60 px to the player's right and S
            // swings the sword.
            game.Press(Keys.Right);
            var player = game.Get<Player>("player");
            var enemy = enemies[0];
            enemy.Position = player.Position + new Vector2(60, 0);
            int health = enemy.Health;
            game.Frame(Keys.S);
            game.Until(() => enemy.Health < health, 10, "the sword's hit");
            // In each of the six frames after the hit, the enemy's x must grow, so the knock-back
            // carries it right on every one of them.
            for (int i = 0; i < 6; i++)
            {
                float x = enemy.Position.X;
                game.Frame();
                Assert.True(enemy.Position.X > x, "frame " + i + " after the hit: " + x + " to " + enemy.Position.X);
            }
        }
    }
}
