/*
 * Loads the game's textures, sound effects and songs through the ContentManager and stores each in
 * a field of the partial Game1 class, then builds the Animation objects that wrap some of those
 * textures. Many fields without a number in their name, such as screen, Credits, powerlightTexture
 * or RPGHPTexture, are set here to one of the variants loaded just before them. That way they hold
 * a texture from the start and can be switched later by reassigning a reference instead of loading
 * again. Order matters in a few places. Each Animation is initialized only after its texture field
 * is assigned, and the sword slash reads the player's direction, so it has to come after
 * player.Initialize.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace raadx
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// XNA's Game calls this override during startup, before the first Update or Draw, so the
        /// fields assigned here are in place when those run. If an asset is missing or cannot be
        /// read, Content.Load throws a ContentLoadException. Loading then stops at that line, and
        /// this method assigns none of the fields after it.
        /// </summary>
        protected override void LoadContent()
        {

            // The SpriteBatch is bound to the GraphicsDevice, which the framework has already
            // created by the time LoadContent runs, so this line cannot move earlier into the
            // constructor.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // A local variable. It is handed to player.Initialize below, and this method stores it
            // in no field of its own.
            Animation playerAnimation = new Animation();

            // ContentManager caches assets by name. Loading "character/player" again for
            // player1Texture, and later for normalskin1Texture, returns the same Texture2D
            // instance, so all three fields refer to one object, and Content.Unload would dispose
            // it for all of them.
            playerTexture = Content.Load<Texture2D>("character/player");
            player1Texture = Content.Load<Texture2D>("character/player");
            player2Texture = Content.Load<Texture2D>("character/player2");
            // playerarrowTexture has to be assigned here because the Arrowfire animation further
            // down is initialized with it.
            playerarrowTexture = Content.Load<Texture2D>("character/playerarrow");

            // swordTexture and sword1Texture both load "weapon/sword1", so through the content
            // cache they are one instance. swordTexture is the one passed to the Swordslash
            // animation.
            swordTexture = Content.Load<Texture2D>("weapon/sword1");
            sword1Texture = Content.Load<Texture2D>("weapon/sword1");
            sword2Texture = Content.Load<Texture2D>("weapon/sword2");
            sword3Texture = Content.Load<Texture2D>("weapon/sword3");

            // Built from playerTexture, which was loaded just above, before the player receives
            // it. Several animations below repeat the same tail of arguments (Color.White, 3f, a
            // bool and two integers), so a change meant for all of them has to be made at each
            // call.
            playerAnimation.Initialize(playerTexture, Vector2.Zero, 16, 16, 2, 100, Color.White, 3f, true, 0, 0);

            // (480, 270) is exactly half of 960 by 540. Whether that is the middle of the view
            // depends on the back buffer size, which this method does not set.
            Vector2 playerPosition = new Vector2(480, 270);

            // Has to follow the playerAnimation setup above. It also has to come before the
            // Swordslash initialization, which reads player.PlayerAnimation.Direction.
            player.Initialize(playerAnimation, playerPosition);

            // The normal skin set reloads the player assets. Through the content cache these are
            // the same instances as player1Texture, player2Texture and playerarrowTexture, so
            // choosing the normal skin later loads nothing new.
            normalskin1Texture = Content.Load<Texture2D>("character/player");
            normalskin2Texture = Content.Load<Texture2D>("character/player2");
            normalarrowTexture = Content.Load<Texture2D>("character/playerarrow");
         
            // Each skin group below has the same shape as the normal set: two body textures and
            // one arrow texture under "skins/". Adding a skin in that shape means three new fields
            // and three loads here.
            wolfskin1Texture = Content.Load<Texture2D>("skins/wolfskin");
            wolfskin2Texture = Content.Load<Texture2D>("skins/wolfskin2");
            wolfarrowTexture = Content.Load<Texture2D>("skins/wolfarrow");

            retroskin1Texture = Content.Load<Texture2D>("skins/retroskin");
            retroskin2Texture = Content.Load<Texture2D>("skins/retroskin2");
            retroarrowTexture = Content.Load<Texture2D>("skins/retroskinarrow");

            knightskin1Texture = Content.Load<Texture2D>("skins/knightskin");
            knightskin2Texture = Content.Load<Texture2D>("skins/knightskin2");
            knightarrowTexture = Content.Load<Texture2D>("skins/knightarrow");

        rpgskin1Texture = Content.Load<Texture2D>("skins/rpgskin");
        rpgskin2Texture = Content.Load<Texture2D>("skins/rpgskin2");
        rpgarrowTexture = Content.Load<Texture2D>("skins/rpgarrow");

            draculaskin1Texture = Content.Load<Texture2D>("skins/draculaskin");
            draculaskin2Texture = Content.Load<Texture2D>("skins/draculaskin2");
            draculaarrowTexture = Content.Load<Texture2D>("skins/draculaarrow");

            // HUD images. hudswordTexture is reused below as the starting S button image.
            hudTexture = Content.Load<Texture2D>("hud/hudxbox");
            healthbarTexture = Content.Load<Texture2D>("hud/healthbar");
            hudswordTexture = Content.Load<Texture2D>("hud/hudsword");
            hudkingswordTexture = Content.Load<Texture2D>("hud/hudkingsword");
            hudfireTexture = Content.Load<Texture2D>("hud/hudfire");
            hudbowTexture = Content.Load<Texture2D>("hud/hudbow");
            hudboltTexture = Content.Load<Texture2D>("hud/hudbolt");
            hudspearTexture = Content.Load<Texture2D>("hud/hudspear");
            // spaceTexture is used twice more below without another load: as the starting A button
            // image, and as the texture given to the Powerfield animation.
            spaceTexture = Content.Load<Texture2D>("hud/space");
            sparkTexture = Content.Load<Texture2D>("misc/spark");

            //buttonspells
            AbuttonTexture = spaceTexture;
            // Like the A slot above, this slot is a plain reference to a texture already loaded.
            // Reassigning either slot later only changes which image is used and never reloads
            // anything.
            SbuttonTexture = hudswordTexture;
            ButtonSpark = new Animation();
            // This and Swordslash are the only two animations in this method that pass false for
            // the boolean argument; every other one passes true.
            ButtonSpark.Initialize(sparkTexture, new Vector2(-200, -300), 27, 27, 2, 200, Color.White, 3f, false, 0, 5);

            
            // One image per decimal digit, 0 through 9, kept in ten separate fields rather than an
            // array. Code that turns a number into a digit image has to map each value to its
            // field by hand.
            Zahl0 = Content.Load<Texture2D>("hud/0");
            Zahl1 = Content.Load<Texture2D>("hud/1");
            Zahl2 = Content.Load<Texture2D>("hud/2");
            Zahl3 = Content.Load<Texture2D>("hud/3");
            Zahl4 = Content.Load<Texture2D>("hud/4");
            Zahl5 = Content.Load<Texture2D>("hud/5");
            Zahl6 = Content.Load<Texture2D>("hud/6");
            Zahl7 = Content.Load<Texture2D>("hud/7");
            Zahl8 = Content.Load<Texture2D>("hud/8");
            Zahl9 = Content.Load<Texture2D>("hud/9");
            // All three slots start on the "hud/0" image, so they show zeros until other code
            // assigns a different digit texture.
            HunderterTexture = Zahl0;
            ZehnerTexture = Zahl0;
            EinerTexture = Zahl0;

            // Seven credits pages, each in its own field. The Credits texture field is a different
            // member from the Song field credits loaded in the microrpg block, because C# names
            // are case-sensitive.
            Credits1 = Content.Load<Texture2D>("cutscene/credits1");
            Credits2 = Content.Load<Texture2D>("cutscene/credits2");
            Credits3 = Content.Load<Texture2D>("cutscene/credits3");
            Credits4 = Content.Load<Texture2D>("cutscene/credits4");
            Credits5 = Content.Load<Texture2D>("cutscene/credits5");
            Credits6 = Content.Load<Texture2D>("cutscene/credits6");
            Credits7 = Content.Load<Texture2D>("cutscene/credits7");
            // Credits starts on the first page. Moving through the pages means reassigning this
            // field to Credits2 through Credits7.
            Credits = Credits1;

            Nopescreen = Content.Load<Texture2D>("cutscene/nopescreen");

            // Only "purchasescreen2" is loaded here. Purchasescreen starts as the same object as
            // Buyscreen, so the two fields hold one texture until Purchasescreen is reassigned.
            Buyscreen = Content.Load<Texture2D>("cutscene/purchasescreen2");
            Purchasescreen = Buyscreen;

            //MENU
            title = Content.Load<Texture2D>("cutscene/raartitle");
            menu = Content.Load<Texture2D>("cutscene/raarmenu");

            hand = Content.Load<Texture2D>("cutscene/hand");
            minigamemenu = Content.Load<Texture2D>("cutscene/minigamemenu");
            minigameanzeige1 = Content.Load<Texture2D>("cutscene/minigameanzeige1");
            minigameanzeige2 = Content.Load<Texture2D>("cutscene/minigameanzeige2");
            // minigameanzeige starts on the first of its two variants.
            minigameanzeige = minigameanzeige1;

            map = Content.Load<Texture2D>("cutscene/map");

            // screen starts as the title image and screenbg as titlescroll, so these fields hold
            // the title pair before any other screen is chosen.
            screen = title;
            titlescroll = Content.Load<Texture2D>("cutscene/titlescroll");
            screenbg = titlescroll;

            victoryscreen = Content.Load<Texture2D>("cutscene/victoryscreen");
            defeatscreen = Content.Load<Texture2D>("cutscene/defeatscreen");
            blackscreen = Content.Load<Texture2D>("cutscene/blackscreen");
            Balken = Content.Load<Texture2D>("cutscene/balken");

            //Level3
            talebegin = Content.Load<Texture2D>("cutscene/talebegin");
            talefuture = Content.Load<Texture2D>("cutscene/talefuture");
            cloudsbg = Content.Load<Texture2D>("cutscene/cloudsbg");
            zeppelin = Content.Load<Texture2D>("cutscene/zeppelin");
            zeppelinshadow = Content.Load<Texture2D>("cutscene/zeppelinshadow");
            zeppelinarmy = Content.Load<Texture2D>("cutscene/zeppelinarmy");
            // screencover reuses blackscreen instead of loading it again, so both fields point at
            // one texture until screencover is reassigned.
            screencover = blackscreen;
            airship = Content.Load<Texture2D>("character/airship");
            airshipexplode = Content.Load<Texture2D>("cutscene/aircraftexplode");
            badguy = Content.Load<Texture2D>("character/badguy");

            Cinematicanimation = new Animation();
            // Uses airship, which is assigned a few lines above. Moving this call before that load
            // would pass airship before this method has set it. Both coordinates of the vector are
            // negative.
            Cinematicanimation.Initialize(airship, new Vector2(-400, -400), 48, 24, 2, 100, Color.White, 3f, true, 0, 0);
            
            //pausescreen
            pausescreen = Content.Load<Texture2D>("cutscene/pausescreen");

            //thankyouscreen
            thankyouscreen = Content.Load<Texture2D>("cutscene/thankyou");

            linksscreen = Content.Load<Texture2D>("cutscene/links");

            //cutscenelevel3
            cutscenelevel3screen = Content.Load<Texture2D>("cutscene/cutscenelevel3");

            //cutscenelevel4
            cutscenelevel4screen = Content.Load<Texture2D>("cutscene/cutscenelevel4");

            //cutscenelevel5
            cutscenelevel5screen = Content.Load<Texture2D>("cutscene/cutscenelevel5");

            //cutscenelevel7
            cutscenelevel7screen = Content.Load<Texture2D>("cutscene/cutscenelevel7");
            cutscenelevel7spacescreen = Content.Load<Texture2D>("cutscene/cutscenelevel7space");

            //extraCUTSCENES and SPLASHSCREEN

            splash = Content.Load<Texture2D>("cutscene/splash");
            microhero = Content.Load<Texture2D>("cutscene/microhero");

            badguyfloating = Content.Load<Texture2D>("cutscene/badguyfloating");
            energycharge = Content.Load<Texture2D>("cutscene/energycharge");

            whitescreen = Content.Load<Texture2D>("cutscene/whitescreen");
            badguydone = Content.Load<Texture2D>("cutscene/badguydone");

            meli = Content.Load<Texture2D>("cutscene/meli");

            earthcrystalTexture = Content.Load<Texture2D>("cutscene/earthcrystal"); //8
            earthguardian = Content.Load<Texture2D>("cutscene/earthguardian");

            earthcrystal = new Animation();
            // This is the only animation here whose fifth argument is 8; every other call passes
            // 2. The 8 agrees with the note on the earthcrystalTexture load.
            earthcrystal.Initialize(earthcrystalTexture, new Vector2(-400, -400), 16, 16, 8, 200, Color.White, 3f, true, 0, 5);

            lastscenescreen = Content.Load<Texture2D>("cutscene/lastscene");
            timetraveltexture = Content.Load<Texture2D>("cutscene/timetravelcutscene");
            caldadexlogo = Content.Load<Texture2D>("cutscene/caldadexlogo");

            skinscreen = Content.Load<Texture2D>("cutscene/skinscreen");

            //ITEM and MISC

            obtainedmessage = Content.Load<Texture2D>("misc/obtainedweapon");

            powerupsTexture = Content.Load<Texture2D>("item/powerups");
            Powerup = new Animation();
            // The powerups texture is wrapped in a single Animation, Powerup, rather than stored
            // alone. The texture field stays available for other uses.
            Powerup.Initialize(powerupsTexture, new Vector2(-400, -400), 17, 17, 2, 200, Color.White, 3f, true, 0, 4);
            SmokecloudTexture = Content.Load<Texture2D>("misc/transmoke");
            ThunderstruckTexture = Content.Load<Texture2D>("misc/thunderstruck");
            
            Powerfield = new Animation();
            // Powerfield is built on spaceTexture at Vector2.Zero and passes 1, 1 where the other
            // animations pass larger pairs such as 16, 16 or 95, 67.
            Powerfield.Initialize(spaceTexture,Vector2.Zero, 1, 1, 2, 200, Color.White, 3f, true, 0, 4);

            HealingTexture = Content.Load<Texture2D>("misc/healing");

            //powerlights
            powerlight1Texture = Content.Load<Texture2D>("hud/powerlight1");
            powerlight2Texture = Content.Load<Texture2D>("hud/powerlight2");
            powerlight3Texture = Content.Load<Texture2D>("hud/powerlight3");
            // powerlightTexture starts on the first of the three powerlight images. Changing it
            // means reassigning it to powerlight2Texture or powerlight3Texture.
            powerlightTexture = powerlight1Texture;

            
            GameoverstyleTexture = Content.Load<Texture2D>("item/gameoverstyle");
            SpearTexture = Content.Load<Texture2D>("item/spear");

            Arrowfire = new Animation();
            // Depends on playerarrowTexture from the top of the method, not on any of the skin
            // arrow textures loaded later.
            Arrowfire.Initialize(playerarrowTexture, new Vector2(-200, -200), 16, 16, 2, 100, Color.White, 3f, true, 0, 0);

            Dragon = new Animation();

            dragonTexture = Content.Load<Texture2D>("character/dragon");
            // dragonTexture is loaded on the line just above, so this call gets a texture that has
            // already been assigned.
            Dragon.Initialize(dragonTexture, new Vector2(200, 300), 95, 67, 2, 200, Color.White, 3f, true, 0, 3);

            King = new Animation();

            kingTexture = Content.Load<Texture2D>("character/king");
            // kingTexture and king1Texture both load "character/king" and are therefore the same
            // cached instance. king2Texture is the only separate image.
            king1Texture = Content.Load<Texture2D>("character/king");
            king2Texture = Content.Load<Texture2D>("character/king2");
            // Dragon, King and Kingsword all start at the same vector (200, 300) and end with the
            // same 200, Color.White, 3f, true, 0, 3 arguments.
            King.Initialize(kingTexture, new Vector2(200, 300), 31, 64, 2, 200, Color.White, 3f, true, 0, 3);

            kingswordTexture = Content.Load<Texture2D>("weapon/kingsword");
            kingattackTexture = Content.Load<Texture2D>("weapon/kingswordattack");
            Kingsword = new Animation();
            Kingsword.Initialize(kingswordTexture, new Vector2(200,300), 96, 91, 2, 200, Color.White, 3f, true, 0, 3);

            WindTexture = Content.Load<Texture2D>("character/wind");
            WindTheKnightRightTexture = Content.Load<Texture2D>("character/windtheknightright");
            WindTheKnightLeftTexture = Content.Load<Texture2D>("character/windtheknightleft");

            Swordslash = new Animation();
            // Reads player.PlayerAnimation.Direction at this point, which is why the call sits
            // after player.Initialize. The value passed is whatever Direction holds at load time.
            Swordslash.Initialize(swordTexture, new Vector2(-400, -400), 49, 33, 2, 65, Color.White, 3f, false, 0, player.PlayerAnimation.Direction);

            //mapping

            world1 = Content.Load<Texture2D>("world/world1");
            world1waterA = Content.Load<Texture2D>("world/world1waterA");
            world1waterB = Content.Load<Texture2D>("world/world1waterB");
            // world1water starts on the A image. Switching it means reassigning it to world1waterA
            // or world1waterB.
            world1water = world1waterA;
            world1top = Content.Load<Texture2D>("world/world1top");
            world2 = Content.Load<Texture2D>("world/world2");
            world2top = Content.Load<Texture2D>("world/world2top");
            world3 = Content.Load<Texture2D>("world/world3");
            world3top = Content.Load<Texture2D>("world/world3top");
            world4 = Content.Load<Texture2D>("world/world4");
            world4topA = Content.Load<Texture2D>("world/world4topA");
            world4topB = Content.Load<Texture2D>("world/world4topB");
            // world4top starts on the A variant, the same pattern as world1water.
            world4top = world4topA;
            // world4water is loaded from "world4waterB" directly rather than assigned from
            // world4waterA. So, unlike world1water, it starts on the B image, and through the
            // content cache it is the same instance as world4waterB.
            world4water = Content.Load<Texture2D>("world/world4waterB");
            world4waterA = Content.Load<Texture2D>("world/world4waterA");
            world4waterB = Content.Load<Texture2D>("world/world4waterB");
            world6 = Content.Load<Texture2D>("world/world6");
            world6top = Content.Load<Texture2D>("world/world6top");
            world7 = Content.Load<Texture2D>("world/world7");
            world7top = Content.Load<Texture2D>("world/world7top");

            // The level-one images are the starting backdrop. secondTopground and mainTopground
            // both begin as world1top, so the two fields hold the same image until one is changed.
            mainBackground = world1;
            secondTopground = world1top;
            mainTopground = world1top;

            StrongrainTexture = Content.Load<Texture2D>("misc/strongrain");
            LightrainTexture = Content.Load<Texture2D>("misc/lightrain");
            VerylightrainTexture = Content.Load<Texture2D>("misc/verylightrain");
            CloudsTexture = Content.Load<Texture2D>("misc/clouds");

            WeatherAnimation = new Animation();
            // Starts on the strong rain texture. The light, very light and cloud textures loaded
            // above are only stored in fields here. Both coordinates of the vector are negative.
            WeatherAnimation.Initialize(StrongrainTexture, new Vector2(-960, -480), 320, 180, 2, 100, Color.White, 3f, true, 0, 0);

            Car1Texture = Content.Load<Texture2D>("misc/carup");
            Car2Texture = Content.Load<Texture2D>("misc/cardown");
            Rain1Texture = Content.Load<Texture2D>("misc/rain1");
            Rain2Texture = Content.Load<Texture2D>("misc/rain2");
            // RainTexture starts on the first of its two variants.
            RainTexture = Rain1Texture;
            People1Texture = Content.Load<Texture2D>("misc/people1");
            People2Texture = Content.Load<Texture2D>("misc/people2");

            //character enemies
            enemyTexture = Content.Load<Texture2D>("character/enemy1");
            enemy2Texture = Content.Load<Texture2D>("character/enemy2");
            enemy3Texture = Content.Load<Texture2D>("character/enemy3");
            finalenemyTexture = Content.Load<Texture2D>("character/finalenemy");
            boss1Texture = Content.Load<Texture2D>("character/boss1");
            boss2Texture = Content.Load<Texture2D>("character/boss2");
            boss3headATexture = Content.Load<Texture2D>("character/boss3headA");
            boss3headBTexture = Content.Load<Texture2D>("character/boss3headB");
            boss3tailTexture = Content.Load<Texture2D>("character/boss3tail");
            boss4Texture = Content.Load<Texture2D>("character/boss4");
            boss5Texture = Content.Load<Texture2D>("character/boss5");
            boss5bodyTexture = Content.Load<Texture2D>("misc/boss5body");
            boss6Texture = Content.Load<Texture2D>("character/boss6");
            finalbossTexture = Content.Load<Texture2D>("character/finalboss");


            //character finalboss
            finalboss2Texture = Content.Load<Texture2D>("character/finalboss2");
            // These two final boss textures are loaded right after finalbossTexture, giving that
            // boss three separate images in total.
            finalboss3Texture = Content.Load<Texture2D>("character/finalboss3");

            finalbossintro1Texture = Content.Load<Texture2D>("cutscene/finalbossintro1");
            finalbossintro2Texture = Content.Load<Texture2D>("cutscene/finalbossintro2");
            finalbossintro3Texture = Content.Load<Texture2D>("cutscene/finalbossintro3");
            finalbossintro4Texture = Content.Load<Texture2D>("cutscene/finalbossintro4");
            finalbossintro5Texture = Content.Load<Texture2D>("cutscene/finalbossintro5");
            // finalbossintroTexture starts on the first of the five intro images.
            finalbossintroTexture = finalbossintro1Texture;

            //projectiles
            projectileTexture = Content.Load<Texture2D>("item/arrow");
            fireTexture = Content.Load<Texture2D>("weapon/fire");
            cannonballTexture = Content.Load<Texture2D>("item/cannonball");
            scytheTexture = Content.Load<Texture2D>("item/scythe");
            eyeballTexture = Content.Load<Texture2D>("item/eyeball");
            rockTexture = Content.Load<Texture2D>("item/rock");
            rockTexture = Content.Load<Texture2D>("item/rock");
            thunderboltTexture = Content.Load<Texture2D>("item/thunderbolt");
            swordprojectileTexture = Content.Load<Texture2D>("item/swordprojectile");

            //explosion
            explosionTexture = Content.Load<Texture2D>("misc/explosion");
            explosion2Texture = Content.Load<Texture2D>("misc/explosion2");
            explosion3Texture = Content.Load<Texture2D>("misc/explosion3");
            explosion4Texture = Content.Load<Texture2D>("misc/explosion4");
            bigexplosionTexture = Content.Load<Texture2D>("misc/bigexplosion");
            finalbossattackTexture = Content.Load<Texture2D>("misc/finalbossattack");

            //visuals
            Controls = Content.Load<Texture2D>("misc/controls");
            pixelTexture = Content.Load<Texture2D>("misc/pixel");
            WatersplashTexture = Content.Load<Texture2D>("misc/watersplash");
            ThunderboltballTexture = Content.Load<Texture2D>("misc/thunderboltball");

            miss = Content.Load<Texture2D>("misc/miss");

            //sounds
            ChosenSound = Content.Load<SoundEffect>("sound/chosen");
            // SoundEffect instances, unlike Songs, can be played several at once, so these can
            // overlap each other and the music.
            sword1Sound = Content.Load<SoundEffect>("sound/sword1");
            sword2Sound = Content.Load<SoundEffect>("sound/sword2");
            hurt1Sound = Content.Load<SoundEffect>("sound/hurt");
            hurt2Sound = Content.Load<SoundEffect>("sound/hurt2");
            hurt3Sound = Content.Load<SoundEffect>("sound/hurt3");
            hurt4Sound = Content.Load<SoundEffect>("sound/hurt4");
            explode1Sound = Content.Load<SoundEffect>("sound/explode1");
            bossexplodeSound = Content.Load<SoundEffect>("sound/bossexplode");
            beamSound = Content.Load<SoundEffect>("sound/beam");

            //spellsounds
            fireSound = Content.Load<SoundEffect>("sound/fire");
            healSound = Content.Load<SoundEffect>("sound/healsound");
            thunderSound = Content.Load<SoundEffect>("sound/thundersound");

            //transformsound
            transformSound = Content.Load<SoundEffect>("sound/transform");

            //caldadexsound
            CaldadexSound = Content.Load<SoundEffect>("sound/caldadexton");

            //thunderboltsound
            ThunderboltSound = Content.Load<SoundEffect>("sound/thunderbolt");

            BowSound = Content.Load<SoundEffect>("sound/bow");

            //music
            titlemusic = Content.Load<Song>("music/title");
            // Songs are played through MediaPlayer, which plays one song at a time. Starting one
            // of these replaces whichever song is playing.
            rockoftheme = Content.Load<Song>("music/rockoftheme");
            rockoforgan = Content.Load<Song>("music/rockof_organ");
            // boss1 and boss2 are Song fields, separate members from the textures boss1Texture and
            // boss2Texture loaded earlier.
            boss1 = Content.Load<Song>("music/bossmusic2");
            boss2 = Content.Load<Song>("music/bossmusic3");
            bossfinal = Content.Load<Song>("music/DST-Pariah");
            bossfinal2 = Content.Load<Song>("music/DST-AngryMod");
            sad = Content.Load<Song>("music/ChibiVer1");
            future = Content.Load<Song>("music/DST-Synth5");
            ultralevel = Content.Load<Song>("music/ultralevel");
            rockof = Content.Load<Song>("music/rockof");

            //minigameOne

            bloodTexture = Content.Load<Texture2D>("minigameking/blood");

            // The two minigame players get parallel sets of five textures, player1 first and then
            // player2 in the same order. A change to one set usually needs the matching line in
            // the other.
            player1idleTexture = Content.Load<Texture2D>("minigameking/player1idle");
            player1walkingTexture = Content.Load<Texture2D>("minigameking/player1walking");
            player1attack1Texture = Content.Load<Texture2D>("minigameking/player1attack1");
            player1swordidleTexture = Content.Load<Texture2D>("minigameking/player1swordidle");
            player1swordattack1Texture = Content.Load<Texture2D>("minigameking/player1swordattack1");
            player2idleTexture = Content.Load<Texture2D>("minigameking/player2idle");
            player2walkingTexture = Content.Load<Texture2D>("minigameking/player2walking");
            player2attack1Texture = Content.Load<Texture2D>("minigameking/player2attack1");
            player2swordidleTexture = Content.Load<Texture2D>("minigameking/player2swordidle");
            player2swordattack1Texture = Content.Load<Texture2D>("minigameking/player2swordattack1");

            minigamekingbgTexture = Content.Load<Texture2D>("minigameking/snowbg");

            //minigameTwo
            avoidsong = Content.Load<Song>("music/DST-RavenWood"); //AvoidTime

            AvoidPlayerTexture = Content.Load<Texture2D>("minigameavoid/avoidmage");
            AvoidPaperTexture = Content.Load<Texture2D>("minigameavoid/avoidpaper");
            AvoidPaperCounter0Texture = Content.Load<Texture2D>("minigameavoid/avoidpapercounter0");
            AvoidPaperCounter1Texture = Content.Load<Texture2D>("minigameavoid/avoidpapercounter1");
            AvoidPaperCounter2Texture = Content.Load<Texture2D>("minigameavoid/avoidpapercounter2");
            AvoidPaperCounter3Texture = Content.Load<Texture2D>("minigameavoid/avoidpapercounter3");
            AvoidPaperCounter4Texture = Content.Load<Texture2D>("minigameavoid/avoidpapercounter4");
            AvoidPaperCounter5Texture = Content.Load<Texture2D>("minigameavoid/avoidpapercounter5");
            AvoidPaperCounter6Texture = Content.Load<Texture2D>("minigameavoid/avoidpapercounter6");
            AvoidPaperCounter7Texture = Content.Load<Texture2D>("minigameavoid/avoidpapercounter7");
            AvoidPaperCounter8Texture = Content.Load<Texture2D>("minigameavoid/avoidpapercounter8");
            // Nine counter images, numbered 0 through 8. AvoidPaperCounterTexture starts on the 0
            // image.
            AvoidPaperCounterTexture = AvoidPaperCounter0Texture;
            AvoidItTexture = Content.Load<Texture2D>("minigameavoid/avoidit");
            AvoidScreenTexture = Content.Load<Texture2D>("minigameavoid/it");
            AvoidAwayTexture = Content.Load<Texture2D>("minigameavoid/avoidaway");
            AvoidTileTexture = Content.Load<Texture2D>("minigameavoid/avoidtile");
            AvoidWallTexture = Content.Load<Texture2D>("minigameavoid/avoidwall");
            AvoidLightTexture = Content.Load<Texture2D>("minigameavoid/avoidlight");

            // AvoidPlayer and AvoidLight start at the same vector (300, 300). AvoidIt and
            // AvoidPaper below pass 50 in the slot where these two pass 250.
            AvoidPlayer = new Animation();
            AvoidPlayer.Initialize(AvoidPlayerTexture, new Vector2(300, 300), 16, 16, 2, 250, Color.White, 3f, true, 0, 1);

            AvoidLight = new Animation();
            AvoidLight.Initialize(AvoidLightTexture, new Vector2(300, 300), 64, 64, 2, 250, Color.White, 3f, true, 0, 0);

            AvoidIt = new Animation();
            AvoidIt.Initialize(AvoidItTexture, new Vector2(400, 300), 16, 16, 2, 50, Color.White, 3f, true, 0, 0);

            AvoidPaper = new Animation();
            AvoidPaper.Initialize(AvoidPaperTexture, new Vector2(600, 250), 16, 16, 2, 50, Color.White, 3f, true, 0, 0);

            // Loaded from the minigame folder rather than "sound/", next to the textures it goes
            // with.
            ItSound = Content.Load<SoundEffect>("minigameavoid/itsound");
            AvoidItTitle = Content.Load<Texture2D>("minigameavoid/avoidtitle");
            AvoidItRun = Content.Load<Texture2D>("minigameavoid/avoidrun");

            //microrpg
            adventure = Content.Load<Song>("music/microrpg/adventure");
            forest = Content.Load<Song>("music/microrpg/forest");
            dungeon = Content.Load<Song>("music/microrpg/dungeon");
            cave = Content.Load<Song>("music/microrpg/cave");
            credits = Content.Load<Song>("music/microrpg/credits");
            cutscene = Content.Load<Song>("music/microrpg/cutscene");
            travelling = Content.Load<Song>("music/microrpg/travelling");

            // Two RPG text images, loaded alone without a plain-named field pointing at either of
            // them.
            RPGText1Texture = Content.Load<Texture2D>("minigamerpg/rpgtext1"); 
            RPGText2Texture = Content.Load<Texture2D>("minigamerpg/rpgtext2");


            RPGDestinationTexture = Content.Load<Texture2D>("minigamerpg/rpgdestination"); 
            RPGHeroTexture = Content.Load<Texture2D>("minigamerpg/rpghero");
            RPGHero = new Animation();
            // RPGHero follows the same argument pattern as AvoidPlayer, with 16, 16, 2, 250 and a
            // last argument of 1, but starts at (200, 250).
            RPGHero.Initialize(RPGHeroTexture, new Vector2(200, 250), 16, 16, 2, 250, Color.White, 3f, true, 0, 1);
            RPGGrassTexture = Content.Load<Texture2D>("minigamerpg/rpggrass");
            RPGForestTexture = Content.Load<Texture2D>("minigamerpg/rpgforest");
            RPGWaterTexture = Content.Load<Texture2D>("minigamerpg/rpgwater");
            RPGCastleTexture = Content.Load<Texture2D>("minigamerpg/rpgcastle");

            RPGCastle1Texture = Content.Load<Texture2D>("minigamerpg/rpgcastle1");
            RPGCastle2Texture = Content.Load<Texture2D>("minigamerpg/rpgcastle2");
            RPGVillageTexture = Content.Load<Texture2D>("minigamerpg/rpgvillage");

            RPGTreeTexture = Content.Load<Texture2D>("minigamerpg/rpgtree");
            RPGWaterpalace1Texture = Content.Load<Texture2D>("minigamerpg/rpgwaterpalace1");
            RPGWaterpalace2Texture = Content.Load<Texture2D>("minigamerpg/rpgwaterpalace2");
            RPGWatertempelTexture = Content.Load<Texture2D>("minigamerpg/rpgwatertempel");
            RPGMountainTexture = Content.Load<Texture2D>("minigamerpg/rpgmountain");



            // Four orb images, each in its own field with no shared starting reference.
            RPGGreenorbTexture = Content.Load<Texture2D>("minigamerpg/rpggreenorb");
            RPGRedorbTexture = Content.Load<Texture2D>("minigamerpg/rpgredorb");
            RPGBlueorbTexture = Content.Load<Texture2D>("minigamerpg/rpgblueorb");
            RPGLastorbTexture = Content.Load<Texture2D>("minigamerpg/lastorb");


            TVbgTexture = Content.Load<Texture2D>("minigamerpg/tvbg");
            TVfgTexture = Content.Load<Texture2D>("minigamerpg/tvfg");

            RPGMenu1Texture = Content.Load<Texture2D>("minigamerpg/rpgmenu1");
            RPGMenu2Texture = Content.Load<Texture2D>("minigamerpg/rpgmenu2");
            // Each RPG menu-style group loads its variants and then sets the plain-named field to
            // the first one, so that field holds a texture from the start.
            RPGMenuTexture = RPGMenu1Texture;
            RPGItem0Texture = Content.Load<Texture2D>("minigamerpg/rpgitem0");
            RPGItem1Texture = Content.Load<Texture2D>("minigamerpg/rpgitem1");
            RPGItem2Texture = Content.Load<Texture2D>("minigamerpg/rpgitem2");
            RPGItem3Texture = Content.Load<Texture2D>("minigamerpg/rpgitem3");
            // RPGItemTexture starts on rpgitem0, the lowest of the four item images.
            RPGItemTexture = RPGItem0Texture;
            RPGinnmenu1Texture = Content.Load<Texture2D>("minigamerpg/innmenu1");
            RPGinnmenu2Texture = Content.Load<Texture2D>("minigamerpg/innmenu2");
            // RPGinnmenuTexture starts on the first of its two variants.
            RPGinnmenuTexture = RPGinnmenu1Texture;
            RPGBattlemenu1Texture = Content.Load<Texture2D>("minigamerpg/rpgbattlemenu1");
            RPGBattlemenu2Texture = Content.Load<Texture2D>("minigamerpg/rpgbattlemenu2");
            // RPGBattlemenuTexture starts on the first of its two variants.
            RPGBattlemenuTexture = RPGBattlemenu1Texture;
            RPGLev1Texture = Content.Load<Texture2D>("minigamerpg/rpglev1");
            RPGLev2Texture = Content.Load<Texture2D>("minigamerpg/rpglev2");
            RPGLev3Texture = Content.Load<Texture2D>("minigamerpg/rpglev3");
            RPGLev4Texture = Content.Load<Texture2D>("minigamerpg/rpglev4");
            // RPGLevTexture starts on the first of four level images. RPGLevelupTexture below is a
            // separate image and not part of that set.
            RPGLevTexture = RPGLev1Texture;
            RPGLevelupTexture = Content.Load<Texture2D>("minigamerpg/rpglevup");
            RPGHP1Texture = Content.Load<Texture2D>("minigamerpg/rpghp1");
            RPGHP2Texture = Content.Load<Texture2D>("minigamerpg/rpghp2");
            RPGHP3Texture = Content.Load<Texture2D>("minigamerpg/rpghp3");
            RPGHP4Texture = Content.Load<Texture2D>("minigamerpg/rpghp4");
            RPGHP5Texture = Content.Load<Texture2D>("minigamerpg/rpghp5");
            RPGHP6Texture = Content.Load<Texture2D>("minigamerpg/rpghp6");
            RPGHP7Texture = Content.Load<Texture2D>("minigamerpg/rpghp7");
            RPGHP8Texture = Content.Load<Texture2D>("minigamerpg/rpghp8");
            // This is the exception to the pattern: RPGHPTexture starts on RPGHP4Texture, the
            // fourth of eight images, not the first.
            RPGHPTexture = RPGHP4Texture;
            RPGMonster1Texture = Content.Load<Texture2D>("minigamerpg/rpgmonster1");
            RPGMonster2Texture = Content.Load<Texture2D>("minigamerpg/rpgmonster2");
            RPGMonster3Texture = Content.Load<Texture2D>("minigamerpg/rpgmonster3");
            RPGMonster4Texture = Content.Load<Texture2D>("minigamerpg/rpgmonster4");
            RPGMonster5Texture = Content.Load<Texture2D>("minigamerpg/rpgmonster5");
            RPGMonster6Texture = Content.Load<Texture2D>("minigamerpg/rpgmonster6");
            RPGMonster7Texture = Content.Load<Texture2D>("minigamerpg/rpgmonster7");
            RPGMonster8Texture = Content.Load<Texture2D>("minigamerpg/rpgmonster8");
            RPGMonster9Texture = Content.Load<Texture2D>("minigamerpg/rpgmonster9");
            // RPGMonsterTexture starts on the first of the nine monster images.
            RPGMonsterTexture = RPGMonster1Texture;

            MicroRPGTitleTexture = Content.Load<Texture2D>("minigamerpg/microrpgtitle");
            MicroRPGGameoverTexture = Content.Load<Texture2D>("minigamerpg/microrpggameover");
            MicroRPGVictoryTexture = Content.Load<Texture2D>("minigamerpg/microrpgvictoryscreen");
            // MicroRPGScreenTexture starts on the title image. The game-over and victory images
            // are only stored here, ready to be assigned to it.
            MicroRPGScreenTexture = MicroRPGTitleTexture;

            
        }
    }
}
