using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Content;

using Android.App;
using Android.OS;
using Android.Content;
using Android.Views.InputMethods;
using Android.Views;
using Android.Runtime;
using Android.Widget;
using Android.Net;
using Android.Gms.Analytics;

namespace Drawtopia
{
	/// <summary>
	/// A stack-based system for managing game screens.
	/// </summary>
	public class ScreenManager : Microsoft.Xna.Framework.DrawableGameComponent
	{
		List<GameScreen> screens = new List<GameScreen>();
		List<GameScreen> screensToUpdate = new List<GameScreen>();

		InputState input = new InputState();

		SpriteBatch spriteBatch;
		SpriteFont font;

		public Texture2D blankTexture;
		bool updateMatrix = true;

		int virtualWidth;
		int virtualHeight;

		GraphicsDeviceManager graphicsDeviceManager;
		Matrix scaleMatrix = Matrix.Identity;

		bool isInitialized;
		bool traceEnabled;

		TextView msg;
		public GooglePlayHelper helper;
		private LineBatch _lineBatch;
		private SpriteFonts _spriteFonts;
		public string buyPrice;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ScreenManager(Game game, int virtualWidth, int virtualHeight, GooglePlayHelper helper)
			: base(game)
		{
			this.helper = helper;
			this.virtualHeight = virtualHeight;
			this.virtualWidth = virtualWidth;
			graphicsDeviceManager = (GraphicsDeviceManager)game.Services.GetService(typeof(IGraphicsDeviceManager));
			TouchPanel.EnabledGestures = GestureType.None;
			input.ScreenManager = this;

			if (!SaveComponent.loginCancelled)
			{
				helper.SignIn ();
			}
		}

		/// <summary>
		/// A default SpriteBatch shared by all the screens. This saves
		/// each screen having to bother creating their own local instance.
		/// </summary>
		public SpriteBatch SpriteBatch
		{
			get { return spriteBatch; }
		}

		/// <summary>
		/// A default font shared by all the screens. This saves
		/// each screen having to bother loading their own local copy.
		/// </summary>
		public SpriteFont Font
		{
			get { return font; }
		}

		/// <summary>
		/// If true, the manager collects the names of all the screens
		/// each time it is updated.
		/// </summary>
		public bool TraceEnabled
		{
			get { return traceEnabled; }
			set { traceEnabled = value; }
		}

		public LineBatch LineBatch {
			get {
				return _lineBatch;
			}
		}

		public SpriteFonts Fonts{
			get {
				return _spriteFonts;
			}
		}

		/// <summary>
		/// View port
		/// </summary>
		public Viewport Viewport
		{
			get { return new Viewport(0, 0, virtualWidth, virtualHeight); }
		}

		/// <summary>
		/// Gets the global transformation matrix.
		/// This matrix can be used to take a position that is based
		/// in the "virtual" back buffer and turn it into a position
		/// based in the physical back buffer.
		/// </summary>
		public Matrix Scale
		{
			get 
			{
				if (updateMatrix)
				{
					CreateScaleMatrix();
					updateMatrix = false;
				}
				return scaleMatrix; 
			}
		}

		/// <summary>
		/// Gets the global transformation matrix.
		/// This matrix can be used to take a position in the physical
		/// back buffer and turn it into a position based in the
		/// "virtual" back buffer.
		/// </summary>
		public Matrix InputScale
		{
			get { return Matrix.Invert(Scale); }
		}

		/// <summary>
		/// Offset for the back buffer
		/// </summary>
		public Vector2 InputTranslate
		{
			get
			{
				return new Vector2(GraphicsDevice.Viewport.X,GraphicsDevice.Viewport.Y);
			}
		}

		public override void Initialize()
		{
			base.Initialize();
			FacebookHelper.GetGraphics(GraphicsDevice);
			isInitialized = true;
		}

		/// <summary>
		/// Scaling function
		/// </summary>
		protected void CreateScaleMatrix()
		{
			scaleMatrix = Matrix.CreateScale((float)GraphicsDevice.Viewport.Width / virtualWidth,
											 (float)GraphicsDevice.Viewport.Height / virtualHeight, 1f);
		}

		protected override void LoadContent()
		{
			ContentManager content = Game.Content;

			spriteBatch = new SpriteBatch(GraphicsDevice);
			blankTexture = content.Load<Texture2D>("blank");
			_lineBatch = new LineBatch (GraphicsDevice, 500);
			_spriteFonts = new SpriteFonts (Game.Content);
			font = content.Load<SpriteFont>("menufont");

			foreach(GameScreen screen in screens)
			{
				screen.LoadContent();
			}
		}

		// Unload all game contents
		protected override void UnloadContent()
		{
			foreach (GameScreen screen in screens)
			{
				screen.UnloadContent();
			}
		}

		/// <summary>
		/// Updates all GameScreens
		/// </summary>
		/// <param name="gameTime"></param>
		public override void Update(GameTime gameTime)
		{
			input.Update();
			screensToUpdate.Clear();

			if (FacebookHelper.profile_pic != null && FacebookHelper.downLoadedProfilePic) {
				SaveComponent.SaveProfilePic (FacebookHelper.profile_pic);
				SaveComponent.user_name = FacebookHelper.user_name;
				SaveComponent.SaveProfileName ();
				FacebookHelper.downLoadedProfilePic = false; 
				System.Console.WriteLine ("Saved Profile Pic");
			}

			foreach (GameScreen screen in screens)
			{
				screensToUpdate.Add(screen);
			}

			bool otherScreenHasFocus = !Game.IsActive;
			bool coveredByOtherScreen = false;

			while (screensToUpdate.Count > 0)
			{
				GameScreen screen = screensToUpdate[screensToUpdate.Count - 1];
				screensToUpdate.RemoveAt(screensToUpdate.Count - 1);

				screen.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

				if (screen.ScreenState == ScreenState.TransitionOn ||
					screen.ScreenState == ScreenState.Active)
				{
					if (otherScreenHasFocus == false)
					{
						// otherScreenHasFocus
						screen.HandleInput(input);
						screen.HandleInput(gameTime,input);

						otherScreenHasFocus = true;
					}

					if (!screen.IsPopup)
						coveredByOtherScreen = true;
				}
			}
			
			if (traceEnabled)
				TraceScreens();
		}

		private void TraceScreens()
		{
			List<string> screenNames = new List<string>();

			foreach (GameScreen screen in screens)
				screenNames.Add(screen.GetType().Name);
		}

		/// <summary>
		/// Call draw on the active screen (refer to the screen on the "top level")
		/// </summary>
		/// <param name="gameTime"></param>
		public override void Draw(GameTime gameTime)
		{
			BeginDraw();

			foreach (GameScreen screen in screens)
			{
				if (screen.ScreenState == ScreenState.Hidden)
					continue;

				screen.Draw(gameTime);
			}
		}
		// Ask the user to rate the game
		public void RateGame()
		{
			AlertDialog.Builder alert = new AlertDialog.Builder(Microsoft.Xna.Framework.Game.Activity);
			alert.SetPositiveButton("OK", OkClicked);
			alert.SetNegativeButton("CANCEL", CancelClicked);
			TextView info = new TextView(Microsoft.Xna.Framework.Game.Activity);
			info.Text = "RATE THE GAME?";
			info.Gravity = GravityFlags.Center;
			info.SetPadding(20,20,20,20);
			info.TextSize = 16;
			info.SetTextColor(Android.Graphics.Color.White);
			alert.SetCustomTitle(info);
			alert.Show();
		}
		// Ask the user to rate the game BEFORE activating Rainbow Mode
		public void RateGameRainbow()
		{
			AlertDialog.Builder alert = new AlertDialog.Builder(Microsoft.Xna.Framework.Game.Activity);
			msg = new TextView (Microsoft.Xna.Framework.Game.Activity);
			msg.Text = "Enjoying the game? Let us know!";
			msg.Gravity = GravityFlags.Center;
			msg.SetPadding (20, 25, 20, 25);
			msg.TextSize = 16;
			msg.SetTextColor(Android.Graphics.Color.White);
			alert.SetView (msg);
			alert.SetPositiveButton("OK", OkClicked);
			alert.SetNegativeButton("CANCEL", CancelClicked);
			TextView info = new TextView(Microsoft.Xna.Framework.Game.Activity);
			info.Text = "RATE THE GAME?";
			info.Gravity = GravityFlags.Center;
			info.SetPadding(20,20,20,20);
			info.TextSize = 16;
			info.SetTextColor(Android.Graphics.Color.White);
			alert.SetCustomTitle(info);
			alert.Show();
		}

		private void OkClicked(object sender, DialogClickEventArgs e)
		{
			//Go to the app store page.
			try{//For the super premium version
			Intent i = new Intent(Intent.ActionView, Uri.Parse("market://details?id=com.mibeza.drawtopiapremium"));
				Microsoft.Xna.Framework.Game.Activity.StartActivity(i);

				if (helper.tracker != null)
					helper.tracker.Send(new HitBuilders.EventBuilder()
						.SetCategory("EVENT")
						.SetAction("RATED GAME")
						.SetLabel("Rated the game")
						.Build());
			}
			catch
			{
				try{
				Intent i = new Intent(Intent.ActionView, Uri.Parse("https://play.google.com/store/apps/details?id=com.mibeza.drawtopiapremium"));
					Microsoft.Xna.Framework.Game.Activity.StartActivity(i);}
				catch{
						AlertDialog.Builder alert = new AlertDialog.Builder(Microsoft.Xna.Framework.Game.Activity);
						TextView info = new TextView(Microsoft.Xna.Framework.Game.Activity);
						info.Text = "Ooops, the store page couldn't be opened!";
						alert.SetPositiveButton("OK", CancelClicked);
						info.Gravity = GravityFlags.Center;
						info.SetPadding(20,25,20,25);
						info.TextSize = 16;
						info.SetTextColor(Android.Graphics.Color.White);
						alert.SetCustomTitle(info);
						alert.Show();
					}
			}
			if (!SaveComponent.isRated) {
				SaveComponent.isRated = true;
				SaveComponent.SaveOptions ();
			}
		}
		private void CancelClicked(object sender, DialogClickEventArgs e)
		{
			//Do nothing.
		}
		protected void FullViewport()
		{
			Viewport viewport = new Viewport();
			viewport.X = viewport.Y = 0;
			viewport.Width = graphicsDeviceManager.PreferredBackBufferWidth;
			viewport.Height = graphicsDeviceManager.PreferredBackBufferHeight;
			GraphicsDevice.Viewport = viewport;
		}

		protected void ResetViewport()
		{
			float screenWidth = graphicsDeviceManager.PreferredBackBufferWidth;
			float screenHeight = graphicsDeviceManager.PreferredBackBufferHeight;

			Viewport viewport = new Viewport();
			viewport.X = graphicsDeviceManager.PreferredBackBufferWidth/2 - ((int)screenWidth/2);
			viewport.Y = graphicsDeviceManager.PreferredBackBufferHeight/2 - ((int)screenHeight/2);
			viewport.Width = (int)screenWidth;
			viewport.Height = (int)screenHeight;
			viewport.MinDepth = 0f;
			viewport.MaxDepth = 1f;
			graphicsDeviceManager.GraphicsDevice.Viewport = viewport;
		}

		protected void BeginDraw()
		{
			// Draw black or grey areas
			FullViewport();
			GraphicsDevice.Clear(Color.Black);

			ResetViewport();
			GraphicsDevice.Clear(Color.Black);
		}


		/// <summary>
		/// Adds gameScreen to the list of screens
		/// </summary>
		/// <param name="screen"> Screen to be added </param>
		/// <param name="controllingPlayer"> Player index </param>
		public void AddScreen(GameScreen screen, PlayerIndex? controllingPlayer)
		{
			screen.ControllingPlayer = controllingPlayer;
			screen.ScreenManager = this;
			screen.IsExiting = false;

			if (isInitialized)
				screen.LoadContent();

			screens.Add(screen);
			TouchPanel.EnabledGestures = screen.EnabledGestures;
		}

		/// <summary>
		/// Remove Gamescreen from the list of screens
		/// </summary>
		/// <param name="screen"> Game screen to be removed </param>
		public void RemoveScreen(GameScreen screen)
		{
			if (isInitialized)
				screen.UnloadContent();

			screens.Remove(screen);
			screensToUpdate.Remove(screen);

			// if there is a screen still in the manager, update TouchPanel
			// to respond to gestures that screen is interested in.
			if (screens.Count > 0)
			{
				TouchPanel.EnabledGestures = screens[screens.Count - 1].EnabledGestures;
			}
		}

		/// <summary>
		/// Function to expose the list of screens
		/// </summary>
		/// <returns> Array containing all game screens </returns>
		public GameScreen[] GetScreens()
		{
			return screens.ToArray();
		}

		/// <summary>
		/// Helper draws a translucent black fullscreen sprite, used for fading
		/// screens in and out
		/// </summary>
		/// <param name="alpha"></param>
		public void FadeBackBufferToBlack(float alpha)
		{
			Viewport viewport = Viewport;

			spriteBatch.Begin(SpriteSortMode.Immediate, null, null, null, null, null, Scale);			
			spriteBatch.Draw(blankTexture, 
				new Rectangle(viewport.X, viewport.Y, viewport.Width, viewport.Height), 
				Color.Black * alpha);
			spriteBatch.End();
		}

		public void CheckRainbowUnlocked()
		{
			int starCount = SaveComponent.level1Stars + SaveComponent.level2Stars + SaveComponent.level3Stars + SaveComponent.level4Stars + SaveComponent.level5Stars + SaveComponent.level6Stars +
				SaveComponent.level7Stars + SaveComponent.level8Stars + SaveComponent.level9Stars + SaveComponent.level10Stars + SaveComponent.level11Stars + SaveComponent.level12Stars +
				SaveComponent.level13Stars + SaveComponent.level14Stars + SaveComponent.level15Stars + SaveComponent.level16Stars + SaveComponent.level17Stars + SaveComponent.level18Stars +
				SaveComponent.level19Stars + SaveComponent.level20Stars + SaveComponent.level21Stars + SaveComponent.level22Stars + SaveComponent.level23Stars + SaveComponent.level24Stars +
				SaveComponent.level25Stars + SaveComponent.level26Stars + SaveComponent.level27Stars + SaveComponent.level28Stars + SaveComponent.level29Stars + SaveComponent.level30Stars +
				SaveComponent.level31Stars + SaveComponent.level32Stars + SaveComponent.level33Stars + SaveComponent.level34Stars + SaveComponent.level35Stars + SaveComponent.level36Stars+
				SaveComponent.level37Stars + SaveComponent.level38Stars + SaveComponent.level39Stars + SaveComponent.level40Stars + SaveComponent.level41Stars + SaveComponent.level42Stars +
				SaveComponent.level43Stars + SaveComponent.level44Stars + SaveComponent.level45Stars + SaveComponent.level46Stars + SaveComponent.level47Stars + SaveComponent.level48Stars +
				SaveComponent.level49Stars + SaveComponent.level50Stars + SaveComponent.level51Stars + SaveComponent.level52Stars + SaveComponent.level53Stars + SaveComponent.level54Stars +
				SaveComponent.level55Stars + SaveComponent.level56Stars + SaveComponent.level57Stars + SaveComponent.level58Stars + SaveComponent.level59Stars + SaveComponent.level60Stars +
				SaveComponent.level61Stars + SaveComponent.level62Stars + SaveComponent.level63Stars;
			if (SaveComponent.isCredited) {
				starCount++;
			}
			//Rainbow mode is unlocked!
			if (starCount >= 190) {
				SaveComponent.overtherainbow = true;
				SaveComponent.SaveAchievements ();
				try
				{
					SaveComponent.overtherainbow = true;
					SaveComponent.SaveAchievements ();
					if (helper.signedIn)
						helper.UnlockAchievement ("YOUR_ACHIEVEMENT_ID");//"Over the rainbow!"
				}
				catch (System.Exception)
				{
				}
			}
		}
	}
}
