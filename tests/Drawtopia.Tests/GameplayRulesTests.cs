using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Xunit;

namespace Drawtopia.Tests
{
    // GameplayScreen's rules (gameplay.md), driven through its own HandleInput and Update on level 1
    // (index 0: a small room, one ball, three stars, one exit) in the running game. Tiles a rule
    // needs are added to the loaded level's lists; positions are display units.
    public class GameplayRulesTests : IClassFixture<GameFixture>
    {
        static readonly GameTime Frame = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1 / 60.0));

        readonly GameFixture game;

        public GameplayRulesTests(GameFixture game)
        {
            this.game = game;
        }

        // Runs the test whole on the game thread with level 1 on top of the game's screens, then
        // removes it and every screen it added.
        void Play(Action<GameplayScreen, ScreenManager> test)
        {
            game.Run(() =>
            {
                ScreenManager manager = game.ScreenManager;
                int before = manager.GetScreens().Length;
                GameplayScreen screen = new GameplayScreen(-1);
                manager.AddScreen(screen, PlayerIndex.One);
                screen.Update(Frame, false, false);
                try
                {
                    test(screen, manager);
                }
                finally
                {
                    GameScreen[] screens = manager.GetScreens();
                    for (int i = screens.Length - 1; i >= before; i--)
                        manager.RemoveScreen(screens[i]);
                }
            });
        }

        static void Touch(GameplayScreen screen, GestureType type, float x = 0, float y = 0)
        {
            InputState input = new InputState();
            input.Gestures.Add(new GestureSample(type, TimeSpan.Zero, new Vector2(x, y), Vector2.Zero, Vector2.Zero, Vector2.Zero));
            screen.HandleInput(input);
        }

        static void PlayButton(GameplayScreen screen) => Touch(screen, GestureType.Tap, 60, 710);

        static void Put(GameplayScreen screen, float x, float y)
        {
            screen.level.player.body.Position = ConvertUnits.ToSimUnits(new Vector2(x, y));
            screen.Update(Frame, false, false);
        }

        static Vector2 Ball(GameplayScreen screen) => ConvertUnits.ToDisplayUnits(screen.level.player.body.Position);

        static string Top(ScreenManager manager) => manager.GetScreens().Last().GetType().Name;

        [Fact]
        public void BallCollectsStarsAndCompletesOnceThroughTheExitAndCountedDown()
        {
            Play((screen, manager) =>
            {
                PlayButton(screen);
                StarTile star = screen.level.stars[0];
                Put(screen, star.Position.X, star.Position.Y);
                Assert.True(star.collected);
                Assert.Equal(1, screen.starsCollected);

                Put(screen, screen.level.exit.Position.X, screen.level.exit.Position.Y);
                Assert.False(screen.level.player.active);

                int frames = 1;
                while (Top(manager) == "GameplayScreen" && frames < 200)
                {
                    screen.Update(Frame, false, false);
                    frames++;
                }
                Assert.Equal("LevelCompleteScreen", Top(manager));
                Assert.InRange(frames, 115, 125);
            });
        }

        [Fact]
        public void SpikeCircleFailsTheLevel()
        {
            Play((screen, manager) =>
            {
                screen.level.spikeCircles.Add(new Circle(new Vector2(900, 150), 20));
                PlayButton(screen);

                Put(screen, 900, 150);
                Assert.Equal("FailedScreen", Top(manager));
            });
        }

        [Fact]
        public void PortalSendsTheBallOnceWithItsVelocity()
        {
            Play((screen, manager) =>
            {
                // Two portals that send to each other.
                MyLevel level = screen.level;
                level.portalIns.Add(new PortalTile(level, new Vector2(200, 600)));
                level.portalOuts.Add(new PortalTile(level, new Vector2(900, 300)));
                level.portalIns.Add(new PortalTile(level, new Vector2(900, 300)));
                level.portalOuts.Add(new PortalTile(level, new Vector2(200, 600)));
                PlayButton(screen);

                level.player.body.LinearVelocity = new Vector2(3, 0);
                Put(screen, 200, 600);
                Assert.Equal(900, Ball(screen).X, 1);
                Assert.Equal(3, level.player.body.LinearVelocity.X, 2);

                screen.Update(Frame, false, false);
                Assert.InRange(Ball(screen).X, 900, 905);

                Put(screen, 500, 100);
                Assert.False(level.player.isTeleporting);
            });
        }

        [Fact]
        public void GravityTilesTurnGravityAndEndRectanglesRestoreIt()
        {
            Play((screen, manager) =>
            {
                MyLevel level = screen.level;
                level.gravitiesUp.Add(new GravityReverseTile(level, new Vector2(100, 600), true));
                level.gravitiesDown.Add(new GravityReverseTile(level, new Vector2(500, 100), false));
                level.gravUpEnds.Add(new Rectangle(880, 80, 40, 40));
                PlayButton(screen);
                float down = screen.world.Gravity.Y;
                Assert.True(down > 0);

                Put(screen, 100, 600);
                Assert.Equal(-down, screen.world.Gravity.Y);
                Put(screen, 900, 100);
                Assert.Equal(down, screen.world.Gravity.Y);

                Put(screen, 100, 600);
                Put(screen, 500, 100);
                Assert.Equal(down, screen.world.Gravity.Y);
            });
        }

        [Fact]
        public void SwitchOpensOnlyTheBallsBarriers()
        {
            Play((screen, manager) =>
            {
                MyLevel level = screen.level;
                SwitchTile fan = new SwitchTile(level, new Vector2(900, 150));
                fan.LoadContent();
                level.switchTiles.Add(fan);
                RectangleTile barrier = new RectangleTile(level, "barrier", true, 10, 20, 100, new Vector2(600, 100), 0, 1, 0, 0, screen.world);
                RectangleTile wall = new RectangleTile(level, "wall", true, 1, 20, 100, new Vector2(650, 100), 0, 1, 0, 0, screen.world);
                level.tiles.Add(barrier);
                level.tiles.Add(wall);
                PlayButton(screen);

                Put(screen, 900, 150);
                Assert.True(fan.isOn);
                Assert.False(barrier.body.Enabled);
                Assert.True(wall.body.Enabled);
            });
        }

        [Fact]
        public void ReplayRestartsTheLevelAndLoadNextPlaysTheNextOnceUncovered()
        {
            Play((screen, manager) =>
            {
                Touch(screen, GestureType.FreeDrag, 300, 700);
                Touch(screen, GestureType.FreeDrag, 500, 700);
                Touch(screen, GestureType.DragComplete);

                SaveComponent.replay = true;
                screen.Update(Frame, false, false);
                Assert.False(SaveComponent.replay);
                Assert.Equal(0, screen.levelIndex);
                Assert.Equal(100, screen.ink.value);
                Assert.Empty(screen.lines);

                SaveComponent.loadNext = true;
                screen.Update(Frame, true, false);
                Assert.True(SaveComponent.loadNext);
                screen.Update(Frame, false, false);
                Assert.False(SaveComponent.loadNext);
                Assert.Equal(1, screen.levelIndex);
                Assert.Equal("Content/Levels/1.xml", screen.level.levelPath);
            });
        }
    }
}
