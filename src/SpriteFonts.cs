using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Drawtopia
{
    /// <summary>
    /// The fonts shared by the screens, loaded once by the ScreenManager.
    /// </summary>
    public class SpriteFonts
    {
        public SpriteFont FrameRateCounterFont;

        public SpriteFonts(ContentManager contentManager)
        {
            FrameRateCounterFont = contentManager.Load<SpriteFont>("Fonts/frameRateCounterFont");
        }
    }
}
