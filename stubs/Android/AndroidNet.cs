// Stand-in for Xamarin.Android's Android.Net: Uri, and a ConnectivityManager whose active network is connected.
namespace Android.Net
{
	public class Uri
	{
		readonly string text;

		Uri (string text)
		{
			this.text = text;
		}

		public static Uri Parse (string uriString)
		{
			return new Uri (uriString);
		}

		public string Scheme
		{
			get
			{
				int colon = text.IndexOf (':');
				return colon < 0 ? null : text.Substring (0, colon);
			}
		}

		public override string ToString ()
		{
			return text;
		}
	}

	public class NetworkInfo
	{
		public bool IsConnected
		{
			get { return true; }
		}
	}

	public class ConnectivityManager
	{
		public NetworkInfo ActiveNetworkInfo
		{
			get { return new NetworkInfo (); }
		}
	}
}
