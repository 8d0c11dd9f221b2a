using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Gleed2D.InGame;
using Xunit;

namespace Drawtopia.Tests
{
    /// <summary>
    /// Levels as the game builds them: new MyLevel(services, world, path, index) reading the XML
    /// through the Gleed2D replacement. MyLevel loads the tiles' textures (and stars and portals use
    /// Assets), so it needs the game's services with a graphics device and loaded Assets.
    /// </summary>
    public class LevelTests : IClassFixture<GameFixture>
    {
        readonly IServiceProvider services;

        public LevelTests(GameFixture fixture)
        {
            services = fixture.Services;
        }

        // TitleContainer opens only paths relative to the game's folder, so the sample is written there.
        MyLevel Build(World world, string layers)
        {
            string name = "LevelTests_" + Guid.NewGuid().ToString("N") + ".xml";
            string file = Path.Combine(AppContext.BaseDirectory, name);
            File.WriteAllText(file, "<Level>" + layers + "</Level>");
            try
            {
                return new MyLevel(services, world, name, 0);
            }
            finally
            {
                File.Delete(file);
            }
        }

        static void Run(World world, MyLevel level, float seconds)
        {
            TimeSpan step = TimeSpan.FromSeconds(1 / 60.0);
            for (int i = 0; i < seconds * 60; i++)
            {
                world.Step(1 / 60f);
                level.Update(new GameTime(TimeSpan.FromTicks(step.Ticks * i), step));
            }
        }

        static Vector2 At(Body body)
        {
            return ConvertUnits.ToDisplayUnits(body.Position);
        }

        [Fact]
        public void EveryLevelHasARoomABallAnExitAndThreeStars()
        {
            var levels = new List<MyLevel>();
            var rooms = new HashSet<int>();

            for (int i = 0; i < 63; i++)
            {
                SaveComponent.roomSize = 0;
                var level = new MyLevel(services, new World(new Vector2(0, 9.8f)), "Content/Levels/" + i + ".xml", i);

                Assert.NotEqual(0, SaveComponent.roomSize);
                Assert.InRange(level.players.Count, 1, 2);
                Assert.Single(level.exits);
                Assert.Equal(3, level.stars.Count);

                rooms.Add(SaveComponent.roomSize);
                levels.Add(level);
                level.Dispose();
            }

            // Each kind of thing a level can hold is in at least one of them.
            Assert.Equal(new[] { 1, 2, 3 }, rooms.OrderBy(r => r));
            Assert.Contains(levels, l => l.players.Count == 2);
            Assert.Contains(levels, l => l.spikes.Count > 0 && l.spikeCircles.Count > 0);
            Assert.Contains(levels, l => l.gravitiesUp.Count > 0 && l.gravUpEnds.Count > 0);
            Assert.Contains(levels, l => l.gravitiesDown.Count > 0 && l.gravDownEnds.Count > 0);
            Assert.Contains(levels, l => l.portalIns.Count > 0 && l.portalIns.Count == l.portalOuts.Count);
            Assert.Contains(levels, l => l.switchLevel && l.switchTiles.Count > 0 && l.tiles.Any(t => t.name == "barrier"));
            Assert.Contains(levels, l => l.textures.Any(t => t.spin));
            Assert.Contains(levels, l => l.textures.Any(t => !t.spin));
            Assert.Contains(levels, l => l.circleTiles.Count > 0);
        }

        [Fact]
        public void TerrainAndCollisionShapesStandWhereTheFileSaysAndCollideByCategory()
        {
            var world = new World(new Vector2(0, 9.8f));
            MyLevel level = Build(world,
                "<Layer Name='Terrain'><Path Position='100,300' LocalPoints='0,0 150,0' CollisionCat='1' /></Layer>" +
                "<Layer Name='Collision'>" +
                "  <Rectangle Name='barrier' Position='300,300' Width='200' Height='20' IsStatic='true' CollisionCat='10' />" +
                "  <Rectangle Name='decor' Position='440,322' Width='20' Height='8' IsStatic='true' CollisionCat='20' />" +
                "  <Circle Name='rock' Position='450,285' Radius='10' CollisionCat='2' Mass='2' />" +
                "  <Rectangle Name='box' Position='700,100' Width='20' Height='20' CollisionCat='2' Mass='3' />" +
                "</Layer>" +
                "<Layer Name='Entity'><Circle Position='180,282' /><Circle Position='350,282' /></Layer>");

            Run(world, level, 2);

            // A ball rests on the path (points relative to Position) and on the barrier's top
            // edge (Position is the top-left corner); the category-10 barrier and the category-20
            // decor let the rock through.
            Assert.InRange(At(level.players[0].body).Y, 282, 290);
            Assert.InRange(At(level.players[1].body).Y, 282, 290);
            Assert.Equal("rock", level.circleTiles[0].name);
            Assert.True(At(level.circleTiles[0].body).Y > 330);
            // A moving tile keeps the mass the file gives it.
            Assert.Equal(2, level.circleTiles[0].body.Mass);
            Assert.Equal(3, level.tiles.Single(t => t.name == "box").body.Mass);
            Assert.True(Vector2.Distance(new Vector2(400, 310), At(level.tiles[0].body)) < 0.01f);
        }

        [Fact]
        public void JointsPinTheirNamedBodiesWithMotorAndLimit()
        {
            var world = new World(new Vector2(0, 9.8f));
            MyLevel level = Build(world,
                "<Layer Name='Collision'>" +
                "  <Rectangle Name='paddle' Position='80,195' Width='40' Height='10' CollisionCat='1' />" +
                "  <RevoluteJoint BodyA='paddle' Position='100,200' PinPos='0,0' MotorEnabled='true' MotorSpeed='2' />" +
                "  <Rectangle Name='hub' Position='295,195' Width='10' Height='10' IsStatic='true' CollisionCat='1' />" +
                "  <Rectangle Name='arm' Position='300,195' Width='60' Height='10' CollisionCat='2' />" +
                "  <BodyJoint BodyA='hub' BodyB='arm' PinPosA='0,0' PinPosB='-30,0' AngleLimit='true' LowerLimit='0' UpperLimit='0' />" +
                "</Layer>");

            Run(world, level, 1);

            // The paddle turns in place at the motor speed; the arm hangs level from the hub.
            Body paddle = level.tiles[0].body;
            Body arm = level.tiles[2].body;
            Assert.True(Vector2.Distance(new Vector2(100, 200), At(paddle)) < 1);
            Assert.InRange(Math.Abs(paddle.Rotation), 1.8f, 2.2f);
            Assert.True(Vector2.Distance(new Vector2(330, 200), At(arm)) < 2);
            Assert.InRange(arm.Rotation, -0.05f, 0.05f);
        }

        [Fact]
        public void MarkerLayersBuildTheirTilesFromInvariantNumbers()
        {
            const string layers =
                "<Layer Name='RoomLarge' />" +
                "<Layer Name='Entity'><Texture Position='500.5,400' /><Circle Position='50,60' /></Layer>" +
                "<Layer Name='Stars'><Texture Position='10,20' /></Layer>" +
                "<Layer Name='Spike'><Rectangle Position='12.7,-3.6' Width='30.9' Height='20' /><Circle Position='5,6' Radius='7.5' /></Layer>" +
                "<Layer Name='GravUpEnd'><Rectangle Position='1,2' Width='3' Height='4' /></Layer>" +
                "<Layer Name='GravDownEnd'><Rectangle Position='5,6' Width='7' Height='8' /></Layer>" +
                "<Layer Name='GravityUp'><Texture Position='100,100' /></Layer>" +
                "<Layer Name='GravityDown'><Texture Position='200,100' /></Layer>" +
                "<Layer Name='PortalIn'><Texture Position='300,100' /></Layer>" +
                "<Layer Name='PortalOut'><Texture Position='400,100' /></Layer>" +
                "<Layer Name='Switch'><Texture Position='600,100' /></Layer>" +
                "<Layer Name='BackgroundTextures'><Texture Position='1,1' Scale='2,2' TexturePathRelativeToContentRoot='Art/Background/hills.png' /></Layer>" +
                "<Layer Name='Spin'><Texture Position='2,2' TexturePathRelativeToContentRoot='Art/gear.png' /></Layer>" +
                "<Layer Name='RoomMed' />";

            CultureInfo culture = CultureInfo.CurrentCulture;
            var comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            comma.NumberFormat.NumberDecimalSeparator = ",";
            comma.NumberFormat.NumberGroupSeparator = ".";
            CultureInfo.CurrentCulture = comma;
            MyLevel level;
            try
            {
                level = Build(new World(new Vector2(0, 9.8f)), layers);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            Assert.Equal(new Vector2(500.5f, 400), level.exits[0].Position);
            Assert.Equal(new Vector2(50, 60), level.players[0].Position);
            Assert.Equal(new Vector2(10, 20), level.stars[0].Position);
            Assert.Equal(new Rectangle(12, -3, 30, 20), level.spikes[0]);
            Assert.Equal(new Vector2(5, 6), level.spikeCircles[0].Center);
            Assert.Equal(7.5f, level.spikeCircles[0].Radius);
            Assert.Equal(new Rectangle(1, 2, 3, 4), level.gravUpEnds[0]);
            Assert.Equal(new Rectangle(5, 6, 7, 8), level.gravDownEnds[0]);
            Assert.True(level.gravitiesUp[0].isUp);
            Assert.False(level.gravitiesDown[0].isUp);
            Assert.Equal(new Vector2(200, 100), level.gravitiesDown[0].Position);
            Assert.Equal(new Vector2(300, 100), level.portalIns[0].Position);
            Assert.Equal(new Vector2(400, 100), level.portalOuts[0].Position);
            Assert.True(level.switchLevel);
            Assert.Equal(new Vector2(600, 100), level.switchTiles[0].Position);
            Assert.Equal(new[] { false, true }, level.textures.Select(t => t.spin));
            Assert.Equal(new Vector2(2, 2), level.textures[1].Position);
            // The last room layer in the file wins.
            Assert.Equal(2, SaveComponent.roomSize);

            // A texture without Scale is drawn at its own size.
            Level file = LevelLoader.Load(XElement.Parse("<Level>" + layers + "</Level>"));
            var spin = file.Layers.Single(l => l.Properties.Name == "Spin").Items[0].Properties;
            Assert.Equal(Vector2.One, ((TextureItemProperties)spin).Scale);
        }
    }
}
