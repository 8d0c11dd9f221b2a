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
        static readonly GameTime Frame = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1 / 60.0));

        static World NewWorld()
        {
            ConvertUnits.SetDisplayUnitToSimUnitRatio(16f);
            return new World(new Vector2(0, 20));
        }

        static void Run(World world, float seconds, Action eachFrame = null)
        {
            for (int i = 0; i < seconds * 60; i++)
            {
                world.Step(1 / 60f);
                eachFrame?.Invoke();
            }
        }

        static float DisplayY(Body body)
        {
            return ConvertUnits.ToDisplayUnits(body.Position.Y);
        }

        // A V-shaped stroke whose bottom is at (250, 300), built as GameplayScreen builds strokes.
        static LinePhysics DrawCup(World world)
        {
            List<Vector2> points = new List<Vector2>();
            for (int x = -60; x <= 60; x += 10)
                points.Add(ConvertUnits.ToSimUnits(new Vector2(250 + x, 300 - Math.Abs(x))));

            LinePhysics line = new LinePhysics(Vector2.Zero, world);
            line.Update(points);
            return line;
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
        public void UndoLineRemovesItsBodiesSoTheBallFallsThrough()
        {
            World world = NewWorld();
            LinePhysics line = DrawCup(world);
            PlayerTile ball = new PlayerTile(null, new Vector2(250, 100), world);
            Run(world, 8);

            line.UndoLine();
            Assert.Single(world.BodyList);

            Run(world, 1);
            Assert.True(DisplayY(ball.body) > 350);
        }

        [Fact]
        public void CollisionCategoriesKeepApartWhatTheTilesSay()
        {
            World world = NewWorld();
            // Category 20 collides with nothing; category 10 is a barrier for the ball only.
            new RectangleTile(null, "decor", true, 20, 400, 20, new Vector2(50, 200), 0, 1, 0, 0, world);
            new RectangleTile(null, "barrier", true, 10, 400, 20, new Vector2(50, 300), 0, 1, 0, 0, world);
            PlayerTile ball = new PlayerTile(null, new Vector2(150, 100), world);
            CircleTile stone = new CircleTile(null, "stone", false, 2, 14, new Vector2(350, 100), 1, 0, 0, world);

            Run(world, 8);

            Assert.InRange(DisplayY(ball.body), 270, 300);
            Assert.True(DisplayY(stone.body) > 400);
        }

        [Fact]
        public void RevoluteJointMotorSwingsPinnedBodyBetweenLimitsAfterWaitTime()
        {
            World world = NewWorld();
            RectangleTile arm = new RectangleTile(null, "arm", false, 1, 100, 20, new Vector2(200, 200), 0, 1, 0, 0, world);
            Vector2 pin = arm.body.Position;
            RevoluteJointTile joint = new RevoluteJointTile(arm.body, new Vector2(250, 210), Vector2.Zero,
                true, 0.5f, -0.5f, true, 1, 0.5f, world);

            float lowest = 0, highest = 0, atLimit = 0;
            Run(world, 0.8f, () =>
            {
                joint.Update(Frame);
                atLimit = arm.body.Rotation;
            });
            Assert.Equal(0.5f, Math.Abs(atLimit), 2);

            Run(world, 3, () =>
            {
                joint.Update(Frame);
                lowest = Math.Min(lowest, arm.body.Rotation);
                highest = Math.Max(highest, arm.body.Rotation);
            });
            Assert.Equal(-0.5f, lowest, 2);
            Assert.Equal(0.5f, highest, 2);
            Assert.True(Vector2.Distance(pin, arm.body.Position) < 0.01f);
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
