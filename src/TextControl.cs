using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Drawtopia
{
    /// <summary>
    /// A control that draws a line of text at its position.
    /// </summary>
    public class TextControl : Control
    {
        string text;
        SpriteFont font;
        Color color;

        public TextControl(string text, SpriteFont font, Color color, Vector2 position)
        {
            this.text = text;
            this.font = font;
            this.color = color;
            Position = position;
        }

        public override void Draw(DrawContext context)
        {
            context.SpriteBatch.DrawString(font, text, context.DrawOffset, color);
            base.Draw(context);
        }
    }
}
