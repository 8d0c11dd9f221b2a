// Stand-in for Google Play Games (Android.Gms.Games): unlocked achievements and submitted scores
// are kept for the session and printed ("[games] ..."); the achievements and leaderboard screens
// print what is kept when their intent is made, and the intent only names the screen.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Common.Apis;

namespace Android.Gms.Games
{
    public static class GamesClass
    {
        public static readonly Api API = new Api();

        public static readonly Achievements Achievements = new Achievements();

        public static readonly Leaderboards Leaderboards = new Leaderboards();
    }

    public class Achievements
    {
        public readonly List<string> Unlocked = new List<string>();

        // Unlocking is done once; unlocking again changes nothing.
        public void Unlock(GoogleApiClient client, string id)
        {
            if (Unlocked.Contains(id))
                return;
            Unlocked.Add(id);
            Console.WriteLine("[games] achievement unlocked: " + id);
        }

        public Intent GetAchievementsIntent(GoogleApiClient client)
        {
            Console.WriteLine("[games] achievements: " + (Unlocked.Count == 0 ? "none" : string.Join(", ", Unlocked)));
            return new Intent("com.google.android.gms.games.VIEW_ACHIEVEMENTS", null);
        }
    }

    public class Leaderboards
    {
        // The last score submitted to each leaderboard.
        public readonly Dictionary<string, long> Scores = new Dictionary<string, long>();

        public void SubmitScore(GoogleApiClient client, string leaderboardId, long score)
        {
            Scores[leaderboardId] = score;
            Console.WriteLine("[games] score " + leaderboardId + ": " + score);
        }

        public Intent GetLeaderboardIntent(GoogleApiClient client, string leaderboardId)
        {
            long score;
            Console.WriteLine("[games] leaderboard " + leaderboardId + ": "
                + (Scores.TryGetValue(leaderboardId, out score) ? score.ToString() : "no score"));
            return new Intent("com.google.android.gms.games.VIEW_LEADERBOARD", null);
        }
    }
}
