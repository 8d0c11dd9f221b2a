// Stand-in for Google Play services (Android.Gms.Common, Android.Gms.Common.Apis): the services
// are taken as installed, and connecting a GoogleApiClient is the stand-in sign-in dialog
// "Sign in to Google Play Games" [OK] [CANCEL]: OK connects (OnConnected), CANCEL fails
// (OnConnectionFailed).
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Gms.Common
{
    public class ConnectionResult
    {
        public const int Success = 0;
    }

    public class GoogleApiAvailability
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public int IsGooglePlayServicesAvailable(Context context)
        {
            return ConnectionResult.Success;
        }
    }
}

namespace Android.Gms.Common.Apis
{
    public class Api
    {
    }

    public class GoogleApiClient
    {
        readonly Context context;
        readonly GoogleApiClient.IConnectionCallbacks connectionCallbacks;
        readonly GoogleApiClient.IOnConnectionFailedListener connectionFailedListener;
        bool connected;
        bool connecting;

        GoogleApiClient(Context context, GoogleApiClient.IConnectionCallbacks connectionCallbacks,
            GoogleApiClient.IOnConnectionFailedListener connectionFailedListener)
        {
            this.context = context;
            this.connectionCallbacks = connectionCallbacks;
            this.connectionFailedListener = connectionFailedListener;
        }

        /// <summary>
        /// Asks the player to sign in; does nothing while connected or while the question is open.
        /// </summary>
        public void Connect()
        {
            if (connected || connecting)
                return;

            connecting = true;
            new AlertDialog.Builder(context)
                .SetTitle("Sign in to Google Play Games")
                .SetPositiveButton("OK", SignInClicked)
                .SetNegativeButton("CANCEL", CancelClicked)
                .Show();
        }

        public void Disconnect()
        {
            connected = false;
        }

        void SignInClicked(object sender, DialogClickEventArgs e)
        {
            connecting = false;
            connected = true;
            connectionCallbacks.OnConnected(null);
        }

        void CancelClicked(object sender, DialogClickEventArgs e)
        {
            connecting = false;
            connectionFailedListener.OnConnectionFailed(new ConnectionResult());
        }

        public interface IConnectionCallbacks
        {
            void OnConnected(Bundle connectionHint);
        }

        public interface IOnConnectionFailedListener
        {
            void OnConnectionFailed(ConnectionResult result);
        }

        public class Builder
        {
            readonly Context context;
            GoogleApiClient.IConnectionCallbacks connectionCallbacks;
            GoogleApiClient.IOnConnectionFailedListener connectionFailedListener;

            public Builder(Context context)
            {
                this.context = context;
            }

            // The stand-in serves the Games API without being told.
            public Builder AddApi(Api api)
            {
                return this;
            }

            public Builder AddConnectionCallbacks(GoogleApiClient.IConnectionCallbacks listener)
            {
                connectionCallbacks = listener;
                return this;
            }

            public Builder AddOnConnectionFailedListener(GoogleApiClient.IOnConnectionFailedListener listener)
            {
                connectionFailedListener = listener;
                return this;
            }

            public GoogleApiClient Build()
            {
                return new GoogleApiClient(context, connectionCallbacks, connectionFailedListener);
            }
        }
    }
}
