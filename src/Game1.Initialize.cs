using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace raadx
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Game
    {
        // Diese Variable ist eine der wichtigsten im Programm, hier ist alles im Überblick, was auf dem Bildschirm angezeigt wird
        // This variable is one of the most important in the program, here is everything that is displayed on the screen

        int Gamemode = 0;
        int Level = 0;

        /// <summary>
        /// The constant 0 converts implicitly to the enum and stands for PlayerIndex.One.
        /// </summary>
        PlayerIndex controllingPlayer = 0;
        int Hunderter = 2;
        int Zehner = 0;
        int Einer = 0;
        int ScreenbgPositionX = 0;
        int screencoverX = 0;
        int Screenfill = 1;
        int Screentransition = 0;
        int StartupVerlauf = 0;
        int Cutscenetimeline = 0;
        int timetravel = 0;
        float RotationAngle = 0;

        int Poweruporb = 0;
        int LastPowerup = 0;
        int Itemuse = 0;
        int Arrowactive = 0;
        int Thunderactive = 0;
        int Gameoverstyle = 0;
        int Spearactive = 0;
        int Spearusing = 0;
        int poweruptimer = 0;
        int Dragonactive = 0;
        int Kingactive = 0;
        int Windactive = 0;
        float Windspeed = 0;
        int swordslashes = 0;
        int slashhitable = 0;
        int slashrecovery = 0;
        int chosenskin = 0;
        int shadowpower = 50;
        int Weather = 0;
        int WaterX = 0;
        int People1Y = -180;
        int People2Y = 0;
        int Car1Y = 180;
        int Car2Y = 700;
        int spawntickets = 0;
        int boss5bodyX = 0;
        int boss5bodyactive = 0;
        int boss6mode = 0;
        int finalbossintroY = -200;

        int Boss = 0;
        int Bosswait = 0;
        int BossMoveY = 0;
        int BossMoveX = 0;

        int Arrowfiring = 0;

        int minigamekingstart = 0;
        int player1attackstatus = 0;
        int player1defensestatus = 0;
        int player1aktion = 0;
        int player2attackstatus = 0;
        int player2defensestatus = 0;
        int player2aktion = 0;

        /// <summary>
        /// These two progress values start at -1, unlike the other counters, which start at 0.
        /// </summary>
        int AvoidMinigameVerlauf = -1;
        int AvoidPaperCount = 0;
        int AvoidScreenTrans = 0;

        int RPGMinigameVerlauf = -1;
        int RPGMinigameWorld = 0;
        int RPGRandomencounter = 0;
        int RPGOrbCount = 0;
        int RPGMonsterX = 324;
        int RPGMonsterHP = 3;
        int RPGXP = 0;
        int AttackAnimation = 0;

        public Game1()
        {
            // Grundlagen für XNA vorbereiten
            // Foundations for XNA Prepare
            graphics = new GraphicsDeviceManager(this);
            // Content.Load resolves asset names relative to this folder.
            Content.RootDirectory = "Content";

            // Erstellt das Gamer-Dienste-Komponente
            // creates the gamer services component
            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary> 

        protected override void Initialize()
        {
            // Setzt die Auflösung fest
            // Sets the resolution fixed

            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            // Without this call the preferred size stays pending, and the device, and with it the
            // render target below, keeps the old back buffer size.
            graphics.ApplyChanges();

            // Must follow ApplyChanges: the target takes its size from the presentation
            // parameters, so it is 1280×720 only once the new back buffer is in place. It has no
            // mipmaps and a 16-bit depth buffer.
            renderTarget = new RenderTarget2D(GraphicsDevice,
                    GraphicsDevice.PresentationParameters.BackBufferWidth,
                    GraphicsDevice.PresentationParameters.BackBufferHeight,
                    false,
                    SurfaceFormat.Color,
                    DepthFormat.Depth16);

            player = new Player();

            // Initialisiert den Zeiger auf die letzte Zeit
            // Initializes the pointer to the last time

            cutsceneTime = TimeSpan.FromSeconds(1.0f);
            // Each timer here pairs an interval with a "previous" time. All "previous" values
            // start at zero, before any game time has passed.
            previouscutsceneTime = TimeSpan.Zero;

            // Initialisiert den Zeiger auf die letzte Zeit
            // Initializes the pointer to the last time

            SlashTime = TimeSpan.FromSeconds(0.3f);
            previousSlashTime = TimeSpan.Zero;

            // At XNA's default 60 updates per second, the 0.075 s hit window spans about 4.5
            // updates and the 0.3 s slash interval 18.
            SlashHitableTime = TimeSpan.FromSeconds(0.075f);
            previousSlashHitableTime = TimeSpan.Zero;

            // Gibt die Geschwindigkeit des Spielers vor
            // sets the speed of the player

            playerMoveSpeed = 4.0f;

            // Die Wartezeit, nach der die Schattenkraft abnimmt
            // The waiting time, after which the shadow power decreases

            WindshadowTime = TimeSpan.FromSeconds(0.1f);
            previousWindshadowTime = TimeSpan.Zero;

            // Initialisiert ein Enemy
            // Initialize a Enemy

            enemies = new List<Enemy>();

            // Der Zeiger auf die Zeit, an dem das letzte Gegner erschienen ist
            // The pointer to the time at which the last enemy appeared

            enemySpawnTime = TimeSpan.FromSeconds(0.6f);
            // 0.6 s is 36 updates at the default 60 per second.
            previousSpawnTime = TimeSpan.Zero;

            // Wartezeit zum Bewegen des Endbosses
            // Waittime for moving the final boss

            BossmoveTime = TimeSpan.FromSeconds(1.0f);
            previousBossmoveTime = TimeSpan.Zero;

            // Wartezeit bis der Endboss einen Stein wirft
            // Waittime until the final boss throws a rock

            FinalBossthrowTime = TimeSpan.FromSeconds(0.5f);
            previousFinalBossthrowTime = TimeSpan.Zero;

            // Wartezeit bis der Speer auftaucht
            // Waittime until the spear appears

            SpearusingTime = TimeSpan.FromSeconds(0.5f);
            previousSpearusingTime = TimeSpan.Zero;

            // Die Wartezeit, nach der die neue Kraft einsatzbereit ist.
            // The waiting time, after which the new force is operational.

            PowerupTime = TimeSpan.FromSeconds(4.0f);
            previousPowerupTime = TimeSpan.Zero;

            rockTime = TimeSpan.FromSeconds(3.0f);
            previousrockTime = TimeSpan.Zero;

            WaterchangeTime = TimeSpan.FromSeconds(2.0f);
            previousWaterchangeTime = TimeSpan.Zero;

            WatersplashTime = TimeSpan.FromSeconds(0.05f);
            previousWatersplashTime = TimeSpan.Zero;

            RainchangeTime = TimeSpan.FromSeconds(0.5f);
            previousRainchangeTime = TimeSpan.Zero;

            // instantiating the Random object
            // Instantiating the random object

            random = new Random();

            // Instantiate list of projectiles
            // Instanziiert eine Liste von Projektilen

            projectiles = new List<Projectile>();
            Enemyprojectiles = new List<Enemyprojectile>();

            // Wartezeit bis zum Schuss der Kanone
            // Waiting time until the shot of the cannon

            cannonballTime = TimeSpan.FromSeconds(0.5f);
            previouscannonballTime = TimeSpan.Zero;

            fireTime = TimeSpan.FromSeconds(0.15f);
            dragonfireTime = TimeSpan.FromSeconds(0.05f);

            // Explosionen
            // explosions

            explosions = new List<Animation>();

            // Die Wartezeiten bis zum nächsten Angriff der Kraft des 1. Spielers 

            player1Time = TimeSpan.FromSeconds(0.2525f);
            // 0.2525 s is roughly 15 updates at the default 60 per second.
            previousplayer1Time = TimeSpan.Zero;

            // Die Wartezeiten bis zum nächsten Angriff der Kraft des 2. Spielers 

            player2Time = TimeSpan.FromSeconds(0.2525f);
            previousplayer2Time = TimeSpan.Zero;

            // Wartezeiten während eines 1-Sekunden-Wechsels beim 1. und 2. Spieler
            // bis zum nächsten Angriff der Kraft
            // Waittimes during a 1 second switch at 1st and 2nd player until the next attack of the force

            player1HalfTime = TimeSpan.FromSeconds(0.12675f);
            // TimeSpan.FromSeconds rounds to whole milliseconds, so 0.12675 s becomes 127 ms,
            // about half of the 0.2525 s interval above.
            previousplayer1HalfTime = TimeSpan.Zero;

            player2HalfTime = TimeSpan.FromSeconds(0.12675f);
            previousplayer2HalfTime = TimeSpan.Zero;

            tiles = new List<Tiles>();

            // Die Wartezeit des Aktionswechsels
            // The waiting time of the action change

            ItTime = TimeSpan.FromSeconds(4.5f);
            previousItTime = TimeSpan.Zero;

            // Comes last because base.Initialize also initializes the gamer services component and
            // then runs LoadContent, so everything created above already exists by then.
            base.Initialize();
        }
    }
}
