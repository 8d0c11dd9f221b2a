// Stand-in for FarseerPhysics.Dynamics.Body, BodyType and Category: a Farseer-named face over an
// Aether.Physics2D body. Aether 2 keeps collision filter, friction and restitution per fixture, so
// those are set on every fixture the body has.
using Microsoft.Xna.Framework;
using AetherBody = nkast.Aether.Physics2D.Dynamics.Body;
using AetherBodyType = nkast.Aether.Physics2D.Dynamics.BodyType;
using AetherCategory = nkast.Aether.Physics2D.Dynamics.Category;
using AetherFixture = nkast.Aether.Physics2D.Dynamics.Fixture;

namespace FarseerPhysics.Dynamics
{
    public enum BodyType
    {
        Static,
        Kinematic,
        Dynamic,
    }

    [System.Flags]
    public enum Category
    {
        None = 0,
        All = int.MaxValue,
        Cat1 = 1,
        Cat2 = 2,
        Cat3 = 4,
        Cat4 = 8,
        Cat5 = 16,
        Cat6 = 32,
        Cat7 = 64,
        Cat8 = 128,
        Cat9 = 256,
        Cat10 = 512,
        Cat11 = 1024,
        Cat12 = 2048,
        Cat13 = 4096,
        Cat14 = 8192,
        Cat15 = 16384,
        Cat16 = 32768,
        Cat17 = 65536,
        Cat18 = 131072,
        Cat19 = 262144,
        Cat20 = 524288,
        Cat21 = 1048576,
        Cat22 = 2097152,
        Cat23 = 4194304,
        Cat24 = 8388608,
        Cat25 = 16777216,
        Cat26 = 33554432,
        Cat27 = 67108864,
        Cat28 = 134217728,
        Cat29 = 268435456,
        Cat30 = 536870912,
        Cat31 = 1073741824,
    }

    public class Body : System.IDisposable
    {
        internal readonly AetherBody body;

        // An empty static body at the origin, added to the world.
        public Body(World world)
            : this(world.CreateBody())
        {
        }

        internal Body(AetherBody body)
        {
            this.body = body;
        }

        public Vector2 Position
        {
            get { return body.Position; }
            set { body.Position = value; }
        }

        public float Rotation
        {
            get { return body.Rotation; }
            set { body.Rotation = value; }
        }

        public Vector2 LinearVelocity
        {
            get { return body.LinearVelocity; }
            set { body.LinearVelocity = value; }
        }

        public float Mass
        {
            get { return body.Mass; }
            set { body.Mass = value; }
        }

        public BodyType BodyType
        {
            get { return (BodyType)body.BodyType; }
            set { body.BodyType = (AetherBodyType)value; }
        }

        public bool Enabled
        {
            get { return body.Enabled; }
            set { body.Enabled = value; }
        }

        public bool Awake
        {
            get { return body.Awake; }
            set { body.Awake = value; }
        }

        public bool IsBullet
        {
            get { return body.IsBullet; }
            set { body.IsBullet = value; }
        }

        public bool IgnoreCCD
        {
            get { return body.IgnoreCCD; }
            set { body.IgnoreCCD = value; }
        }

        // Read from the first fixture; the setter gives every fixture the same categories.
        public Category CollisionCategories
        {
            get { return (Category)body.FixtureList[0].CollisionCategories; }
            set
            {
                foreach (AetherFixture fixture in body.FixtureList)
                {
                    fixture.CollisionCategories = (AetherCategory)value;
                }
            }
        }

        public Category CollidesWith
        {
            set
            {
                foreach (AetherFixture fixture in body.FixtureList)
                {
                    fixture.CollidesWith = (AetherCategory)value;
                }
            }
        }

        public float Friction
        {
            set
            {
                foreach (AetherFixture fixture in body.FixtureList)
                {
                    fixture.Friction = value;
                }
            }
        }

        public float Restitution
        {
            set
            {
                foreach (AetherFixture fixture in body.FixtureList)
                {
                    fixture.Restitution = value;
                }
            }
        }

        // Removes the body from its world; as in Farseer, disposing again does nothing.
        public void Dispose()
        {
            if (body.World != null)
            {
                body.World.Remove(body);
            }
        }
    }
}
