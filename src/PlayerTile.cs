/*
 * Creates the player's dynamic physics ball and keeps a pixel-space bounding circle in step with
 * it on each Update. Once active is cleared, Update also runs a countdown in endElapsed from 2
 * seconds down to 0. LoadContent must run before Draw, which rotates the circle texture with the
 * body.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

namespace Drawtopia
{
    public class PlayerTile
    {
        public Body body;
        private Texture2D tex;

        public Circle boundingCircle;

        private Vector2 position;

        public bool active;
        public float endElapsed;

        private float radius;

        public bool isTeleporting;
        public bool isTeleporting1;

        private MyLevel level;

        //Constructs a new Player.
        public PlayerTile(MyLevel level, Vector2 pos, World world)
        {
            this.level = level;
            active = true;

            // This is the countdown length in seconds, and it is consumed only while active is
            // false.
            endElapsed = 2;

            radius = 14;
            position = pos;
            isTeleporting = false;
            isTeleporting1 = false;

            // The 14-pixel radius is converted to simulation units. The body uses group 5 and also
            // accepts group 10, which lets code-10 rectangles, which collide only with group 5,
            // act on the player.
            body = BodyFactory.CreateCircle(world, ConvertUnits.ToSimUnits(radius), 1, ConvertUnits.ToSimUnits(position));
            body.CollisionCategories = Category.Cat5;
            body.CollidesWith = Category.Cat1 | Category.Cat2 | Category.Cat3 | Category.Cat4 | Category.Cat5 | Category.Cat10;
        
            body.BodyType = BodyType.Dynamic;
            body.Mass = 1;
            body.Friction = 0f;
            body.Restitution = 0.7f;
            // Bullet mode enables continuous collision checks against other moving bodies as well
            // as static ones.
            body.IsBullet = true;

            // The bounding circle's centre is the body's display position truncated to whole
            // pixels.
            boundingCircle = new Circle(new Vector2((int)ConvertUnits.ToDisplayUnits(body.Position.X),
                (int)ConvertUnits.ToDisplayUnits(body.Position.Y)), 14);
        }

        public MyLevel Level
        {
            get { return level; }
        }

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public void LoadContent()
        {
            tex = Level.Content.Load<Texture2D>("Common/circle");
        }


        //Updates the player
        public void Update(GameTime gameTime)
        {
            boundingCircle.Center.X = (int)ConvertUnits.ToDisplayUnits(body.Position.X);
            boundingCircle.Center.Y = (int)ConvertUnits.ToDisplayUnits(body.Position.Y);

            if (!active)
            {
                // At 60 frames per second each frame removes about 0.0167, so the countdown
                // reaches zero after about 120 frames and is then clamped there.
                endElapsed -= (float)gameTime.ElapsedGameTime.TotalSeconds;

                if (endElapsed <= 0)
                {
                    endElapsed = 0;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(tex, new Rectangle((int)ConvertUnits.ToDisplayUnits(body.Position.X) - (int)radius + 2,
                    (int)ConvertUnits.ToDisplayUnits(body.Position.Y) - (int)radius + 2, (int)radius * 2, (int)radius * 2),
                    null, Color.White, body.Rotation, new Vector2(radius, radius), SpriteEffects.None, 0);
        }
    }
}
