// Stand-in for FarseerPhysics.Common (Vertices, Path, PathManager) and the shapes and namespaces the
// game names: Aether.Physics2D's own types and PathManager under the Farseer names.
using System.Collections.Generic;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;

namespace FarseerPhysics.Common
{
    public class Vertices : nkast.Aether.Physics2D.Common.Vertices
    {
    }

    public class Path : nkast.Aether.Physics2D.Common.Path
    {
    }

    public static class PathManager
    {
        public static List<Body> EvenlyDistributeShapesAlongPath(World world, Path path, CircleShape shape, BodyType type,
            int copies)
        {
            List<Body> bodies = new List<Body>();
            foreach (nkast.Aether.Physics2D.Dynamics.Body body in nkast.Aether.Physics2D.Common.PathManager.EvenlyDistributeShapesAlongPath(
                world, path, shape, (nkast.Aether.Physics2D.Dynamics.BodyType)type, copies, null))
            {
                bodies.Add(new Body(body));
            }
            return bodies;
        }
    }
}

namespace FarseerPhysics.Collision.Shapes
{
    public class CircleShape : nkast.Aether.Physics2D.Collision.Shapes.CircleShape
    {
        public CircleShape(float radius, float density)
            : base(radius, density)
        {
        }
    }
}

namespace FarseerPhysics.Dynamics.Contacts
{
}

namespace FarseerPhysics.Controllers
{
}
