/*
 * Represents a portal with a fixed 14-radius hit circle at its position and a sprite spun
 * continuously in Update. The texture comes from the shared Assets class in LoadContent, which
 * must run before Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Drawtopia
{
    public class PortalTile
    {
        public Circle boundingCircle;
        public Texture2D texture;
        public Vector2 Position;
        public Vector2 origin;

        private float rotation;

        private MyLevel level;

        public PortalTile(MyLevel level, Vector2 position)
        {
            this.level = level;
            Position = position;

            boundingCircle = new Circle(new Vector2(position.X, position.Y), 14);
        }

        public MyLevel Level
        {
            get { return level; }
        }

        public void LoadContent()
        {
            texture = Assets.portalTexture;
            origin = new Vector2(texture.Width / 2.0f, texture.Height / 2.0f);
        }

        public void Update(GameTime gameTime)
        {
            // The sprite spins at 5 radians per second, which at 60 frames per second is about
            // 0.083 per frame, or a full turn every 1.26 seconds.
            rotation += (float) gameTime.ElapsedGameTime.TotalSeconds * 5;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, Position, null, Color.White, rotation, origin, 1, SpriteEffects.None, 0);
        }
    }
}
