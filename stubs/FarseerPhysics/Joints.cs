// Stand-in for FarseerPhysics.Dynamics.Joints.RevoluteJoint: Aether.Physics2D's RevoluteJoint built
// from Farseer-named bodies. Limits, motor and JointAngle are Aether's own.
using Microsoft.Xna.Framework;

namespace FarseerPhysics.Dynamics.Joints
{
    public class RevoluteJoint : nkast.Aether.Physics2D.Dynamics.Joints.RevoluteJoint
    {
        public RevoluteJoint(Body bodyA, Body bodyB, Vector2 anchorA, Vector2 anchorB, bool useWorldCoordinates)
            : base(bodyA.body, bodyB.body, anchorA, anchorB, useWorldCoordinates)
        {
        }
    }
}
