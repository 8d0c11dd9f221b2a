using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Xunit;

// One game window serves every test, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Drawtopia.Tests
{
    /// <summary>
    /// The game as the launcher starts it (the host's Main: MainActivity.OnCreate runs the game),
    /// on a thread of its own, once for the whole run. The save files and the stand-ins' files go
    /// to a fresh home folder. Run hands work to the game thread between two frames.
    /// </summary>
    public class GameFixture
    {
        static readonly object startLock = new object();
        static Game game;

        public static readonly string Home = Path.Combine(Path.GetTempPath(), "drawtopia-tests-" + Guid.NewGuid().ToString("N"));

        public GameFixture()
        {
            lock (startLock)
            {
                if (game == null)
                    Start();
            }
        }

        static void Start()
        {
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
            Thread thread = new Thread(() => Host.Program.Main(new string[0]));
            thread.IsBackground = true;
            thread.Start();

            // The game is there once the host has run its first frame on it.
            using (ManualResetEventSlim started = new ManualResetEventSlim())
            {
                while (true)
                {
                    Game instance = (Game)typeof(Game).GetProperty("Instance", System.Reflection.BindingFlags.NonPublic
                        | System.Reflection.BindingFlags.Static).GetValue(null);
                    if (instance != null)
                    {
                        // The player signs in to Play Games when the game asks at its start.
                        Host.Program.Post(() =>
                        {
                            Android.App.AlertDialog.Answer("OK");
                            started.Set();
                        });
                        if (started.Wait(TimeSpan.FromSeconds(30)))
                        {
                            game = instance;
                            return;
                        }
                    }
                    Thread.Sleep(50);
                }
            }
        }

        public Game Game => game;

        public IServiceProvider Services => game.Services;

        public ScreenManager ScreenManager => game.Components.OfType<ScreenManager>().First();

        /// <summary>Runs the action on the game thread before the next frame's update and waits for it.</summary>
        public void Run(Action action)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Host.Program.Post(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    done.Set();
                });
                if (!done.Wait(TimeSpan.FromSeconds(60)))
                    throw new TimeoutException("The game thread did not answer.");
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }

        /// <summary>The screen on top of the screen manager's stack.</summary>
        public GameScreen Top => Run(() => ScreenManager.GetScreens().Last());

        /// <summary>Starts over from the main menu over the background, as after the splash.</summary>
        public void ToMainMenu()
        {
            Run(() =>
            {
                foreach (GameScreen screen in ScreenManager.GetScreens())
                    ScreenManager.RemoveScreen(screen);
                ScreenManager.AddScreen(new BackgroundScreen(), null);
                ScreenManager.AddScreen(new MainMenuScreen(false), PlayerIndex.One);
            });
            Frames(3);
        }

        /// <summary>A finger's press and release at a window position, through the stand-in touch screen.</summary>
        public void Tap(float x, float y)
        {
            Run(() => Host.TouchStandIn.Feed(TouchLocationState.Pressed, new Vector2(x, y)));
            Frames(1);
            Run(() => Host.TouchStandIn.Feed(TouchLocationState.Released, new Vector2(x, y)));
            Frames(3);
        }

        /// <summary>A finger pressed at from, moved in steps to to, and lifted there.</summary>
        public void Drag(Vector2 from, Vector2 to, int steps = 10)
        {
            Run(() => Host.TouchStandIn.Feed(TouchLocationState.Pressed, from));
            Frames(1);
            for (int i = 1; i <= steps; i++)
            {
                Vector2 at = Vector2.Lerp(from, to, i / (float)steps);
                Run(() => Host.TouchStandIn.Feed(TouchLocationState.Moved, at));
                Frames(1);
            }
            Run(() => Host.TouchStandIn.Feed(TouchLocationState.Released, to));
            Frames(3);
        }

        /// <summary>Android's Back button: the Escape key pressed for a frame.</summary>
        public void Back()
        {
            List<Keys> heldKeys = (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Run(() => heldKeys.Add(Keys.Escape));
            Frames(1);
            Run(() => heldKeys.Remove(Keys.Escape));
            Frames(2);
        }

        /// <summary>Lets frames run until the screen on top is a T, for at most the given frames.</summary>
        public T WaitFor<T>(int frames) where T : GameScreen
        {
            for (int i = 0; i < frames && !(Top is T); i++)
                Frames(1);
            return Assert.IsType<T>(Top);
        }

        /// <summary>A save file in the Personal folder, where SaveComponent keeps them.</summary>
        public static string SaveFile(string name)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), name);
        }

        /// <summary>What SaveComponent.Initialize reads at the game's start.</summary>
        public static void FreshLoad()
        {
            typeof(SaveComponent).GetMethod("FirstLoad", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        /// <summary>
        /// Back to a new player's save files, options and stage colour, for the tests after this
        /// one. On the game thread.
        /// </summary>
        public static void ResetSaves()
        {
            foreach (string name in new[] { Global.fileName_options, Global.fileName_stars, Global.fileName_levelLock,
                Global.fileName_scores, Global.fileName_achievements, Global.fileName_fbshare })
                File.Delete(SaveFile(name));
            AudioManagerClass.bgMusic = true;
            AudioManagerClass.sfx = true;
            AudioManagerClass.audioChanged = true;
            SaveComponent.isRated = false;
            SaveComponent.isCredited = false;
            SaveComponent.overtherainbow = false;
            SaveComponent.sharedAStatus = false;
            FreshLoad();
            BackgroundScreen.colorValue = 1;
        }

        /// <summary>What the game prints (dialogs, toasts, opened pages, stand-ins) while the action runs.</summary>
        public static string Output(Action action)
        {
            TextWriter previous = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(previous);
            }
            return output.ToString();
        }

        /// <summary>Lets the game run the given number of frames.</summary>
        public void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Run(() => { });
        }
    }
}
