using System;

using FarseerPhysics.Dynamics;

namespace Drawtopia
{
    /// <summary>
    /// Collision categories of drawn lines: a line is in the player category and collides with the
    /// block categories, so it stops the ball and the dynamic tiles.
    /// </summary>
    [Flags]
    public enum collides
    {
        player = Category.Cat5,
        block = Category.Cat1 | Category.Cat2 | Category.Cat3 | Category.Cat4 | Category.Cat5,
    }
}
