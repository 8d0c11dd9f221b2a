/* This is a basic sample to show how to create a screen with a single control
 * to draw on it */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GleedCore;

using Android.Gms.Analytics;
#endregion

namespace Drawtopia
{
	public class SingleControlScreen : GameScreen
	{
		protected Control RootControl;

		public SingleControlScreen() {}

		/// <summary>
		/// The draw is exactly the same for any other control screen
		/// </summary>
		/// <param name="gameTime">Time past since last frame</param>
		public override void Draw(GameTime gameTime) {
			if(RootControl != null)
			{
				Control.BatchDraw(RootControl, ScreenManager.GraphicsDevice, ScreenManager.SpriteBatch, Vector2.Zero, gameTime, ScreenManager);
			}

			base.Draw(gameTime);
		}

		/// <summary>
		/// The update is also the same
		/// </summary>
		/// <param name="gameTime">Time past since last frame</param>
		/// <param name="otherScreenHasFocus">is another screen on top</param>
		/// <param name="coveredByOtherScreen">is another screen on top that doesn't cover the entire game area</param>
		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
		{
			RootControl.Update(gameTime);

			base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
		}

		/// <summary>
		/// Handle input
		/// </summary>
		/// <param name="input">input state to read</param>
		public override void HandleInput(InputState input) {
			// For Menu Screens: If back is pressed, we'll want to exit this screen
			PlayerIndex p;
			if(input.IsNewButtonPress(Buttons.Back,null,out p)){
				try{
					if(ScreenManager.helper.tracker != null){
						ScreenManager.helper.tracker.SetScreenName("Main Menu");
				ScreenManager.helper.tracker.Send(new HitBuilders.ScreenViewBuilder().Build());}
				}catch{}
				ExitScreen();}
			RootControl.HandleInput(input);
			base.HandleInput(input);
		}
	}
}
