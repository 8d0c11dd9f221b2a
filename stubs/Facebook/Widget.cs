// Stand-in for the Facebook SDK's dialogs (Xamarin.Facebook.Widget): no Facebook app is installed,
// so the native share dialog is never available, and the feed WebDialog is the stand-in dialog
// "Share on Facebook | DESCRIPTION | [POST] [CANCEL]", which completes with a post_id (POST) or
// without one (CANCEL).
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Facebook.Widget
{
    public class FacebookDialog
    {
        public enum ShareDialogFeature
        {
            ShareDialog
        }

        public interface ICallback
        {
            void OnComplete(FacebookDialog.PendingCall pendingCall, Bundle data);

            void OnError(FacebookDialog.PendingCall pendingCall, Java.Lang.Exception error, Bundle data);
        }

        public class PendingCall
        {
        }

        public static bool CanPresentShareDialog(Context context, params FacebookDialog.ShareDialogFeature[] features)
        {
            return false;
        }

        // The native dialog's result bundle, read under the platform's keys.
        public static bool GetNativeDialogDidComplete(Bundle result)
        {
            return result.GetString("com.facebook.platform.extra.DID_COMPLETE") == "true";
        }

        public static string GetNativeDialogCompletionGesture(Bundle result)
        {
            return result.GetString("com.facebook.platform.extra.COMPLETION_GESTURE");
        }

        public FacebookDialog.PendingCall Present()
        {
            return new FacebookDialog.PendingCall();
        }

        public class ShareDialogBuilder
        {
            public ShareDialogBuilder(Activity activity)
            {
            }

            public ShareDialogBuilder SetDescription(string description)
            {
                return this;
            }

            public ShareDialogBuilder SetPicture(string picture)
            {
                return this;
            }

            public ShareDialogBuilder SetLink(string link)
            {
                return this;
            }

            public ShareDialogBuilder SetName(string name)
            {
                return this;
            }

            public ShareDialogBuilder SetCaption(string caption)
            {
                return this;
            }

            public FacebookDialog Build()
            {
                return new FacebookDialog();
            }
        }
    }

    public class WebDialog
    {
        static int posts;

        readonly Context context;
        readonly Session session;
        readonly Bundle parameters;

        WebDialog(Context context, Session session, Bundle parameters)
        {
            this.context = context;
            this.session = session;
            this.parameters = parameters;
        }

        public event EventHandler<WebDialog.CompleteEventArgs> Complete;

        public void Show()
        {
            new AlertDialog.Builder(context)
                .SetTitle("Share on Facebook")
                .SetMessage(parameters.GetString("description"))
                .SetPositiveButton("POST", PostClicked)
                .SetNegativeButton("CANCEL", CancelClicked)
                .Show();
        }

        void PostClicked(object sender, DialogClickEventArgs e)
        {
            Bundle values = new Bundle();
            posts++;
            values.PutString("post_id", session.account.Id + "_" + posts);
            Complete(this, new WebDialog.CompleteEventArgs(values, null));
        }

        void CancelClicked(object sender, DialogClickEventArgs e)
        {
            Complete(this, new WebDialog.CompleteEventArgs(new Bundle(), null));
        }

        public class CompleteEventArgs : EventArgs
        {
            public CompleteEventArgs(Bundle p0, FacebookException p1)
            {
                P0 = p0;
                P1 = p1;
            }

            public Bundle P0 { get; private set; }

            public FacebookException P1 { get; private set; }
        }

        public class FeedDialogBuilder
        {
            readonly Context context;
            readonly Session session;
            readonly Bundle parameters;

            public FeedDialogBuilder(Context context, Session session, Bundle parameters)
            {
                this.context = context;
                this.session = session;
                this.parameters = parameters;
            }

            public WebDialog Build()
            {
                return new WebDialog(context, session, parameters);
            }
        }
    }
}
