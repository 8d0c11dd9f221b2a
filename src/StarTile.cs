/*
 * Places a collectible star that bobs vertically around its base position, with a 14-radius hit
 * circle moved to the bobbing point on each Update. LoadContent must come before Update, since the
 * bounce height depends on the texture.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Drawtopia
{
    public class StarTile
    {
        public Circle boundingCircle;
        public bool collected;

        private Vector2 basePosition;
        private float bounce;
      
        public Texture2D texture;
        public Vector2 origin;

        private MyLevel level;

        //Create a new star in the world.
        public StarTile(MyLevel level, Vector2 position)
        {
            this.level = level;
            basePosition = position;

            collected = false;

            // bounce is still zero here, so the circle starts at the base position.
            boundingCircle = new Circle(new Vector2(Position.X, Position.Y), 14);
        }

        public MyLevel Level
        {
            get { return level; }
        }

        //Get the current position of the star
        public Vector2 Position
        {
            get { return basePosition + new Vector2(0.0f, bounce); }
        }

        public void LoadContent()
        {
            texture = Assets.InGameStar;
            origin = new Vector2(texture.Width / 2.0f, texture.Height / 2.0f);
        }

        public void Update(GameTime gameTime)
        {
            //Bounce control
            double t = gameTime.TotalGameTime.TotalSeconds * 3.0f + Position.X * -0.75f;
            // The phase depends on X, so stars at different X bob out of step. The amplitude is
            // 0.18 of half the texture height, for example 3.6 pixels either way for a 40-pixel
            // texture.
            bounce = (float)Math.Sin(t) * 0.18f * texture.Height / 2;

            boundingCircle.Center.X = Position.X;
            boundingCircle.Center.Y = Position.Y;
        }

        //Draw the star
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, Position, null, Color.White, 0, origin, 1, SpriteEffects.None, 0);
        }
    }
}
