/*
 * Shows a centered logo, then fades out and opens the main menu. Update adds elapsed game time
 * only while the screen is Active and calls ExitScreen after three seconds. Once the half-second
 * off-transition reaches TransitionPosition 1, it adds MainMenuScreen and reports "Main Menu" to
 * the tracker. The constructor also switches BackgroundScreen.particleOn on.
 */
using System;

using Android.Gms.Analytics;
using Android.Gms.Analytics.HitBuilders;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Drawtopia
{
    class SplashScreen : GameScreen
    {
        Texture2D splashTexture;
        // Declare duration of splash screen(in seconds)
        const float timeToStayOnScreen = 3f;

        /// <summary>
        /// Seconds spent Active; it is not reset, and the transition time is not counted.
        /// </summary>
        float timer;

        public SplashScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);

            BackgroundScreen.particleOn = true;
        }

        public override void LoadContent()
        {
            ContentManager Content = ScreenManager.Game.Content;        
            splashTexture = Content.Load<Texture2D>("EldeViaLogo");
            
            base.LoadContent();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {

            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (ScreenState == ScreenState.Active)
            {
                float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

                // every update, count upwards
                timer += elapsed;

                // At 60 updates per second, about 180 Active frames pass before this check
                // succeeds.
                if (timer >= timeToStayOnScreen)
                {
                    ExitScreen();// Exit us on active
                }
            }
            else if (ScreenState == ScreenState.TransitionOff && TransitionPosition == 1.0f)
            {
                ScreenManager.AddScreen(new MainMenuScreen(true), PlayerIndex.One);

                // Let's not forget to report our screen to our tracker
                try{
                    if (ScreenManager.helper.tracker != null)
                    {
                        ScreenManager.helper.tracker.SetScreenName("Main Menu");
                        ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());
                    }
                }catch{}
            }
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.Viewport;

            Rectangle viewportRect = new Rectangle(0, 0, viewport.Width, viewport.Height);
            
            // Viewport center. For a 1280×720 viewport this is (640, 360).
            Vector2 pos = new Vector2(viewportRect.Center.X, viewportRect.Center.Y);

            spriteBatch.Begin(SpriteSortMode.Immediate, null, null, null, null,null,ScreenManager.Scale);

            // Draw the splash screen textures
             spriteBatch.Draw(splashTexture, pos, null, Color.White, 0f, new Vector2(splashTexture.Width / 2, splashTexture.Height / 2), 1f, SpriteEffects.None, 0f);


            spriteBatch.End();
        }
    }
}
