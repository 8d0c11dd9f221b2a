using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Gms.Games;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Drawtopia.Tests
{
    // Playing levels as a player does: main menu -> stage -> level select entry -> level, with
    // taps and drags on the stand-in touch screen (window pixels = the 1024x768 screen).
    public class PlayTests : IClassFixture<GameFixture>
    {
        static readonly Vector2 PlayButton = new Vector2(65, 715);
        static readonly Vector2 UndoButton = new Vector2(160, 715);
        static readonly Vector2 PauseButton = new Vector2(917, 717);
        // The buttons the pause, failed, exit and complete boxes place at (187 + dx, 357), 64x64.
        static float Box(int dx) => 187 + dx + 32;
        const float BoxY = 389;

        readonly GameFixture game;

        public PlayTests(GameFixture game)
        {
            this.game = game;
        }

        // Opens a level from the level select of the stage with the given colour (1 = red stage),
        // tapping the entry at (x, y); level 1 of a stage is at (147, 192).
        GameplayScreen OpenLevel(int stageColor = 1, float x = 147, float y = 192)
        {
            game.ToMainMenu();
            game.Run(() => BackgroundScreen.colorValue = stageColor);
            game.Tap(512, 365);
            game.Frames(30); // a second tap this soon near the first would be a double tap
            game.Tap(512, 340);
            Assert.IsType<LevelSelectScreen>(game.Top);
            game.Tap(x, y);
            return game.WaitFor<GameplayScreen>(120);
        }

        void Tap(Vector2 at) => game.Tap(at.X, at.Y);

        // Level 1's ramp: from under the ball at (150, 150) down to the bowl's near rim (653, 417).
        void DrawRampOnLevel1() => game.Drag(new Vector2(60, 125), new Vector2(655, 418), 20);

        Vector2 Ball(GameplayScreen screen) => game.Run(() => ConvertUnits.ToDisplayUnits(screen.level.player.body.Position));

        // The screen drawn alone on a cleared target, as the game draws it.
        Color[] Render(GameScreen screen)
        {
            return game.Run(() =>
            {
                GraphicsDevice device = game.Game.GraphicsDevice;
                using (RenderTarget2D target = new RenderTarget2D(device, 1024, 768))
                {
                    device.SetRenderTarget(target);
                    device.Clear(Color.Transparent);
                    screen.Draw(new GameTime());
                    device.SetRenderTarget(null);
                    Color[] pixels = new Color[1024 * 768];
                    target.GetData(pixels);
                    return pixels;
                }
            });
        }

        static bool Shows(Color[] pixels, float x, float y) => pixels[(int)y * 1024 + (int)x].A > 0;

        // Back to a new player's save files and options.
        void ResetSaves() => game.Run(GameFixture.ResetSaves);

        [Fact]
        public void LevelOpensFromItsEntryWithFullInkButtonsAndStars()
        {
            GameplayScreen screen = OpenLevel();
            Assert.Equal(0, screen.levelIndex);
            Assert.Equal("Content/Levels/0.xml", screen.level.levelPath);
            Assert.Equal(100, screen.ink.value);
            Assert.Equal(100, screen.ink.maximum);

            Color[] pixels = Render(screen);
            Assert.True(Shows(pixels, 65, 690), "play");
            Assert.True(Shows(pixels, 160, 690), "undo");
            Assert.True(Shows(pixels, 917, 690), "pause");
            Assert.True(Shows(pixels, 280, 698), "ink bar, full");
            foreach (StarTile star in screen.level.stars)
                Assert.True(Shows(pixels, star.Position.X, star.Position.Y), "star");
        }

        [Fact]
        public void DragDrawsALineForInkUntilItRunsOutAndUndoGivesItBack()
        {
            GameplayScreen screen = OpenLevel();
            int bodies = game.Run(() => screen.world.BodyList.Count);

            // A drag on a HUD button draws nothing.
            game.Drag(new Vector2(135, 690), new Vector2(185, 740));
            Assert.Empty(screen.lines);

            game.Drag(new Vector2(100, 100), new Vector2(600, 100));
            Assert.Single(screen.lines);
            var points = screen.lines[0].drawPoints;
            Assert.Equal(100 - (points.Last().X - points[0].X) / 10, screen.ink.value, 3);
            Assert.True(game.Run(() => screen.world.BodyList.Count) > bodies);
            Assert.False(Shows(Render(screen), 280, 698), "ink bar, shortened");

            // The second stroke stops where the ink runs out.
            game.Drag(new Vector2(50, 300), new Vector2(950, 300));
            Assert.Equal(2, screen.lines.Count);
            Assert.InRange(screen.lines[1].drawPoints.Last().X, 100, 700);
            Assert.InRange(screen.ink.value, 0, 9);

            Tap(UndoButton);
            Tap(UndoButton);
            Assert.Empty(screen.lines);
            Assert.Equal(100, screen.ink.value, 3);
            Assert.Equal(bodies, game.Run(() => screen.world.BodyList.Count));
        }

        // Draws level 1's ramp, plays, and waits for the complete screen.
        void CompleteLevel1()
        {
            DrawRampOnLevel1();
            Tap(PlayButton);
            game.WaitFor<LevelCompleteScreen>(600);
        }

        [Fact]
        public void RampGuidesTheBallThroughTheStarsIntoTheExit_CompleteScreenSavesAndMovesOn()
        {
            Assert.True(game.ScreenManager.helper.signedIn);
            GameplayScreen screen = OpenLevel();
            try
            {
                DrawRampOnLevel1();
                int score = 300 + (int)(screen.ink.value / screen.ink.maximum * 100);
                Tap(PlayButton);
                LevelCompleteScreen complete = game.WaitFor<LevelCompleteScreen>(600);
                Assert.Equal(3, screen.starsCollected);
                Assert.Equal(3, SaveComponent.level1Stars);
                Assert.Equal(score, SaveComponent.level1Score);
                Assert.Equal("3", File.ReadLines(GameFixture.SaveFile(Global.fileName_stars)).First());
                Assert.Equal(score.ToString(), File.ReadLines(GameFixture.SaveFile(Global.fileName_scores)).First());
                Assert.Equal(SaveComponent.GetScore(), GamesClass.Leaderboards.Scores["YOUR_LEADERBOARD_ID"]);

                // The box counts the ink left up, then a hundred for each star.
                game.Frames(150);
                Assert.Equal(score, typeof(LevelCompleteScreen).GetField("drawnScore", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(complete));

                game.Tap(Box(65), BoxY); // replay
                Assert.Same(screen, game.WaitFor<GameplayScreen>(10));
                Assert.Equal(0, screen.levelIndex);
                Assert.Empty(screen.lines);
                Assert.Equal(100, screen.ink.value);
                Assert.False(screen.isRunning);

                CompleteLevel1();
                game.Tap(Box(495), BoxY); // next
                Assert.Same(screen, game.WaitFor<GameplayScreen>(10));
                Assert.Equal(1, screen.levelIndex);
                Assert.Equal("Content/Levels/1.xml", screen.level.levelPath);
                Assert.Equal(100, screen.ink.value);

                // Next after the last level (index 62, the stage of colour 7) goes back to that
                // stage's level select.
                game.Run(() =>
                {
                    screen.levelIndex = 62;
                    BackgroundScreen.colorValue = 7;
                    game.ScreenManager.AddScreen(new LevelCompleteScreen(62, 3, screen.ink), PlayerIndex.One);
                });
                game.Frames(30);
                game.Tap(Box(495), BoxY); // next
                game.WaitFor<LevelSelectScreen>(300);
                Assert.Equal(7, BackgroundScreen.colorValue);
            }
            finally
            {
                ResetSaves();
            }
        }

        [Fact]
        public void SpikeOrLeavingTheRoomFails_ReplayAndRestartReloadTheLevel()
        {
            GameplayScreen screen = OpenLevel();
            Vector2 start = Ball(screen);

            // Nothing drawn: the ball falls out of the bottom of the room.
            Tap(PlayButton);
            game.WaitFor<FailedScreen>(120);
            Assert.True(Ball(screen).Y > 768);
            game.Tap(Box(215), BoxY); // replay
            game.WaitFor<GameplayScreen>(10);
            Assert.False(screen.isRunning);
            Assert.Equal(start, Ball(screen));

            Tap(PlayButton);
            game.WaitFor<FailedScreen>(120);
            Tap(PlayButton); // restart
            game.WaitFor<GameplayScreen>(10);
            Assert.False(screen.isRunning);
            Assert.Equal(start, Ball(screen));

            // Level 23, the third of the blue stage: the ball falls onto the spikes along the floor.
            screen = OpenLevel(3, 455 + 32, 192);
            Assert.Equal(22, screen.levelIndex);
            Tap(PlayButton);
            game.WaitFor<FailedScreen>(120);
            Assert.InRange(Ball(screen).Y, 700, 738);
            game.Run(() => BackgroundScreen.colorValue = 1);
        }

        [Fact]
        public void PauseMenuResumesTogglesSavedSoundAndExitsToTheStagesLevelSelect()
        {
            GameplayScreen screen = OpenLevel();
            try
            {
                Tap(PauseButton);
                Assert.IsType<PauseMenuScreen>(game.Top);
                game.Tap(Box(85), BoxY); // resume
                Assert.Same(screen, game.Top);

                game.Back();
                Assert.IsType<PauseMenuScreen>(game.Top);
                game.Tap(Box(215), BoxY); // music
                game.Tap(Box(345), BoxY); // sound effects
                Assert.False(AudioManagerClass.bgMusic);
                Assert.False(AudioManagerClass.sfx);
                Assert.Equal(new[] { "False", "False" }, File.ReadLines(GameFixture.SaveFile(Global.fileName_options)).Take(2));

                game.Tap(Box(475), BoxY); // menu
                Assert.IsType<ExitBoxScreen>(game.Top);
                game.Tap(Box(215), BoxY); // accept
                Assert.IsType<LoadingScreen>(game.Top);
                game.WaitFor<LevelSelectScreen>(120);
                Assert.Equal(new[] { "BackgroundScreen", "MainMenuScreen", "stageSelectScreen", "LevelSelectScreen" },
                    game.Run(() => game.ScreenManager.GetScreens().Select(s => s.GetType().Name).ToArray()));
                Assert.Equal(1, BackgroundScreen.colorValue);
            }
            finally
            {
                ResetSaves();
            }
        }

        [Fact]
        public void MotorJointTurnsItsGateOnceTheLevelRuns()
        {
            // Level 21, the first of the blue stage: a gate on a motor joint, limited to +-0.6.
            GameplayScreen screen = OpenLevel(3);
            Assert.Equal(20, screen.levelIndex);
            RectangleTile gate = screen.level.tiles.Single(t => t.name == "gate");
            game.Frames(60);
            Assert.Equal(0, gate.body.Rotation);

            game.Drag(new Vector2(100, 250), new Vector2(200, 250)); // a shelf keeps the ball in the room
            Tap(PlayButton);
            // It waits at one limit, then the motor turns it to the other.
            float lowest = 0, highest = 0;
            for (int i = 0; i < 200; i++)
            {
                float rotation = game.Run(() => gate.body.Rotation);
                lowest = Math.Min(lowest, rotation);
                highest = Math.Max(highest, rotation);
            }
            Assert.InRange(lowest, -0.65f, -0.55f);
            Assert.InRange(highest, 0.55f, 0.65f);
            Assert.True(Vector2.Distance(new Vector2(830, 200), ConvertUnits.ToDisplayUnits(gate.body.Position)) < 1);
            game.Run(() => BackgroundScreen.colorValue = 1);
        }

        [Fact]
        public void StopPutsBallAndStarsBackAndKeepsTheLines()
        {
            GameplayScreen screen = OpenLevel();
            Vector2 start = Ball(screen);
            DrawRampOnLevel1();
            float ink = screen.ink.value;
            Tap(PlayButton);
            for (int i = 0; i < 300 && screen.starsCollected == 0; i++)
                game.Frames(1);
            Assert.True(screen.level.stars[0].collected);

            Tap(PlayButton);
            Assert.False(screen.isRunning);
            Assert.Equal(start, Ball(screen));
            Assert.Equal(0, screen.starsCollected);
            Assert.DoesNotContain(screen.level.stars, s => s.collected);
            Assert.Single(screen.lines);
            Assert.Equal(ink, screen.ink.value);

            // The kept line still guides the ball home.
            Tap(PlayButton);
            try
            {
                game.WaitFor<LevelCompleteScreen>(600);
            }
            finally
            {
                ResetSaves();
            }
        }

        [Fact]
        public void Stars190InAllUnlockRainbowMode()
        {
            game.Run(() =>
            {
                for (int n = 1; n <= 63; n++)
                    typeof(SaveComponent).GetField("level" + n + "Stars").SetValue(null, 3);
                game.ScreenManager.CheckRainbowUnlocked();
            });
            try
            {
                // Every level's 3 stars make 189; the credits' star is the 190th.
                Assert.False(SaveComponent.overtherainbow);
                game.Run(() => { SaveComponent.level1Stars = 0; SaveComponent.isCredited = true; });

                OpenLevel();
                Assert.False(SaveComponent.overtherainbow);
                CompleteLevel1();
                Assert.True(SaveComponent.overtherainbow);
                Assert.Contains("YOUR_ACHIEVEMENT_ID", GamesClass.Achievements.Unlocked);
            }
            finally
            {
                game.Run(() => GamesClass.Achievements.Unlocked.Remove("YOUR_ACHIEVEMENT_ID"));
                ResetSaves();
            }
        }

        [Fact]
        public void CompleteScreenScoresInkAndStarsSavesOnlyBetterAndUnlocksTheNextLevel()
        {
            game.Run(() =>
            {
                try
                {
                    new LevelCompleteScreen(0, 2, new ProgressBar { value = 75, maximum = 150 });
                    Assert.Equal(2, SaveComponent.level1Stars);
                    Assert.Equal(250, SaveComponent.level1Score);

                    // Fewer stars and a lower score leave both as they were; each better one is kept.
                    new LevelCompleteScreen(0, 1, new ProgressBar { value = 160, maximum = 200 });
                    Assert.Equal(2, SaveComponent.level1Stars);
                    Assert.Equal(250, SaveComponent.level1Score);
                    new LevelCompleteScreen(0, 3, new ProgressBar { value = 10, maximum = 100 });
                    Assert.Equal(3, SaveComponent.level1Stars);
                    Assert.Equal(310, SaveComponent.level1Score);

                    // Level 3 of the red stage opens level 4; level 13 of the green one opens level 14.
                    new LevelCompleteScreen(2, 0, new ProgressBar { value = 0, maximum = 100 });
                    new LevelCompleteScreen(12, 0, new ProgressBar { value = 0, maximum = 100 });
                    Assert.False(SaveComponent.level4Locked);
                    Assert.False(SaveComponent.level14Locked);
                    Assert.True(SaveComponent.level5Locked);

                    GameFixture.FreshLoad();
                    Assert.Equal(3, SaveComponent.level1Stars);
                    Assert.Equal(310, SaveComponent.level1Score);
                    Assert.False(SaveComponent.level4Locked);
                    Assert.False(SaveComponent.level14Locked);
                }
                finally
                {
                    GameFixture.ResetSaves();
                }
            });
        }
    }
}
