/*
 * Creates a rectangular physics body from a top-left corner and size, assigns its collision group
 * from an integer code, and draws a rotated filled box over it. Position holds the centre computed
 * at construction, not the body's later position. Draw reads the body directly and needs
 * LoadContent to have run first.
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
    public class RectangleTile
    {
        public Body body;
        public String name;

        private Vector2 position;
        private Texture2D tex;

        private int collisionCat;
        private MyLevel level;
        private float width;
        private float height;

        public RectangleTile(MyLevel level, String Name, bool isStatic, int collisionCat, float width, float height,
            Vector2 pos, float rotation, float mass, float friction, float restitution, World world)
        {
            this.level = level;
            name = Name;
            this.collisionCat = collisionCat;

            this.width = width;
            this.height = height;
            
            // The caller gives the top-left corner but the body is centred, so corner 100,200 with
            // size 60 by 20 gives a centre of 130,210.
            position = pos + new Vector2(width, height) / 2;

            body = BodyFactory.CreateRectangle(world, ConvertUnits.ToSimUnits(width), ConvertUnits.ToSimUnits(height), 1, new Vector2(ConvertUnits.ToSimUnits(position.X), ConvertUnits.ToSimUnits(position.Y)));
            
            // Groups 1 and 5 accept every group from 1 to 5, and groups 3 and 4 skip themselves.
            // Group 2 skips itself but also accepts group 6, matching code-6 paths.
            if (collisionCat == 1)
            {
                body.CollisionCategories = Category.Cat1;
                body.CollidesWith = Category.Cat1 | Category.Cat2 | Category.Cat3 | Category.Cat4 | Category.Cat5;
            }
            if (collisionCat == 2)
            {
                body.CollisionCategories = Category.Cat2;
                body.CollidesWith = Category.Cat1 | Category.Cat3 | Category.Cat4 | Category.Cat5 | Category.Cat6;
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
            // Code 10 collides only with group 5, the player's group.
            if (collisionCat == 10)
            {
                body.CollisionCategories = Category.Cat10;
                body.CollidesWith = Category.Cat5;
            }
            // Code 20 has no collisions and is not drawn.
            if (collisionCat == 20)
            {
                body.CollisionCategories = Category.Cat20;
                body.CollidesWith = Category.None;
            }

            // The rotation is applied to the body, and Draw later reads it back from the body.
            body.Rotation = rotation;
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
            // As in the circle tile, mass is set after the type so the type change does not
            // recompute it from density.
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
            tex = Level.Content.Load<Texture2D>("Common/blank");
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (collisionCat != 20)
            {
                // The box is drawn 2 pixels larger than the body with its origin moved by 1. It
                // therefore overhangs the body by 1 pixel on every side while staying centred and
                // turning with the body.
                spriteBatch.Draw(tex, ConvertUnits.ToDisplayUnits(body.Position), new Rectangle((int)ConvertUnits.ToDisplayUnits(body.Position.X),
                    (int)ConvertUnits.ToDisplayUnits(body.Position.Y), (int)width + 2, (int)height + 2), Color.White, body.Rotation,
                    new Vector2(width / 2 + 1, height / 2 + 1), 1, SpriteEffects.None, 0);
            }
        }
    }
}
