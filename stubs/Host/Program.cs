// Small working replacement of Android's part in starting the game: creates MainActivity and
// drives its lifecycle around the game's run (the lead sets Host.Program as the startup object).
using System;
using System.Collections.Concurrent;
using System.Threading;

using Android.App;
using Microsoft.Xna.Framework;

using Drawtopia;

namespace Host
{
	public static class Program
	{
		// Work handed to the game thread (dialog answers typed on standard input, tests' steps).
		static readonly ConcurrentQueue<Action> gameThreadWork = new ConcurrentQueue<Action> ();

		/// <summary>Runs the work on the game thread, before the game's own update of a coming frame.</summary>
		public static void Post (Action work)
		{
			gameThreadWork.Enqueue (work);
		}

		public static void Main (string[] args)
		{
			// Android gives every app its personal folder, where the game keeps its save files.
			Environment.GetFolderPath (Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
			// The profile picture comes from the stand-in graph server on this machine.
			FacebookHelper.graphServer = Xamarin.Facebook.GraphServer.Start ();

			MainActivity activity = new MainActivity ();
			Game.Activity = activity;

			Thread reader = new Thread (ReadStandardInput);
			reader.IsBackground = true;
			reader.Start ();

			// MainActivity shows its view once the game is built: the host joins the game there.
			Activity.ContentViewSet = JoinGame;

			// OnCreate builds the game and runs it; on the desktop the run returns when the window
			// closes. OnStart and OnResume come from the game's first update.
			activity.PerformCreate (null);

			activity.PerformPause ();
			activity.PerformStop ();
			activity.PerformDestroy ();
		}

		static void JoinGame (Activity activity)
		{
			// Game keeps the instance being built; MonoGame's desktop build does not make it public.
			Game game = (Game)typeof (Game).GetProperty ("Instance", System.Reflection.BindingFlags.NonPublic
				| System.Reflection.BindingFlags.Static).GetValue (null);

			// The stand-in device's screen is a 1024x768 window, the game's virtual size. The game asks
			// for full screen, which on the desktop (Xvfb without a window manager) leaves the window
			// where the 800x480 default put it, so drawing and touches come out shifted.
			GraphicsDeviceManager graphics = (GraphicsDeviceManager)game.Services.GetService (typeof (IGraphicsDeviceManager));
			graphics.PreferredBackBufferWidth = 1024;
			graphics.PreferredBackBufferHeight = 768;
			graphics.IsFullScreen = false;

			game.Components.Add (new DeviceComponent (game, activity));
		}

		static void ReadStandardInput ()
		{
			string line;
			while ((line = Console.ReadLine ()) != null)
			{
				string typed = line;
				Post (() => AlertDialog.Answer (typed));
			}
		}

		/// <summary>
		/// Runs before the game's own components each frame: starts and resumes the activity on the
		/// first update, feeds the mouse to the touch panel and runs the work handed to the game thread.
		/// </summary>
		class DeviceComponent : GameComponent
		{
			readonly Activity activity;
			bool started;

			public DeviceComponent (Game game, Activity activity) : base (game)
			{
				this.activity = activity;
				UpdateOrder = int.MinValue;
			}

			public override void Update (GameTime gameTime)
			{
				if (!started)
				{
					started = true;
					activity.PerformStart ();
					activity.PerformResume ();
				}

				TouchStandIn.Update (Game.Window);

				// What was handed on before this frame; work posted meanwhile waits for the next one.
				Action work;
				for (int i = gameThreadWork.Count; i > 0 && gameThreadWork.TryDequeue (out work); i--)
					work ();
			}
		}
	}
}
