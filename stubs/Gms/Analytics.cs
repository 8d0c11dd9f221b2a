// Stand-in for Google Analytics (Android.Gms.Analytics): hits are printed, e.g.
// "[analytics] screenview: Main Menu", "[analytics] event: EVENT / RATED GAME / Rated the game".
// The files use HitBuilders both as a namespace (using Android.Gms.Analytics.HitBuilders) and as a
// qualifier beside "using Android.Gms.Analytics", so it is a namespace with a global alias.
global using HitBuilders = Android.Gms.Analytics.HitBuilders;

using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Android.Gms.Analytics
{
    public class GoogleAnalytics
    {
        static GoogleAnalytics instance;

        public static GoogleAnalytics GetInstance(Context context)
        {
            if (instance == null)
                instance = new GoogleAnalytics();
            return instance;
        }

        public Tracker NewTracker(string trackingId)
        {
            return new Tracker();
        }

        public void ReportActivityStart(Activity activity)
        {
            Console.WriteLine("[analytics] activity start");
        }

        public void ReportActivityStop(Activity activity)
        {
            Console.WriteLine("[analytics] activity stop");
        }
    }

    public class Tracker
    {
        string screenName;

        // Later screen views are of this screen.
        public void SetScreenName(string screenName)
        {
            this.screenName = screenName;
        }

        public void Send(IDictionary<string, string> hit)
        {
            List<string> fields = new List<string>();
            foreach (KeyValuePair<string, string> field in hit)
            {
                if (field.Key != "&t")
                    fields.Add(field.Value);
            }
            if (hit["&t"] == "screenview")
                fields.Add(screenName);

            Console.WriteLine("[analytics] " + hit["&t"] + ": " + string.Join(" / ", fields));
        }
    }
}

namespace Android.Gms.Analytics.HitBuilders
{
    public class EventBuilder
    {
        readonly Dictionary<string, string> hit = new Dictionary<string, string> { { "&t", "event" } };

        public EventBuilder SetCategory(string category)
        {
            hit["&ec"] = category;
            return this;
        }

        public EventBuilder SetAction(string action)
        {
            hit["&ea"] = action;
            return this;
        }

        public EventBuilder SetLabel(string label)
        {
            hit["&el"] = label;
            return this;
        }

        public IDictionary<string, string> Build()
        {
            return new Dictionary<string, string>(hit);
        }
    }

    public class ScreenViewBuilder
    {
        public IDictionary<string, string> Build()
        {
            return new Dictionary<string, string> { { "&t", "screenview" } };
        }
    }
}
