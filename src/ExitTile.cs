/*
 * Marks a level's exit as a fixed square hit box around a point and a half-scale sprite drawn
 * centred there. LoadContent sets the texture and its centre origin, which Draw needs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Drawtopia
{
    public class ExitTile
    {
        public Rectangle boundingBox;      
        public Texture2D texture;
        public Vector2 Position;
        public Vector2 origin;

        private MyLevel level;

        public ExitTile(MyLevel level, Vector2 position)
        {
            this.level = level;
            Position = position;

            // The 30-pixel box is centred on the position, so 200,300 gives 185,285. It is
            // computed once, so later changes to Position do not move it.
            boundingBox = new Rectangle((int)position.X - 15, (int)position.Y - 15, 30, 30);
        }

        public MyLevel Level
        {
            get { return level; }
        }

        public void LoadContent()
        {
            texture = Level.Content.Load<Texture2D>("Common/exit");
            origin = new Vector2(texture.Width / 2.0f, texture.Height / 2.0f);
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, Position, null, Color.White, 0, origin, 0.5f, SpriteEffects.None, 0);
        }
    }
}
