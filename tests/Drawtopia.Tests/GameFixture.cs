using System;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework;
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

        /// <summary>Lets the game run the given number of frames.</summary>
        public void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Run(() => { });
        }
    }
}
