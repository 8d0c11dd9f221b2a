// Stand-in for Xamarin.Android's Android.Content: Context, Intent and the dialog click arguments.
namespace Android.Content
{
	public class Context
	{
		public const string AudioService = "audio";
		public const string ConnectivityService = "connectivity";

		public virtual object GetSystemService (string name)
		{
			switch (name)
			{
				case AudioService:
					return new Android.Media.AudioManager ();
				case ConnectivityService:
					return new Android.Net.ConnectivityManager ();
			}
			return null;
		}
	}

	public class Intent
	{
		public const string ActionView = "android.intent.action.VIEW";

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public string Action { get; private set; }

		public Android.Net.Uri Data { get; private set; }
	}

	public class DialogClickEventArgs : System.EventArgs
	{
		public DialogClickEventArgs (int which)
		{
			Which = which;
		}

		public int Which { get; private set; }
	}

	public class ActivityNotFoundException : Java.Lang.Exception
	{
		public ActivityNotFoundException ()
		{
		}

		public ActivityNotFoundException (string message) : base (message)
		{
		}
	}
}
