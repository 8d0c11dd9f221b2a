using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

using Android.App;
using Android.Gms.Games;
using Microsoft.Xna.Framework;
using Xamarin.Facebook;
using Xunit;

namespace Drawtopia.Tests
{
    // Play Games and Facebook as the player meets them in the running game: the main menu's
    // Achievements and Facebook login buttons, the credits star, a completed level, and the profile
    // panel of the stage and level select screens, tapped through the stand-in touch screen with the
    // stand-in dialogs answered. Each test starts logged out of Facebook and signed in to Play Games
    // with the host's activity in place (SocialTests swaps them), and puts back the save values and
    // save files it changes.
    public class SocialGameTests : IClassFixture<GameFixture>, IDisposable
    {
        readonly GameFixture game;
        readonly StringWriter output = new StringWriter();
        readonly TextWriter previousOut = Console.Out;
        readonly Dictionary<FieldInfo, object> saved = new Dictionary<FieldInfo, object>();
        readonly Dictionary<string, byte[]> savedFiles = new Dictionary<string, byte[]>();
        readonly int previousColor = BackgroundScreen.colorValue;
        readonly string saveFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        readonly MainActivity activity;

        public SocialGameTests(GameFixture game)
        {
            this.game = game;
            foreach (FieldInfo field in typeof(SaveComponent).GetFields(BindingFlags.Public | BindingFlags.Static))
                saved[field] = field.GetValue(null);
            foreach (string file in Directory.GetFiles(saveFolder))
                savedFiles[file] = File.ReadAllBytes(file);

            // The activity the host created: the Play Games helper was built with it.
            activity = (MainActivity)typeof(GooglePlayHelper).GetField("activity", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(game.ScreenManager.helper);
            game.Run(() =>
            {
                Game.Activity = activity;
                FacebookHelper.Initialise(activity, activity, new UiLifecycleHelper(activity, null));
                FacebookHelper.GetGraphics(game.ScreenManager.GraphicsDevice);
                LogOut();
                SaveComponent.user_name = null;
                SaveComponent.profile_pic = null;
                BackgroundScreen.colorValue = 1;
                if (!Helper.signedIn)
                {
                    Helper.SignIn();
                    Assert.True(AlertDialog.Answer("OK"));
                }
            });
            Console.SetOut(output);
            game.ToMainMenu();
        }

        public void Dispose()
        {
            Console.SetOut(previousOut);
            game.ToMainMenu();
            game.Run(() =>
            {
                LogOut();
                BackgroundScreen.colorValue = previousColor;
                foreach (KeyValuePair<FieldInfo, object> field in saved)
                    field.Key.SetValue(null, field.Value);
                foreach (string file in Directory.GetFiles(saveFolder).Where(f => !savedFiles.ContainsKey(f)))
                    File.Delete(file);
                foreach (KeyValuePair<string, byte[]> file in savedFiles)
                    File.WriteAllBytes(file.Key, file.Value);
            });
        }

        GooglePlayHelper Helper => game.ScreenManager.helper;

        static string TokenFile => Path.Combine(Session.TokenFolder, "facebook-token.json");

        static void LogOut()
        {
            Session.ActiveSession = null;
            if (File.Exists(TokenFile))
                File.Delete(TokenFile);
            FacebookHelper.user_name = null;
            FacebookHelper.profile_pic = null;
            FacebookHelper.downLoadedProfilePic = false;
            FacebookHelper.loginToShare = false;
        }

        static bool LoggedIn => Session.ActiveSession != null && Session.ActiveSession.IsOpened;

        void Answer(string label) => Assert.True(game.Run(() => AlertDialog.Answer(label)), "no dialog with " + label);

        void FramesUntil(Func<bool> condition, int most = 600)
        {
            for (int i = 0; i < most && !game.Run(condition); i++)
                game.Frames(1);
            Assert.True(game.Run(condition));
        }

        // Main menu -> stage select (red page) -> level select; the pause keeps the second tap from
        // making a double tap with the first.
        void ToLevelSelect()
        {
            game.Tap(512, 365);
            Assert.IsType<stageSelectScreen>(game.Top);
            game.Frames(30);
            game.Tap(512, 340);
            Assert.IsType<LevelSelectScreen>(game.Top);
        }

        [Fact]
        public void AchievementsButton_AsksSignInWhenSignedOut_ShowsAchievementsWhenSignedIn()
        {
            game.Run(() => Helper.Stop());

            game.Tap(512, 592);
            Assert.Contains("[dialog] Sign in to Google Play Games", output.ToString());
            Assert.DoesNotContain("[games] achievements", output.ToString());
            Answer("OK");
            Assert.True(Helper.signedIn);

            game.Tap(512, 592);
            Assert.Contains("[games] achievements", output.ToString());
            Assert.Contains("[analytics] event: EVENT / VIEWED ACHIEVEMENTS", output.ToString());
        }

        [Fact]
        public void CreditsStar_UnlocksTheCreditsAchievement_AndScreenChangesAreTracked()
        {
            game.Run(() =>
            {
                SaveComponent.isCredited = false;
                GamesClass.Achievements.Unlocked.Remove("YOUR_CREDITS_ACHIEVEMENT_ID");
            });

            game.Tap(652, 357);
            Assert.IsType<CreditsScreen>(game.Top);
            Assert.Contains("[analytics] screenview: Credits Screen", output.ToString());

            game.Tap(510, 438);
            Assert.True(SaveComponent.isCredited);
            Assert.Contains("YOUR_CREDITS_ACHIEVEMENT_ID", GamesClass.Achievements.Unlocked);

            game.Back();
            Assert.IsType<MainMenuScreen>(game.Top);
            Assert.EndsWith("[analytics] screenview: Main Menu", output.ToString().Trim());
        }

        [Fact]
        public void MainMenuFacebookButton_CancelStaysLoggedOut_OkLogsIn_ThenItOffersLogout()
        {
            game.Tap(512, 512);
            Answer("CANCEL");
            Assert.False(game.Run(() => LoggedIn));
            Assert.False(File.Exists(TokenFile));

            game.Tap(512, 512);
            Answer("OK");
            Assert.True(game.Run(() => LoggedIn));
            Assert.Equal("Drawtopia Player", FacebookHelper.user_name);
            Assert.True(File.Exists(TokenFile));

            game.Tap(512, 512);
            Assert.Contains("[dialog] LOGOUT? | Logged in as Drawtopia Player", output.ToString());
            Answer("CANCEL");
            Assert.True(game.Run(() => LoggedIn));

            game.Tap(512, 512);
            Answer("OK");
            Assert.Equal(SessionState.Closed, Session.ActiveSession.State);
            Assert.False(File.Exists(TokenFile));
        }

        [Fact]
        public void ProfilePanel_LogsIn_SavesNameAndPicture_ThenShowsTheLeaderboard_AndTheNextStartReadsThemBack()
        {
            // A picture the graph server does not have leaves none, and the game runs on.
            game.Run(() => FacebookHelper.DownloadFile(game.ScreenManager.GraphicsDevice, FacebookHelper.graphServer + "1/none"));
            FramesUntil(() => !FacebookHelper.downLoadedProfilePic);
            Assert.Null(FacebookHelper.profile_pic);

            ToLevelSelect();
            game.Tap(742, 697);
            Answer("CANCEL");
            Assert.False(game.Run(() => LoggedIn));

            game.Back();
            Assert.IsType<stageSelectScreen>(game.Top);
            game.Frames(30);
            game.Tap(742, 697);
            Answer("OK");
            Assert.True(game.Run(() => LoggedIn));
            Assert.Equal("Drawtopia Player", FacebookHelper.user_name);

            // The picture comes from the graph server; the next update saves it with the name.
            FramesUntil(() => SaveComponent.user_name != null, 300);
            Assert.Equal("Drawtopia Player", File.ReadAllText(Path.Combine(saveFolder, Global.fileName_fbProfileName)).Trim());
            Assert.True(File.Exists(Path.Combine(saveFolder, Global.fileName_fbProfilePic)));

            // Logged in, the same button shows the leaderboard.
            game.Frames(30);
            game.Tap(742, 697);
            Assert.Contains("[games] leaderboard YOUR_LEADERBOARD_ID", output.ToString());
            Assert.Contains("[analytics] event: EVENT / VIEWED LEADERBOARDS", output.ToString());

            // The next start: MainActivity.OnCreate reopens the saved session before the graphics
            // exist, without asking; the main menu reads the saved picture back.
            game.Run(() =>
            {
                Session.ActiveSession = null;
                FacebookHelper.user_name = null;
                FacebookHelper.profile_pic = null;
                SaveComponent.profile_pic = null;
                FacebookHelper.graphics = null;
                Session.OpenActiveSession(activity, false, activity);
                FacebookHelper.GetGraphics(game.ScreenManager.GraphicsDevice);
                Assert.False(AlertDialog.Answer("OK"));
            });
            Assert.True(game.Run(() => LoggedIn));
            game.ToMainMenu();
            Assert.Equal(4, game.Run(() => SaveComponent.profile_pic.Width));
            Assert.Equal("Drawtopia Player", FacebookHelper.user_name);
        }
    }
}
