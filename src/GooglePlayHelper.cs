using Android.App;
using Android.Content;
using Android.Gms.Analytics;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Games;
using Android.OS;

namespace Drawtopia
{
    /// <summary>
    /// Google Play Games for the game: signs the player in, unlocks achievements, submits scores
    /// and opens the achievements and leaderboard screens. Also holds the analytics tracker.
    /// </summary>
    public class GooglePlayHelper : GoogleApiClient.IConnectionCallbacks, GoogleApiClient.IOnConnectionFailedListener
    {
        const int REQUEST_ACHIEVEMENTS = 9003;
        const int REQUEST_LEADERBOARD = 9004;

        Activity activity;
        GoogleAnalytics analytics;
        GoogleApiClient client;

        public bool signedIn;

        // Null when there is no analytics.
        public Tracker tracker;

        public GooglePlayHelper(Activity activity, GoogleAnalytics analytics)
        {
            this.activity = activity;
            this.analytics = analytics;
        }

        public void Initialize()
        {
            client = new GoogleApiClient.Builder(activity)
                .AddApi(GamesClass.API)
                .AddConnectionCallbacks(this)
                .AddOnConnectionFailedListener(this)
                .Build();

            if (analytics != null)
            {
                tracker = analytics.NewTracker("YOUR_TRACKING_ID");
            }
        }

        public void SignIn()
        {
            client.Connect();
        }

        /// <summary>
        /// Connects again when the activity starts, unless the player has turned sign-in down.
        /// </summary>
        public void Reconnect()
        {
            if (!SaveComponent.loginCancelled)
            {
                client.Connect();
            }
        }

        public void Stop()
        {
            client.Disconnect();
            signedIn = false;
        }

        /// <summary>
        /// Sign-in is answered through OnConnected and OnConnectionFailed, and the achievements and
        /// leaderboard screens return nothing the helper uses, so no result is handled here.
        /// </summary>
        public void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public void OnConnected(Bundle connectionHint)
        {
            signedIn = true;
        }

        /// <summary>
        /// The player turned sign-in down: remembered in the options, so the game does not ask
        /// again on its own.
        /// </summary>
        public void OnConnectionFailed(ConnectionResult result)
        {
            signedIn = false;
            SaveComponent.loginCancelled = true;
            SaveComponent.SaveOptions();
        }

        public void UnlockAchievement(string achievementId)
        {
            GamesClass.Achievements.Unlock(client, achievementId);
        }

        public void SubmitScore(string leaderboardId, int score)
        {
            GamesClass.Leaderboards.SubmitScore(client, leaderboardId, score);
        }

        public void ShowAchievements()
        {
            activity.StartActivityForResult(GamesClass.Achievements.GetAchievementsIntent(client), REQUEST_ACHIEVEMENTS);
        }

        public void ShowLeaderBoardIntentForLeaderboard(string leaderboardId)
        {
            activity.StartActivityForResult(GamesClass.Leaderboards.GetLeaderboardIntent(client, leaderboardId), REQUEST_LEADERBOARD);
        }
    }
}
