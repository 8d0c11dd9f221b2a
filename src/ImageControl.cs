using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Drawtopia
{
    /// <summary>
    /// A control that draws a texture at its position.
    /// </summary>
    public class ImageControl : Control
    {
        Texture2D texture;

        public ImageControl(Texture2D texture, Vector2 position)
        {
            this.texture = texture;
            Position = position;
        }

        public override void Draw(DrawContext context)
        {
            context.SpriteBatch.Draw(texture, context.DrawOffset, Color.White);
            base.Draw(context);
        }
    }
}
