/*
 * Creates a circular physics body for a level object, assigns its collision group from a small
 * integer code, and draws a circle texture over the body's current position. The constructor
 * builds and configures the body. LoadContent must run before Draw, since Draw uses the texture it
 * loads.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

namespace Drawtopia
{
    public class CircleTile
    {
        public Body body;
        public String name;

        private Vector2 position;
        private Texture2D tex;

        private int collisionCat;
        private MyLevel level;

        private float radius;

        public CircleTile(MyLevel level, String Name, bool isStatic, int collisionCat, float radius,
            Vector2 pos, float mass, float friction, float restitution, World world)
        {
            this.level = level;
            this.radius = radius;
            name = Name;
            position = pos;
            this.collisionCat = collisionCat;

            // The body is created with density 1 at the converted centre, and friction,
            // restitution, type and mass are overwritten below.
            body = BodyFactory.CreateCircle(world, ConvertUnits.ToSimUnits(radius), 1, ConvertUnits.ToSimUnits(position));
            // Codes 1 and 5 collide with every group from 1 to 5, while 2, 3 and 4 skip their own
            // group. A collision needs both bodies to accept each other, so two code-2 circles
            // pass through one another. Codes not listed here keep the factory's default
            // filtering.
            if (collisionCat == 1)
            {
                body.CollisionCategories = Category.Cat1;
                body.CollidesWith = Category.Cat1 | Category.Cat2 | Category.Cat3 | Category.Cat4 | Category.Cat5;
            }
            if (collisionCat == 2)
            {
                body.CollisionCategories = Category.Cat2;
                body.CollidesWith = Category.Cat1 | Category.Cat3 | Category.Cat4 | Category.Cat5;
            }
            if (collisionCat == 3)
            {
                body.CollisionCategories = Category.Cat3;
                body.CollidesWith = Category.Cat1 | Category.Cat2 | Category.Cat4 | Category.Cat5;
            }
            if (collisionCat == 4)
            {
                body.CollisionCategories = Category.Cat4;
                body.CollidesWith = Category.Cat1 | Category.Cat2 | Category.Cat3 | Category.Cat5;
            }
            if (collisionCat == 5)
            {
                body.CollisionCategories = Category.Cat5;
                body.CollidesWith = Category.Cat1 | Category.Cat2 | Category.Cat3 | Category.Cat4 | Category.Cat5;
            }

            // Code 20 turns off all collisions and Draw skips it, making the body an invisible,
            // non-interacting object.
            if (collisionCat == 20)
            {
                body.CollisionCategories = Category.Cat20;
                body.CollidesWith = Category.None;
            }

            body.Friction = friction;
            body.Restitution = restitution;

            if (isStatic)
            {
                body.BodyType = BodyType.Static;
            }
            else
            {
                body.BodyType = BodyType.Dynamic;
            }
            // Mass is assigned last so the body type change above cannot recompute it from the
            // density.
            body.Mass = mass;
        }

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public MyLevel Level
        {
            get { return level; }
        }

        public void LoadContent()
        {
            tex = Level.Content.Load<Texture2D>("Common/circle");
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (collisionCat != 20)
            {
                // The destination square is centred on the body. For a body at 100,80 pixels with
                // radius 14 it starts at 86,66 with size 28 by 28, and a fractional radius is
                // truncated first.
                spriteBatch.Draw(tex, new Rectangle((int)ConvertUnits.ToDisplayUnits(body.Position.X) - (int)radius,
                    (int)ConvertUnits.ToDisplayUnits(body.Position.Y) - (int)radius, (int)radius * 2, (int)radius * 2), Color.White);
            }
        }
    }
}
