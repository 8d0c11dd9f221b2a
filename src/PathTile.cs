/*
 * Turns a list of points into a static chain of edge fixtures on one body, with zero friction and
 * restitution and a collision group picked by an integer code. Position reads straight from the
 * body.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Controllers;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;


namespace Drawtopia
{
    class PathTile
    {
        public Body body;

        public PathTile(List<Vector2> localPoints, int collisionCat, Vector2 position, World world)
        {
            body = new Body(world);
            // The body is placed at the converted position, and the points below are attached as
            // edges in the body's local frame, so each point is an offset from this position.
            body.Position = ConvertUnits.ToSimUnits(position);

            Vertices vertices = new Vertices();
            foreach (Vector2 vector in localPoints)
            {
                vertices.Add(ConvertUnits.ToSimUnits(vector));
            }
            // Consecutive points become one edge each, so four points give three edges and fewer
            // than two points give none.
            for (int i = 0; i < vertices.Count - 1; i++)
            {
                FixtureFactory.AttachEdge(vertices[i], vertices[i + 1], body);
            }

            // These body-level settings are applied to the fixtures already attached, so this
            // filtering has to come after the edge loop.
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
            // Code 6 collides only with group 2, and only when the other body also accepts group
            // 6. Rectangle code 2 does, and circle code 2 does not.
            if (collisionCat == 6)
            {
                body.CollisionCategories = Category.Cat6;
                body.CollidesWith = Category.Cat2;
            }

            body.Restitution = 0f;
            body.Friction = 0f;
            body.BodyType = BodyType.Static;
        }

        public Vector2 Position
        {
            get
            {
                return body.Position;
            }
        }

        public void Draw(LineBatch lineBatch)
        {
        }
    }
}
