// Stand-in for FarseerPhysics.Factories: BodyFactory, FixtureFactory and JointFactory, handing each
// call on to Aether.Physics2D's World and Body factory methods.
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;

namespace FarseerPhysics.Factories
{
    public static class BodyFactory
    {
        public static Body CreateCircle(World world, float radius, float density, Vector2 position = new Vector2())
        {
            return new Body(world.CreateCircle(radius, density, position));
        }

        public static Body CreateRectangle(World world, float width, float height, float density, Vector2 position)
        {
            return new Body(world.CreateRectangle(width, height, density, position));
        }
    }

    public static class FixtureFactory
    {
        public static void AttachEdge(Vector2 start, Vector2 end, Body body)
        {
            body.body.CreateEdge(start, end);
        }
    }

    public static class JointFactory
    {
        // With no bodyB, bodyA is pinned to the world: bodyB becomes an empty static body at the
        // origin, so anchorB is a world point.
        public static RevoluteJoint CreateRevoluteJoint(World world, Body bodyA, Body bodyB, Vector2 anchorA, Vector2 anchorB,
            bool useWorldCoordinates)
        {
            if (bodyB == null)
            {
                bodyB = new Body(world);
            }

            RevoluteJoint joint = new RevoluteJoint(bodyA, bodyB, anchorA, anchorB, useWorldCoordinates);
            world.AddJoint(joint);
            return joint;
        }
    }
}
