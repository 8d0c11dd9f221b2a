/*
 * Adds a SpriteBatch extension that draws a segment by rotating a texture to the start-to-end
 * angle and stretching its width by the distance. From (0,0) to (3,4), the angle is atan2(4,3),
 * about 0.93 radians, and the horizontal scale is 5. The origin uses integer division, so a
 * 1-pixel texture gets origin (0,0).
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Drawtopia
{
    public static class LineRenderer
    {
        public static void DrawLine(this SpriteBatch spriteBatch, Texture2D texture, Vector2 start, Vector2 end)
        {

            spriteBatch.Draw(texture, start, null, Color.White,
                             (float)Math.Atan2(end.Y - start.Y, end.X - start.X),
                             new Vector2(texture.Width / 2, texture.Height / 2),
                              new Vector2(Vector2.Distance(start, end), 1), SpriteEffects.None, 0f);

        }
    }
}
