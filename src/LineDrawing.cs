/*
 * Wraps a list of 2D points, created empty by the constructor, for callers to fill.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Drawtopia
{
    public class LineDrawing
    {
        public List<Vector2> drawPoints;

        public LineDrawing()
        {
            drawPoints = new List<Vector2>();
        }
    }
}
