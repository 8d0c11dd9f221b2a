// Stand-in for Xamarin.Android's Android.OS: Bundle as a plain string map.
using System.Collections.Generic;

namespace Android.OS
{
	public class Bundle
	{
		readonly Dictionary<string, string> strings = new Dictionary<string, string> ();

		public void PutString (string key, string value)
		{
			strings[key] = value;
		}

		// A missing key answers null.
		public string GetString (string key)
		{
			string value;
			strings.TryGetValue (key, out value);
			return value;
		}
	}
}
