/*
 * Draws one texture centered on its position with a fixed scale and a rotation. When spin is set,
 * the rotation grows by half the elapsed seconds on each Update, which is 0.5 radians per second,
 * or a full turn in about 12.6 seconds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Drawtopia
{
    public class TextureTile
    {
        Texture2D texture;
        public Vector2 Origin;
        public bool spin;
        Vector2 position;
        float rotation;
        Vector2 scale;

        public TextureTile(bool spin, Texture2D tex, Vector2 pos, float rot, Vector2 sca)
        {
            texture = tex;
            rotation = rot;
            scale = sca;
            this.spin = spin;

            // Computes the texture center in floats, so rotation and scaling happen about the
            // middle and Position marks that center.
            Origin = new Vector2(texture.Width / 2f, texture.Height / 2f);


            position = pos;

        }

        public Vector2 Position
        {
            get { return position; }
            set
            {
                position = value;

            }
        }

        public void Update(GameTime gameTime)
        {
            if (spin == true)
            {
                rotation += (float)gameTime.ElapsedGameTime.TotalSeconds / 2.0f;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, Position, null, Color.White, rotation, Origin, scale, SpriteEffects.None, 0f);
        }
    }
}
