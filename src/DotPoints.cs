/*
 * Wraps a list of 2D points, created empty by the constructor, for callers to fill.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Drawtopia
{
    public class DotPoints
    {
        public List<Vector2> drawPoints;
        public DotPoints()
        {
            drawPoints = new List<Vector2>();
        }
    }
}
