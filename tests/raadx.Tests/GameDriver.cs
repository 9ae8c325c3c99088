using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace raadx.Tests
{
    /// <summary>
    /// Drives the real Game1 one Update at a time, with the keys a player holds, and reads its
    /// private state by reflection.
    /// </summary>
    sealed class GameDriver : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static readonly MethodInfo doUpdate = typeof(Game).GetMethod("DoUpdate", Any);
        static readonly MethodInfo setKeys = typeof(Keyboard).GetMethod("SetKeys", Any);
        static readonly MethodInfo addDevice = typeof(GamePad).GetMethod("AddDevice", Any);
        static readonly IList playing = (IList)typeof(SoundEffect).Assembly
            .GetType("Microsoft.Xna.Framework.Audio.SoundEffectInstancePool").GetField("_playingInstances", Any).GetValue(null);
        static readonly TimeSpan frame = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);

        [DllImport("libSDL2-2.0.so.0")]
        static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);

        public readonly Game1 Game = new Game1();
        public int Frames;
        TimeSpan total;

        /// <summary>
        /// Starts the game; paid sets the GamerServices stand-in out of trial until Dispose.
        /// </summary>
        public GameDriver(bool controller = true, bool paid = false)
        {
            Guide.IsTrialMode = !paid;
            if (controller)
                addDevice.Invoke(null, new object[] { SDL_JoystickAttachVirtual(1, 6, 15, 0) });
            Game.RunOneFrame();
            Set("random", new Random(1));
        }

        public void Frame(params Keys[] held)
        {
            setKeys.Invoke(null, new object[] { new List<Keys>(held) });
            total += frame;
            Frames++;
            doUpdate.Invoke(Game, new object[] { new GameTime(total, frame) });
            // Frames run far faster than real time, and played sounds end only in real time: wait
            // for them before OpenAL runs out of sources.
            while (playing.Count > 100)
            {
                Thread.Sleep(1);
                FrameworkDispatcher.Update();
            }
        }

        public void Press(Keys key)
        {
            Frame(key);
            Frame();
        }

        public void Wait(int frames)
        {
            for (int i = 0; i < frames; i++)
                Frame();
        }

        /// <summary>Runs empty frames until the condition holds, and fails after the limit.</summary>
        public void Until(Func<bool> condition, int limit, string what)
        {
            for (int i = 0; !condition(); i++)
            {
                Assert.True(i < limit, "not reached in " + limit + " frames: " + what);
                Frame();
            }
        }

        /// <summary>From the program's start: waits out the logo and opens the main menu.</summary>
        public void ToMenu()
        {
            Until(() => StartupVerlauf == 6, 400, "the title");
            Press(Keys.Enter);
        }

        /// <summary>From the program's start through the menu and the skin picker into the story.</summary>
        public void StartStory()
        {
            ToMenu();
            NewGame();
        }

        /// <summary>From the main menu's first entry: Enter opens the skin picker, Enter starts the story.</summary>
        public void NewGame()
        {
            Press(Keys.Enter);
            Frame();
            Press(Keys.Enter);
        }

        /// <summary>From the program's start: the main menu's second entry, the minigame menu.</summary>
        public void ToMinigameMenu()
        {
            ToMenu();
            Press(Keys.Down);
            Press(Keys.Enter);
            Frame();
        }

        /// <summary>
        /// Starts the story and jumps to a level's cutscene, as Reset does, with the counter's
        /// upper digits at 0 as the wave before it leaves them.
        /// </summary>
        public void StartAtCutscene(int level)
        {
            StartStory();
            Set("Level", level);
            Set("Cutscenetimeline", 0);
            Set("Hunderter", 0);
            Set("Zehner", 0);
        }

        /// <summary>Enter skips Level 0's intro to its in-world part, and Enter again to the battle.</summary>
        public void SkipIntro()
        {
            Press(Keys.Enter);
            Press(Keys.Enter);
        }

        public void StartBattle()
        {
            StartStory();
            SkipIntro();
        }

        /// <summary>
        /// Plays on until the level changes: fights with the policy below in battle, waits out
        /// cutscenes, and after a death plays the level again, as a player does.
        /// </summary>
        public void PlayLevel(int limit)
        {
            int level = Level;
            for (int i = 0; Level == level; i++)
            {
                Assert.True(i < limit, "Level " + level + " not won in " + limit + " frames");
                if (Gamemode == 2)
                    Fight();
                else
                    Frame();
            }
        }

        /// <summary>
        /// Lays an orb to the right of the player and walks onto it. An orb lies for
        /// PowerupTime from the field's last clearing: one frame first lets an overdue one run.
        /// </summary>
        public void Collect(int orb)
        {
            Frame();
            Set("Poweruporb", orb);
            Get<Animation>("Powerup").Position = Get<Player>("player").Position + new Vector2(60, 0);
            for (int i = 0; Get<int>("Itemuse") == 0; i++)
            {
                Assert.True(i < 30, "orb " + orb + " not collected");
                Frame(Keys.Right);
            }
        }

        /// <summary>
        /// One frame of a policy that wins battles: walk towards the nearest active enemy,
        /// horizontally until within 30 px, then vertically, and press S every other frame.
        /// </summary>
        public void Fight()
        {
            var position = Get<Player>("player").Position;
            Enemy target = null;
            foreach (var enemy in Get<List<Enemy>>("enemies"))
                if (enemy.Active && (target == null || Vector2.Distance(enemy.Position, position) < Vector2.Distance(target.Position, position)))
                    target = enemy;
            var keys = new List<Keys>();
            if (target != null)
            {
                Vector2 d = target.Position - position;
                if (Math.Abs(d.X) > 30)
                    keys.Add(d.X < 0 ? Keys.Left : Keys.Right);
                else if (Math.Abs(d.Y) > 30)
                    keys.Add(d.Y < 0 ? Keys.Up : Keys.Down);
            }
            if (Frames % 2 == 0)
                keys.Add(Keys.S);
            Frame(keys.ToArray());
        }

        public T Get<T>(string name) => (T)Field(Game.GetType(), name).GetValue(Game);
        public void Set(string name, object value) => Field(Game.GetType(), name).SetValue(Game, value);
        public static T Get<T>(object target, string name) => (T)Field(target.GetType(), name).GetValue(target);

        static FieldInfo Field(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                var field = type.GetField(name, Any);
                if (field != null)
                    return field;
            }
            throw new MissingFieldException(name);
        }

        public int Gamemode => Get<int>("Gamemode");
        public int Level => Get<int>("Level");
        public int StartupVerlauf => Get<int>("StartupVerlauf");
        public bool Exited => Get<bool>(Game, "_shouldExit");

        public void Dispose()
        {
            Game.Dispose();
            Guide.IsTrialMode = true;
        }
    }
}
