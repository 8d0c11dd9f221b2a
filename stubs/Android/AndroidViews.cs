// Stand-in for Xamarin.Android's Android.Views: View and GravityFlags as plain holders.
namespace Android.Views
{
	public class View
	{
		public View (Android.Content.Context context)
		{
		}
	}

	public enum GravityFlags
	{
		Center = 17
	}
}
