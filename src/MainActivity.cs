/*
 * Hosts the game on Android and connects it to platform services. OnCreate sets up the audio
 * service and analytics, starts the Google Play helper, puts the game's view in a frame layout and
 * opens the Facebook session, then runs the game. The lifecycle overrides pass start, stop and
 * result events to the Google Play helper, analytics and the Facebook UI helper. Audio-focus state
 * is kept in static fields that the rest of the game reads. The Facebook callbacks store the user
 * in FacebookHelper and record a finished share through SaveComponent.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Media;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Gms.Analytics;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Xamarin.Facebook;
using Xamarin.Facebook.Model;
using Xamarin.Facebook.Widget;
using Java.Lang;
using Android.Net;

using Drawtopia;
using Exception = System.Exception;

namespace Drawtopia
{
	/// <summary>
	/// The listed configuration changes (rotation, keyboard, screen size) do not recreate the
	/// activity, so the running game survives them. SingleTop reuses the top instance instead of
	/// stacking a new one.
	/// </summary>
	[Activity(Label = "Drawtopia Premium"
		, HardwareAccelerated = false
		, MainLauncher = true
		, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize
		, ScreenOrientation = ScreenOrientation.Landscape
		, LaunchMode = Android.Content.PM.LaunchMode.SingleTop
		, AlwaysRetainTaskState = true
		)]
	public class MainActivity : AndroidGameActivity, AudioManager.IOnAudioFocusChangeListener, Session.IStatusCallback, Request.IGraphUserCallback, FacebookDialog.ICallback
	{
		// GOOGLE VARIABLES
		public GooglePlayHelper helper;
		public GoogleAnalytics analytics;

		public static AudioManager audioMan;
		/// <summary>
		/// Static so that the static RequestAudioResources can pass it. It and audioMan are set in
		/// OnCreate, so audio requests need OnCreate to have run first.
		/// </summary>
		public static AudioManager.IOnAudioFocusChangeListener focusChangeListener;
		/// <summary>
		/// Set true only by RequestAudioResources, when focus is granted on a call made with
		/// onStart false.
		/// </summary>
		public static bool musicWasChanged;
		/// <summary>
		/// True means the game's own music should stay off because other audio holds focus.
		/// </summary>
		public static bool isCustomMusicPlaying = false;

		private UiLifecycleHelper uiHelper;

		// Networking
		public static ConnectivityManager connectivityManager;

		// Billing and ads, named by ChooseScreen only: a screen from another version that nothing opens.
		public static Xamarin.InAppBilling.InAppBillingServiceConnection billingConnection;
		public static System.Collections.Generic.IList<Xamarin.InAppBilling.Product> products;
		public static bool iAPwasBought;
		public static Activity adActivity;

		public MainActivity () : base ()
		{
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			focusChangeListener = this;
			//Choose device audio stream:
			audioMan = (AudioManager)GetSystemService (Context.AudioService); //Music plays on MUSIC Channel			

			//Analytics Setup
			try {
				analytics = GoogleAnalytics.GetInstance (this);

			} catch { }

			// Must come after the analytics lookup because the helper receives analytics. If
			// GetInstance threw, the helper gets null.
			InitializeServices (); //Initializing GPGS, Analytics and Share mechanisms

			// Setup GUI
			GameStateManagementGame g = new GameStateManagementGame (helper);
			FrameLayout frame = new FrameLayout (this);
			// The game registers its Android view as a service. That view is wrapped in the frame
			// and becomes the content view.
			var toAdd = g.Services.GetService (typeof(Android.Views.View));
			frame.AddView ((Android.Views.View)toAdd);
			SetContentView (frame);

			// The callback is null because session state changes reach Call through
			// OpenActiveSession instead.
			uiHelper = new UiLifecycleHelper (this, null);
			uiHelper.OnCreate (bundle);

			FacebookHelper.Initialise (this, this, uiHelper);


			// With false, a cached session is reopened without showing any login UI.
			Session.OpenActiveSession (this, false, this);

			//Networking
			connectivityManager = (ConnectivityManager)this.GetSystemService (Context.ConnectivityService);

			// The platform's default run: asynchronous on Android (returns at once while the game
			// starts), synchronous on the desktop (returns when the window closes), so everything
			// the game reads is set before it.
			g.Run ();
		}

		public static void RequestAudioResources(bool onStart)
		{
			AudioFocusRequest focusGained = audioMan.RequestAudioFocus (focusChangeListener, 
				Android.Media.Stream.Music, AudioFocus.Gain);
			
			// Only Granted and Failed change the flags. Any other result leaves them as they were.
			if (focusGained == AudioFocusRequest.Granted)
			{
				isCustomMusicPlaying = false;
				if (!onStart)
				{
					musicWasChanged = true;
				}
			}
			else if (focusGained == AudioFocusRequest.Failed)
			{// we want our sound off bcz other music is on
				isCustomMusicPlaying = true;
			}
		}

		public void OnAudioFocusChange(AudioFocus focusChange)
		{
			// Gain values are positive and loss values are negative. A transient or ducking loss
			// (such as -3) therefore also silences the game's music.
			if( focusChange > 0 )
			{   // if focus is something that is allowed to play
				isCustomMusicPlaying = false;
			}
			else if( focusChange < 0 )
			{	// if focus required is something that is not allowed
				isCustomMusicPlaying = true;
			}
		}

		public void InitializeServices ()
		{
			helper = new GooglePlayHelper (this, analytics);
			helper.Initialize ();
		}

    // APPLICATION ACTIONS
		protected override void OnStart ()
		{
			base.OnStart ();

			if (helper != null) {
				helper.Reconnect ();

				// Analytics reports the start only when the helper has a tracker.
				if (helper.tracker != null) {
					analytics.ReportActivityStart (this);
				}
			}

			if (audioMan != null) {
				// Focus is requested only when some music is already playing. onStart is true, so
				// musicWasChanged stays untouched.
				if (audioMan.IsMusicActive) {
					RequestAudioResources (true);
				}
			}

		}

		protected override void OnActivityResult (
			int requestCode, Result resultCode, Intent data)
		{

			// The result goes to the Facebook session first, then the Google helper, then the UI
			// helper, and last the base class.
			Session.ActiveSession.OnActivityResult (this, requestCode, (int)resultCode, data);

			if (helper != null)
				helper.OnActivityResult (requestCode, resultCode, data);

			uiHelper.OnActivityResult (requestCode, (int)resultCode, data, this);

			base.OnActivityResult (requestCode, resultCode, data);
		}

		protected override void OnStop ()
		{
			base.OnStop ();

			if (helper != null) {
				helper.Stop ();

				if (helper.tracker != null) {
					analytics.ReportActivityStop (this);
				}
			}

			uiHelper.OnStop ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			AppEventsLogger.ActivateApp (this);
		}

		protected override void OnPause ()
		{
			base.OnPause ();
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();

			if (helper != null) {
				// Repeats the stop and the analytics report already done in OnStop.
				helper.Stop ();

				if (helper.tracker != null) {
					analytics.ReportActivityStop (this);
				}
			}

			uiHelper.OnDestroy ();
		}

		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
		}

    // FACEBOOK CALLBACKS
		public void OnError (FacebookDialog.PendingCall pendingCall, Java.Lang.Exception error, Android.OS.Bundle data)
		{
			System.Console.WriteLine ("Facebook Share Error: " + error.ToString ());
		}

		public void OnComplete (FacebookDialog.PendingCall pendingCall, Android.OS.Bundle data)
		{
			bool nativeDialogCompleted = FacebookDialog.GetNativeDialogDidComplete (data);
			string nativeDialogCompletionGesture = FacebookDialog.GetNativeDialogCompletionGesture (data);
			if (nativeDialogCompleted) {
				// Only the "post" and "cancel" gestures are handled. A completed dialog with any
				// other gesture shows nothing.
				if (nativeDialogCompletionGesture == "post") {
					System.Console.WriteLine ("Congrats FB share is working");
					SaveComponent.sharedAStatus = true;
					// Writes the share flag to storage so the completed share is kept.
					SaveComponent.SaveShare ();
				} else if (nativeDialogCompletionGesture == "cancel") {
					Toast.MakeText (this, "SHARE CANCELLED", ToastLength.Short).Show ();
				}
			} else {
				Toast.MakeText (this, "SHARE CANCELLED", ToastLength.Short).Show ();
			}
		}

		public void Call (Session session, SessionState state, Java.Lang.Exception exception) {
			// called when session changes state
			if (session.IsOpened) {
				// Runs each time the session reports itself open. The user fetched from the "me"
				// request arrives in OnCompleted.
				Request.ExecuteMeRequestAsync (session, this);
			}
		}

		public void OnCompleted (IGraphUser user, Response response)
		{
			if (user != null) {
				FacebookHelper.user_name = user.Name;
				FacebookHelper.user_id = user.Id;

				if (FacebookHelper.graphics != null)
					FacebookHelper.GetProfilePic ();

				// A share that was waiting on login runs now with the stored level and stars. The
				// flag is cleared afterwards so it runs once.
				if (FacebookHelper.loginToShare) {
					FacebookHelper.FacebookShareStageComplete (FacebookHelper.levelIndexToShare, FacebookHelper.starsToShare);
					FacebookHelper.loginToShare = false;
				}
			} else {
				System.Console.WriteLine ("Failed to get 'me'!");
			}
		}
	}	// END OF CLASS
}
