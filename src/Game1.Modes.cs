using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#if WINDOWS_STOREAPP
using Windows.Storage;
using Windows.System;
#elif WINDOWS_PHONE || ANDROID
using System.IO.IsolatedStorage;
#endif

namespace raadx
{
	public partial class Game1 : Game
	{
		void Reset( GameTime gameTime ){
			//Fade out
			if( Cutscenetimeline < 5 ){
				ScreenbgPositionX = 0;
				if( Cutscenetimeline > 1 && Screentransition < 255 ){
					Screentransition++;
					Screentransition++;
				}
				if( gameTime.TotalGameTime - previouscutsceneTime > cutsceneTime ){
					previouscutsceneTime = gameTime.TotalGameTime;
					Cutscenetimeline++;
				}
			}
			//Reset
			if( Cutscenetimeline == 5 ){
				for( int i = projectiles.Count - 1; i >= 0; i-- ){
					projectiles.RemoveAt(i);
				}
				for( int i = Enemyprojectiles.Count - 1; i >= 0; i-- ){
					Enemyprojectiles.RemoveAt(i);
				}
				for( int i = explosions.Count - 1; i >= 0; i-- ){
					explosions.RemoveAt(i);
				}
				for( int i = enemies.Count - 1; i >= 0; i-- ){
					enemies.RemoveAt(i);
				}
				player.Health = 38;
				player.PlayerAnimation.Position = new Vector2(480, 270);
				player.PlayerAnimation.Direction = 0;
				player.invincibilitycounter = 0;
				player.PlayerAnimation.Update(gameTime);
				//reset weapons and items
				{
					if( Dragonactive == 1 )
					{
						player.invincibility = 0;
						Dragonactive = 0;
						Itemuse = 0;
						playerMoveSpeed = 4;
						SbuttonTexture = hudswordTexture;
						Dragon.Position = new Vector2( -400, -400 );
						Dragon.Update(gameTime);
					}
					if( Kingactive == 1 )
					{
						player.invincibility = 0;
						Kingactive = 0;
						Itemuse = 0;
						playerMoveSpeed = 4;
						SbuttonTexture = hudswordTexture;
						King.Position = new Vector2( -400, -400 );
						King.Update(gameTime);
					}
					if( Arrowactive == 1 )
					{
						Arrowfire.FrameHeight = 1;
						Arrowfire.FrameWidth = 1;
						Arrowfire.Position = new Vector2( -400, -400 );
						Itemuse = 0;
						AbuttonTexture = spaceTexture;
						Arrowfiring = 0;
						Arrowactive = 0;
					}
					if( Thunderactive == 1 )
					{
						Itemuse = 0;
						AbuttonTexture = spaceTexture;
						Thunderactive = 0;
					}
					if( Gameoverstyle == 1 )
					{
						Itemuse = 0;
						AbuttonTexture = spaceTexture;
						Powerfield.FrameHeight = 1;
						Powerfield.FrameWidth = 1;
						Powerfield.Position = new Vector2( -400, -400 );
						Gameoverstyle = 0;
					}
					if( Windactive == 1 )
					{
						Animation smoke = new Animation();
						smoke.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0, 4);
						explosions.Add(smoke);
						Animation playeranimation = new Animation();
						playeranimation.Initialize(playerTexture, player.PlayerAnimation.Position, 16, 16, 2, 100, Color.White, 3f, true, 0, player.PlayerAnimation.Direction);
						player.PlayerAnimation = playeranimation;
						player.PlayerAnimation.Update(gameTime);
						Swordslash.Active = false;
						player.invincibility = 0;
						Windactive = 0;
						Itemuse = 0;
						playerMoveSpeed = 4;
						SbuttonTexture = hudswordTexture;
					}
					if( Spearactive == 1 )
					{
						Spearposition = new Vector2( -300, -300 );
						Itemuse = 0;
						AbuttonTexture = spaceTexture;
						Spearactive = 0;
					}
				}
				Powerfield.FrameHeight = 1;
				Powerfield.FrameWidth = 1;
				Powerfield.Position = new Vector2( -400, -400 );
				WeatherAnimation.Active = false;
				if( Level > 18 ){ Level = 19; }
				screen = blackscreen;
				Poweruporb = 0;
				player.invincibility = 0;
				player.PlayerAnimation.spriteStrip = player1Texture;
				Swordslash.Active = false;
				poweruptimer = 0;
				Bosswait = 0;
				player.Position = new Vector2( 480, 270 );
				Powerup.Position = new Vector2( -400, -400 );
				previouscutsceneTime = gameTime.TotalGameTime;
				previousBossmoveTime = gameTime.TotalGameTime;
				Cutscenetimeline = 0;
				StartupVerlauf = 0;
				Gamemode = 1;
			}
		}
		void Restart( GameTime gameTime ){
			//Restart
			if( Cutscenetimeline == 0 ){
				for( int i = projectiles.Count - 1; i >= 0; i-- ){
					projectiles.RemoveAt(i);
				}
				for( int i = Enemyprojectiles.Count - 1; i >= 0; i-- ){
					Enemyprojectiles.RemoveAt(i);
				}
				for( int i = explosions.Count - 1; i >= 0; i-- ){
					explosions.RemoveAt(i);
				}
				for( int i = enemies.Count - 1; i >= 0; i-- ){
					enemies.RemoveAt(i);
				}
				player.Health = 38;
				player.PlayerAnimation.Position = new Vector2(480, 270);
				player.PlayerAnimation.Direction = 0;
				player.invincibilitycounter = 0;
				player.PlayerAnimation.Update(gameTime);
				//reset weapons and items
				{
					if( Dragonactive == 1 )
					{
						player.invincibility = 0;
						Dragonactive = 0;
						Itemuse = 0;
						playerMoveSpeed = 4;
						SbuttonTexture = hudswordTexture;
						Dragon.Position = new Vector2( -400, -400 );
						Dragon.Update(gameTime);
					}
					if( Kingactive == 1 )
					{
						player.invincibility = 0;
						Kingactive = 0;
						Itemuse = 0;
						playerMoveSpeed = 4;
						SbuttonTexture = hudswordTexture;
						King.Position = new Vector2( -400, -400 );
						King.Update(gameTime);
					}
					if( Arrowactive == 1 )
					{
						Arrowfire.FrameHeight = 1;
						Arrowfire.FrameWidth = 1;
						Arrowfire.Position = new Vector2( -400, -400 );
						Itemuse = 0;
						AbuttonTexture = spaceTexture;
						Arrowfiring = 0;
						Arrowactive = 0;
					}
					if( Thunderactive == 1 )
					{
						Itemuse = 0;
						AbuttonTexture = spaceTexture;
						Thunderactive = 0;
					}
					if( Gameoverstyle == 1 )
					{
						Itemuse = 0;
						AbuttonTexture = spaceTexture;
						Powerfield.FrameHeight = 1;
						Powerfield.FrameWidth = 1;
						Powerfield.Position = new Vector2( -400, -400 );
						Gameoverstyle = 0;
					}
					if( Windactive == 1 )
					{
						Animation smoke = new Animation();
						smoke.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0, 4);
						explosions.Add(smoke);
						Animation playeranimation = new Animation();
						playeranimation.Initialize(playerTexture, player.PlayerAnimation.Position, 16, 16, 2, 100, Color.White, 3f, true, 0, player.PlayerAnimation.Direction);
						player.PlayerAnimation = playeranimation;
						player.PlayerAnimation.Update(gameTime);
						Swordslash.Active = false;
						player.invincibility = 0;
						Windactive = 0;
						Itemuse = 0;
						playerMoveSpeed = 4;
						SbuttonTexture = hudswordTexture;
					}
					if( Spearactive == 1 )
					{
						Spearposition = new Vector2( -300, -300 );
						Itemuse = 0;
						AbuttonTexture = spaceTexture;
						Spearactive = 0;
					}
				}
				Powerfield.FrameHeight = 1;
				Powerfield.FrameWidth = 1;
				Powerfield.Position = new Vector2( -400, -400 );
				WeatherAnimation.Active = false;
				Level = 0;
				screen = blackscreen;
				Poweruporb = 0;
				player.invincibility = 0;
				player.invincibilitycounter = 0;
				player.PlayerAnimation.spriteStrip = player1Texture;
				Swordslash.Active = false;
				poweruptimer = 0;
				Bosswait = 0;
				Boss = 0;
				chosenskin = 0;
				player.Position = new Vector2( 480, 270 );
				Powerup.Position = new Vector2( -400, -400 );
				previouscutsceneTime = gameTime.TotalGameTime;
				previousBossmoveTime = gameTime.TotalGameTime;
				Cutscenetimeline = 0;
				screenbg = titlescroll;
				Screenfill = 1;
				screencoverX = 1000;
				PlayMusic( titlemusic );
				screen = title;
				Animation handanimation = new Animation();
				handanimation.Initialize(hand, new Vector2(382, 385), 17, 17, 2, 150, Color.White, 3f, true, 0, 0);
				Cinematicanimation = handanimation;
				screen = menu;
				StartupVerlauf = 7;
				Gamemode = 0;
			}
		}
		void Pause( GameTime gameTime ){
			//Pause
			if( (currentKeyboardState.IsKeyDown( Keys.Enter ) && previousKeyboardState.IsKeyUp( Keys.Enter ) ) ||
				(currentGamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released) ){
				Screenfill = 0;
				Gamemode = 2;
			}
			//Restart
			if( (currentKeyboardState.IsKeyDown( Keys.Escape ) && previousKeyboardState.IsKeyUp( Keys.Escape ) ) ||
				(currentGamePadState.Buttons.Back == ButtonState.Pressed && previousGamePadState.Buttons.Back == ButtonState.Released) ){
				Cutscenetimeline = 0;
				Restart( gameTime );
			}
		}
		void Purchase( GameTime gameTime ){
			if( !Guide.IsTrialMode ){
				if( Level == 9 ){
					//BlackSplash
					previouscutsceneTime = gameTime.TotalGameTime;
					Cutscenetimeline = 0;
					Gamemode = 1;
				}
				else {
					//Skip
					StartupVerlauf = 10;
					Gamemode = 0;
				}
			}
			if( (currentKeyboardState.IsKeyDown( Keys.Enter ) && previousKeyboardState.IsKeyUp( Keys.Enter ) ) ||
				(currentGamePadState.Buttons.Y == ButtonState.Pressed && previousGamePadState.Buttons.Y == ButtonState.Released) ){
				var signedInGamer = Gamer.SignedInGamers[controllingPlayer];

				// If it's null or not signed in to Live, call ShowSignIn, which will
				// display the guide.
				if (signedInGamer == null || !signedInGamer.IsSignedInToLive)
				{
					Guide.ShowSignIn(1, true);
				}

				// Otherwise, check to see if this player can use the marketplace;
				// if so, show it. If not, display an alert.
				else
				{
					if (signedInGamer.Privileges.AllowPurchaseContent)
					{
						Guide.ShowMarketplace(controllingPlayer);
					}
					else
					{
						Purchasescreen = Nopescreen;
					}
				}

			}
			if( (currentKeyboardState.IsKeyDown( Keys.Escape ) && previousKeyboardState.IsKeyUp( Keys.Escape ) ) ||
				(currentGamePadState.Buttons.Back == ButtonState.Pressed && previousGamePadState.Buttons.Back == ButtonState.Released) ||
				(currentGamePadState.Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released) ){
				if( Level == 9 ){
					//Restart
					Cutscenetimeline = 0;
					Restart( gameTime );
				}
				else {
					//Skip
					StartupVerlauf = 10;
					Gamemode = 0;
				}
			}
		}
		void PlayMusic( Song song ){
			// Due to the way the MediaPlayer plays music,
			// we have to catch the exception. Music will play when the game is not tethered
			try
			{
				// Play the music
				MediaPlayer.Play( song );
				MediaPlayer.IsRepeating = true;
			}
			catch { }
		}
		void StopMusic( Song song ){
			// Due to the way the MediaPlayer plays music,
			// we have to catch the exception. Music will play when the game is not tethered
			try
			{
				// Stop the music
				MediaPlayer.Stop();
				MediaPlayer.IsRepeating = false;
			}
			catch { }
		}
		void MinigameKing( GameTime gameTime ){
			//MultiPlayerStart
			if( minigamekingstart == 0 ){
				mainBackground = minigamekingbgTexture;
				secondTopground = world3top;
				mainTopground = world3top;
				Animation player1king = new Animation();
				player1king.Initialize(player1idleTexture, new Vector2( 280, 320), 48, 68, 2, 200, Color.White, 3f, true, 0, 5);
				Kingplayer1 = player1king;
				Animation player1swordking = new Animation();
				player1swordking.Initialize(player1swordidleTexture, new Vector2( 280, 320), 103, 110, 2, 200, Color.White, 3f, true, 0, 5);
				Swordplayer1 = player1swordking;
				Animation player2king = new Animation();
				player2king.Initialize(player2idleTexture, new Vector2( 680, 320), 48, 68, 2, 200, Color.White, 3f, true, 0, 5);
				Kingplayer2 = player2king;
				Animation player2swordking = new Animation();
				player2swordking.Initialize(player2swordidleTexture, new Vector2( 680, 320), 103, 110, 2, 200, Color.White, 3f, true, 0, 5);
				Swordplayer2 = player2swordking;
				minigamekingstart = 1;
			}
			//Move Player 1
			if( ( currentKeyboardState.IsKeyDown( Keys.A ) && player1aktion != 1 ) ||
				currentGamePadState.DPad.Left == ButtonState.Pressed ){
				if( previousKeyboardState.IsKeyUp( Keys.A ) ){
					Kingplayer1.spriteStrip = player1walkingTexture;
					Kingplayer1.frameTime = 50;
					Kingplayer1.frameCount = 8;
					Kingplayer1.frameStart = 0;
					Kingplayer1.Direction = 6;
				}
				Kingplayer1.Position.X -= 2;
			}
			if( ( currentKeyboardState.IsKeyDown( Keys.D ) && player1aktion != 1 ) ||
				currentGamePadState.DPad.Right == ButtonState.Pressed ){
				if( previousKeyboardState.IsKeyUp( Keys.D ) ){
					Kingplayer1.spriteStrip = player1walkingTexture;
					Kingplayer1.frameTime = 50;
					Kingplayer1.frameCount = 8;
					Kingplayer1.frameStart = 0;
					Kingplayer1.Direction = 6;
				}
				if( Kingplayer1.Position.X < Kingplayer2.Position.X - 64 - 8 )Kingplayer1.Position.X += 2;
			}
			if( ( currentKeyboardState.IsKeyUp( Keys.D ) && currentKeyboardState.IsKeyUp( Keys.A ) && previousKeyboardState.IsKeyDown( Keys.A ) && player1aktion !=1 ) ||
				(currentKeyboardState.IsKeyUp( Keys.D ) && currentKeyboardState.IsKeyUp( Keys.A ) && previousKeyboardState.IsKeyDown( Keys.D ) && player1aktion !=1 )
			){
				Kingplayer1.spriteStrip = player1idleTexture;
				Kingplayer1.frameTime = 200;
				Kingplayer1.frameCount = 2;
				Kingplayer1.frameStart = 0;
				Kingplayer1.Direction = 7;
			}
			//Attack
			if( currentKeyboardState.IsKeyDown( Keys.F ) && previousKeyboardState.IsKeyUp( Keys.F ) && player1aktion == 0 ){
				player1aktion = 1;
				player1attackstatus = 1;
				previousplayer1Time = gameTime.TotalGameTime;
				previousplayer1HalfTime = gameTime.TotalGameTime;
				Kingplayer1.spriteStrip = player1attack1Texture;
				Kingplayer1.frameTime = 100;
				Kingplayer1.frameCount = 2;
				Kingplayer1.frameStart = 0;
				Kingplayer1.Direction = 8;
				Kingplayer1.elapsedTime = 0;
				Swordplayer1.spriteStrip = player1swordattack1Texture;
				Swordplayer1.frameTime = 100;
				Swordplayer1.frameCount = 2;
				Swordplayer1.frameStart = 0;
				Swordplayer1.Direction = 8;
				Swordplayer1.elapsedTime = 0;
			}
			if( player1aktion == 1 ){
				if( gameTime.TotalGameTime - previousplayer1Time > player1Time ){
					Swordplayer1.spriteStrip = player1swordidleTexture;
					Swordplayer1.frameTime = 200;
					Swordplayer1.frameCount = 2;
					Swordplayer1.frameStart = 0;
					Swordplayer1.Direction = 9;
					if( currentKeyboardState.IsKeyUp( Keys.D ) && currentKeyboardState.IsKeyUp( Keys.A ) ){
						Kingplayer1.spriteStrip = player1idleTexture;
						Kingplayer1.frameTime = 200;
						Kingplayer1.frameCount = 2;
						Kingplayer1.frameStart = 0;
						Kingplayer1.Direction = 9;
					}
					else {
						Kingplayer1.spriteStrip = player1walkingTexture;
						Kingplayer1.frameTime = 50;
						Kingplayer1.frameCount = 8;
						Kingplayer1.frameStart = 0;
						Kingplayer1.Direction = 6;
					}
					player1attackstatus = 0;
					previousplayer1Time = gameTime.TotalGameTime;
					player1aktion = 2;
				}
				//Blood player 2
				if( gameTime.TotalGameTime - previousplayer1HalfTime > player1HalfTime ){
					if( player1attackstatus != player2defensestatus && Kingplayer2.Position.X < Kingplayer1.Position.X + 64 + 40 ){
						Animation blood = new Animation();
						blood.Initialize(bloodTexture, new Vector2(Kingplayer2.Position.X, Kingplayer2.Position.Y - 68 ), 24, 20, 4, 50, Color.White, 3f, false, 0, 5);
						explosions.Add(blood);
					}
					previousplayer1HalfTime = gameTime.TotalGameTime;
				}
			}
			if( player1aktion == 2 ){
				if( gameTime.TotalGameTime - previousplayer1Time > player1Time ){
					player1aktion = 0;
				}
			}

			//Move Player 2
			if( ( currentKeyboardState.IsKeyDown( Keys.Left ) && player2aktion != 1 ) ||
				currentGamePadState.DPad.Left == ButtonState.Pressed ){
				if( previousKeyboardState.IsKeyUp( Keys.Left ) ){
					Kingplayer2.spriteStrip = player2walkingTexture;
					Kingplayer2.frameTime = 50;
					Kingplayer2.frameCount = 8;
					Kingplayer2.frameStart = 0;
					Kingplayer2.Direction = 6;
				}
				if( Kingplayer2.Position.X > Kingplayer1.Position.X + 64 + 8 )Kingplayer2.Position.X -= 2;
			}
			if( ( currentKeyboardState.IsKeyDown( Keys.Right ) && player2aktion != 1 ) ||
				currentGamePadState.DPad.Right == ButtonState.Pressed ){
				if( previousKeyboardState.IsKeyUp( Keys.Right ) ){
					Kingplayer2.spriteStrip = player2walkingTexture;
					Kingplayer2.frameTime = 50;
					Kingplayer2.frameCount = 8;
					Kingplayer2.frameStart = 0;
					Kingplayer2.Direction = 6;
				}
				Kingplayer2.Position.X += 2;
			}
			if( ( currentKeyboardState.IsKeyUp( Keys.Right ) && currentKeyboardState.IsKeyUp( Keys.Left ) && previousKeyboardState.IsKeyDown( Keys.Left ) && player2aktion !=1 ) ||
				(currentKeyboardState.IsKeyUp( Keys.Right ) && currentKeyboardState.IsKeyUp( Keys.Left ) && previousKeyboardState.IsKeyDown( Keys.Right ) && player2aktion !=1 )
			){
				Kingplayer2.spriteStrip = player2idleTexture;
				Kingplayer2.frameTime = 200;
				Kingplayer2.frameCount = 2;
				Kingplayer2.frameStart = 0;
				Kingplayer2.Direction = 7;
			}
			//Attack
			if( currentKeyboardState.IsKeyDown( Keys.Delete ) && previousKeyboardState.IsKeyUp( Keys.Delete ) && player2aktion == 0 ){
				player2aktion = 1;
				player2attackstatus = 1;
				previousplayer2Time = gameTime.TotalGameTime;
				previousplayer2HalfTime = gameTime.TotalGameTime;
				Kingplayer2.spriteStrip = player2attack1Texture;
				Kingplayer2.frameTime = 100;
				Kingplayer2.frameCount = 2;
				Kingplayer2.frameStart = 0;
				Kingplayer2.Direction = 8;
				Kingplayer2.elapsedTime = 0;
				Swordplayer2.spriteStrip = player2swordattack1Texture;
				Swordplayer2.frameTime = 100;
				Swordplayer2.frameCount = 2;
				Swordplayer2.frameStart = 0;
				Swordplayer2.Direction = 8;
				Swordplayer2.elapsedTime = 0;
			}
			if( player2aktion == 1 ){
				if( gameTime.TotalGameTime - previousplayer2Time > player2Time ){
					Swordplayer2.spriteStrip = player2swordidleTexture;
					Swordplayer2.frameTime = 200;
					Swordplayer2.frameCount = 2;
					Swordplayer2.frameStart = 0;
					Swordplayer2.Direction = 9;
					if( currentKeyboardState.IsKeyUp( Keys.Right ) && currentKeyboardState.IsKeyUp( Keys.Left ) ){
						Kingplayer2.spriteStrip = player2idleTexture;
						Kingplayer2.frameTime = 200;
						Kingplayer2.frameCount = 2;
						Kingplayer2.frameStart = 0;
						Kingplayer2.Direction = 9;
					}
					else {
						Kingplayer2.spriteStrip = player2walkingTexture;
						Kingplayer2.frameTime = 50;
						Kingplayer2.frameCount = 8;
						Kingplayer2.frameStart = 0;
						Kingplayer2.Direction = 6;
					}
					player2attackstatus = 0;
					previousplayer2Time = gameTime.TotalGameTime;
					player2aktion = 2;
				}
				//Blood player 1
				if( gameTime.TotalGameTime - previousplayer2HalfTime > player2HalfTime ){
					if( player2attackstatus != player1defensestatus && Kingplayer1.Position.X > Kingplayer2.Position.X - 64 - 40 ){
						Animation blood = new Animation();
						blood.Initialize(bloodTexture, new Vector2(Kingplayer1.Position.X, Kingplayer1.Position.Y - 68 ), 24, 20, 4, 50, Color.White, 3f, false, 0, 5);
						explosions.Add(blood);
					}
					previousplayer2HalfTime = gameTime.TotalGameTime;
				}
			}
			if( player2aktion == 2 ){
				if( gameTime.TotalGameTime - previousplayer2Time > player2Time ){
					player2aktion = 0;
				}
			}

			//Explosions
#region
			//explode particle
			UpdateExplosions( gameTime );
#endregion

			//Update Player 1
			Kingplayer1.Update( gameTime );
			//Update Player 1 Sword
			Swordplayer1.Position = Kingplayer1.Position;
			Swordplayer1.Position.X -= 8;
			Swordplayer1.Update( gameTime );

			//Update Player 2
			Kingplayer2.Update( gameTime );
			//Update Player 2 Sword
			Swordplayer2.Position = Kingplayer2.Position;
			Swordplayer2.Position.X += 7;
			Swordplayer2.Update( gameTime );
		}
	}
}
