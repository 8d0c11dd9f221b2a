using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


#region Project Description
// LoadingScreen.cs
// Display a generic loading screen
#endregion

namespace Drawtopia
{
    public class LoadingScreen : GameScreen
    {
        #region Fields
        private bool loadingIsSlow;
        private bool otherScreensAreGone;

        private GameScreen[] screensToLoad;
        #endregion
        #region Initialization
        /// <summary>
        /// The constructor is private: loading screens should
        /// be activated via the static Load method instead
        /// </summary>
        private LoadingScreen(ScreenManager screenManager, bool loadingIsSlow, GameScreen[] screensToLoad)
        {
            this.loadingIsSlow = loadingIsSlow;
            this.screensToLoad = screensToLoad;

            this.IsSerializable = false;

            this.TransitionOnTime = TimeSpan.FromSeconds(0.5);
            this.TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        /// <summary>
        /// Activates the loading screen
        /// </summary>
        public static void Load(ScreenManager screenManager, bool loadingIsSlow, PlayerIndex? controllingPlayer, params GameScreen[] screensToLoad)
        {
            // Tell all the current screens to transition off.
            foreach (GameScreen screen in screenManager.GetScreens())
                screen.ExitScreen();

            // Create and activate the loading screen
            LoadingScreen loadingScreen = new LoadingScreen(screenManager, loadingIsSlow, screensToLoad);

            screenManager.AddScreen(loadingScreen, controllingPlayer);
        }
        #endregion
        #region Virtuals
        /// <summary>
        /// Update logic once all other screen have exited
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (otherScreensAreGone)
            {
                ScreenManager.RemoveScreen(this);

                foreach (GameScreen screen in screensToLoad){

                    if (screen != null){
                        ScreenManager.AddScreen(screen, ControllingPlayer);
                    }
                }
                
                // Reset the  elapsed time counter.
                ScreenManager.Game.ResetElapsedTime();
            }
        }

        /// <summary>
        /// Draw logic to notify the user that the game is loading
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            
            if (ScreenState == ScreenState.Active &&
                ScreenManager.GetScreens().Length == 1)
            {
                otherScreensAreGone = true;

            }

            if (loadingIsSlow)
            {
                SpriteBatch SpriteBatch = ScreenManager.SpriteBatch;
                SpriteFont font = ScreenManager.Font;

                Viewport viewport = ScreenManager.Viewport;
                Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
                Vector2 textSize = font.MeasureString("Loading...");
                Vector2 textPosition = (viewportSize - textSize) / 2;

                Color color = Color.White * TransitionAlpha;

                // Draw the text.
                SpriteBatch.Begin(SpriteSortMode.Immediate, null, null, null, null, null, ScreenManager.Scale);
                SpriteBatch.Draw(ScreenManager.blankTexture, new Rectangle(0, 0, 1400, 768), Color.Black);
                SpriteBatch.DrawString(font, "Loading...", textPosition, color);
                SpriteBatch.End();
            
            }
        }
        #endregion
    }
}
