/*
 * Overlay that counts how many times Draw is called and, about once a second, publishes that count
 * as the frame rate. It draws the count as a white label with a black shadow offset by one pixel.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using System.Globalization;

namespace Drawtopia
{
    // A GameScreen overlay that shows the current framerate.
    public class FrameRateCounter : GameScreen
    {
        #region Fields

        /// <summary>
        /// Game time accumulated since the last rollover; the remainder beyond one second is kept.
        /// </summary>
        TimeSpan elapsedTime = TimeSpan.Zero;
        NumberFormatInfo _format;
        int _frameCounter = 0;
        int _frameRate = 0;
        Vector2 _position;

        #endregion

        #region Initialization


        public FrameRateCounter()
        {
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void LoadContent()
        {
            base.LoadContent();

            _format = new NumberFormatInfo();
            _format.NumberDecimalSeparator = ".";
            _position = new Vector2(30, 25);
        }

        #endregion

        #region Methods
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, false);

            elapsedTime += gameTime.ElapsedGameTime;

            // The test is strictly greater than one second, so exactly 1.000 s does not roll over.
            // Subtracting the second rather than resetting to zero keeps the leftover; for
            // example, 1.016 s leaves 0.016 s. That value then becomes the displayed count.
            if (elapsedTime > TimeSpan.FromSeconds(1))
            {
                elapsedTime -= TimeSpan.FromSeconds(1);
                _frameRate = _frameCounter;
                _frameCounter = 0;
            }
        }


        public override void Draw(GameTime gameTime)
        {
            // Counting in Draw rather than Update measures rendered frames. For example, 60 draws
            // in the window display "60 fps" until the next rollover.
            _frameCounter++;

            string fps = string.Format(_format, "{0} fps", _frameRate);


            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, null);
            // The black copy is offset by Vector2.One and drawn first, so the white text on top
            // gets a one-pixel shadow.
            ScreenManager.SpriteBatch.DrawString(ScreenManager.Fonts.FrameRateCounterFont, fps, _position + Vector2.One, Color.Black);
            ScreenManager.SpriteBatch.DrawString(ScreenManager.Fonts.FrameRateCounterFont, fps, _position, Color.White);
            ScreenManager.SpriteBatch.End();
        }
        #endregion
    }
}
