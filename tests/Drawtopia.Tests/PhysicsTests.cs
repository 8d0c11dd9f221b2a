using System;
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Xunit;

namespace Drawtopia.Tests
{
    // The tiles and LinePhysics in a real stepped world, positions in display units (16 per sim unit).
    public class PhysicsTests
    {
        static World NewWorld()
        {
            ConvertUnits.SetDisplayUnitToSimUnitRatio(16f);
            return new World(new Vector2(0, 20));
        }

        static void Run(World world, float seconds)
        {
            for (int i = 0; i < seconds * 60; i++)
                world.Step(1 / 60f);
        }

        static float DisplayY(Body body)
        {
            return ConvertUnits.ToDisplayUnits(body.Position.Y);
        }

        // A V-shaped stroke whose bottom is at (250, 300), built as GameplayScreen builds strokes.
        static void DrawCup(World world)
        {
            List<Vector2> points = new List<Vector2>();
            for (int x = -60; x <= 60; x += 10)
                points.Add(ConvertUnits.ToSimUnits(new Vector2(250 + x, 300 - Math.Abs(x))));

            new LinePhysics(Vector2.Zero, world).Update(points);
        }

        [Fact]
        public void BallFallsOntoDrawnLineAndRests()
        {
            World world = NewWorld();
            DrawCup(world);
            PlayerTile ball = new PlayerTile(null, new Vector2(250, 100), world);

            Run(world, 0.5f);
            Assert.True(DisplayY(ball.body) > 130);

            Run(world, 8);
            Assert.InRange(DisplayY(ball.body), 250, 300);
            Assert.True(ball.body.LinearVelocity.Length() < 0.1f);
        }

        [Fact]
        public void CircleIntersectsCirclesAndRectanglesItOverlaps()
        {
            Circle ball = new Circle(new Vector2(100, 100), 14);

            Assert.True(ball.Intersects(new Circle(new Vector2(120, 100), 14)));
            Assert.False(ball.Intersects(new Circle(new Vector2(130, 100), 14)));
            Assert.True(ball.Intersects(new Rectangle(110, 90, 30, 30)));
            Assert.True(ball.Intersects(new Rectangle(85, 85, 30, 30)));
            Assert.False(ball.Intersects(new Rectangle(110, 110, 30, 30)));
        }
    }
}
