/*
 * Runs the per-frame ambient effects, item and power-up lifetimes, and a three-digit countdown for
 * the current stage. UpdateAtmosphere compares TotalGameTime against stored "previous" timestamps
 * and interval fields to toggle water, topground and rain textures, spawn splash animations and
 * falling rocks, and move the car and people offsets, each only within certain Level ranges.
 * UpdateItems keeps companion sprites on the player, drives wind-mode movement, counts
 * poweruptimer down and tears down the active item near zero. UpdateCounter turns the
 * Einer/Zehner/Hunderter digits into textures, borrows on underflow, and at 000 clears the stage,
 * resets every item flag and advances Level. All three share the explosions list, Itemuse, the
 * *active flags, Powerfield and the player.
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

		// ATMOSPHERE (Update-function);


		/// <summary>
		/// Wasserveränderungen, Wasserspritzer, Gesteinsschlag, Regen, Autos & Menschen
		/// </summary>
		private void UpdateAtmosphere(GameTime gameTime)
        {
			// Wasserveränderungen
			if (gameTime.TotalGameTime - previousWaterchangeTime > WaterchangeTime && Weather == 0 && Level >= 0 && Level < 3)
			{
				// Texture references are compared by identity; if world1water is neither A nor B,
				// nothing changes but the timestamp below is still reset.
				if(world1water == world1waterA)
				{
					world1water = world1waterB;
				}
				else if(world1water == world1waterB)
				{
					world1water = world1waterA;
				}

				// This timestamp is shared with the world 4 water block, whose Level range 9–11
				// does not overlap 0–2, so at most one of the two fires per frame.
				previousWaterchangeTime = gameTime.TotalGameTime;
			}

			// Wasserspritzer um House herum, Spieler & Feinde
			if (gameTime.TotalGameTime - previousWatersplashTime > WatersplashTime && Weather == 0 && Level >= 0 && Level < 3)
			{
				// Only enemies whose X lies strictly between 480 and 580 get a splash, placed 15
				// units below their bottom edge (Y + Height + 15).
				for (int i = enemies.Count - 1; i >= 0; i--)
				{
					if (enemies[i].Position.X > 480 && enemies[i].Position.X < 580)
					{
						Animation explosion = new Animation();
						explosion.Initialize(WatersplashTexture, new Vector2(enemies[i].Position.X, enemies[i].Position.Y + enemies[i].Height + 15), 13, 6, 2, 20, Color.White, 3f, false, 0, 0);
						explosions.Add(explosion);
					}
				}

				if (player.Position.X > 480 && player.Position.X < 580)
				{
					Animation explosion = new Animation();
					explosion.Initialize(WatersplashTexture, new Vector2(player.Position.X, player.Position.Y + player.PlayerAnimation.FrameHeight + 15), 13, 6, 2, 20, Color.White, 3f, false, 0, 0);
					// These calls re-initialize the same Animation, so the last matching one wins;
					// with both King and Dragon active the Dragon offset of 75 is used, at scale 4
					// instead of 3.
					if (Kingactive == 1) explosion.Initialize(WatersplashTexture, new Vector2(player.Position.X, player.Position.Y + player.PlayerAnimation.FrameHeight + 85), 13, 6, 2, 20, Color.White, 4f, false, 0, 0);
					if (Dragonactive == 1) explosion.Initialize(WatersplashTexture, new Vector2(player.Position.X, player.Position.Y + player.PlayerAnimation.FrameHeight + 75), 13, 6, 2, 20, Color.White, 4f, false, 0, 0);
					explosions.Add(explosion);
				}

				previousWatersplashTime = gameTime.TotalGameTime;
			}

			// Gesteinsschlag
			if (gameTime.TotalGameTime - previousrockTime > rockTime && Level > 5 && Level < 9)
			{

				// Each rock gets its own Animation instance so the three rocks do not share one
				// animation object.
				Animation rockAnimation = new Animation();
				Animation rockAnimation2 = new Animation();
				Animation rockAnimation3 = new Animation();

				rockAnimation.Initialize(rockTexture, Vector2.Zero, 16, 16, 4, 100, Color.White, 3f, true, 0, 1);
				rockAnimation2.Initialize(rockTexture, Vector2.Zero, 16, 16, 4, 100, Color.White, 3f, true, 0, 1);
				rockAnimation3.Initialize(rockTexture, Vector2.Zero, 16, 16, 4, 100, Color.White, 3f, true, 0, 1);

				Enemyprojectile newrock1 = new Enemyprojectile();
				// Random.Next excludes the upper bound, so the three rocks land in X bands 60–299,
				// 300–599 and 600–899, all starting at Y = 5.
				int xPosition = random.Next(5 * 12, 25 * 12);
				newrock1.Initialize(GraphicsDevice.Viewport, rockAnimation, new Vector2(xPosition, 5));
				Enemyprojectiles.Add(newrock1);
				Enemyprojectile newrock2 = new Enemyprojectile();
				int xPosition2 = random.Next(25 * 12, 50 * 12);
				newrock2.Initialize(GraphicsDevice.Viewport, rockAnimation2, new Vector2(xPosition2, 5));
				Enemyprojectiles.Add(newrock2);
				Enemyprojectile newrock3 = new Enemyprojectile();
				int xPosition3 = random.Next(50 * 12, 75 * 12);
				newrock3.Initialize(GraphicsDevice.Viewport, rockAnimation3, new Vector2(xPosition3, 5));
				Enemyprojectiles.Add(newrock3);

				for (int i = Enemyprojectiles.Count - 1; i >= 0; i--)
				{
					// Rocks are recognised by their sprite strip reference, so every rock in the
					// list, including earlier ones, is set to speed 4.
					if (Enemyprojectiles[i].Texture.spriteStrip == rockTexture)
						Enemyprojectiles[i].projectileMoveSpeed = 4;
				}

				previousrockTime = gameTime.TotalGameTime;
			}

			// Wasserveränderungen für Weltseite 4
			if (gameTime.TotalGameTime - previousWaterchangeTime > WaterchangeTime && Weather == 0 && Level > 8 && Level < 12)
			{
				if (world4water == world4waterA)
				{
					// The pairing is crossed: switching water to B selects topground A, and water
					// A selects topground B.
					world4water = world4waterB;
					secondTopground = world4topA;
					mainTopground = world4topA;
				}
				else if(world4water == world4waterB)
				{
					world4water = world4waterA;
					secondTopground = world4topB;
					mainTopground = world4topB;
				}

				previousWaterchangeTime = gameTime.TotalGameTime;
			}

			// Wasserspritzer bei Weltseite 4
			if (gameTime.TotalGameTime - previousWatersplashTime > WatersplashTime && Weather == 0 && Level > 8 && Level < 12)
			{
				for (int i = enemies.Count - 1; i >= 0; i--)
				{
					// The band here is any X strictly between 0 and 960 rather than the narrow
					// strip used for levels 0–2.
					if (enemies[i].Position.X > 0 && enemies[i].Position.X < 960)
					{
						Animation explosion = new Animation();
						explosion.Initialize(WatersplashTexture, new Vector2(enemies[i].Position.X, enemies[i].Position.Y + enemies[i].Height + 15), 13, 6, 2, 20, Color.White, 3f, false, 0, 0);
						explosions.Add(explosion);
					}
				}

				if (player.Position.X > 0 && player.Position.X < 960)
				{
					Animation explosion = new Animation();
					explosion.Initialize(WatersplashTexture, new Vector2(player.Position.X, player.Position.Y + player.PlayerAnimation.FrameHeight + 15), 13, 6, 2, 20, Color.White, 3f, false, 0, 0);
					if (Kingactive == 1) explosion.Initialize(WatersplashTexture, new Vector2(player.Position.X, player.Position.Y + player.PlayerAnimation.FrameHeight + 85), 13, 6, 2, 20, Color.White, 4f, false, 0, 0);
					if (Dragonactive == 1) explosion.Initialize(WatersplashTexture, new Vector2(player.Position.X, player.Position.Y + player.PlayerAnimation.FrameHeight + 75), 13, 6, 2, 20, Color.White, 4f, false, 0, 0);
					explosions.Add(explosion);
				}

				previousWatersplashTime = gameTime.TotalGameTime;
			}

			// Regenvariationen
			if (gameTime.TotalGameTime - previousRainchangeTime > RainchangeTime && Level > 17 && Level < 22)
			{
				// Alternates between the two rain textures once per RainchangeTime; any other
				// RainTexture is left as it is.
				if (RainTexture == Rain1Texture)
				{
					RainTexture = Rain2Texture;
				}
				else if (RainTexture == Rain2Texture)
				{
					RainTexture = Rain1Texture;
				}

				previousRainchangeTime = gameTime.TotalGameTime;
			}

			// Autobewegungen & Menschenbewegungen
			if (Level > 17 && Level < 22)
			{
				// People1Y climbs one unit per call up to 0 and then jumps back to -540, a
				// 540-call cycle; a positive value is never changed.
				if (People1Y < 0)
					People1Y++;

				if (People1Y == 0)
					People1Y = -540;

				// People2Y runs the opposite way, from 0 down to -540 and back to 0; a value below
				// -540 is left unchanged.
				if (People2Y > -540)
					People2Y--;

				if (People2Y == -540)
					People2Y = 0;

				int i = 0;

				// Car1Y moves down 5 per call; e.g. 695 becomes 700, which passes the > 699 test
				// in the same call and is reset to a random -280..-181.
				if(Car1Y < 700)
					Car1Y += 5;

				if(Car1Y > 699)
				{
					i = random.Next(-280, -180);
					Car1Y = i;
				}

				// Car2Y moves up 5 per call; e.g. -175 becomes -180, which passes the < -179 test
				// and is reset to a random 700..799.
				if(Car2Y > -180)
					Car2Y -= 5;

				if(Car2Y < -179)
				{
					i = random.Next(700, 800);
					Car2Y = i;
				}
			}
		}


		// ITEMS & POWERUPS


		/// <summary>
		/// Powerups & Powerupgebrauch
		/// </summary>
		private void UpdateItems(GameTime gameTime)
		{
			// The spark is updated on every call, whatever the item state.
			ButtonSpark.Update(gameTime);

			if (gameTime.TotalGameTime - previousPowerupTime > PowerupTime && Itemuse == 0)
            {
				// Once PowerupTime has passed with no item in use, the pickup is parked at (-400,
				// -400), the same off-screen spot used to hide sprites throughout, and then
				// updated so its animation takes the new position.
				Powerup.Position = new Vector2(-400, -400);

				Powerup.Update(gameTime);

				Poweruporb = 0;

				previousPowerupTime = gameTime.TotalGameTime;
            }

            if (Dragonactive == 1)
            {
				// The dragon rides on the player's position; its direction is copied only for
				// player directions other than 0 and 1, so in those it keeps the last one.
				Dragon.Position = player.Position;

				if (player.PlayerAnimation.Direction != 0 && player.PlayerAnimation.Direction != 1)
					Dragon.Direction = player.PlayerAnimation.Direction;

				Dragon.Update(gameTime);
            }

			if (Kingactive == 1)
			{
				King.Position = player.Position;

				if (player.PlayerAnimation.Direction != 0 && player.PlayerAnimation.Direction != 1)
					King.Direction = player.PlayerAnimation.Direction;

				King.Update(gameTime);

				// The sword follows the king with a fixed offset: Y + 1, then X - 1 for direction
				// 3 or X + 2 for direction 2.
				Kingsword.Position = King.Position; Kingsword.Position.Y += 1;
				if (King.Direction == 3) Kingsword.Position.X -= 1;
				if (King.Direction == 2) Kingsword.Position.X += 2;
				if (player.PlayerAnimation.Direction != 0 && player.PlayerAnimation.Direction != 1)
					Kingsword.Direction = player.PlayerAnimation.Direction;
				Kingsword.Update(gameTime);
			}

			if (Thunderactive == 1)
			{
				// After fireTime has passed since previousFireTime, the field is shrunk to 1×1 and
				// parked; previousFireTime is not updated here.
				if (gameTime.TotalGameTime - previousFireTime > fireTime)
				{
					Powerfield.FrameHeight = 1;
					Powerfield.FrameWidth = 1;
					Powerfield.Position = new Vector2(-400, -400);
				}

				Powerfield.Update(gameTime);

			}


			if(Gameoverstyle == 1)
            {
				// In this mode the field falls 6 units per call; once Y passes 550 the item ends
				// and its flags, A-button icon, timer and orb are reset.
				Powerfield.Position.Y += 6;

				Powerfield.Update(gameTime);

				if(Powerfield.Position.Y > 550)
                {
					Itemuse = 0;
					AbuttonTexture = spaceTexture;

					Powerfield.FrameHeight = 1;
					Powerfield.FrameWidth = 1;
					Powerfield.Position = new Vector2(-400, -400);

					poweruptimer = 0;
					Gameoverstyle = 0;

					Poweruporb = 0;
				}
            }


			Animation windAnimation = new Animation();

			if (Windactive == 1)
			{

				// Wind mode only uses directions 4 (left strip) and 5 (right strip), so any lower
				// direction is forced to 4.
				if (player.PlayerAnimation.Direction < 4)
				{
					player.PlayerAnimation.Direction = 4;

					player.PlayerAnimation.spriteStrip = WindTheKnightLeftTexture;
				}

				// Any held direction spawns a translucent afterimage (alpha 150) of the current
				// wind frame, at most once per WindshadowTime; the timestamp is taken first.
				if (currentKeyboardState.IsKeyDown(Keys.Up) || currentGamePadState.DPad.Up == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.Y > 0.35f ||
					currentKeyboardState.IsKeyDown(Keys.Down) || currentGamePadState.DPad.Down == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.Y < -0.35f ||
					currentKeyboardState.IsKeyDown(Keys.Left) || currentGamePadState.DPad.Left == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.X < -0.35f ||
					currentKeyboardState.IsKeyDown(Keys.Right) || currentGamePadState.DPad.Right == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.X > 0.35f)
				{
					if (gameTime.TotalGameTime - previousWindshadowTime > WindshadowTime)
					{
						previousWindshadowTime = gameTime.TotalGameTime;

						Animation newAnimation = new Animation();

						if (player.PlayerAnimation.Direction == 4)
							newAnimation.Initialize(WindTheKnightLeftTexture, player.PlayerAnimation.Position, 20, 31, 6, 100, Color.White, 3f, false, 0, 5);
						if (player.PlayerAnimation.Direction == 5)
							newAnimation.Initialize(WindTheKnightRightTexture, player.PlayerAnimation.Position, 20, 31, 6, 100, Color.White, 3f, false, 0, 5);
						newAnimation.color = new Color(250, 250, 250, 150);

						explosions.Add(newAnimation);
					}
				}

				// Edge detection: only a press that was not held in the previous frame flips the
				// sprite, restarting the 6-frame strip at frame 0. For the stick the edge is
				// crossing -0.35.
				if (currentKeyboardState.IsKeyDown(Keys.Left) && previousKeyboardState.IsKeyUp(Keys.Left) ||
					currentGamePadState.DPad.Left == ButtonState.Pressed && previousGamePadState.DPad.Left == ButtonState.Released ||
					currentGamePadState.ThumbSticks.Left.X < -0.35f && previousGamePadState.ThumbSticks.Left.X > -0.35f)
				{
					player.PlayerAnimation.Direction = 4;
					player.PlayerAnimation.frameCount = 6;
					player.PlayerAnimation.currentFrame = 0;

					player.PlayerAnimation.spriteStrip = WindTheKnightLeftTexture;

				}
				else if (currentKeyboardState.IsKeyDown(Keys.Right) && previousKeyboardState.IsKeyUp(Keys.Right) ||
					currentGamePadState.DPad.Right == ButtonState.Pressed && previousGamePadState.DPad.Right == ButtonState.Released ||
					currentGamePadState.ThumbSticks.Left.X > 0.35f && previousGamePadState.ThumbSticks.Left.X < 0.35f)
				{
					player.PlayerAnimation.Direction = 5;
					player.PlayerAnimation.frameCount = 6;
					player.PlayerAnimation.currentFrame = 0;

					player.PlayerAnimation.spriteStrip = WindTheKnightRightTexture;
				}

				// Vertical movement is direct and not wind-affected; Up takes precedence when both
				// Up and Down are held.
				if (currentKeyboardState.IsKeyDown(Keys.Up) || currentGamePadState.DPad.Up == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.Y > 0.35f)
				{
					player.Position.Y -= playerMoveSpeed;
				}
				else if (currentKeyboardState.IsKeyDown(Keys.Down) || currentGamePadState.DPad.Down == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.Y < -0.35f)
				{
					player.Position.Y += playerMoveSpeed;
				}
				if (currentKeyboardState.IsKeyDown(Keys.Left) || currentGamePadState.DPad.Left == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.X < -0.35f)
				{
					// Horizontal input does not just move the player, it also nudges Windspeed by
					// 0.1 per call, building momentum; e.g. ten calls of Right from 0 leave
					// Windspeed at 1.0.
					Windspeed -= 0.1f;
					player.Position.X -= playerMoveSpeed;
					player.PlayerAnimation.Update(gameTime);
				}
				else if (currentKeyboardState.IsKeyDown(Keys.Right) || currentGamePadState.DPad.Right == ButtonState.Pressed || currentGamePadState.ThumbSticks.Left.X > 0.35f)
				{
					Windspeed += 0.1f;
					player.Position.X += playerMoveSpeed;
					player.PlayerAnimation.Update(gameTime);
				}
				else
				{
					// With no horizontal input the walk cycle is held at its first frame.
					player.PlayerAnimation.currentFrame = 0;
					player.PlayerAnimation.elapsedTime = 0;
				}


				// Windspeed is applied every call and is not cleared in this method, so the drift
				// continues after the key is released.
				player.Position.X += Windspeed;
					
				player.PlayerAnimation.Update(gameTime);

			}

			if (poweruptimer > 0)
			{
				// The countdown is in calls, not time. Above 100 the first light texture shows,
				// below 50 the second, and from 50 to 100 the texture is left as it was.
				poweruptimer--;

				if (poweruptimer > 100) powerlightTexture = powerlight1Texture;
				if (poweruptimer < 50) powerlightTexture = powerlight2Texture;

				// Teardown runs when the decremented value is 1; the next call takes it to 0,
				// after which this block no longer runs. Several active flags are each torn down
				// if set.
				if (poweruptimer == 1)
				{
					powerlightTexture = powerlight2Texture;

					if (Dragonactive == 1)
					{
						Animation explosion = new Animation();
						// A smoke cloud marks where the dragon form ends; invincibility, speed 4
						// and the sword icon are then restored.
						explosion.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0, 4);
						explosions.Add(explosion);

						player.invincibility = 0;

						Dragonactive = 0;
						Itemuse = 0;
						playerMoveSpeed = 4f;
						SbuttonTexture = hudswordTexture;

						// The hidden dragon is updated once so its animation takes the off-screen
						// position.
						Dragon.Position = new Vector2(-400, -400);
						Dragon.Update(gameTime);
					}

					if (Kingactive == 1)
					{
						Animation explosion = new Animation();
						explosion.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0, 4);
						explosions.Add(explosion);

						player.invincibility = 0;

						Kingactive = 0;
						Itemuse = 0;
						playerMoveSpeed = 4f;
						SbuttonTexture = hudswordTexture;

						King.Position = new Vector2(-400, -400);
						King.Update(gameTime);
					}

					if (Arrowactive == 1)
					{
						Itemuse = 0;
						AbuttonTexture = spaceTexture;

						Arrowactive = 0;
					}

					if (Thunderactive == 1)
					{
						Itemuse = 0;
						AbuttonTexture = spaceTexture;

						Thunderactive = 0;
					}

					if (Gameoverstyle == 1)
					{
						Itemuse = 0;
						AbuttonTexture = spaceTexture;

						Powerfield.FrameHeight = 1;
						Powerfield.FrameWidth = 1;
						Powerfield.Position = new Vector2(-400, -400);

						Gameoverstyle = 0;
					}

					if (Windactive == 1)
					{
						windAnimation = new Animation();
						windAnimation.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0, 4);
						explosions.Add(windAnimation);

						Animation playerIdleAnimation = new Animation();
						// The wind sprite is replaced by a fresh idle animation from
						// player1Texture that keeps the current direction.
						playerIdleAnimation.Initialize(player1Texture, player.PlayerAnimation.Position, 16, 16, 2, 100, Color.White, 3f, true, 0, player.PlayerAnimation.Direction);
						player.PlayerAnimation = playerIdleAnimation;
						player.PlayerAnimation.Update(gameTime);

						player.invincibility = 0;

						Windactive = 0;
						Itemuse = 0;
						playerMoveSpeed = 4f;
						SbuttonTexture = hudswordTexture;
					}


					if (Spearactive == 1)
					{
						// The spear is parked at (-300, -300) rather than the -400 spot used for
						// other sprites.
						Spearposition.X = -300; Spearposition.Y = -300;

						Itemuse = 0;
						AbuttonTexture = spaceTexture;

						Spearactive = 0;
					}

					Poweruporb = 0;

				}
			}

			// The pickup animates only while no item is in use.
			if (Itemuse == 0) Powerup.Update(gameTime);
		}


		// COUNTER


		private void UpdateCounter(GameTime gameTime)
		{
			// Digits outside 0–9 match none of these, so the texture keeps its previous value.
			if (Einer == 9) EinerTexture = Zahl9;
			if (Einer == 8) EinerTexture = Zahl8;
			if (Einer == 7) EinerTexture = Zahl7;
			if (Einer == 6) EinerTexture = Zahl6;
			if (Einer == 5) EinerTexture = Zahl5;
			if (Einer == 4) EinerTexture = Zahl4;
			if (Einer == 3) EinerTexture = Zahl3;
			if (Einer == 2) EinerTexture = Zahl2;
			if (Einer == 1) EinerTexture = Zahl1;
			if (Einer == 0) EinerTexture = Zahl0;

			// Borrowing: e.g. digits 1,0,-1 (Hunderter, Zehner, Einer) become Einer 9 and Zehner
			// -1, which the next check turns into Zehner 9 and Hunderter 0, giving 099 in one call
			// because the ones are handled first.
			if (Einer < 0)
			{
				Einer = 9; EinerTexture = Zahl9;
				Zehner--;
			}

			if (Zehner == 9) ZehnerTexture = Zahl9;
			if (Zehner == 8) ZehnerTexture = Zahl8;
			if (Zehner == 7) ZehnerTexture = Zahl7;
			if (Zehner == 6) ZehnerTexture = Zahl6;
			if (Zehner == 5) ZehnerTexture = Zahl5;
			if (Zehner == 4) ZehnerTexture = Zahl4;
			if (Zehner == 3) ZehnerTexture = Zahl3;
			if (Zehner == 2) ZehnerTexture = Zahl2;
			if (Zehner == 1) ZehnerTexture = Zahl1;
			if (Zehner == 0) ZehnerTexture = Zahl0;

			if (Zehner < 0)
			{
				Zehner = 9; ZehnerTexture = Zahl9;
				Hunderter--;
			}

			if (Hunderter == 9) HunderterTexture = Zahl9;
			if (Hunderter == 8) HunderterTexture = Zahl8;
			if (Hunderter == 7) HunderterTexture = Zahl7;
			if (Hunderter == 6) HunderterTexture = Zahl6;
			if (Hunderter == 5) HunderterTexture = Zahl5;
			if (Hunderter == 4) HunderterTexture = Zahl4;
			if (Hunderter == 3) HunderterTexture = Zahl3;
			if (Hunderter == 2) HunderterTexture = Zahl2;
			if (Hunderter == 1) HunderterTexture = Zahl1;
			if (Hunderter == 0) HunderterTexture = Zahl0;

			// Reaching 000 ends the stage.
			if (Einer == 0 && Zehner == 0 && Hunderter == 0)
			{

				// Clear stage before we reset counter (to remove leftovers)
				for (int i = projectiles.Count - 1; i >= 0; --i)
				{
					// Removing from the end keeps the remaining indices valid while each list is
					// emptied.
					projectiles.RemoveAt(i);
				}

				for (int i = Enemyprojectiles.Count - 1; i >= 0; --i)
				{
					Enemyprojectiles.RemoveAt(i);
				}

				for (int i = explosions.Count - 1; i >= 0; --i)
				{
					explosions.RemoveAt(i);
				}

				StartupVerlauf = 1;

				// Mirrors the item teardown in UpdateItems, but without smoke clouds.
				if (Dragonactive == 1)
				{
					player.invincibility = 0;

					Dragonactive = 0;
					Itemuse = 0;
					playerMoveSpeed = 4f;
					SbuttonTexture = hudswordTexture;

					Dragon.Position = new Vector2(-400, -400);
					Dragon.Update(gameTime);
				}

				if (Kingactive == 1)
				{
					player.invincibility = 0;

					Kingactive = 0;
					Itemuse = 0;
					playerMoveSpeed = 4f;
					SbuttonTexture = hudswordTexture;

					King.Position = new Vector2(-400, -400);
					King.Update(gameTime);
				}

				if (Arrowactive == 1)
				{
					// Unlike the timer teardown, the arrow case here also collapses Arrowfire and
					// clears Arrowfiring.
					Arrowfire.FrameHeight = 1;
					Arrowfire.FrameWidth = 1;
					Arrowfire.Position = new Vector2(-400, -400);

					Itemuse = 0;
					AbuttonTexture = spaceTexture;

					Arrowfiring = 0;
					Arrowactive = 0;
				}

				if (Thunderactive == 1)
				{
					Itemuse = 0;
					AbuttonTexture = spaceTexture;

					Thunderactive = 0;
				}

				if (Gameoverstyle == 1)
				{
					Itemuse = 0;
					AbuttonTexture = spaceTexture;

					Powerfield.FrameHeight = 1;
					Powerfield.FrameWidth = 1;
					Powerfield.Position = new Vector2(-400, -400);

					Gameoverstyle = 0;
				}

				if (Windactive == 1)
				{
					Animation playerIdleAnimation = new Animation();
					playerIdleAnimation.Initialize(playerTexture, player.PlayerAnimation.Position, 16, 16, 2, 100, Color.White, 3f, true, 0, player.PlayerAnimation.Direction);
					player.PlayerAnimation = playerIdleAnimation;
					player.PlayerAnimation.Update(gameTime);

					player.invincibility = 0;

					Windactive = 0;
					Itemuse = 0;
					playerMoveSpeed = 4f;
					SbuttonTexture = hudswordTexture;
				}

				if (Spearactive == 1)
                {
					Spearposition.X = -300; Spearposition.Y = -300;

					Itemuse = 0;
					AbuttonTexture = spaceTexture;

					Spearactive = 0;
				}

				// The power field is collapsed and parked whatever flags were set.
				Powerfield.FrameHeight = 1;
				Powerfield.FrameWidth = 1;
				Powerfield.Position = new Vector2(-400, -400);

				WeatherAnimation.Active = false;

				// The screen is blacked out, weather and the sword slash are switched off, and all
				// invincibility state is cleared before the next level.
				screen = blackscreen;
				Poweruporb = 0;
				player.invincibility = 0;
				player.invincibilitycounter = 0;

				player.PlayerAnimation.spriteStrip = player1Texture;

				Swordslash.Active = false;

				poweruptimer = 0;

				// Level advances here, and the cutscene timeline restarts from this frame with
				// Gamemode switched to 1.
				Level++;

				Powerup.Position = new Vector2(-400, -400);

				previouscutsceneTime = gameTime.TotalGameTime;
				Cutscenetimeline = 0;
				StartupVerlauf = 0;
				Gamemode = 1;
			}
		}

        
    }
}
