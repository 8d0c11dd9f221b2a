using System;
using System.IO;
using System.Linq;
using System.Reflection;

using Android.App;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace Drawtopia.Tests
{
    // The menus as a player meets them in the running game: taps and drags through the stand-in
    // touch screen (positions are the 64x64 placeholder buttons' centres), Escape as Back, dialogs
    // answered as typed. Each test starts from the main menu and leaves a new player's save files.
    public class MenuTests : IClassFixture<GameFixture>, IDisposable
    {
        readonly GameFixture game;

        public MenuTests(GameFixture game)
        {
            this.game = game;
            game.ToMainMenu();
            game.Run(GameFixture.ResetSaves);
        }

        // Back to a new player's files and options for the tests after this one.
        public void Dispose()
        {
            game.ToMainMenu();
            game.Run(GameFixture.ResetSaves);
        }

        void AssertOnlyTheMainMenuIsLeft()
        {
            Assert.Equal(new[] { typeof(BackgroundScreen), typeof(MainMenuScreen) },
                game.Run(() => game.ScreenManager.GetScreens().Select(s => s.GetType()).ToArray()));
        }

        bool TopIs<T>() => game.ScreenManager.GetScreens().Last() is T;

        void WaitFor(Func<bool> condition, int maxFrames = 600)
        {
            for (int i = 0; i < maxFrames && !game.Run(condition); i++)
                game.Frames(1);
            Assert.True(game.Run(condition));
        }

        int PlayedLevel()
        {
            WaitFor(TopIs<GameplayScreen>);
            game.Frames(2);
            return game.Run(() => ((GameplayScreen)game.ScreenManager.GetScreens().Last()).levelIndex);
        }

        // Main menu buttons.
        const int PlayX = 512, PlayY = 365, MusicX = 59, SfxX = 172, SoundY = 97, AboutX = 652, RateX = 363, MiddleY = 357;
        const int FacebookX = 837, TwitterX = 945, SocialY = 107;
        // Credits star, the Back button of the credits and level select, the stage panel, level select rows.
        const int StarX = 510, StarY = 438, BackX = 52, BackY = 714, PanelX = 512, PanelY = 340;
        const int Level4X = 657, Level5X = 827, TopRowY = 192;

        [Fact]
        public void SplashGivesWayToTheMainMenuAfterItsTime()
        {
            game.Run(() =>
            {
                foreach (GameScreen screen in game.ScreenManager.GetScreens())
                    game.ScreenManager.RemoveScreen(screen);
                game.ScreenManager.AddScreen(new BackgroundScreen(), null);
                game.ScreenManager.AddScreen(new SplashScreen(), null);
            });
            game.Frames(60);
            Assert.IsType<SplashScreen>(game.Top);

            WaitFor(TopIs<MainMenuScreen>);
            AssertOnlyTheMainMenuIsLeft();
        }

        [Fact]
        public void MusicAndSfxButtonsToggleAndTheChoiceIsReadBackAtTheNextStart()
        {
            game.Tap(MusicX, SoundY);
            game.Tap(SfxX, SoundY);
            Assert.False(AudioManagerClass.bgMusic);
            Assert.False(AudioManagerClass.sfx);
            Assert.True(MediaPlayer.IsMuted);
            Assert.Equal(new[] { "False", "False" }, File.ReadAllLines(GameFixture.SaveFile(Global.fileName_options)).Take(2));

            game.Run(() =>
            {
                AudioManagerClass.bgMusic = true;
                AudioManagerClass.sfx = true;
                GameFixture.FreshLoad();
            });
            Assert.False(AudioManagerClass.bgMusic);
            Assert.False(AudioManagerClass.sfx);

            game.Tap(MusicX, SoundY);
            game.Tap(SfxX, SoundY);
            Assert.True(AudioManagerClass.bgMusic);
            Assert.True(AudioManagerClass.sfx);
            Assert.False(MediaPlayer.IsMuted);
        }

        [Fact]
        public void AboutOpensTheCreditsAndItsBackButtonReturns()
        {
            game.Tap(AboutX, MiddleY);
            Assert.IsType<CreditsScreen>(game.Top);

            game.Tap(BackX, BackY);
            AssertOnlyTheMainMenuIsLeft();
        }

        [Fact]
        public void TheCreditsStarGivesOneMoreStarOnce()
        {
            game.Tap(PlayX, PlayY);
            int starsBefore = ((stageSelectScreen)game.Top).totalStars;
            game.Back();

            game.Tap(AboutX, MiddleY);
            game.Tap(StarX, StarY);
            Assert.True(SaveComponent.isCredited);
            Assert.Equal("True", File.ReadLines(GameFixture.SaveFile(Global.fileName_achievements)).First());

            // Once taken, the star is gone: a second tap saves nothing.
            File.Delete(GameFixture.SaveFile(Global.fileName_achievements));
            game.Tap(StarX, StarY);
            Assert.False(File.Exists(GameFixture.SaveFile(Global.fileName_achievements)));

            game.Back();
            game.Tap(PlayX, PlayY);
            Assert.Equal(starsBefore + 1, ((stageSelectScreen)game.Top).totalStars);
        }

        [Fact]
        public void RateOkOpensTheStorePageThroughTheWebFallbackAndSavesRated()
        {
            string asked = GameFixture.Output(() => game.Tap(RateX, MiddleY));
            Assert.Contains("[dialog] RATE THE GAME? | [OK] [CANCEL]", asked);

            string opened = GameFixture.Output(() => game.Run(() => Assert.True(AlertDialog.Answer("OK"))));
            Assert.Contains("[open] https://play.google.com/store/apps/details?id=com.mibeza.drawtopiapremium", opened);
            Assert.True(SaveComponent.isRated);
            Assert.Equal("True", File.ReadAllLines(GameFixture.SaveFile(Global.fileName_options))[3]);
        }

        [Fact]
        public void FacebookAndTwitterOpenTheirPagesThroughTheWebFallback()
        {
            string output = GameFixture.Output(() =>
            {
                game.Tap(FacebookX, SocialY);
                game.Tap(TwitterX, SocialY);
                game.Tap(AboutX, MiddleY);
                game.Tap(FacebookX, SocialY);
                game.Tap(TwitterX, SocialY);
            });
            string[] opened = output.Split('\n').Where(l => l.StartsWith("[open]")).Select(l => l.Trim()).ToArray();
            Assert.Equal(new[]
            {
                "[open] http://www.facebook.com/100000000000001/",
                "[open] https://www.twitter.com/PixelForgeGames",
                "[open] http://www.facebook.com/100000000000000/",
                "[open] https://www.twitter.com/MibeZa",
            }, opened);
        }

        [Fact]
        public void PlayOpensTheStages_ADragFlipsStageAndColour_AStageShowsItsLevelsFromTheSaveFiles()
        {
            game.Run(() =>
            {
                SaveComponent.level1Stars = 3;
                SaveComponent.level4Stars = 2;
                SaveComponent.level1Score = 1500;
                SaveComponent.level4Locked = false;
                SaveComponent.SaveStars();
                SaveComponent.SaveScores();
                SaveComponent.SaveLockedStatus();
                SaveComponent.level1Stars = 0;
                SaveComponent.level1Score = 0;
                GameFixture.FreshLoad();
            });
            game.ToMainMenu();
            game.Tap(PlayX, PlayY);
            Assert.IsType<stageSelectScreen>(game.Top);
            Assert.Equal(1, BackgroundScreen.colorValue);

            game.Drag(new Vector2(800, 300), new Vector2(200, 300));
            game.Frames(30);
            Assert.Equal(1, PageFlipControl.tracker.CurrentPage);
            Assert.Equal(2, BackgroundScreen.colorValue);
            game.Drag(new Vector2(200, 300), new Vector2(800, 300));
            game.Frames(30);
            Assert.Equal(1, BackgroundScreen.colorValue);

            game.Tap(PanelX, PanelY);
            LevelSelectScreen levels = Assert.IsType<LevelSelectScreen>(game.Top);
            Assert.Equal("05", levels.totalString);
            Assert.Equal("1500", typeof(LevelSelectScreen).GetField("scoreString1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(levels));

            game.Tap(Level5X, TopRowY); // locked
            Assert.Same(levels, game.Top);
            game.Tap(Level4X, TopRowY);
            Assert.Equal(3, PlayedLevel());
        }

        [Fact]
        public void TheRainbowPageAsksToRateWhenTheGameIsNotRated()
        {
            game.Run(() => BackgroundScreen.colorValue = 6);
            game.ToMainMenu();
            game.Tap(PlayX, PlayY);
            Assert.Equal(6, PageFlipControl.tracker.CurrentPage);
            game.Frames(40);

            string asked = GameFixture.Output(() => game.Tap(PanelX, PanelY));
            Assert.Contains("[dialog] RATE THE GAME? | Enjoying the game? Let us know! | [OK] [CANCEL]", asked);
            Assert.True(SaveComponent.isRated);
            game.Run(() => Assert.True(AlertDialog.Answer("CANCEL")));

            // Rated now, the page opens the rainbow levels without asking.
            Assert.Equal(6, PageFlipControl.tracker.CurrentPage);
            game.Frames(40);
            Assert.DoesNotContain("[dialog]", GameFixture.Output(() => game.Tap(PanelX, PanelY)));
            Assert.IsType<LevelSelectScreen>(game.Top);
        }

        // Runs after the screens' update each frame and holds back the exit that Game.Exit asks for,
        // so the shared game goes on.
        class ExitCatcher : GameComponent
        {
            public static readonly FieldInfo ShouldExit = typeof(Game).GetField("_shouldExit", BindingFlags.NonPublic | BindingFlags.Instance);
            public int Exits;

            public ExitCatcher(Game game) : base(game)
            {
                UpdateOrder = int.MaxValue;
            }

            public override void Update(GameTime gameTime)
            {
                if ((bool)ShouldExit.GetValue(Game))
                {
                    Exits++;
                    ShouldExit.SetValue(Game, false);
                }
            }
        }

        [Fact]
        public void BackLeavesEachScreenAndOnTheMainMenuExitsTheGame()
        {
            game.Tap(PlayX, PlayY);
            game.Frames(40); // a second tap at once would be a double tap
            game.Tap(PanelX, PanelY);
            Assert.IsType<LevelSelectScreen>(game.Top);
            game.Back();
            Assert.IsType<stageSelectScreen>(game.Top);
            game.Back();
            Assert.IsType<MainMenuScreen>(game.Top);
            game.Tap(AboutX, MiddleY);
            game.Back();
            AssertOnlyTheMainMenuIsLeft();

            Assert.NotNull(ExitCatcher.ShouldExit);
            ExitCatcher catcher = game.Run(() => new ExitCatcher(game.Game));
            game.Run(() => game.Game.Components.Add(catcher));
            try
            {
                game.Back();
                Assert.Equal(1, catcher.Exits);
            }
            finally
            {
                game.Run(() => game.Game.Components.Remove(catcher));
            }
        }

        [Fact]
        public void GesturesReachTheScreensInVirtualUnitsThroughTheManagersScaleAndOffset()
        {
            game.Run(() =>
            {
                ScreenManager manager = game.ScreenManager;
                GraphicsDevice device = manager.GraphicsDevice;
                FieldInfo updateMatrix = typeof(ScreenManager).GetField("updateMatrix", BindingFlags.NonPublic | BindingFlags.Instance);
                Viewport viewport = device.Viewport;
                GestureType gestures = TouchPanel.EnabledGestures;
                try
                {
                    // A back buffer of half the virtual size, 100,50 in from the window's corner.
                    device.Viewport = new Viewport(100, 50, 512, 384);
                    updateMatrix.SetValue(manager, true);
                    TouchPanel.EnabledGestures = GestureType.Tap | GestureType.FreeDrag;
                    InputState input = new InputState { ScreenManager = manager };

                    Host.TouchStandIn.Feed(TouchLocationState.Pressed, new Vector2(356, 242));
                    Host.TouchStandIn.Feed(TouchLocationState.Released, new Vector2(356, 242));
                    input.Update();
                    GestureSample tap = Assert.Single(input.Gestures, g => g.GestureType == GestureType.Tap);
                    Assert.Equal(new Vector2(512, 384), tap.Position);

                    Host.TouchStandIn.Feed(TouchLocationState.Pressed, new Vector2(150, 100));
                    Host.TouchStandIn.Feed(TouchLocationState.Moved, new Vector2(200, 100));
                    input.Update();
                    GestureSample drag = Assert.Single(input.Gestures, g => g.GestureType == GestureType.FreeDrag);
                    Assert.Equal(new Vector2(200, 100), drag.Position);
                    Assert.Equal(new Vector2(100, 0), drag.Delta);
                    Host.TouchStandIn.Feed(TouchLocationState.Released, new Vector2(200, 100));
                    input.Update();
                }
                finally
                {
                    device.Viewport = viewport;
                    updateMatrix.SetValue(manager, true);
                    TouchPanel.EnabledGestures = gestures;
                }
            });
        }

        [Fact]
        public void EachStagesLevelsOpenOnlyWhenTheirLockInTheSaveFileIsOff()
        {
            game.Run(() =>
            {
                SaveComponent.level14Locked = SaveComponent.level24Locked = SaveComponent.level34Locked = false;
                SaveComponent.level47Locked = SaveComponent.level57Locked = false;
                SaveComponent.SaveLockedStatus();
                GameFixture.FreshLoad();
            });

            // Stage colour (7 is the pink sixth stage) and the index its fourth level plays.
            foreach ((int colour, int fourthLevel) in new[] { (2, 13), (3, 23), (4, 33), (5, 46), (7, 56) })
            {
                game.ToMainMenu();
                game.Run(() =>
                {
                    BackgroundScreen.colorValue = colour;
                    game.ScreenManager.AddScreen(new LevelSelectScreen(), PlayerIndex.One);
                });
                game.Frames(2);
                GameScreen levels = game.Top;
                game.Tap(Level5X, TopRowY);
                Assert.Same(levels, game.Top);
                game.Tap(Level4X, TopRowY);
                Assert.Equal(fourthLevel, PlayedLevel());
            }
        }
    }
}
