/*
 * Checks the start-up screens by following StartupVerlauf and which loaded texture the screen
 * field holds. Those screens run from the logo to the title, to the main menu with its three-entry
 * cursor, and to the skin picker that supplies the story's player textures. The texture
 * comparisons are by reference, so each screen is known by which loaded texture object it holds.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace raadx.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// One frame shows the logo. StartupVerlauf must reach 6, the title, within 400 frames, and
        /// one Enter press moves it to 7, the menu.
        /// </summary>
        [Fact]
        public void TheLogoGivesWayToTheTitleAndEnterOpensTheMenu()
        {
            using var game = new GameDriver();
            game.Frame();
            Assert.Same(game.Get<Texture2D>("caldadexlogo"), game.Get<Texture2D>("screen"));
            game.Until(() => game.StartupVerlauf == 6, 400, "the title");
            Assert.Same(game.Get<Texture2D>("title"), game.Get<Texture2D>("screen"));
            game.Press(Keys.Enter);
            Assert.Equal(7, game.StartupVerlauf);
            Assert.Same(game.Get<Texture2D>("menu"), game.Get<Texture2D>("screen"));
        }

        [Fact]
        public void TheMenuCursorWrapsAndTheThirdEntryExits()
        {
            using var game = new GameDriver();
            game.ToMenu();
            var hand = game.Get<Animation>("Cinematicanimation");
            // The menu keeps its cursor index in chosenskin, and the pointing hand's y is 385, 418
            // and 448 for entries 0, 1 and 2.
            void Expect(int entry, float y)
            {
                Assert.Equal(entry, game.Get<int>("chosenskin"));
                Assert.Equal(y, hand.Position.Y);
            }
            Expect(0, 385);
            game.Press(Keys.Down);
            Expect(1, 418);
            game.Press(Keys.Down);
            Expect(2, 448);
            // Down from entry 2 wraps to 0, and Up from 0 wraps back to 2.
            game.Press(Keys.Down);
            Expect(0, 385);
            game.Press(Keys.Up);
            Expect(2, 448);
            Assert.False(game.Exited);
            game.Press(Keys.Enter);
            // Exited reads Game's private _shouldExit, so this shows that Enter on the third entry
            // asked the game to exit.
            Assert.True(game.Exited);
        }

        [Fact]
        public void TheSkinPickerWrapsOverSixSkinsAndStartsTheStoryWithTheChosenOne()
        {
            using var game = new GameDriver();
            game.ToMenu();
            // Enter and one further frame open the skin picker at StartupVerlauf 9.
            game.Press(Keys.Enter);
            game.Frame();
            Assert.Equal(9, game.StartupVerlauf);
            Assert.Same(game.Get<Texture2D>("skinscreen"), game.Get<Texture2D>("screen"));
            // From index 0 each Right press advances one skin: retro 1, wolf 2, knight 3, dracula
            // 4, rpg 5, then the normal skin at 0 again.
            foreach (string skin in new[] { "retroskin1Texture", "wolfskin1Texture", "knightskin1Texture", "draculaskin1Texture", "rpgskin1Texture", "normalskin1Texture" })
            {
                game.Press(Keys.Right);
                Assert.Same(game.Get<Texture2D>(skin), game.Get<Animation>("Cinematicanimation").spriteStrip);
            }
            Assert.Equal(0, game.Get<int>("chosenskin"));

            // Escape returns to the menu screen at StartupVerlauf 7.
            game.Press(Keys.Escape);
            Assert.Equal(7, game.StartupVerlauf);
            Assert.Same(game.Get<Texture2D>("menu"), game.Get<Texture2D>("screen"));

            game.Press(Keys.Enter);
            game.Frame();
            // Left from 0 wraps to 5, the rpg skin. Enter then gives the player that skin's
            // animation, both player textures and its arrow texture.
            game.Press(Keys.Left);
            Assert.Equal(5, game.Get<int>("chosenskin"));
            game.Press(Keys.Enter);
            Assert.Equal(1, game.Gamemode);
            var rpgskin = game.Get<Texture2D>("rpgskin1Texture");
            Assert.Same(rpgskin, game.Get<Player>("player").PlayerAnimation.spriteStrip);
            Assert.Same(rpgskin, game.Get<Texture2D>("player1Texture"));
            Assert.Same(game.Get<Texture2D>("rpgskin2Texture"), game.Get<Texture2D>("player2Texture"));
            Assert.Same(game.Get<Texture2D>("rpgarrowTexture"), game.Get<Texture2D>("playerarrowTexture"));
        }
    }
}
