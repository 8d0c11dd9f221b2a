// Stand-in for Xamarin.Android's Android.Widget: TextView, FrameLayout and Toast (printed as "[toast] TEXT").
using System;

using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		public TextView (Context context) : base (context)
		{
		}

		public string Text { get; set; }

		public GravityFlags Gravity { get; set; }

		public float TextSize { get; set; }

		public void SetPadding (int left, int top, int right, int bottom)
		{
		}

		public void SetTextColor (Android.Graphics.Color color)
		{
		}
	}

	public class FrameLayout : View
	{
		public FrameLayout (Context context) : base (context)
		{
		}

		// The desktop game registers no view of its own, so null is added here.
		public void AddView (View child)
		{
		}
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1
	}

	public class Toast
	{
		readonly string text;

		Toast (string text)
		{
			this.text = text;
		}

		public static Toast MakeText (Context context, string text, ToastLength duration)
		{
			return new Toast (text);
		}

		public void Show ()
		{
			Console.WriteLine ("[toast] " + text);
		}
	}
}
