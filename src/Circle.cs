using Microsoft.Xna.Framework;

namespace Drawtopia
{
    /// <summary>
    /// A circle in display units, used as a bounding shape for balls, stars, portals and spikes.
    /// </summary>
    public struct Circle
    {
        public Vector2 Center;
        public float Radius;

        public Circle(Vector2 center, float radius)
        {
            Center = center;
            Radius = radius;
        }

        //True when the two circles overlap.
        public bool Intersects(Circle circle)
        {
            float radii = Radius + circle.Radius;
            return Vector2.DistanceSquared(Center, circle.Center) < radii * radii;
        }

        //True when the circle overlaps the rectangle, including when its center lies inside it.
        public bool Intersects(Rectangle rectangle)
        {
            Vector2 nearest = new Vector2(MathHelper.Clamp(Center.X, rectangle.Left, rectangle.Right),
                MathHelper.Clamp(Center.Y, rectangle.Top, rectangle.Bottom));
            return Vector2.DistanceSquared(Center, nearest) < Radius * Radius;
        }
    }
}
