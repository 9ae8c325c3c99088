/*
 * Runs the scripted behaviour of each boss fight once per frame. The value of Boss picks the
 * script, and enemies[0] is always treated as the boss itself. Each script is a small state
 * machine keyed on Bosswait, which is a state code for some bosses and a frame counter for others.
 * Scripts are paced by comparing gameTime.TotalGameTime with previousBossmoveTime plus
 * BossmoveTime. Attacks build an Animation, wrap it in an Enemyprojectile or Enemy where needed,
 * and append it to Enemyprojectiles, enemies or explosions. Most scripts end the fight when the
 * boss's Health drops below 30: they deactivate the other enemies, set Boss to 0 and call
 * UpdateCounter.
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
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Boss is only ever assigned 0 inside this method, so at most one script does work per
        /// call even though the branches are plain if statements. A script that ends the fight sets
        /// Boss to 0, which also stops every later branch from running in the same frame. Each
        /// script reads and writes enemies[0] directly, so the list must hold at least one enemy
        /// whenever Boss is nonzero.
        /// </summary>
        void UpdateBoss(GameTime gameTime) 
	    	{
			// Boss 1 alternates between idling and one of three moves, rolled each time
			// BossmoveTime has elapsed. A nonzero Bosswait means a charged shot is in progress,
			// and it then counts frames.
			if (Boss == 1) {
				// Bosswait grows by one per frame from 1. Once it passes 40, about 40 frames after
				// the charge began, four fire projectiles are spawned at the boss with the final
				// Initialize argument running 3, 2, 1, 0.
				if (Bosswait > 0) {
					enemies [0].EnemyAnimation.Direction = 5;
					enemies [0].EnemyAnimation.frameStart = 10;
					enemies [0].EnemyAnimation.frameCount = 12;
					enemies [0].EnemyAnimation.Update (gameTime);
					Bosswait++;
					if (Bosswait > 40) {
						fireSound.Play ();
						for (int i = 3; i >= 0; i--) {
							Animation projectileAnimation = new Animation ();
							projectileAnimation.Initialize (fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, i);
							Enemyprojectile projectile = new Enemyprojectile ();
							projectile.Initialize (GraphicsDevice.Viewport, projectileAnimation, enemies [0].Position);
							Enemyprojectiles.Add (projectile);
						}
						// After the volley the animation fields are switched back and the timer
						// restarts, so the next roll waits a full BossmoveTime. Resetting Bosswait
						// to 0 hands control back to the roll branch below.
						enemies [0].EnemyAnimation.Direction = 6;
						enemies [0].EnemyAnimation.frameStart = 8;
						enemies [0].EnemyAnimation.frameCount = 10;
						enemies [0].EnemyAnimation.Update (gameTime);
						previousBossmoveTime = gameTime.TotalGameTime;
						enemies [0].Bossmode = 1;
						Bosswait = 0;
					}
				} else if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime) {
					enemies [0].Bossmode = 2;
					// random.Next(1, 4) yields 1, 2 or 3, one value per move.
					int Bosswahl = random.Next (1, 4);
					// Choice 1 teleports the boss. An explosion animation is left at the old
					// position, then the boss jumps to X in 100..849 and Y in 100..349, since the
					// upper bound of Random.Next is exclusive.
					if (Bosswahl == 1) {
						beamSound.Play ();
						Animation beamtenAnimation = new Animation ();
						beamtenAnimation.Initialize (explosionTexture, enemies [0].Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);
						explosions.Add (beamtenAnimation);
						int X = random.Next (100, 850);
						int Y = random.Next (100, 350);
						enemies [0].Position = new Vector2 (X, Y);
						previousBossmoveTime = gameTime.TotalGameTime;
						enemies [0].Bossmode = 1;
					}
					// Choice 2 only starts the charge by raising Bosswait from 0 to 1. It does not
					// restart the timer, but the Bosswait > 0 branch takes over from the next
					// frame and restarts the timer when the volley fires.
					if (Bosswahl == 2) {
						enemies [0].EnemyAnimation.frameStart = 10;
						enemies [0].EnemyAnimation.frameCount = 12;
						enemies [0].EnemyAnimation.Update (gameTime);
						Bosswait++;
					}
					if (Bosswahl == 3) {
						// Choice 3 spawns a minion at the boss's position and increments Einer,
						// but only while Einer is below 9. With Einer at 9 or more nothing happens
						// and the timer stays expired, so the roll repeats on the next frame.
						if (Einer < 9) {
							Animation enemyAnimation = new Animation ();
							enemyAnimation.Initialize (enemyTexture, Vector2.Zero, 16, 16, 4, 100, Color.White, 3f, true, 2, 1);
							Vector2 position = enemies [0].Position;
							Enemy enemy = new Enemy ();
							enemy.Initialize (enemyAnimation, position, 3, 1, 2.2f);
							Einer++;
							enemies.Add (enemy);
							previousBossmoveTime = gameTime.TotalGameTime;
							enemies [0].Bossmode = 1;
						}
					}
				}
				// Defeat check for Boss 1. The loop stops at index 1, so every enemy except the
				// boss at index 0 is deactivated. Einer is decremented once, however many minions
				// were cleared.
				if (enemies [0].Health < 30) {
					for (int i = enemies.Count-1; i > 0; i--)
						enemies [i].Active = false;
					Einer--;
					Boss = 0;
					UpdateCounter (gameTime);
				}
			}
			// Boss 2 drifts while Bosswait is 0 and holds still while any attack state (1, 2 or 3)
			// is pending, because its movement lives inside the Bosswait == 0 block.
			if (Boss == 2) {
				if (Bosswait == 0) {
					// Horizontal motion totals 2 pixels per frame (two steps of 1). It turns
					// around past 900 and below 60, and BossMoveX holds the current direction.
					if (BossMoveX == 0) {
						enemies [0].Position.X += 1;
						enemies [0].Position.X += 1;
						if (enemies [0].Position.X > 900)
							BossMoveX = 1;
					} else if (BossMoveX == 1) {
						enemies [0].Position.X -= 1;
						enemies [0].Position.X -= 1;
						if (enemies [0].Position.X < 60)
							BossMoveX = 0;
					}
					// Vertical motion is 1 pixel per frame between 140 and 220, so the boss bobs
					// while it crosses the screen.
					if (BossMoveY == 0) {
						enemies [0].Position.Y -= 1;
						if (enemies [0].Position.Y < 140)
							BossMoveY = 1;
					} else if (BossMoveY == 1) {
						enemies [0].Position.Y += 1;
						if (enemies [0].Position.Y > 220)
							BossMoveY = 0;
					}
					if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime) {
						// random.Next(1, 5) gives 1..4. A 1 keeps drifting, 2 queues an eyeball
						// shot, 3 queues a minion and 4 queues a scythe throw. Choices 2 and 4 set
						// the animation Direction to 1 at once, and the timer restarts whatever
						// was picked.
						int Bosswahl = random.Next (1, 5);
						if (Bosswahl == 1)
							Bosswait = 0;
						if (Bosswahl == 2) {
							enemies [0].EnemyAnimation.Direction = 1;
							Bosswait = 1;
						}
						if (Bosswahl == 3)
							Bosswait = 2;
						if (Bosswahl == 4) {
							enemies [0].EnemyAnimation.Direction = 1;
							Bosswait = 3;
						}
						previousBossmoveTime = gameTime.TotalGameTime;
					}

				}
				// The eyeball shot waits a further BossmoveTime after being queued. It then fires
				// one projectile from the boss at speed 5 and resets the animation Direction to 0.
				if (Bosswait == 1) {
					if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime) {
						Animation projectileAnimation = new Animation ();
						projectileAnimation.Initialize (eyeballTexture, Vector2.Zero, 21, 20, 0, 100, Color.White, 3f, true, 0, 1);
						Enemyprojectile projectile = new Enemyprojectile ();
						projectile.Initialize (GraphicsDevice.Viewport, projectileAnimation, enemies [0].Position);
						Enemyprojectiles.Add (projectile);
						projectile.projectileMoveSpeed = 5;

						previousBossmoveTime = gameTime.TotalGameTime;
						Bosswait = 0;
						enemies [0].EnemyAnimation.Direction = 0;
					}

				}
				if (Bosswait == 2) {
					// The minion appears 150 pixels below the boss. While Einer is 9 or more,
					// Bosswait stays 2 and the spawn is retried each frame, so the boss stays
					// still until Einer falls below 9.
					if (Einer < 9) {
						Animation enemyAnimation = new Animation ();
						enemyAnimation.Initialize (enemy2Texture, Vector2.Zero, 20, 26, 0, 100, Color.White, 3f, true, 0, 0);
						Vector2 position = new Vector2 (enemies [0].Position.X, enemies [0].Position.Y + 150);
						Enemy enemy2 = new Enemy ();
						enemy2.Initialize (enemyAnimation, position, 30, 3, .5f);
						Einer++;
						enemies.Add (enemy2);
						Bosswait = 0;
						previousBossmoveTime = gameTime.TotalGameTime;
					}
				}
				// The scythe state takes two timer periods. The first expiry finds Direction still
				// 1, sets it to 2 and throws. The second expiry sees Direction 2 and returns the
				// boss to drifting with Direction 0.
				if (Bosswait == 3) {
					if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime && enemies [0].EnemyAnimation.Direction == 2) {
						Bosswait = 0;
						enemies [0].EnemyAnimation.Direction = 0;
						previousBossmoveTime = gameTime.TotalGameTime;
					} else if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime) {
						enemies [0].EnemyAnimation.Direction = 2;

						Animation projectileAnimation = new Animation ();
						// The throw's final Initialize argument depends on where the player stands
						// relative to the boss. Example, boss at X 500 with FrameWidth 48: a
						// player at X 600 with Width 40 has a right edge of 640 > 548, giving 5. A
						// player at X 300 fails that test, and 300 - 20 = 280 < 476 gives 6. Any
						// other position gives 8.
						if (player.Position.X + player.Width > enemies [0].Position.X + enemies [0].EnemyAnimation.FrameWidth)
							projectileAnimation.Initialize (scytheTexture, Vector2.Zero, 40, 40, 4, 100, Color.White, 3f, true, 0, 5);
						else if (player.Position.X - player.Width/2 < enemies [0].Position.X - enemies [0].EnemyAnimation.FrameWidth/2)
							projectileAnimation.Initialize (scytheTexture, Vector2.Zero, 40, 40, 4, 100, Color.White, 3f, true, 0, 6);
						else projectileAnimation.Initialize (scytheTexture, Vector2.Zero, 40, 40, 4, 100, Color.White, 3f, true, 0, 8);

						Enemyprojectile projectile = new Enemyprojectile ();
						// The scythe starts 30 pixels above the boss's position and moves at speed
						// 8.
						projectile.Initialize (GraphicsDevice.Viewport, projectileAnimation, new Vector2 (enemies [0].Position.X, enemies [0].Position.Y - 30));
						Enemyprojectiles.Add (projectile);
						projectile.projectileMoveSpeed = 8;
						previousBossmoveTime = gameTime.TotalGameTime;
					}
				}
				// Same defeat handling as Boss 1.
				if (enemies [0].Health < 30) {
					for (int i = enemies.Count-1; i > 0; i--)
						enemies [i].Active = false;
					Einer--;
					Boss = 0;
					UpdateCounter (gameTime);
				}
			}
			// Boss 3 is a chain: enemies[0] leads and the later entries trail it. They sweep at 8
			// pixels per frame, toward lower X when the lead's Direction is 2 and toward higher X
			// when it is 3.
			if (Boss == 3) {
				if (Bosswait == 0) {
					if (enemies [0].EnemyAnimation.Direction == 2) {
						enemies [0].Position.X -= 8;
						// The loop runs from the tail forward, and each segment moves only while
						// it is more than 71 pixels behind the one ahead, so gaps close to about
						// 71. Example: the lead at 300 steps to 292. Segment 1 at 371 is beyond
						// 292 + 71 = 363, so it moves to 363.
						for (int i = enemies.Count-1; i > 0; i--) {
							if (enemies [i].Position.X > enemies [i - 1].Position.X + 71)
								enemies [i].Position.X -= 8;
						}
						// Once the lead is past -400, the chain re-enters from the left at a
						// shared random Y in 50..399 with fixed X offsets. Only indices 0 to 4 get
						// a new X, so any further segment keeps its X and takes only the new Y.
						if (enemies [0].Position.X < -400) {         
							int Y = random.Next (50, 400);
							enemies [0].EnemyAnimation.Direction = 3;
							for (int i = enemies.Count-1; i >= 0; i--) {
								enemies [i].Position.Y = Y;
								if (i == 0)
									enemies [i].Position.X = 0;
								if (i == 1)
									enemies [i].Position.X = -85;
								if (i == 2)
									enemies [i].Position.X = -157;
								if (i == 3)
									enemies [i].Position.X = -229;
								if (i == 4)
									enemies [i].Position.X = -301;
							}
						}

					} else if (enemies [0].EnemyAnimation.Direction == 3) {
						enemies [0].Position.X += 8;
						for (int i = enemies.Count-1; i > 0; i--) {
							if (enemies [i].Position.X < enemies [i - 1].Position.X - 71)
								enemies [i].Position.X += 8;
						}
						// Mirror of the left-edge wrap: past 1360 the chain restarts on the right
						// side and moves toward lower X.
						if (enemies [0].Position.X > 1360) {         
							int Y = random.Next (50, 400);
							enemies [0].EnemyAnimation.Direction = 2;
							for (int i = enemies.Count-1; i >= 0; i--) {
								enemies [i].Position.Y = Y;
								if (i == 0)
									enemies [i].Position.X = 1000;
								if (i == 1)
									enemies [i].Position.X = 1085;
								if (i == 2)
									enemies [i].Position.X = 1157;
								if (i == 3)
									enemies [i].Position.X = 1229;
								if (i == 4)
									enemies [i].Position.X = 1301;
							}
						}

					}
					// Every BossmoveTime a roll of 1 or 2 is made. The shot state is entered only
					// when the lead is between 50 and 850 in X, so a 2 rolled while the chain is
					// off that span is ignored.
					if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime) {
						int Bosswahl = random.Next (1, 3);
						if (Bosswahl == 1)
							Bosswait = 0;
						if (Bosswahl == 2 && enemies [0].Position.X > 50 && enemies [0].Position.X < 850) {
							Bosswait = 1;
						}
						previousBossmoveTime = gameTime.TotalGameTime;
					}	
				}
				// While the shot is pending, the lead uses the boss3headB strip and does not move.
				// When BossmoveTime has passed, it fires three fire projectiles at speed 15, with
				// final arguments 2, 4, 6 for Direction 2 or 3, 5, 7 for Direction 3. It then
				// swaps back to boss3headA.
				if (Bosswait == 1) {
					enemies [0].EnemyAnimation.spriteStrip = boss3headBTexture;
					if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime) {
						fireSound.Play ();
						if (enemies [0].EnemyAnimation.Direction == 2) {
							Animation projectileAnimation = new Animation ();
							Animation projectileAnimation2 = new Animation ();
							Animation projectileAnimation3 = new Animation ();
							projectileAnimation.Initialize (fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 2);
							Enemyprojectile projectile = new Enemyprojectile ();
							projectile.Initialize (GraphicsDevice.Viewport, projectileAnimation, enemies [0].Position);
							Enemyprojectiles.Add (projectile);
							projectile.projectileMoveSpeed = 15;
							projectileAnimation2.Initialize (fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 4);
							Enemyprojectile projectile2 = new Enemyprojectile ();
							projectile2.Initialize (GraphicsDevice.Viewport, projectileAnimation2, enemies [0].Position);
							Enemyprojectiles.Add (projectile2);
							projectile2.projectileMoveSpeed = 15;
							projectileAnimation3.Initialize (fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 6);
							Enemyprojectile projectile3 = new Enemyprojectile ();
							projectile3.Initialize (GraphicsDevice.Viewport, projectileAnimation3, enemies [0].Position);
							Enemyprojectiles.Add (projectile3);
							projectile3.projectileMoveSpeed = 15;
						} else if (enemies [0].EnemyAnimation.Direction == 3) {
							Animation projectileAnimation = new Animation ();
							Animation projectileAnimation2 = new Animation ();
							Animation projectileAnimation3 = new Animation ();
							projectileAnimation.Initialize (fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 3);
							Enemyprojectile projectile = new Enemyprojectile ();
							projectile.Initialize (GraphicsDevice.Viewport, projectileAnimation, enemies [0].Position);
							Enemyprojectiles.Add (projectile);
							projectile.projectileMoveSpeed = 15;
							projectileAnimation2.Initialize (fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 5);
							Enemyprojectile projectile2 = new Enemyprojectile ();
							projectile2.Initialize (GraphicsDevice.Viewport, projectileAnimation2, enemies [0].Position);
							Enemyprojectiles.Add (projectile2);
							projectile2.projectileMoveSpeed = 15;
							projectileAnimation3.Initialize (fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 7);
							Enemyprojectile projectile3 = new Enemyprojectile ();
							projectile3.Initialize (GraphicsDevice.Viewport, projectileAnimation3, enemies [0].Position);
							Enemyprojectiles.Add (projectile3);
							projectile3.projectileMoveSpeed = 15;
						}
						enemies [0].EnemyAnimation.spriteStrip = boss3headATexture;
						previousBossmoveTime = gameTime.TotalGameTime;
						Bosswait = 0;
					}
				}
				// Boss 3 ends on the list size instead of Health. At four or three entries, the
				// last entry gets Direction 1 and Bossmode 3. At two entries, the remaining
				// non-lead enemy is deactivated and the fight ends.
				if (enemies.Count == 4) {
					enemies [3].EnemyAnimation.Direction = 1;
					enemies [3].Bossmode = 3;
				}
				if (enemies.Count == 3) {
					enemies [2].EnemyAnimation.Direction = 1;
					enemies [2].Bossmode = 3;
				}
				if (enemies.Count == 2) {
					for (int i = enemies.Count-1; i > 0; i--)
						enemies [i].Active = false;
					Einer--;
					Boss = 0;
					UpdateCounter (gameTime);
				}	
			}
			// Boss 4 sweeps across the screen at 8 pixels per frame while closing on the player's
			// Y by 2 pixels per frame. No Y step is taken when the two Y values are equal.
			if (Boss == 4) {
				if (Bosswait == 0) {
					if (enemies [0].EnemyAnimation.Direction == 2) {
						if (enemies [0].Position.Y < player.Position.Y)
							enemies [0].Position.Y += 2;
						if (enemies [0].Position.Y > player.Position.Y)
							enemies [0].Position.Y -= 2;
						enemies [0].Position.X -= 8;

						// The sweep reverses past -400 and past 1360, like Boss 3 but without
						// repositioning any other enemy.
						if (enemies [0].Position.X < -400) {         
							int Y = random.Next (50, 400);
							enemies [0].EnemyAnimation.Direction = 3;
						}

					} else if (enemies [0].EnemyAnimation.Direction == 3) {
						if (enemies [0].Position.Y < player.Position.Y)
							enemies [0].Position.Y += 2;
						if (enemies [0].Position.Y > player.Position.Y)
							enemies [0].Position.Y -= 2;
						enemies [0].Position.X += 8;

						if (enemies [0].Position.X > 1360) {         
							int Y = random.Next (50, 400);
							enemies [0].EnemyAnimation.Direction = 2;
						}

					}
				}
				// The volley is four thunderbolt projectiles with final arguments 3 down to 0. The
				// speed loop then sets 18 on every entry in Enemyprojectiles, including
				// projectiles still in flight from earlier volleys.
				if (Bosswait == 1) {
					ThunderboltSound.Play ();
					for (int i = 3; i >= 0; i--) {
						Animation projectileAnimation = new Animation ();
						projectileAnimation.Initialize (thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, i);
						Enemyprojectile projectile = new Enemyprojectile ();
						projectile.Initialize (GraphicsDevice.Viewport, projectileAnimation, enemies [0].Position);
						Enemyprojectiles.Add (projectile);
					}
					for (int i = Enemyprojectiles.Count-1; i >= 0; i--)
						Enemyprojectiles [i].projectileMoveSpeed = 18;
					Bosswait = 0;
					previousBossmoveTime = gameTime.TotalGameTime;
				}
				// This roll runs whatever Bosswait is. Because the Bosswait == 1 block sits above
				// it, a 2 rolled here fires on the next frame, and the movement block is skipped
				// for that one frame.
				if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime) {
					int Bosswahl = random.Next (1, 3);
					if (Bosswahl == 1)
						Bosswait = 0;

					if (Bosswahl == 2) {
						Bosswait = 1;
					}
					previousBossmoveTime = gameTime.TotalGameTime;
				}	
				if (enemies [0].Health < 30) {
					for (int i = enemies.Count-1; i > 0; i--)
						enemies [i].Active = false;
					Einer--;
					Boss = 0;
					UpdateCounter (gameTime);
				}
			}
			// Boss 5 patrols horizontally at 4 pixels per frame between 60 and 900. boss5bodyX is
			// kept 349 pixels left of the boss's X so the two stay in step.
			if (Boss == 5) {
				if (BossMoveX == 0) {
					enemies [0].Position.X += 4;
					boss5bodyX = (int)enemies [0].Position.X - 349;
					if (enemies [0].Position.X > 900)
						BossMoveX = 1;
				}
				else if (BossMoveX == 1) {
					enemies [0].Position.X -= 4;
					boss5bodyX = (int)enemies [0].Position.X - 349;
					if (enemies [0].Position.X < 60)
						BossMoveX = 0;
				}
				// States 1 to 10 form a firing loop. State 1 fires one projectile 30 pixels below
				// the boss and jumps to 2, which the counter below raises to 3 in the same frame.
				if (Bosswait == 1) {
					enemies [0].EnemyAnimation.Direction = 1;
					fireSound.Play ();
					Animation projectileAnimation = new Animation ();
					projectileAnimation.Initialize (fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 1);
					Enemyprojectile projectile = new Enemyprojectile ();
					projectile.Initialize (GraphicsDevice.Viewport, projectileAnimation, new Vector2(enemies [0].Position.X, enemies [0].Position.Y + 30));
					Enemyprojectiles.Add (projectile);
					projectile.projectileMoveSpeed = 10;
					Bosswait = 2;
				}
				// Frame counter for the firing loop. The firing frame ends at 3, and the next
				// seven frames bring it to 10. At 10 the loop ends if BossmoveTime has passed;
				// otherwise it returns to 1. Shots therefore come 8 frames apart until the period
				// runs out.
				if (Bosswait > 1 && Bosswait < 11) {
					Bosswait++;
				}
				if (Bosswait == 10) {
					if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime) {
						enemies [0].EnemyAnimation.Direction = 0;
						Bosswait = 0;
						previousBossmoveTime = gameTime.TotalGameTime;
					} else
						Bosswait = 1;
				}
				// State 11 is a dive. The boss moves down 3 pixels per frame until Y passes 390,
				// then back up until Y is below 90. There Y is clamped to 90, the timer restarts
				// and the boss returns to idle.
				if (Bosswait == 11) {
					if (BossMoveY == 0) {
						enemies [0].Position.Y += 3;
						if (enemies [0].Position.Y > 390)
							BossMoveY = 1;
					}
					else if (BossMoveY == 1) {
						enemies [0].Position.Y -= 3;
						if (enemies [0].Position.Y < 90) {
							previousBossmoveTime = gameTime.TotalGameTime;
							enemies [0].EnemyAnimation.Direction = 0;
							enemies [0].Position.Y = 90;
							Bosswait = 0;
							BossMoveY = 0;
						}
					}
				}
				// State 12 spawns two thunderball effects and two thunderbolt projectiles, 260
				// pixels to each side of the boss and 200 below it. It then moves to 13, and the
				// counter below raises that to 14 in the same frame.
				if (Bosswait == 12) {
					enemies [0].EnemyAnimation.Direction = 1;
					ThunderboltSound.Play ();
					Animation koalabeamtenAnimation = new Animation ();
					koalabeamtenAnimation.Initialize (ThunderboltballTexture, new Vector2 (enemies [0].Position.X-260, enemies [0].Position.Y + 200), 19, 19, 0, 60, Color.White, 3f, false, 0, 0);
					explosions.Add (koalabeamtenAnimation);
					Animation koalabeamtenAnimation2 = new Animation ();
					koalabeamtenAnimation2.Initialize (ThunderboltballTexture, new Vector2 (enemies [0].Position.X + 260, enemies [0].Position.Y + 200), 19, 19, 0, 60, Color.White, 3f, false, 0, 0);
					explosions.Add (koalabeamtenAnimation2);
					Animation projectileAnimation = new Animation ();
					projectileAnimation.Initialize (thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 1);
					Enemyprojectile projectile = new Enemyprojectile ();
					projectile.Initialize (GraphicsDevice.Viewport, projectileAnimation, new Vector2(enemies [0].Position.X-260, enemies [0].Position.Y + 200));
					Enemyprojectiles.Add (projectile);
					Animation projectileAnimation2 = new Animation ();
					projectileAnimation2.Initialize (thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 1);
					Enemyprojectile projectile2 = new Enemyprojectile ();
					projectile2.Initialize (GraphicsDevice.Viewport, projectileAnimation2, new Vector2(enemies [0].Position.X + 260, enemies [0].Position.Y + 200));
					Enemyprojectiles.Add (projectile2);
					Bosswait = 13;
				}
				// Same pattern as the firing loop: 15 through 18 take four more frames, so bolts
				// repeat every 5 frames until BossmoveTime has elapsed.
				if (Bosswait > 12 && Bosswait < 18) {
					Bosswait++;
				}
				if (Bosswait == 18) {
					if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime) {
						enemies [0].EnemyAnimation.Direction = 0;
						Bosswait = 0;
						previousBossmoveTime = gameTime.TotalGameTime;
					} else
						Bosswait = 12;
				}
				// Boss 5 calls UpdateEnemies from inside its own branch, after this frame's state
				// changes and before the roll below.
				UpdateEnemies (gameTime);
				// A new attack is picked only from idle (Bosswait 0): 1 starts the dive with
				// Direction 2, 2 the firing loop and 3 the bolt loop. The timer restarts before
				// the roll, so the firing and bolt loops then repeat for about one full period.
				if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime && Bosswait == 0) {
					previousBossmoveTime = gameTime.TotalGameTime;
					int Bosswahl = random.Next (1, 4);
					if (Bosswahl == 1) {
						enemies [0].EnemyAnimation.Direction = 2;
						Bosswait = 11;
					}
					if (Bosswahl == 2) {
						Bosswait = 1;
					}
					if (Bosswahl == 3) {
						Bosswait = 12;
					}
				}
				if (enemies [0].Health < 30) {
					for (int i = enemies.Count-1; i > 0; i--)
						enemies [i].Active = false;
					Einer--;
					Boss = 0;
					UpdateCounter (gameTime);
				}
			}
			// Boss 6 has two phases held in boss6mode, and only phase 0 is scripted here.
			if (Boss == 6) {
				if (boss6mode == 0) {
					// The volley is three thunderbolts (final arguments 2, 4, 6) and three fire
					// projectiles (3, 5, 7), all fired from the boss at speed 15.
					if (Bosswait == 1) {
						ThunderboltSound.Play ();
						Animation projectileAnimation = new Animation ();
						Animation projectileAnimation2 = new Animation ();
						Animation projectileAnimation3 = new Animation ();
						projectileAnimation.Initialize (thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 2);
						Enemyprojectile projectile = new Enemyprojectile ();
						projectile.Initialize (GraphicsDevice.Viewport, projectileAnimation, enemies [0].Position);
						Enemyprojectiles.Add (projectile);
						projectile.projectileMoveSpeed = 15;
						projectileAnimation2.Initialize (thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 4);
						Enemyprojectile projectile2 = new Enemyprojectile ();
						projectile2.Initialize (GraphicsDevice.Viewport, projectileAnimation2, enemies [0].Position);
						Enemyprojectiles.Add (projectile2);
						projectile2.projectileMoveSpeed = 15;
						projectileAnimation3.Initialize (thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 6);
						Enemyprojectile projectile3 = new Enemyprojectile ();
						projectile3.Initialize (GraphicsDevice.Viewport, projectileAnimation3, enemies [0].Position);
						Enemyprojectiles.Add (projectile3);
						projectile3.projectileMoveSpeed = 15;
						fireSound.Play ();
						Animation projectileAnimation4 = new Animation ();
						Animation projectileAnimation5 = new Animation ();
						Animation projectileAnimation6 = new Animation ();
						projectileAnimation4.Initialize (fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 3);
						Enemyprojectile projectile4 = new Enemyprojectile ();
						projectile4.Initialize (GraphicsDevice.Viewport, projectileAnimation4, enemies [0].Position);
						Enemyprojectiles.Add (projectile4);
						projectile4.projectileMoveSpeed = 15;
						projectileAnimation5.Initialize (fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 5);
						Enemyprojectile projectile5 = new Enemyprojectile ();
						projectile5.Initialize (GraphicsDevice.Viewport, projectileAnimation5, enemies [0].Position);
						Enemyprojectiles.Add (projectile5);
						projectile5.projectileMoveSpeed = 15;
						projectileAnimation6.Initialize (fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 7);
						Enemyprojectile projectile6 = new Enemyprojectile ();
						projectile6.Initialize (GraphicsDevice.Viewport, projectileAnimation6, enemies [0].Position);
						Enemyprojectiles.Add (projectile6);
						projectile6.projectileMoveSpeed = 15;
						previousBossmoveTime = gameTime.TotalGameTime;
						Bosswait = 0;
					}
					// From idle, one roll in three queues the volley. The other two outcomes leave
					// Bosswait at 0 and simply wait another period.
					if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime && Bosswait == 0) {
						previousBossmoveTime = gameTime.TotalGameTime;
						int Bosswahl = random.Next (1, 4);
						if (Bosswahl == 1) {
							Bosswait = 1;
						}
						if (Bosswahl == 2) {
							Bosswait = 0;
						}
						if (Bosswahl == 3) {
							Bosswait = 0;
						}
					}
					// At low Health the boss explodes and is removed from the list, so whatever
					// was at index 1 becomes enemies[0]. Two new enemies are appended, at (1060,
					// 300) and (-200, 300), and Einer rises by one. boss6mode moves to 1, which no
					// branch here handles, and Boss itself stays at 6.
					if (enemies [0].Health < 30) {
						bossexplodeSound.Play ();
						Animation bigexplosionAnimation = new Animation();
						bigexplosionAnimation.Initialize(bigexplosionTexture, new Vector2(enemies [0].Position.X, enemies [0].Position.Y), 32, 32, 11, 30, Color.White, 3f, false, 0, 5);
						explosions.Add(bigexplosionAnimation);
						enemies [0].Active = false;
						enemies.RemoveAt(0);
						// Add the enemy.
						Animation enemyAnimation = new Animation ();
						enemyAnimation.Initialize (boss6Texture, new Vector2 (1060, 300), 48, 49, 2, 100, Color.White, 3f, true, 0, 1);
						Enemy enemy2 = new Enemy ();
						enemy2.Initialize (enemyAnimation, new Vector2(1060,300), 35, 5, 2f);
						enemies.Add (enemy2);
						// Add the enemy2
						Animation enemyAnimation2 = new Animation ();
						enemyAnimation2.Initialize (boss6Texture, new Vector2 (-200,300), 48, 49, 2, 100, Color.White, 3f, true, 0, 2);
						Enemy enemy3 = new Enemy ();
						enemy3.Initialize (enemyAnimation2, new Vector2(-200, 300), 35, 5, 2f);
						enemies.Add (enemy3);
						Einer++;
						UpdateCounter (gameTime);
						Bosswait = 0;
						boss6mode = 1;
					}

				}
			}
			// Boss 7 runs a larger state machine. States are entered from the roll at the bottom,
			// so a state picked there normally starts acting on the next frame.
			if (Boss == 7) {
				// State 1 teleports the boss to X in 260..709 and Y in 99..407, leaving an
				// explosion animation at the old spot.
				if (Bosswait == 1) {
					beamSound.Play ();
					Animation beamtenAnimation = new Animation ();
					beamtenAnimation.Initialize (explosionTexture, enemies [0].Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);
					explosions.Add (beamtenAnimation);
					int X = random.Next (260, 710);
					int Y = random.Next (99, 408);
					enemies [0].Position = new Vector2 (X, Y);
					previousBossmoveTime = gameTime.TotalGameTime;
					Bosswait = 0;
				}
				// State 2 holds the attack pose for one BossmoveTime, then passes to state 3 in
				// the same frame.
				if (Bosswait == 2) {
					if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime) {
						enemies [0].EnemyAnimation.Direction = 0;
						Bosswait = 3;
						previousBossmoveTime = gameTime.TotalGameTime;
					}
				}
				// State 3 teleports the boss on every frame, with a new explosion and sound each
				// time, until another BossmoveTime has passed since entering it.
				if (Bosswait == 3) {
					beamSound.Play ();
					Animation beamtenAnimation = new Animation ();
					beamtenAnimation.Initialize (explosionTexture, enemies [0].Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);
					explosions.Add (beamtenAnimation);
					int X = random.Next (260, 710);
					int Y = random.Next (99, 408);
					enemies [0].Position = new Vector2 (X, Y);
					if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime) {
						previousBossmoveTime = gameTime.TotalGameTime;
						Bosswait = 0;
					}
				}
				// State 4 waits one period. It then places four thunderbolts, with matching
				// thunderball effects, 260 pixels below, above, right of and left of the player,
				// using final arguments 0 to 3.
				if (Bosswait == 4) {
					if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime) {
						ThunderboltSound.Play ();
						Animation projectileAnimation = new Animation ();
						projectileAnimation.Initialize (thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 0);
						Enemyprojectile projectile = new Enemyprojectile ();
						projectile.Initialize (GraphicsDevice.Viewport, projectileAnimation, new Vector2(player.Position.X, player.Position.Y+260));
						Enemyprojectiles.Add (projectile);
						Animation finalbosswaveThunderboltAnimation = new Animation();
						finalbosswaveThunderboltAnimation.Initialize(ThunderboltballTexture, new Vector2(player.Position.X, player.Position.Y+260), 19, 19, 0, 60, Color.White, 3f, false, 0, 0);
						explosions.Add(finalbosswaveThunderboltAnimation);
						Animation projectileAnimation2 = new Animation ();
						projectileAnimation2.Initialize (thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 1);
						Enemyprojectile projectile2 = new Enemyprojectile ();
						projectile2.Initialize (GraphicsDevice.Viewport, projectileAnimation2, new Vector2(player.Position.X, player.Position.Y-260));
						Enemyprojectiles.Add (projectile2);
						Animation finalbosswaveThunderboltAnimation2 = new Animation();
						finalbosswaveThunderboltAnimation2.Initialize(ThunderboltballTexture, new Vector2(player.Position.X, player.Position.Y - 260), 19, 19, 0, 60, Color.White, 3f, false, 0, 0);
						explosions.Add(finalbosswaveThunderboltAnimation2);
						Animation projectileAnimation3 = new Animation ();
						projectileAnimation3.Initialize (thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 2);
						Enemyprojectile projectile3 = new Enemyprojectile ();
						projectile3.Initialize (GraphicsDevice.Viewport, projectileAnimation3, new Vector2(player.Position.X+260, player.Position.Y));
						Enemyprojectiles.Add (projectile3);
						Animation finalbosswaveThunderboltAnimation3 = new Animation();
						finalbosswaveThunderboltAnimation3.Initialize(ThunderboltballTexture, new Vector2(player.Position.X+260, player.Position.Y), 19, 19, 0, 60, Color.White, 3f, false, 0, 0);
						explosions.Add(finalbosswaveThunderboltAnimation3);
						Animation projectileAnimation4 = new Animation ();
						projectileAnimation4.Initialize (thunderboltTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 3);
						Enemyprojectile projectile4 = new Enemyprojectile ();
						projectile4.Initialize (GraphicsDevice.Viewport, projectileAnimation4, new Vector2(player.Position.X-260, player.Position.Y));
						Enemyprojectiles.Add (projectile4);
						Animation finalbosswaveThunderboltAnimation4 = new Animation();
						finalbosswaveThunderboltAnimation4.Initialize(ThunderboltballTexture, new Vector2(player.Position.X-260, player.Position.Y), 19, 19, 0, 60, Color.White, 3f, false, 0, 0);
						explosions.Add(finalbosswaveThunderboltAnimation4);
						enemies [0].EnemyAnimation.Direction = 0;
						Bosswait = 0;
						previousBossmoveTime = gameTime.TotalGameTime;
					}
				}
				// State 5 uses its own clock, previousFinalBossthrowTime against
				// FinalBossthrowTime, which is set when the teleport-to-player move begins. When
				// that time is up, Bossmode switches to 3.
				if (Bosswait == 5) {
					if (gameTime.TotalGameTime - previousFinalBossthrowTime > FinalBossthrowTime) {
						enemies [0].EnemyAnimation.Direction = 1;
						enemies [0].Bossmode = 3;
						Bosswait = 6;
					}
				}
				// States 6 to 8 spawn one sword projectile 10 pixels right of the boss, then wait
				// out two BossmoveTime periods. State 8 does not restart the timer, so when it
				// returns to 0 the roll below runs in the same frame.
				if (Bosswait == 6) {
					Animation projectileAnimation = new Animation ();
					projectileAnimation.Initialize (swordprojectileTexture, Vector2.Zero, 6, 21, 2, 100, Color.White, 3f, true, 0, 1);
					Enemyprojectile projectile = new Enemyprojectile ();
					projectile.Initialize (GraphicsDevice.Viewport, projectileAnimation, new Vector2(enemies [0].Position.X+10, enemies [0].Position.Y));
					Enemyprojectiles.Add (projectile);
					previousBossmoveTime = gameTime.TotalGameTime;
					Bosswait = 7;
				}
				if (Bosswait == 7) {

					if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime) {
						previousBossmoveTime = gameTime.TotalGameTime;
						Bosswait = 8;
					}
				}
				if (Bosswait == 8) {

					if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime) {
						enemies [0].EnemyAnimation.Direction = 0;
						enemies [0].Bossmode = 4;
						Bosswait = 0;
					}
				}
				if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime && Bosswait == 0) {
					previousBossmoveTime = gameTime.TotalGameTime;
					// random.Next(1, 7) gives 1..6, but only 1 to 4 have handlers, so a 5 or 6
					// leaves Bosswait at 0 and idles for one period. At Level 20 the roll is
					// limited to 1..4, so an attack is always picked.
					int Bosswahl = random.Next (1, 7);
					if (Level == 20)
						Bosswahl = random.Next (1, 5);
					if (Bosswahl == 1) {
						Bosswait = 1;
					}
					if (Bosswahl == 2) {
						enemies [0].EnemyAnimation.Direction = 1;
						Animation finalbossattackAnimation = new Animation();
						finalbossattackAnimation.Initialize(finalbossattackTexture, new Vector2(enemies[0].Position.X + 3, enemies[0].Position.Y + 5), 64, 64, 2, 450, Color.White, 3f, false, 0, 3);
						explosions.Add(finalbossattackAnimation);
						previousBossmoveTime = gameTime.TotalGameTime;
						Bosswait = 2;
					}
					if (Bosswahl == 3) {
						enemies [0].EnemyAnimation.Direction = 1;
						Animation finalbossattackAnimation = new Animation();
						finalbossattackAnimation.Initialize(finalbossattackTexture, new Vector2(enemies[0].Position.X + 3, enemies[0].Position.Y + 5), 64, 64, 2, 450, Color.White, 3f, false, 0, 2);
						explosions.Add(finalbossattackAnimation);
						previousBossmoveTime = gameTime.TotalGameTime;
						Bosswait = 4;
					}
					// Choice 4 teleports the boss 200 pixels above the player, and a Y below 99 is
					// replaced by 115. Example: a player at Y 250 gives 50, which becomes 115.
					if (Bosswahl == 4) {
						beamSound.Play ();
						Animation beamtenAnimation = new Animation ();
						beamtenAnimation.Initialize (explosionTexture, enemies [0].Position, 16, 16, 9, 65, Color.White, 3f, false, 6, 4);
						explosions.Add (beamtenAnimation);
						enemies [0].Position = new Vector2 (player.Position.X, player.Position.Y - 200);
						if (enemies [0].Position.Y < 99)
							enemies [0].Position.Y = 115;

						enemies [0].EnemyAnimation.Direction = 1;
						Animation finalbossattackAnimation = new Animation();
						finalbossattackAnimation.Initialize(finalbossattackTexture, new Vector2(enemies[0].Position.X + 3, enemies[0].Position.Y + 5), 64, 64, 2, 450, Color.White, 3f, false, 0, 1);
						explosions.Add(finalbossattackAnimation);
						previousBossmoveTime = gameTime.TotalGameTime;
						previousFinalBossthrowTime = gameTime.TotalGameTime;
						Bosswait = 5;
					}
				}
				// Same defeat handling as Boss 1.
				if (enemies [0].Health < 30) {
					for (int i = enemies.Count-1; i > 0; i--)
						enemies [i].Active = false;
					Einer--;
					Boss = 0;
					UpdateCounter (gameTime);
				}	
			}
			// Boss 8 is a timed sequence. Each BossmoveTime the beam sound plays and Bosswait
			// rises by one, and the checks above swap the Credits value at set steps.
			if (Boss == 8) {
				// The checks run before the increment, so each new value is assigned on the frame
				// after its step is reached. Credits1 is used at steps 2 and 3, then the next
				// value comes every four steps from 6 to 26.
				if (Bosswait == 2) {
					Credits = Credits1;
				}
				if (Bosswait == 3) {
					Credits = Credits1;
				}
				if (Bosswait == 6) {
					Credits = Credits2;
				}
				if (Bosswait == 10) {
					Credits = Credits3;
				}
				if (Bosswait == 14) {
					Credits = Credits4;
				}
				if (Bosswait == 18) {
					Credits = Credits5;
				}
				if (Bosswait == 22) {
					Credits = Credits6;
				}
				if (Bosswait == 26) {
					Credits = Credits7;
				}
				// At step 30 the cutscene timeline is cleared and Restart is called.
				if (Bosswait == 30) {
					Cutscenetimeline = 0;
					Restart (gameTime);
				}
				if (gameTime.TotalGameTime - previousBossmoveTime > BossmoveTime) {
					beamSound.Play ();
					Bosswait++;
					previousBossmoveTime = gameTime.TotalGameTime;
				}
			}
        }
    }
}
