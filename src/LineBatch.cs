using Microsoft.Xna.Framework.Graphics;

namespace Drawtopia
{
    /// <summary>
    /// The line batch that ScreenManager creates and hands to the level's
    /// drawing; nothing in the game draws lines with it.
    /// </summary>
    public class LineBatch
    {
        #region Initialization

        /// <summary>
        /// Creates a batch for up to bufferSize lines.
        /// </summary>
        public LineBatch(GraphicsDevice graphicsDevice, int bufferSize)
        {
        }

        #endregion
    }
}
