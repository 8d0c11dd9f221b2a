/*
 * Places a gravity-direction marker with a 40-pixel square hit box and a sprite chosen by its
 * direction flag. The flag is read only in LoadContent, so changing isUp afterwards does not
 * change the texture.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Drawtopia
{
    public class GravityReverseTile
    {
        public Rectangle boundingBox;      
        public Texture2D texture;
        public Vector2 Position;
        public Vector2 origin;

        public bool isUp;

        private MyLevel level;

        public GravityReverseTile(MyLevel level, Vector2 position, bool isup)
        {
            isUp = isup;
            this.level = level;
            Position = position;

            // The box is centred on the position, so 100,100 gives a corner of 80,80 with side 40.
            boundingBox = new Rectangle((int)position.X - 20, (int)position.Y - 20, 40, 40);
        }

        public MyLevel Level
        {
            get { return level; }
        }

        public void LoadContent()
        {
            // Exactly one of the two branches runs, loading the up or down texture and centring
            // its origin so the half-scale Draw is centred on Position.
            if (isUp)
            {
                texture = Level.Content.Load<Texture2D>("Common/gravityup");
                origin = new Vector2(texture.Width / 2.0f, texture.Height / 2.0f);
            }

            if (!isUp)
            {
                texture = Level.Content.Load<Texture2D>("Common/gravitydown");
                origin = new Vector2(texture.Width / 2.0f, texture.Height / 2.0f);
            }
        }

        public void Update(GameTime gameTime)
        {
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, Position, null, Color.White, 0, origin, 0.5f, SpriteEffects.None, 0);
        }
    }
}
