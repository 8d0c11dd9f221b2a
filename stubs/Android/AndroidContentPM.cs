// Stand-in for Xamarin.Android's Android.Content.PM: the enums the Activity attribute takes.
using System;

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges
	{
		KeyboardHidden = 32,
		Orientation = 128,
		ScreenSize = 1024
	}

	public enum ScreenOrientation
	{
		Landscape = 0
	}

	public enum LaunchMode
	{
		SingleTop = 1
	}
}
