// Stand-in for Xamarin.Android's Android.App: Activity with its lifecycle, the Activity attribute,
// and AlertDialog printed to standard output and answered by label (AlertDialog.Answer).
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Views;

namespace Android.App
{
	public enum Result
	{
		Canceled = 0,
		Ok = -1,
		FirstUser = 1
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }

		public bool HardwareAccelerated { get; set; }

		public bool MainLauncher { get; set; }

		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }

		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }

		public Android.Content.PM.LaunchMode LaunchMode { get; set; }

		public bool AlwaysRetainTaskState { get; set; }
	}

	public class Activity : Context
	{
		// The host stand-in's hook: an activity putting its view on screen (MainActivity does so
		// once the game is built, just before running it).
		internal static Action<Activity> ContentViewSet;

		// Android's framework drives the lifecycle through these; the host stand-in does the same.
		internal void PerformCreate (Android.OS.Bundle savedInstanceState)
		{
			OnCreate (savedInstanceState);
		}

		internal void PerformStart ()
		{
			OnStart ();
		}

		internal void PerformResume ()
		{
			OnResume ();
		}

		internal void PerformPause ()
		{
			OnPause ();
		}

		internal void PerformStop ()
		{
			OnStop ();
		}

		internal void PerformDestroy ()
		{
			OnDestroy ();
		}

		protected virtual void OnCreate (Android.OS.Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart ()
		{
		}

		protected virtual void OnResume ()
		{
		}

		protected virtual void OnPause ()
		{
		}

		protected virtual void OnStop ()
		{
		}

		protected virtual void OnDestroy ()
		{
		}

		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
		}

		public virtual void OnBackPressed ()
		{
		}

		/// <summary>
		/// Only a browser is installed: http and https addresses are opened (printed); any other
		/// scheme has no app to handle it.
		/// </summary>
		public void StartActivity (Intent intent)
		{
			string scheme = intent.Data == null ? null : intent.Data.Scheme;
			if (scheme == null || (!scheme.Equals ("http", StringComparison.OrdinalIgnoreCase)
				&& !scheme.Equals ("https", StringComparison.OrdinalIgnoreCase)))
				throw new ActivityNotFoundException ("No Activity found to handle " + intent.Data);
			Console.WriteLine ("[open] " + intent.Data);
		}

		public void StartActivityForResult (Intent intent, int requestCode)
		{
			Console.WriteLine ("[open] " + (intent.Action ?? (intent.Data == null ? null : intent.Data.ToString ())));
		}

		public void SetContentView (View view)
		{
			if (ContentViewSet != null)
				ContentViewSet (this);
		}
	}

	public class AlertDialog
	{
		const int ButtonPositive = -1;
		const int ButtonNegative = -2;

		// Dialogs shown and not yet answered, oldest first.
		static readonly List<AlertDialog> open = new List<AlertDialog> ();

		string positiveText;
		EventHandler<DialogClickEventArgs> positiveHandler;
		string negativeText;
		EventHandler<DialogClickEventArgs> negativeHandler;

		/// <summary>
		/// Presses the button with this label (any case, brackets optional) on the newest open
		/// dialog that has one: the dialog closes and the button's handler runs on the calling
		/// thread. False when no open dialog has such a button.
		/// </summary>
		public static bool Answer (string label)
		{
			string wanted = label.Trim ().TrimStart ('[').TrimEnd (']').Trim ();
			AlertDialog dialog = null;
			EventHandler<DialogClickEventArgs> handler = null;
			int which = 0;
			lock (open)
			{
				for (int i = open.Count - 1; i >= 0 && dialog == null; i--)
				{
					if (string.Equals (open[i].positiveText, wanted, StringComparison.OrdinalIgnoreCase))
					{
						dialog = open[i];
						handler = dialog.positiveHandler;
						which = ButtonPositive;
					}
					else if (string.Equals (open[i].negativeText, wanted, StringComparison.OrdinalIgnoreCase))
					{
						dialog = open[i];
						handler = dialog.negativeHandler;
						which = ButtonNegative;
					}
				}
				if (dialog == null)
					return false;
				open.Remove (dialog);
			}
			if (handler != null)
				handler (dialog, new DialogClickEventArgs (which));
			return true;
		}

		public class Builder
		{
			string title;
			string message;
			string positiveText;
			EventHandler<DialogClickEventArgs> positiveHandler;
			string negativeText;
			EventHandler<DialogClickEventArgs> negativeHandler;

			public Builder (Context context)
			{
			}

			public Builder SetTitle (string title)
			{
				this.title = title;
				return this;
			}

			public Builder SetMessage (string message)
			{
				this.message = message;
				return this;
			}

			public Builder SetView (View view)
			{
				message = TextOf (view);
				return this;
			}

			public Builder SetCustomTitle (View customTitleView)
			{
				title = TextOf (customTitleView);
				return this;
			}

			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				positiveText = text;
				positiveHandler = handler;
				return this;
			}

			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				negativeText = text;
				negativeHandler = handler;
				return this;
			}

			/// <summary>
			/// Prints the dialog as one line and keeps it open until a button is pressed through
			/// AlertDialog.Answer.
			/// </summary>
			public AlertDialog Show ()
			{
				AlertDialog dialog = new AlertDialog ();
				dialog.positiveText = positiveText;
				dialog.positiveHandler = positiveHandler;
				dialog.negativeText = negativeText;
				dialog.negativeHandler = negativeHandler;

				List<string> parts = new List<string> ();
				if (title != null)
					parts.Add (title);
				if (message != null)
					parts.Add (message);
				string buttons = "";
				if (positiveText != null)
					buttons = "[" + positiveText + "]";
				if (negativeText != null)
					buttons = (buttons + " [" + negativeText + "]").Trim ();
				if (buttons != "")
					parts.Add (buttons);

				lock (open)
					open.Add (dialog);
				Console.WriteLine ("[dialog] " + string.Join (" | ", parts));
				return dialog;
			}

			static string TextOf (View view)
			{
				Android.Widget.TextView textView = view as Android.Widget.TextView;
				return textView == null ? null : textView.Text;
			}
		}
	}
}
