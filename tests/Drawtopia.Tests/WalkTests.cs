using System;
using Microsoft.Xna.Framework;
using Xunit;

namespace Drawtopia.Tests
{
    // The whole game as a new player meets it, from the start the launcher makes (the fixture's
    // game: the host's Main, MainActivity.OnCreate) to a finished level, with the stand-in touch screen.
    public class WalkTests : IClassFixture<GameFixture>
    {
        readonly GameFixture game;

        public WalkTests(GameFixture game)
        {
            this.game = game;
        }

        [Fact]
        public void SplashMainMenuStageLevelSelectLevel1DrawnLineFinishesIt()
        {
            // The screens the game starts with.
            game.Run(() =>
            {
                foreach (GameScreen screen in game.ScreenManager.GetScreens())
                    game.ScreenManager.RemoveScreen(screen);
                BackgroundScreen.colorValue = SaveComponent.lastColor;
                game.ScreenManager.AddScreen(new BackgroundScreen(), null);
                game.ScreenManager.AddScreen(new SplashScreen(), null);
            });
            game.WaitFor<MainMenuScreen>(600);

            game.Tap(512, 365);
            game.WaitFor<stageSelectScreen>(10);
            game.Frames(30);
            game.Tap(512, 340);
            game.WaitFor<LevelSelectScreen>(10);
            game.Tap(147, 192);
            GameplayScreen level = game.WaitFor<GameplayScreen>(120);
            Assert.Equal(0, level.levelIndex);

            // A ramp from under the ball down to the exit's bowl, then play.
            game.Drag(new Vector2(60, 125), new Vector2(655, 418), 20);
            game.Tap(65, 715);
            game.WaitFor<LevelCompleteScreen>(1200);

            Assert.Equal(3, game.Run(() => level.starsCollected));
            Assert.Equal(3, SaveComponent.level1Stars);
            Assert.True(SaveComponent.level1Score > 300);

            // Back to a new player's progress for the tests after this one.
            game.Run(GameFixture.ResetSaves);
            game.ToMainMenu();
        }
    }
}
