/*
 * Tests that drive the game through GameDriver frame by frame, reading and setting its fields by
 * name through Get, and check where the story and the minigame menu lead in trial and paid play.
 * The paid test calls Shorten on each battle frame so that the run ends within its frame cap.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace raadx.Tests
{
    public class StoryTests
    {
        [Fact]
        public void InTrialTheStoryStopsAfterLevelEightOnThePurchaseScreen()
        {
            using var game = new GameDriver();
            game.StartAtCutscene(7);
            game.PlayLevel(20000);
            Assert.Equal(8, game.Level);
            var splash = game.Get<Texture2D>("WatersplashTexture");
            Assert.DoesNotContain(game.Get<List<Animation>>("explosions"), e => e.spriteStrip == splash);
            // Waits up to 2000 frames for Gamemode to leave 1; the text names the step in the
            // failure message.
            game.Until(() => game.Gamemode != 1, 2000, "the end of Level 8's cutscene");
            Assert.Equal(8, game.Gamemode);
            Assert.Equal(9, game.Level);
            var buyscreen = game.Get<Texture2D>("Buyscreen");
            Assert.Same(buyscreen, game.Get<Texture2D>("Purchasescreen"));

            // Nobody is signed in: Enter asks for sign-in, and the screen stays.
            game.Press(Keys.Enter);
            game.Wait(60);
            Assert.Equal(8, game.Gamemode);
            Assert.Same(buyscreen, game.Get<Texture2D>("Purchasescreen"));

            // The state reached here, Gamemode 0 with StartupVerlauf 7, is also the state that
            // ends the loop in the paid test.
            game.Press(Keys.Escape);
            Assert.Equal(0, game.Gamemode);
            Assert.Equal(7, game.StartupVerlauf);
            Assert.Equal(0, game.Level);
            Assert.Same(game.Get<Texture2D>("menu"), game.Get<Texture2D>("screen"));
        }

        [Fact]
        public void InTrialAvoidOpensThePurchaseScreen()
        {
            using var game = new GameDriver();
            game.ToMinigameMenu();
            Assert.Equal(11, game.StartupVerlauf);
            // From the minigame menu, Right and then Enter pick the entry that trial play sends to
            // the purchase screen.
            game.Press(Keys.Right);
            game.Press(Keys.Enter);
            Assert.Equal(8, game.Gamemode);
            Assert.Same(game.Get<Texture2D>("Buyscreen"), game.Get<Texture2D>("Purchasescreen"));
            game.Press(Keys.Escape);
            // One frame runs after Escape before Gamemode and the menu screen are checked.
            game.Frame();
            Assert.Equal(0, game.Gamemode);
            Assert.Equal(11, game.StartupVerlauf);
            Assert.Same(game.Get<Texture2D>("minigamemenu"), game.Get<Texture2D>("screen"));
        }

        /// <summary>Ends a battle as play would: a boss's health just under 30, every other enemy's at 0.</summary>
        static void Shorten(GameDriver game)
        {
            var enemies = game.Get<List<Enemy>>("enemies");
            int boss = game.Get<int>("Boss");
            // With a boss present, only enemies[0] is changed, and a health already under 30 is
            // kept; for example, Boss 6 with boss6mode 1 takes the else branch, so every enemy
            // drops to 0.
            if (boss > 0 && !(boss == 6 && game.Get<int>("boss6mode") == 1))
                enemies[0].Health = System.Math.Min(enemies[0].Health, 29);
            else
                foreach (var enemy in enemies)
                    enemy.Health = 0;
        }

        [Fact]
        public void PaidTheStoryRunsFromLevelNineThroughTheCreditsToTheMenu()
        {
            using var game = new GameDriver(paid: true);
            game.StartAtCutscene(9);
            var levels = new List<int>();
            var bosses = new List<int>();
            bool credits = false;
            // The i counter caps the run at 40000 frames, so a story that never returns to the
            // menu fails with the current level in the message.
            for (int i = 0; !(game.Gamemode == 0 && game.StartupVerlauf == 7); i++)
            {
                Assert.True(i < 40000, "the story did not end; at Level " + game.Level);
                // Levels and bosses are stored only when they change, so each list keeps the order
                // of distinct steps.
                if (levels.Count == 0 || levels[^1] != game.Level)
                    levels.Add(game.Level);
                int boss = game.Get<int>("Boss");
                if (game.Gamemode == 2 && (bosses.Count == 0 || bosses[^1] != boss))
                    bosses.Add(boss);
                // The flag stays true once the Credits texture has been Credits7 on any frame.
                credits |= game.Get<Texture2D>("Credits") == game.Get<Texture2D>("Credits7");
                // Boss 8's battle is never shortened and has to play out on its own.
                if (game.Gamemode == 2 && boss != 8)
                    Shorten(game);
                game.Frame();
            }
            Assert.Equal(new[] { 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23 }, levels);
            // Bosses 4 to 8 each follow a battle whose Boss is 0.
            Assert.Equal(new[] { 0, 4, 0, 5, 0, 6, 0, 7, 0, 8 }, bosses);
            Assert.True(credits);
            Assert.Equal(0, game.Level);
            Assert.Same(game.Get<Texture2D>("menu"), game.Get<Texture2D>("screen"));

            game.NewGame();
            Assert.Equal(1, game.Gamemode);
            Assert.Equal(0, game.Level);
        }
    }
}
