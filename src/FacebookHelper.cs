/*
 * Connects the game to the Facebook Android SDK. It holds the logged-in user's id, name and
 * downloaded profile picture, shows a logout dialog, and posts a stage-completion story.
 * Initialise must supply the activity, session callback and UI lifecycle helper, and GetGraphics
 * the graphics device, before sharing or fetching the picture, because those paths use them.
 * Sharing prefers the native share dialog and falls back to the web feed dialog. With no open
 * session, it records the requested share in static fields and opens a session, where code
 * reacting to the session callback can read them. onComplete turns the feed dialog's result into a
 * toast and saves a successful share through SaveComponent.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Net;
using System.Text;
using Xamarin.Facebook;
using Xamarin.Facebook.Model;
using Xamarin.Facebook.Widget;
using Android.Widget;
using Xamarin.Facebook.Android;
using Android.Content.PM;
using Newtonsoft.Json;
using Android.App;
using System.IO;


namespace Drawtopia
{
    public static class FacebookHelper
    {       
        /// <summary>
        /// Filled outside this class. GetProfilePic puts user_id into the picture URL, and
        /// LogOutBox shows user_name.
        /// </summary>
        public static string user_id = null;
        public static string user_name = null;
        public static Texture2D profile_pic;
        /// <summary>
        /// Host activity for dialogs and for opening sessions; set by Initialise.
        /// </summary>
        public static AndroidGameActivity activity;
        static UiLifecycleHelper uiHelper;
        public static Session.IStatusCallback iCallBack;
        public static GraphicsDevice graphics;
       
        /// <summary>
        /// A requested share waiting for login. FacebookShareStageComplete sets these three only
        /// when it must open a session first; nothing here clears them.
        /// </summary>
        public static bool loginToShare = false;
        public static int starsToShare = 0;
        public static int levelIndexToShare = 0;
        /// <summary>
        /// Becomes true as soon as DownloadFile starts a request. It is set back to false only when
        /// that request fails with a web or IO error, so a successful download leaves it true.
        /// </summary>
        public static bool downLoadedProfilePic = false;
        /// <summary>
        /// Graph API base. GetProfilePic appends the user id and "/picture?type=large".
        /// </summary>
        public static string graphServer = "https://graph.facebook.com/";
        
        public static void Initialise(AndroidGameActivity activity1, Session.IStatusCallback iCallBack1, UiLifecycleHelper uiHelper1)
        {
            iCallBack = iCallBack1;
            activity = activity1;
            uiHelper = uiHelper1;
        }

        // Only download for local player
        public static void GetProfilePic()
        {
            // Each side repeats the null check because && binds tighter than ||. Either Opened or
            // OpenedTokenUpdated counts as logged in.
            if (Session.ActiveSession != null && Session.ActiveSession.State == SessionState.Opened ||
                Session.ActiveSession != null && Session.ActiveSession.State == SessionState.OpenedTokenUpdated)
            {                
                // Uses the device stored by GetGraphics. The download is asynchronous, so
                // profile_pic changes later, from the response callback.
                DownloadFile(graphics, graphServer + user_id + "/picture?type=large");
            }
        }

        public static void GetGraphics(GraphicsDevice graphicsDevice)
        {
            graphics = graphicsDevice;
        }

        /// <summary>
        /// Shows a "LOGOUT?" dialog. The body names this helper's user_name if set, else the name
        /// saved in SaveComponent, else the dialog has no body. OK runs OKClicked; CANCEL does
        /// nothing.
        /// </summary>
        public static void LogOutBox()
        {
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(activity);
            Android.Widget.TextView textView = new Android.Widget.TextView(activity);

            if (user_name != null)
            {
                textView = new Android.Widget.TextView(Game.Activity);
                textView.Text = "Logged in as " + user_name;
                textView.Gravity = Android.Views.GravityFlags.Center;
                textView.SetPadding(20, 25, 20, 25);
                textView.TextSize = 16;
                textView.SetTextColor(Android.Graphics.Color.White);
                alert.SetView(textView);
            }
            else if (SaveComponent.user_name != null)
            {
                textView = new Android.Widget.TextView(Game.Activity);
                textView.Text = "Logged in as " + SaveComponent.user_name;
                textView.Gravity = Android.Views.GravityFlags.Center;
                textView.SetPadding(20, 25, 20, 25);
                textView.TextSize = 16;
                textView.SetTextColor(Android.Graphics.Color.White);
                alert.SetView(textView);
            }

            alert.SetPositiveButton("OK", OKClicked);
            alert.SetNegativeButton("CANCEL", CancelClicked);
            Android.Widget.TextView myMsg = new Android.Widget.TextView(Game.Activity);
            myMsg.Text = "LOGOUT?";
            myMsg.Gravity = Android.Views.GravityFlags.Center;
            myMsg.SetPadding(20, 20, 20, 20);
            myMsg.TextSize = 16;
            myMsg.SetTextColor(Android.Graphics.Color.White);
            alert.SetCustomTitle(myMsg);

            alert.Show();
        }

        static void CancelClicked(object sender, Android.Content.DialogClickEventArgs e)
        {
            return;
        }

        public static void OKClicked(object sender, Android.Content.DialogClickEventArgs e)
        {
            // Closes the active session and clears its cached token. The next share then finds no
            // open session and goes through login again.
            Session.ActiveSession.CloseAndClearTokenInformation();
        }

        /// <summary>
        /// levelIndex 100 to 105 selects Red, Green, Blue, Violet, Orange or Pink for the
        /// description and picture, with stars shown out of 30. Any other index sets neither, so
        /// only the link, name and caption are shared.
        /// </summary>
        public static void FacebookShareStageComplete(int levelIndex, int stageStars)
        {
            if (Session.ActiveSession != null && Session.ActiveSession.State == SessionState.Opened ||
                Session.ActiveSession != null && Session.ActiveSession.State == SessionState.OpenedTokenUpdated)
            {
                // True when the installed Facebook app can show the native share dialog; otherwise
                // the web feed dialog below is used.
                bool canPresentShare = FacebookDialog.CanPresentShareDialog(activity, FacebookDialog.ShareDialogFeature.ShareDialog);
                if (canPresentShare == true)
                {
                    FacebookDialog.ShareDialogBuilder builder = new
                        FacebookDialog.ShareDialogBuilder(activity);
                    string descr;
                    string picture;
                    string link = "http://www.gamestudio.example/index.php/games/drawtopia";

                    if (levelIndex == 100)
                    {
                        picture = "http://www.gamestudio.example/images/sharing/DrawtopiaRed.png";
                        descr = "I just beat the Red Rooms in Drawtopia with " + stageStars.ToString() + "/30 stars! " +
                    "See if you can beat them too! Download it free on Android, iPhone, iPad & Windows Phone";
                        builder.SetDescription(descr);
                        builder.SetPicture(picture);
                    }
                    else if (levelIndex == 101)
                    {
                        picture = "http://www.gamestudio.example/images/sharing/DrawtopiaGreen.png";
                        descr = "I just beat the Green Rooms in Drawtopia with " + stageStars.ToString() + "/30 stars! " +
                    "See if you can beat them too! Download it free on Android, iPhone, iPad & Windows Phone";
                        builder.SetDescription(descr);
                        builder.SetPicture(picture);
                    }
                    else if (levelIndex == 102)
                    {
                        picture = "http://www.gamestudio.example/images/sharing/DrawtopiaBlue.png";
                        descr = "I just beat the Blue Rooms in Drawtopia with " + stageStars.ToString() + "/30 stars! " +
                    "See if you can beat them too! Download it free on Android, iPhone, iPad & Windows Phone";
                        builder.SetDescription(descr);
                        builder.SetPicture(picture);
                    }
                    else if (levelIndex == 103)
                    {
                        picture = "http://www.gamestudio.example/images/sharing/DrawtopiaViolet.png";
                        descr = "I just beat the Violet Rooms in Drawtopia with " + stageStars.ToString() + "/30 stars! " +
                    "See if you can beat them too! Download it free on Android, iPhone, iPad & Windows Phone";
                        builder.SetDescription(descr);
                        builder.SetPicture(picture);
                    }
                    else if (levelIndex == 104)
                    {
                        picture = "http://www.gamestudio.example/images/sharing/DrawtopiaOrange.png";
                        descr = "I just beat the Orange Rooms in Drawtopia with " + stageStars.ToString() + "/30 stars! " +
                    "See if you can beat them too! Download it free on Android, iPhone, iPad & Windows Phone";
                        builder.SetDescription(descr);
                        builder.SetPicture(picture);
                    }
                    else if (levelIndex == 105)
                    {
                        picture = "http://www.gamestudio.example/images/sharing/DrawtopiaPink.png";
                        descr = "I just beat the Pink Rooms in Drawtopia with " + stageStars.ToString() + "/30 stars! " +
                    "See if you can beat them too! Download it free on Android, iPhone, iPad & Windows Phone";
                        builder.SetDescription(descr);
                        builder.SetPicture(picture);
                    }

                    builder.SetLink(link);
                    builder.SetName("DRAWTOPIA");
                    builder.SetCaption("A JOURNEY THROUGH COLOUR");
                    var dialog = builder.Build();
                    // Registers the pending native dialog call with uiHelper, so the helper can
                    // match its result when the activity receives it. That result does not pass
                    // through onComplete.
                    uiHelper.TrackPendingDialogCall(dialog.Present());
                }
                // fallback to the web feed dialog
                else
                {
                    // The feed dialog takes the same content as a Bundle keyed by feed parameter
                    // names. The room index chooses description, link and picture just as in the
                    // native branch.
                    Bundle parameters = new Bundle();
                    parameters.PutString("name", "DRAWTOPIA");
                    parameters.PutString("caption", "A JOURNEY THROUGH COLOUR");
                    if (levelIndex == 100)
                    {
                        parameters.PutString("description",
                            "I just beat the Red Rooms in Drawtopia with " + stageStars.ToString() + "/30 stars! " +
                            "See if you can beat them too! Download it free on Android, iPhone, iPad & Windows Phone");
                        parameters.PutString("link",
                            "http://www.gamestudio.example/index.php/games/drawtopia");
                        parameters.PutString("picture",
                            "http://www.gamestudio.example/images/sharing/DrawtopiaRed.png");
                    }
                    else if (levelIndex == 101)
                    {
                        parameters.PutString("description",
                        "I just beat the Green Rooms in Drawtopia with " + stageStars.ToString() + "/30 stars! " +
                        "See if you can beat them too! Download it free on Android, iPhone, iPad & Windows Phone");
                        parameters.PutString("link",
                            "http://www.gamestudio.example/index.php/games/drawtopia");
                        parameters.PutString("picture",
                            "http://www.gamestudio.example/images/sharing/DrawtopiaGreen.png");
                    }
                    else if (levelIndex == 102)
                    {
                        parameters.PutString("description",
                        "I just beat the Blue Rooms in Drawtopia with " + stageStars.ToString() + "/30 stars! " +
                        "See if you can beat them too! Download it free on Android, iPhone, iPad & Windows Phone");
                        parameters.PutString("link",
                            "http://www.gamestudio.example/index.php/games/drawtopia");
                        parameters.PutString("picture",
                            "http://www.gamestudio.example/images/sharing/DrawtopiaBlue.png");
                    }
                    else if (levelIndex == 103)
                    {
                        parameters.PutString("description",
                        "I just beat the Violet Rooms in Drawtopia with " + stageStars.ToString() + "/30 stars! " +
                        "See if you can beat them too! Download it free on Android, iPhone, iPad & Windows Phone");
                        parameters.PutString("link",
                            "http://www.gamestudio.example/index.php/games/drawtopia");
                        parameters.PutString("picture",
                            "http://www.gamestudio.example/images/sharing/DrawtopiaViolet.png");
                    }
                    else if (levelIndex == 104)
                    {
                        parameters.PutString("description",
                        "I just beat the Orange Rooms in Drawtopia with " + stageStars.ToString() + "/30 stars! " +
                        "See if you can beat them too! Download it free on Android, iPhone, iPad & Windows Phone");
                        parameters.PutString("link",
                            "http://www.gamestudio.example/index.php/games/drawtopia");
                        parameters.PutString("picture",
                            "http://www.gamestudio.example/images/sharing/DrawtopiaOrange.png");
                    }
                    else if (levelIndex == 105)
                    {
                        parameters.PutString("description",
                        "I just beat the Pink Rooms in Drawtopia with " + stageStars.ToString() + "/30 stars! " +
                        "See if you can beat them too! Download it free on Android, iPhone, iPad & Windows Phone");
                        parameters.PutString("link",
                            "http://www.gamestudio.example/index.php/games/drawtopia");
                        parameters.PutString("picture",
                            "http://www.gamestudio.example/images/sharing/DrawtopiaPink.png");
                    }

                    // Built on the active session. The Complete event forwards the result bundle
                    // (P0) and the error (P1) to onComplete.
                    var feedDialog = new WebDialog.FeedDialogBuilder(activity, Session.ActiveSession, parameters).Build();
                    feedDialog.Complete += (sender, e) => {
                        onComplete(e.P0, e.P1);
                        return;
                    };
                    feedDialog.Show();
                }
            }
            else
            {
                // Not logged in. The share request is stored, and a session is opened with the
                // login UI allowed, reporting through iCallBack.
                loginToShare = true;
                levelIndexToShare = levelIndex;
                starsToShare = stageStars;
                Session.OpenActiveSession(activity, true, iCallBack);
            }
        }

        /// <summary>
        /// A post counts as made only when there is no error and the result holds a post_id. A
        /// dialog closed without posting returns no post_id and is reported as cancelled. A success
        /// sets SaveComponent.sharedAStatus and saves it.
        /// </summary>
        public static void onComplete(Bundle values, FacebookException error)
        {
            if (error == null)
            {
                string post_id = values.GetString("post_id");
                if (post_id != null)
                {
                    Toast.MakeText(Game.Activity, "STORY POSTED SUCCESSFULLY\nBanner ads have been removed", ToastLength.Long).Show();
                    SaveComponent.sharedAStatus = true;
                    SaveComponent.SaveShare();
                }
                else
                {
                    Toast.MakeText(Game.Activity, "SHARE CANCELLED", ToastLength.Short).Show();
                }
            }
            else if (error is FacebookOperationCanceledException)
            {
                Toast.MakeText(Game.Activity, "SHARE CANCELLED", ToastLength.Short).Show();
            }
            else
            {
                Toast.MakeText(Game.Activity, "ERROR POSTING STORY", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Fetches the image with an asynchronous HTTP request. The callback copies the whole
        /// response body into memory and decodes it into profile_pic with Texture2D.FromStream.
        /// Decoding happens inside that callback, not in the game loop. Only WebException and
        /// IOException are caught there.
        /// </summary>
        public static void DownloadFile(GraphicsDevice graphics, string imageURL)
        {
            var request = WebRequest.Create(new Uri(imageURL)) as HttpWebRequest;
            downLoadedProfilePic = true;
            request.BeginGetResponse(ar =>
            {
                try
                {
                    var response = request.EndGetResponse(ar) as HttpWebResponse;
                    using (var receiveStream = response.GetResponseStream())
                    {
                        using (var ms = new MemoryStream())
                        {
                            int count = 0;
                            do
                            {
                                var buf = new byte[1024];
                                // Read returns 0 at end of stream, which ends the loop; the final
                                // Write with count 0 adds nothing. For example, a 2500-byte body
                                // might arrive as reads of 1024, 1024, 452 and then 0.
                                count = receiveStream.Read(buf, 0, 1024);
                                ms.Write(buf, 0, count);
                            } while (receiveStream.CanRead && count > 0);
                            // Writing leaves the position at the end, so the stream is rewound
                            // first; otherwise FromStream would start reading at the end.
                            ms.Seek(0, SeekOrigin.Begin);
                            profile_pic = Texture2D.FromStream(graphics, ms);
                        }
                    }
                }
                catch (Exception e) when (e is WebException || e is IOException)
                {
                    // No picture this time: the saved one, if any, stays.
                    downLoadedProfilePic = false;
                }
            }, null);
        }           
    }
}
