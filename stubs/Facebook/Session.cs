// Stand-in for the Facebook SDK for Xamarin.Android (Xamarin.Facebook, .Model, .Android): there is
// no Facebook app or server here, so logging in is the stand-in dialog "Log in to Facebook"
// [OK] [CANCEL] for one stand-in account, and the opened session is kept in a token file
// (facebook-token.json in Session.TokenFolder, under the user's home) from which a later start
// reopens it without UI. The "me" request answers that account.
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Newtonsoft.Json;
using Xamarin.Facebook.Model;
using Xamarin.Facebook.Widget;

namespace Xamarin.Facebook
{
    public enum SessionState
    {
        Created,
        CreatedTokenLoaded,
        Opening,
        Opened,
        OpenedTokenUpdated,
        ClosedLoginFailed,
        Closed
    }

    public class Session
    {
        const string TokenFileName = "facebook-token.json";

        Session.IStatusCallback callback;

        // The signed-in account; null until the session opens.
        internal StandInAccount account;

        /// <summary>
        /// Folder of the token file; tests point it at a temporary folder.
        /// </summary>
        public static string TokenFolder { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".drawtopia-standin");

        public static Session ActiveSession { get; set; }

        public SessionState State { get; private set; }

        public bool IsOpened
        {
            get { return State == SessionState.Opened || State == SessionState.OpenedTokenUpdated; }
        }

        static string TokenPath
        {
            get { return Path.Combine(TokenFolder, TokenFileName); }
        }

        /// <summary>
        /// A saved token reopens its session without UI. Without one, allowLoginUI shows the login
        /// dialog; otherwise nothing opens, the active session is left as it was and null is returned.
        /// </summary>
        public static Session OpenActiveSession(Activity activity, bool allowLoginUI, Session.IStatusCallback callback)
        {
            Session session = new Session();
            session.callback = callback;

            if (File.Exists(TokenPath))
            {
                session.State = SessionState.CreatedTokenLoaded;
                ActiveSession = session;
                session.account = JsonConvert.DeserializeObject<StandInAccount>(File.ReadAllText(TokenPath));
                session.ChangeState(SessionState.Opened, null);
                return session;
            }

            if (!allowLoginUI)
                return null;

            ActiveSession = session;
            session.ChangeState(SessionState.Opening, null);
            new AlertDialog.Builder(activity)
                .SetTitle("Log in to Facebook")
                .SetPositiveButton("OK", session.LoginClicked)
                .SetNegativeButton("CANCEL", session.CancelClicked)
                .Show();
            return session;
        }

        void LoginClicked(object sender, DialogClickEventArgs e)
        {
            account = new StandInAccount { Name = "Drawtopia Player", Id = "100000000000001" };
            Directory.CreateDirectory(TokenFolder);
            File.WriteAllText(TokenPath, JsonConvert.SerializeObject(account));
            ChangeState(SessionState.Opened, null);
        }

        void CancelClicked(object sender, DialogClickEventArgs e)
        {
            ChangeState(SessionState.ClosedLoginFailed, new FacebookOperationCanceledException("Log in attempt aborted."));
        }

        public void CloseAndClearTokenInformation()
        {
            File.Delete(TokenPath);
            account = null;
            ChangeState(SessionState.Closed, null);
        }

        /// <summary>
        /// Logging in is answered by the stand-in dialog, so no activity result belongs to the session.
        /// </summary>
        public bool OnActivityResult(Activity activity, int requestCode, int resultCode, Intent data)
        {
            return false;
        }

        void ChangeState(SessionState state, Java.Lang.Exception exception)
        {
            State = state;
            if (callback != null)
                callback.Call(this, state, exception);
        }

        public interface IStatusCallback
        {
            void Call(Session session, SessionState state, Java.Lang.Exception exception);
        }
    }

    // The stand-in account, as kept in the token file.
    internal class StandInAccount : IGraphUser
    {
        public string Name { get; set; }

        public string Id { get; set; }
    }

    public class Request
    {
        public interface IGraphUserCallback
        {
            void OnCompleted(IGraphUser user, Response response);
        }

        /// <summary>
        /// Answers the session's account at once, on the calling thread.
        /// </summary>
        public static void ExecuteMeRequestAsync(Session session, Request.IGraphUserCallback callback)
        {
            callback.OnCompleted(session.account, new Response());
        }
    }

    public class Response
    {
    }

    /// <summary>
    /// Keeps the session and the native share dialog in step with the activity. Without a
    /// Facebook app no native dialog is ever presented, so there is nothing to follow.
    /// </summary>
    public class UiLifecycleHelper
    {
        public UiLifecycleHelper(Activity activity, Session.IStatusCallback callback)
        {
        }

        public void OnCreate(Bundle savedInstanceState)
        {
        }

        public void OnStop()
        {
        }

        public void OnDestroy()
        {
        }

        public void OnActivityResult(int requestCode, int resultCode, Intent data, FacebookDialog.ICallback facebookDialogCallback)
        {
        }

        public void TrackPendingDialogCall(FacebookDialog.PendingCall pendingCall)
        {
        }
    }

    public class FacebookException : Java.Lang.Exception
    {
        public FacebookException(string message) : base(message)
        {
        }
    }

    public class FacebookOperationCanceledException : FacebookException
    {
        public FacebookOperationCanceledException(string message) : base(message)
        {
        }
    }

    public class AppEventsLogger
    {
        public static void ActivateApp(Context context)
        {
            Console.WriteLine("[facebook] app activated");
        }
    }
}

namespace Xamarin.Facebook.Model
{
    public interface IGraphUser
    {
        string Name { get; }

        string Id { get; }
    }
}

namespace Xamarin.Facebook.Android
{
}
