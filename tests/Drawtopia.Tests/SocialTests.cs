using System;
using System.IO;

using Android.App;
using Android.Gms.Analytics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xamarin.Facebook;
using Xunit;

using Drawtopia;

namespace Drawtopia.Tests
{
    // The social tests share static state (open dialogs, the active session, the save flags and
    // HOME), so they run alone, one after another.
    [CollectionDefinition("Social", DisableParallelization = true)]
    public class SocialCollection
    {
    }

    // Play Games sign-in and Facebook login and sharing, through GooglePlayHelper, FacebookHelper
    // and MainActivity's callbacks, answering the stand-in dialogs as the player would. HOME points
    // at a temporary folder so SaveComponent's files and the Facebook token stay out of the user's.
    [Collection("Social")]
    public class SocialTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "drawtopia-social-" + Guid.NewGuid().ToString("N"));
        readonly string previousHome = Environment.GetEnvironmentVariable("HOME");
        readonly string previousTokenFolder = Session.TokenFolder;
        readonly GraphicsDevice previousGraphics = FacebookHelper.graphics;
        readonly MainActivity activity = new MainActivity();

        public SocialTests()
        {
            // SaveComponent saves under the Personal folder, HOME/Documents on the desktop.
            Directory.CreateDirectory(Path.Combine(folder, "Documents"));
            Environment.SetEnvironmentVariable("HOME", folder);
            Session.TokenFolder = Path.Combine(folder, "standin");
            Session.ActiveSession = null;

            Game.Activity = activity;
            FacebookHelper.Initialise(activity, activity, new UiLifecycleHelper(activity, null));
            FacebookHelper.graphics = null;
            FacebookHelper.user_name = null;
            FacebookHelper.loginToShare = false;
            SaveComponent.sharedAStatus = false;
            SaveComponent.loginCancelled = false;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("HOME", previousHome);
            Session.TokenFolder = previousTokenFolder;
            FacebookHelper.graphics = previousGraphics;
            Directory.Delete(folder, true);
        }

        GooglePlayHelper SignedOutHelper()
        {
            GooglePlayHelper helper = new GooglePlayHelper(activity, GoogleAnalytics.GetInstance(activity));
            helper.Initialize();
            return helper;
        }

        void LogInToFacebook()
        {
            Session.OpenActiveSession(activity, true, activity);
            Assert.True(AlertDialog.Answer("OK"));
        }

        [Fact]
        public void PlayGamesSignInCancel_SavesLoginCancelled_AndStartDoesNotAskAgain()
        {
            GooglePlayHelper helper = SignedOutHelper();

            helper.SignIn();
            Assert.True(AlertDialog.Answer("CANCEL"));

            Assert.False(helper.signedIn);
            Assert.True(SaveComponent.loginCancelled);
            string[] options = File.ReadAllLines(Path.Combine(folder, "Documents", Global.fileName_options));
            Assert.Equal("True", options[4]);

            helper.Reconnect();
            Assert.False(AlertDialog.Answer("OK"));
        }

        [Fact]
        public void ShareWhenLoggedIn_PostSavesTheShareFlag_CancelToasts()
        {
            LogInToFacebook();

            string output = GameFixture.Output(() =>
            {
                FacebookHelper.FacebookShareStageComplete(100, 25);
                Assert.True(AlertDialog.Answer("CANCEL"));
            });
            Assert.Contains("[toast] SHARE CANCELLED", output);
            Assert.False(SaveComponent.sharedAStatus);

            FacebookHelper.FacebookShareStageComplete(100, 25);
            Assert.True(AlertDialog.Answer("POST"));
            Assert.True(SaveComponent.sharedAStatus);
            Assert.True(File.Exists(Path.Combine(folder, "Documents", Global.fileName_fbshare)));
        }

        [Fact]
        public void ShareWhenLoggedOut_AsksToLogInFirst_ThenSharesOnceTheUserIsKnown()
        {
            FacebookHelper.FacebookShareStageComplete(101, 20);
            Assert.True(FacebookHelper.loginToShare);

            // OK logs in; MainActivity.OnCompleted then shares the waiting stage.
            Assert.True(AlertDialog.Answer("OK"));
            Assert.False(FacebookHelper.loginToShare);
            Assert.True(AlertDialog.Answer("POST"));

            Assert.True(SaveComponent.sharedAStatus);
        }
    }
}
