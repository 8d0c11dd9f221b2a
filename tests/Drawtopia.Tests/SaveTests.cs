using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Drawtopia.Tests
{
    // The save files: what SaveComponent writes, a fresh load (the one Initialize runs at start)
    // reads back.
    public class SaveTests : IClassFixture<GameFixture>
    {
        readonly GameFixture game;

        public SaveTests(GameFixture game)
        {
            this.game = game;
        }

        [Fact]
        public void OptionsStarsLocksScoresAndAchievementsAreReadBackByAFreshLoad()
        {
            game.Run(() =>
            {
                AudioManagerClass.bgMusic = false;
                AudioManagerClass.sfx = true;
                SaveComponent.lastColor = 3;
                SaveComponent.isRated = true;
                SaveComponent.level5Stars = 2;
                SaveComponent.level63Stars = 3;
                SaveComponent.level4Locked = false;
                SaveComponent.level63Locked = false;
                SaveComponent.level7Score = 1234;
                SaveComponent.isCredited = true;
                SaveComponent.overtherainbow = true;
                SaveComponent.sharedAStatus = true;
                SaveComponent.SaveOptions();
                SaveComponent.SaveStars();
                SaveComponent.SaveLockedStatus();
                SaveComponent.SaveScores();
                SaveComponent.SaveAchievements();
                SaveComponent.SaveShare();

                AudioManagerClass.bgMusic = true;
                SaveComponent.isCredited = false;
                SaveComponent.overtherainbow = false;
                GameFixture.FreshLoad();
                try
                {
                    Assert.False(AudioManagerClass.bgMusic);
                    Assert.True(AudioManagerClass.sfx);
                    Assert.Equal(3, SaveComponent.lastColor);
                    Assert.True(SaveComponent.isRated);
                    Assert.Equal(2, SaveComponent.level5Stars);
                    Assert.Equal(3, SaveComponent.level63Stars);
                    Assert.False(SaveComponent.level4Locked);
                    Assert.False(SaveComponent.level63Locked);
                    Assert.True(SaveComponent.level5Locked);
                    Assert.Equal(1234, SaveComponent.level7Score);
                    Assert.True(SaveComponent.isCredited);
                    Assert.True(SaveComponent.overtherainbow);
                    Assert.True(SaveComponent.sharedAStatus);
                }
                finally
                {
                    GameFixture.ResetSaves();
                }
            });
        }
    }
}
