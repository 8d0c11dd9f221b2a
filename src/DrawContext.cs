/*
 * Groups the graphics device, frame time, sprite batch, blank texture and draw offset handed
 * together to drawing code.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Drawtopia
{
    public struct DrawContext
    {
        public GraphicsDevice Device;
        public GameTime GameTime;
        public SpriteBatch SpriteBatch;
        public Texture2D BlankTexture;
        public Vector2 DrawOffset;
    }
}
