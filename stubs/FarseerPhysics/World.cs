// Stand-in for FarseerPhysics.Dynamics.World: Aether.Physics2D's World under the Farseer name,
// with the Farseer call the game makes (AddJoint). Step and Gravity are Aether's own.
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics.Joints;

namespace FarseerPhysics.Dynamics
{
    public class World : nkast.Aether.Physics2D.Dynamics.World
    {
        public World(Vector2 gravity)
            : base(gravity)
        {
        }

        public void AddJoint(RevoluteJoint joint)
        {
            Add(joint);
        }
    }
}
