/*
 * Draws one frame into an off-screen 960×540 render target, then stretches that target onto the
 * back buffer at 1280×720. Gamemode picks the scene: below 5 are the shooter levels, with Level
 * choosing backdrop pieces; 5 is the two-king duel, 6 the avoid minigame and 7 the RPG scene. The
 * HUD, transition cover, pause, menu and shop layers are stacked on top, each under its own flag.
 * The batch uses deferred sorting, so the order of the Draw calls is the stacking order, and
 * moving a call changes what covers what.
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
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        protected override void Draw(GameTime gameTime)
        {
            // Clearing to transparent leaves uncovered pixels empty, and they show the black clear
            // once the target is copied to the back buffer.
            GraphicsDevice.SetRenderTarget(renderTarget);
            GraphicsDevice.Clear(Color.Transparent);
            
            // PointClamp samples the nearest texel, so pixel art stays hard-edged here and again
            // when the target is scaled up at the end.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);

            // Opens the block for every mode below 5. It runs until the Kingactive block closes,
            // and the second Gamemode < 5 test inside it guards only the main background.
            if (Gamemode < 5)
            {
                // The clouds and boss body are drawn before the main background, so they show only
                // where that background is transparent.
                if ((Level > 11) && (Level < 15))
                    spriteBatch.Draw(cloudsbg, new Rectangle(0, 0, 2271, 1560), new Color(255, 255, 255, 255));
                if ((Level == 13) && (boss5bodyactive == 1))
                    spriteBatch.Draw(boss5bodyTexture, new Rectangle(boss5bodyX, 81, 699, 246), new Color(255, 255, 255, 255));
			
//<main_background>
            //<Drawing_Ground>
            if (Gamemode < 5)
                spriteBatch.Draw(mainBackground, new Rectangle(0, 0, 960, 540), new Color(255, 255, 255, 255));                

            // AlphaBlend treats colours as premultiplied. A white tint with alpha 2 therefore
            // keeps the texture's colour at full strength while hiding almost none of what lies
            // beneath, so the strip adds onto the ground instead of fading out.
            if ((Level >= 0) && (Level < 3))
                spriteBatch.Draw(world1water, new Rectangle(480, 0, 96, 540), new Color(255, 255, 255, 2));

            // This uses the same premultiplied tint at alpha 50. WaterX shifts a 1089-wide strip,
            // which is wider than the 960-pixel screen.
            if ((Level > 8) && (Level < 12))//world4
                spriteBatch.Draw(world4water, new Rectangle(WaterX, 0, 1089, 540), new Color(255, 255, 255, 50));
			
            if (Level > 18)
                spriteBatch.Draw(finalbossintroTexture, new Rectangle(244, finalbossintroY, 492, 261), new Color(255, 255, 255, 255));
//</Drawing_Ground>
//</main_background>
//<bogenschiessen>
            for (int i = 0; i < enemies.Count; i++)
                enemies[i].Draw(spriteBatch);

            if (Poweruporb > 0)
                Powerup.Draw(spriteBatch);

            for (int i = 0; i < projectiles.Count; i++)
                projectiles[i].Draw(spriteBatch);

            for (int i = 0; i < Enemyprojectiles.Count; i++)
                Enemyprojectiles[i].Draw(spriteBatch);

            // Draws a 320×180 region about its centre at (480, 260), scaled 7 times to about
            // 2240×1260 and turned by RotationAngle. That covers the whole screen at any angle.
            if (timetravel == 1)
                spriteBatch.Draw(timetraveltexture, new Vector2(480, 260), new Rectangle(0, 0, 320, 180), Color.White, RotationAngle, new Vector2(160, 90), 7, SpriteEffects.None, 0f);

            // The player is skipped whenever invincibility is 1. Player.Update toggles that value
            // every update while its counter runs, so the sprite blinks.
            if (player.invincibility == 0)
                player.Draw(spriteBatch);

            if (Level == 17)
                earthcrystal.Draw(spriteBatch);
//</bogenschiessen>
//<transform_begin>
//<pushitbar>
            if (Arrowfiring == 1)
                Arrowfire.Draw(spriteBatch);
//</pushitbar>
            if ((Level > 17) && (Level < 23))//world5
            {
                // Two 99×1080 columns, twice the screen height, are placed vertically by People1Y
                // and People2Y.
                spriteBatch.Draw(People1Texture, new Rectangle(147, People1Y, 99, 1080), new Color(255, 255, 255, 255));
                spriteBatch.Draw(People2Texture, new Rectangle(723, People2Y, 99, 1080), new Color(255, 255, 255, 255));
            }//world5

            if (Dragonactive == 1)
                Dragon.Draw(spriteBatch);

            if (Kingactive == 1)
            {
                King.Draw(spriteBatch);
                // The king's sword is hidden while Swordslash is active; the slash itself is drawn
                // later, after all mode scenes.
                if (!Swordslash.Active)
                    Kingsword.Draw(spriteBatch);
            }
            }
            
            //</Enemies>

            //<Player>
            if (Gamemode == 5)
            {
                // Both kings are drawn before both swords, so each sword sits above either king.
                Kingplayer1.Draw(spriteBatch);
                Kingplayer2.Draw(spriteBatch);
                Swordplayer1.Draw(spriteBatch);
                Swordplayer2.Draw(spriteBatch);
            }




            //</Player>
//<avoidersheepchasingellipses>
            if (Gamemode == 6)
            {
                // Tiles go first so characters and overlays cover them, and inactive tiles are
                // skipped.
                for (int i = 0; i < tiles.Count; i++)
                {
                    if (tiles[i].Active)
                        tiles[i].Draw(spriteBatch);
                }//for

                AvoidIt.Draw(spriteBatch);
                AvoidPaper.Draw(spriteBatch);
                AvoidPlayer.Draw(spriteBatch);
                AvoidLight.Draw(spriteBatch);
                spriteBatch.Draw(AvoidPaperCounterTexture, new Rectangle(410, 50, 135, 84), new Color(255, 255, 255, 255));
                // All four channels take AvoidScreenTrans, which is a premultiplied white tint at
                // that opacity, so the overlay fades evenly from invisible at 0 to full at 255.
                spriteBatch.Draw(AvoidScreenTexture, new Rectangle(0, 0, 960, 540), new Color(AvoidScreenTrans, AvoidScreenTrans, AvoidScreenTrans, AvoidScreenTrans));

                // AvoidMinigameVerlauf picks a phase overlay drawn over the playfield: 3 shows the
                // away screen and -1 the title.
                if (AvoidMinigameVerlauf == 3)
                    spriteBatch.Draw(AvoidAwayTexture, new Rectangle(0, 0, 960, 540), new Color(255, 255, 255, 255));

                if (AvoidMinigameVerlauf == -1)
                    spriteBatch.Draw(AvoidItTitle, new Rectangle(0, 0, 960, 540), new Color(255, 255, 255, 255));
            }
//</avoidersheepchasingellipses>
//<RPG_with_a_huge_revealing>
            if (Gamemode == 7)
            {
                for (int i = 0; i < tiles.Count; i++)
                {
                    if (tiles[i].Active)
                        tiles[i].Draw(spriteBatch);
                }

                RPGHero.Draw(spriteBatch);

                // RPGMinigameVerlauf chooses the panels. Phases 2 and 5 share the menu, level and
                // HP panels, and 5 adds the item panel. Phase 3 is the battle view, with
                // RPGMonsterX placing the monster. Phase 4 is the inn, and any negative value
                // shows the intro screen.
                if (RPGMinigameVerlauf == 2)
                {
                    spriteBatch.Draw(RPGMenuTexture, new Rectangle(300, 204, 108, 57), new Color(255, 255, 255, 255));
                    spriteBatch.Draw(RPGLevTexture, new Rectangle(405, 156, 72, 27), new Color(255, 255, 255, 255));
                    spriteBatch.Draw(RPGHPTexture, new Rectangle(405, 180, 60, 27), new Color(255, 255, 255, 255));
                }

                if (RPGMinigameVerlauf == 3)
                {
                    spriteBatch.Draw(RPGBattlemenuTexture, new Rectangle(324, 153, 171, 237), new Color(255, 255, 255, 255));
                    spriteBatch.Draw(RPGMonsterTexture, new Rectangle(RPGMonsterX, 153, 171, 168), new Color(255, 255, 255, 255));
                    spriteBatch.Draw(RPGHPTexture, new Rectangle(288, 333, 60, 27), new Color(255, 255, 255, 255));
                }

                if (RPGMinigameVerlauf == 4)
                {
                    spriteBatch.Draw(RPGinnmenuTexture, new Rectangle(300, 201, 183, 75), new Color(255, 255, 255, 255));
                    spriteBatch.Draw(RPGHPTexture, new Rectangle(408, 177, 60, 27), new Color(255, 255, 255, 255));
                }

                if (RPGMinigameVerlauf == 5)
                {
                    spriteBatch.Draw(RPGMenuTexture, new Rectangle(300, 204, 108, 57), new Color(255, 255, 255, 255));
                    spriteBatch.Draw(RPGLevTexture, new Rectangle(405, 156, 72, 27), new Color(255, 255, 255, 255));
                    spriteBatch.Draw(RPGHPTexture, new Rectangle(405, 180, 60, 27), new Color(255, 255, 255, 255));
                    spriteBatch.Draw(RPGItemTexture, new Rectangle(405, 204, 150, 75), new Color(255, 255, 255, 255));
                }
                if (RPGMinigameVerlauf < 0)
                    spriteBatch.Draw(MicroRPGScreenTexture, new Rectangle(48, 0, 675, 540), new Color(255, 255, 255, 255));

                // The TV frame covers the RPG scene. A TVfg layer at alpha 140 follows later,
                // after the explosions.
                spriteBatch.Draw(TVbgTexture, new Rectangle(0, 0, 960, 540), new Color(255, 255, 255, 255));
            }
//</RPG_with_a_huge_revealing>
            if (Swordslash.Active)
                Swordslash.Draw(spriteBatch);

            // The slash and explosions come after every mode scene, so they appear above it in all
            // modes.
            for (int i = 0; i < explosions.Count; i++)
                explosions[i].Draw(spriteBatch);

            if (Gamemode == 7)
                spriteBatch.Draw(TVfgTexture, new Rectangle(0, 0, 960, 540), new Color(255, 255, 255, 140));
            //</transform_begin>
//<envoiro1>
            if (Gamemode < 5)
            {
                // A black tint only darkens, by shadowpower. Two copies of the 1600×900 shadow,
                // one shifted by (-640, -360), lie under the main foreground layer.
                spriteBatch.Draw(secondTopground, new Rectangle(0, 0, 1600, 900), new Color(0, 0, 0, shadowpower));
                spriteBatch.Draw(secondTopground, new Rectangle(-640, -360, 1600, 900), new Color(0, 0, 0, shadowpower));
                spriteBatch.Draw(mainTopground, new Rectangle(0, 0, 960, 540), new Color(255, 255, 255, 255));
            }
            //</envoiro1>

//<envoiro2>
            if ((Level > 17) && (Level < 23))//world5
            {
                // Each car is drawn twice: first as a black, alpha-100 copy 50 px lower that
                // serves as its shadow, then in full colour on top.
                spriteBatch.Draw(Car2Texture, new Rectangle(270, Car1Y + 50, 57, 72), new Color(0, 0, 0, 100));
                spriteBatch.Draw(Car1Texture, new Rectangle(600, Car2Y + 50, 57, 72), new Color(0, 0, 0, 100));
                spriteBatch.Draw(Car2Texture, new Rectangle(270, Car1Y, 57, 72), new Color(255, 255, 255, 255));
                spriteBatch.Draw(Car1Texture, new Rectangle(600, Car2Y, 57, 72), new Color(255, 255, 255, 255));
            }
            //</envoiro2>

            if ((Level > 17) && (Level < 23))//world5
                spriteBatch.Draw(RainTexture, new Rectangle(WaterX, 0, 1089, 540), new Color(255, 255, 255, 50));

            if ((Thunderactive == 1) || (Gameoverstyle == 1))
                Powerfield.Draw(spriteBatch);
			
            //</main_ground>
//<Healthbar>
            if (!((Gamemode == 1) || (Gamemode >= 5)))
            {
                // The HUD runs for every Gamemode except 1 and 5 or above. The bar is 3 px per
                // health point, so the starting 38 gives 114 px. It is drawn before hudTexture so
                // the frame art covers it.
                spriteBatch.Draw(healthbarTexture, new Rectangle(64, 55, player.Health * 3, 30), new Color(255, 255, 255, 255));
                spriteBatch.Draw(hudTexture, new Rectangle(40, 40, 960, 540), new Color(255, 255, 255, 255));
                if (ButtonSpark.Active)
                    ButtonSpark.Draw(spriteBatch);

                spriteBatch.Draw(AbuttonTexture, new Rectangle(229, 52, 51, 51), new Color(255, 255, 255, 255));
                spriteBatch.Draw(SbuttonTexture, new Rectangle(292, 52, 51, 51), new Color(255, 255, 255, 255));
                if (poweruptimer > 0)
				{
                    spriteBatch.Draw(powerlightTexture, new Rectangle(490, 59, 51, 48), new Color(255, 255, 255, 255));
				}
                spriteBatch.Draw(HunderterTexture, new Rectangle(118, 106, 18, 24), new Color(255, 255, 255, 255));
                spriteBatch.Draw(ZehnerTexture, new Rectangle(139, 106, 18, 24), new Color(255, 255, 255, 255));
                spriteBatch.Draw(EinerTexture, new Rectangle(160, 106, 18, 24), new Color(255, 255, 255, 255));

                //<flashinggame>
                if ((Boss == 8) && (Bosswait > 1))
                    spriteBatch.Draw(Credits, new Rectangle(0, 0, 960, 540), new Color(255, 255, 255, 255));
            }            
            //</flashinggame>
//</Healthbar>

//<minigames>
        if (!((Gamemode == 2) || (Screenfill != 1)))
        {
            // Reached only when Screenfill is 1 and Gamemode is not 2, and it draws nothing in
            // mode 3.
            if (Gamemode != 3)
            {
                spriteBatch.Draw(screenbg, new Rectangle(ScreenbgPositionX, 0, 2271, 1560), new Color(255, 255, 255, 255));
                spriteBatch.Draw(screen, new Rectangle(0, 0, 960, 540), new Color(255, 255, 255, 255));
                Cinematicanimation.Draw(spriteBatch);
                if (StartupVerlauf == 11)
                    spriteBatch.Draw(minigameanzeige, new Rectangle(380, 350, 168, 60), new Color(255, 255, 255, 255));
            }
        }
            //<shiftattransitions>
            spriteBatch.Draw(screencover, new Rectangle(screencoverX, 0, 960, 540), new Color(255, 255, 255, Screentransition));
            // The transition cover just above is drawn in every mode at screencoverX with alpha
            // Screentransition. The pause screen goes over it in mode 4 or when the avoid minigame
            // is in phase 4.
            if ((Gamemode == 4) || (AvoidMinigameVerlauf == 4))
                spriteBatch.Draw(pausescreen, new Rectangle(0, 0, 960, 540), new Color(255, 255, 255, 255));//pause
            //</shiftattransitions>

            if (Gamemode == 1)
                spriteBatch.Draw(Balken, new Rectangle(0, 0, 960, 540), new Color(255, 255, 255, 255));//gamemenü
            if (Gamemode == 8)
                spriteBatch.Draw(Purchasescreen, new Rectangle(0, 0, 960, 540), new Color(255, 255, 255, 255));//games shopper
            //</minigames>
			
            spriteBatch.End();
            // The target must be unbound before it can be read as a texture in the pass below.
            GraphicsDevice.SetRenderTarget(null);
            GraphicsDevice.Clear(Color.Black);

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, 
                SamplerState.PointClamp, DepthStencilState.None, RasterizerState.CullCounterClockwise, null);
            // Scales the full 960×540 target by 4/3 to fill 1280×720; PointClamp keeps the
            // enlarged pixels sharp.
            spriteBatch.Draw(renderTarget, new Rectangle(0, 0, 1280, 720), new Rectangle(0, 0, 960, 540), Color.White);
            spriteBatch.End();

            // Lets the framework draw any registered drawable components after this frame.
            base.Draw(gameTime);
        }
    }
}
