/*
 * Turns a list of world-space points into static circle bodies in a Farseer world. Update places
 * one circle on each input point. For two or more points, it also spreads circles evenly along the
 * path through them. Every body goes into allLinks, which UndoLine later walks to dispose each
 * body.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;


namespace Drawtopia
{
    public class LinePhysics
    {
        public int collisionCat;
        public Vector2 worldPosition;
        List<Vector2> worldPoints;
        List<Body> chainLinks = new List<Body>();
        public List<Body> allLinks = new List<Body>();

        FarseerPhysics.Common.Path path;
        World world;

        int links;

        CircleShape shape;

        public LinePhysics(Vector2 position, World world)
        {
            this.world = world;
            worldPosition = position;

            // Circle of radius 0.25 and density 0, handed to the path helper as the template for
            // every link, matching the radius of the per-point bodies.
            shape = new CircleShape(0.25f, 0);

        }

        public void Update(List<Vector2> worldPoints)
        {
            this.worldPoints = worldPoints;

            if (worldPoints.Count >= 2)     
            {
                path = new FarseerPhysics.Common.Path();


                for (int i = 0; i < worldPoints.Count; i++)
                {
                    path.Add(worldPoints[i]);
                }


                float length = path.GetLength();


                // Gives one link per 0.40 units of path length, rounded down, plus one. A path 2.0
                // long gives divide 5 and links 6, and a 0.1 path still gets 1 link.
                float divide = length / 0.40f;


                links = (int)divide + 1;

                //start link
                for (int i = 0; i < worldPoints.Count; i++)
                {


                    Body pointBody = BodyFactory.CreateCircle(world, 0.25f, 0);
                    pointBody.Position = new Vector2(worldPoints[0].X, worldPoints[0].Y); 

                    pointBody.Position = new Vector2(worldPoints[i].X, worldPoints[i].Y);
                    // Puts the body in the player category, and it collides only with the block
                    // category.
                    pointBody.CollisionCategories = (Category)collides.player;
                    pointBody.CollidesWith = (Category)collides.block;
                    pointBody.BodyType = BodyType.Static;
                    pointBody.Friction = 0;
                    pointBody.Restitution = 0;
                    // Bodies stay disabled while they are configured and are enabled together
                    // after the chain is built.
                    pointBody.Enabled = false;
                    pointBody.IgnoreCCD = true;
                    allLinks.Add(pointBody);

                }



                // The path helper returns `links` static bodies built from the shared shape and
                // spaced evenly along the path.
                chainLinks = PathManager.EvenlyDistributeShapesAlongPath(world, path, shape, BodyType.Static, links);

                for (int i = 0; i < chainLinks.Count; i++)
                {
                    allLinks.Add(chainLinks[i]);
                    chainLinks[i].Enabled = false;
                    chainLinks[i].Friction = 0;
                    chainLinks[i].Restitution = 0;
                    chainLinks[i].CollisionCategories = (Category)collides.player;
                    chainLinks[i].CollidesWith = (Category)collides.block;
                    chainLinks[i].IgnoreCCD = true;
                    chainLinks[i].Awake = false;
                }




                // Enables every body in allLinks, which also holds bodies added by earlier Update
                // calls, since nothing here clears the list.
                for (int i = 0; i < allLinks.Count; i++)
                {
                    allLinks[i].Enabled = true;
                }
            }
            else
            {
                // With fewer than two points there is no path. One point yields one body at that
                // point, and an empty list yields none.
                foreach (Vector2 p in worldPoints)
                {
                    Body end = BodyFactory.CreateCircle(world, 0.25f, 0);
                    end.Position = new Vector2(worldPoints[0].X, worldPoints[0].Y); 
                    end.CollisionCategories = (Category)collides.player;
                    end.CollidesWith = (Category)collides.block;
                    end.BodyType = BodyType.Static;
                    end.Enabled = false;
                    end.Friction = 0;
                    end.Restitution = 0;
                    allLinks.Add(end);
                    end.Enabled = true;
                }

            }
        }

        public void UndoLine()
        {
            if (allLinks != null)
            {
                foreach (Body body in allLinks)
                {

                    body.Dispose();
                }
            }
        }
    }
}
