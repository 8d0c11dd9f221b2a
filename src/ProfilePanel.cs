/*
 * Shows the player's profile strip: a tinted background, the Facebook picture and name or a
 * "PLAYER ONE" placeholder, and the saved high score, all centered around x = 512. LoadContent
 * takes fonts and textures from Assets, reads the score and measures the strings that Draw later
 * centers. Update re-measures the Facebook name when its size changes and picks the tint from
 * BackgroundScreen.colorValue. HandleInput treats a tap inside loginPosition as a login request
 * when no Facebook session is open, and as a leaderboard request when one is, checking the network
 * and Google Play services first. Name, picture and score come from shared static state in
 * FacebookHelper and SaveComponent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;

namespace Drawtopia
{
    public class ProfilePanel
    {
        Texture2D profileHud;
        Texture2D loginSmall;
        Texture2D leaderboardButton;
        Texture2D leaderboardText;
        /// <summary>
        /// Tap target for both the login button and, once a Facebook session is open, the
        /// leaderboard button; its Y follows profilePosition in every Update.
        /// </summary>
        public Rectangle loginPosition;
        /// <summary>
        /// Top-left corner of the panel, computed once in LoadContent.
        /// </summary>
        Vector2 profilePosition;
        SpriteFont nameFont;
        /// <summary>
        /// Pixel size of the shown name, kept so Update can tell when FacebookHelper.user_name has
        /// changed.
        /// </summary>
        Vector2 userNameWidth = Vector2.Zero;
        Vector2 scoreWidth;
        string scoreString;
        string notLoggedin;
        Vector2 notLoggedinWidth;
        SpriteFont scoreFont;
        Texture2D background;
        /// <summary>
        /// Tint for the background and the name text, chosen from BackgroundScreen.colorValue in
        /// Update.
        /// </summary>
        Color nameColor = Color.White;
        Color orange = new Color(185, 35, 0);
        Color pink = new Color(180, 21, 133);
        float rotation = 0f;
        int score;
        /// <summary>
        /// The activity and callback are handed to Facebook's OpenActiveSession when a logged-out
        /// player taps the login area.
        /// </summary>
        Microsoft.Xna.Framework.AndroidGameActivity activity;
        Xamarin.Facebook.Session.IStatusCallback iCallBack;
        Microsoft.Xna.Framework.Graphics.GraphicsDevice graphics;

        public ProfilePanel(Microsoft.Xna.Framework.Graphics.GraphicsDevice graphics,
            Microsoft.Xna.Framework.AndroidGameActivity activity, Xamarin.Facebook.Session.IStatusCallback iCallBack)
        {
            this.graphics = graphics;
            this.activity = activity;
            this.iCallBack = iCallBack;
        }

        /// <summary>
        /// Must run before Update or Draw, which use the fonts and textures assigned here.
        /// </summary>
        public void LoadContent()
        {
            nameFont = Assets.nameFont;
            scoreFont = Assets.bebas;
            profileHud = Assets.profileHud;
            leaderboardButton = Assets.leaderboardButton;
            loginSmall = Assets.loginSmall;
            // X = 710 matches where Draw places loginSmall, so the tap area covers the drawn
            // button.
            loginPosition = new Rectangle(710, 665, loginSmall.Width, loginSmall.Height);
            background = Assets.profileBackground;
            leaderboardText = Assets.leaderboardText;
            // The high score is read and measured only here, so the shown text keeps this value
            // until LoadContent runs again.
            score = SaveComponent.GetScore();
            scoreString = "Highscore: " + score.ToString();
            scoreWidth = scoreFont.MeasureString(scoreString);
            notLoggedin = "PLAYER ONE";
			
			notLoggedinWidth = nameFont.MeasureString(notLoggedin);
            // The Facebook name wins over the saved one. Names of 26 or more characters are cut to
            // their first 26, and the shared static field itself is overwritten, so every later
            // reader sees the shortened name. If neither name exists, userNameWidth stays zero.
            if (FacebookHelper.user_name != null)
            {
                if (FacebookHelper.user_name.Length >= 26)
                {
                    FacebookHelper.user_name = FacebookHelper.user_name.Remove(26);
                }
                userNameWidth = nameFont.MeasureString(FacebookHelper.user_name);
            }
            else if (SaveComponent.user_name != null)
            {
                if (SaveComponent.user_name.Length >= 26)
                {
                    SaveComponent.user_name = SaveComponent.user_name.Remove(26);
                }
                userNameWidth = nameFont.MeasureString(SaveComponent.user_name);
            }
            
            // Centers the HUD horizontally about x = 512. The clamp keeps X between 0 and 1024 and
            // leaves Y at 665; for example, a HUD 1200 pixels wide gives 512 - 600 = -88, which is
            // clamped to 0.
            profilePosition = new Vector2((512 - profileHud.Width / 2), 665);
            profilePosition = Vector2.Clamp(profilePosition, new Vector2(0, 120), new Vector2(1024, 665));
        }

        /// <summary>
        /// Only Tap gestures count. Each tap inside loginPosition is handled on its own, so two
        /// taps in one frame run the action twice.
        /// </summary>
        public void HandleInput(InputState input, ScreenManager screenManager)
        {
            foreach (GestureSample gestureSample in input.Gestures)
            {
                if (gestureSample.GestureType == GestureType.Tap)
                {
                    // Gesture positions are floats; the cast truncates them to whole pixels for
                    // Rectangle.Contains.
                    Point touchPoint = new Point((int)gestureSample.Position.X, (int)gestureSample.Position.Y);
                    if (loginPosition.Contains(touchPoint))
                    {
                        // && binds tighter than ||, so this reads: a session exists and is Opened,
                        // or it exists and is OpenedTokenUpdated. Draw uses the same test to
                        // choose which button to show, which keeps the meaning of a tap in step
                        // with what is on screen.
                        if (Xamarin.Facebook.Session.ActiveSession != null
                            && Xamarin.Facebook.Session.ActiveSession.State == Xamarin.Facebook.SessionState.Opened
                            || Xamarin.Facebook.Session.ActiveSession != null 
                            && Xamarin.Facebook.Session.ActiveSession.State == Xamarin.Facebook.SessionState.OpenedTokenUpdated)
                        {
                            // In the logged-in branch the beep plays before the network check, so
                            // it sounds whether or not the device is online.
                            AudioManagerClass.MenuBeep();
                            Android.Gms.Common.GoogleApiAvailability manager = Android.Gms.Common.GoogleApiAvailability.Instance;
                            var isAvailable = manager.IsGooglePlayServicesAvailable(Microsoft.Xna.Framework.Game.Activity);
                            Android.Net.NetworkInfo activeConnection = MainActivity.connectivityManager.ActiveNetworkInfo;
                            // A null ActiveNetworkInfo is handled like a disconnected network: a
                            // short toast and no further action.
                            if (activeConnection != null && activeConnection.IsConnected)
                            {
								// Without usable Google Play services the leaderboard cannot open.
								// A dialog instead offers to fetch the app through OkClicked or to
								// dismiss through CancelClicked.
								if (isAvailable != Android.Gms.Common.ConnectionResult.Success)
                                {
                                    Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(Microsoft.Xna.Framework.Game.Activity);
                                    Android.Widget.TextView messageView = new Android.Widget.TextView(Microsoft.Xna.Framework.Game.Activity);
                                    messageView.Text = "Install the app to access Leaderboards";
                                    messageView.Gravity = Android.Views.GravityFlags.Center;
                                    messageView.SetPadding(20, 25, 20, 25);
                                    messageView.TextSize = 16;
                                    messageView.SetTextColor(Android.Graphics.Color.White);
                                    dialog.SetView(messageView);

                                    dialog.SetPositiveButton("GET APP", OkClicked);
                                    dialog.SetNegativeButton("CANCEL", CancelClicked);
									
                                    Android.Widget.TextView titleView = new Android.Widget.TextView(Microsoft.Xna.Framework.Game.Activity);
                                    titleView.Text = "GOOGLE PLAY GAMES REQUIRED!";
                                    titleView.Gravity = Android.Views.GravityFlags.Center;
                                    titleView.SetPadding(20, 20, 20, 20);
                                    titleView.TextSize = 16;
                                    titleView.SetTextColor(Android.Graphics.Color.White);
                                    dialog.SetCustomTitle(titleView);
                                    dialog.Show();
                                }
                                else
                                {
                                    // When the helper is signed in, the leaderboard opens and an
                                    // analytics event is sent. Otherwise this tap only starts
                                    // sign-in, and a later tap opens the board.
                                    if (screenManager.helper.signedIn)
                                    {
                                        screenManager.helper.ShowLeaderBoardIntentForLeaderboard("YOUR_LEADERBOARD_ID");
                                        // Any exception while building or sending the analytics
                                        // event is swallowed, so it cannot escape HandleInput
                                        // after the leaderboard has been requested.
                                        try
                                        {
                                            if (screenManager.helper.tracker != null)
                                            {
                                                screenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.EventBuilder()
                .SetCategory("EVENT")
                .SetAction("VIEWED LEADERBOARDS")
                .SetLabel("Viewed google play Leaderboards").Build());
                                            }
                                        }
                                        catch { }
                                        
                                    }
                                    else
                                    {
                                        screenManager.helper.SignIn();
                                    }
                                }
                            }
                            else
                            {
                                AudioManagerClass.MenuBeep();
                                Android.Widget.Toast.MakeText(Microsoft.Xna.Framework.Game.Activity,"NO INTERNET:\nCheck your network connection", Android.Widget.ToastLength.Short).Show();
                            }
                        }
                        else
                        {
                            // A logged-out tap starts the Facebook login with activity and
                            // iCallBack. No beep plays on this path unless the device is offline.
                            Android.Net.NetworkInfo activeConnection = MainActivity.connectivityManager.ActiveNetworkInfo;
                            if (activeConnection != null && activeConnection.IsConnected)
                            {
                                Xamarin.Facebook.Session.OpenActiveSession(activity, true, iCallBack);
                            }
                            else
                            {
                                AudioManagerClass.MenuBeep();
                                Android.Widget.Toast.MakeText(Microsoft.Xna.Framework.Game.Activity, "NO INTERNET:\nCheck your network connection", Android.Widget.ToastLength.Short).Show();
                            }
                        }
                       
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing; a dialog button wired to it still closes the dialog, as Android
        /// AlertDialog buttons do by default.
        /// </summary>
        void CancelClicked(object sender, Android.Content.DialogClickEventArgs e)
        {

        }

        /// <summary>
        /// Tries the store app's own link scheme first, then the web store page if that intent
        /// throws. Only when both throw does it show an error dialog, whose OK button runs
        /// CancelClicked.
        /// </summary>
        void OkClicked(object sender, Android.Content.DialogClickEventArgs e)
        {
            try
            {
                var intent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse("market://details?id=com.google.android.play.games"));
                Microsoft.Xna.Framework.Game.Activity.StartActivity(intent);
            }
            catch
            {
                try
                {
                    var intent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=com.google.android.play.games"));
                    Microsoft.Xna.Framework.Game.Activity.StartActivity(intent);
                }
                catch
                {
                    Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(Microsoft.Xna.Framework.Game.Activity);
                    Android.Widget.TextView messageView = new Android.Widget.TextView(Microsoft.Xna.Framework.Game.Activity);
                    messageView.Text = "Ooops, the store page couldn't be opened!";

                    dialog.SetPositiveButton("OK", CancelClicked);
                    messageView.Gravity = Android.Views.GravityFlags.Center;
                    messageView.SetPadding(20, 25, 20, 25);
                    messageView.TextSize = 16;
                    messageView.SetTextColor(Android.Graphics.Color.White);
                    // The message view is set as the custom title rather than the body, so the
                    // text appears in the dialog's title area.
                    dialog.SetCustomTitle(messageView);
                    dialog.Show();
                }
            }
        }

        public void Update(GameTime gameTime)
        {
            // Comparing measured sizes catches a name that arrives or changes after LoadContent. A
            // new name of the same width is not re-measured, but since only the width is stored
            // and used for centering, the result is unchanged.
            if (FacebookHelper.user_name != null && userNameWidth != nameFont.MeasureString(FacebookHelper.user_name))
            {
                if (FacebookHelper.user_name.Length >= 26)
                {
                    FacebookHelper.user_name = FacebookHelper.user_name.Remove(26);
                }         
                userNameWidth = nameFont.MeasureString(FacebookHelper.user_name);
                
            }

            // Keeps the tap area's top aligned with the panel.
            loginPosition.Y = (int)profilePosition.Y;

            // Values 1 to 7 map to dark red, green, dark blue, purple, orange, dark slate blue and
            // pink; any other value keeps the current tint. The inequality tests only skip
            // reassigning a color that is already set.
            if (BackgroundScreen.colorValue == 1 && nameColor != Color.DarkRed)
            {
                nameColor = Color.DarkRed;
            }
            else if (BackgroundScreen.colorValue == 2 && nameColor != Color.Green)
            {
                nameColor = Color.Green;
            }
            else if (BackgroundScreen.colorValue == 3 && nameColor != Color.DarkBlue)
            {
                nameColor = Color.DarkBlue;
            }
            else if (BackgroundScreen.colorValue == 4 && nameColor != Color.Purple)
            {
                nameColor = Color.Purple;
            }
            else if (BackgroundScreen.colorValue == 5 && nameColor != orange)
            {
                nameColor = orange;
            }
            else if (BackgroundScreen.colorValue == 6 && nameColor != Color.DarkSlateBlue)
            {
                nameColor = Color.DarkSlateBlue;
            }
            else if (BackgroundScreen.colorValue == 7 && nameColor != pink)
            {
                nameColor = pink;
            }
        }

		public void Draw(SpriteBatch spriteBatch)
        {
            // The background is tinted with nameColor, while the HUD frame keeps its own colors.
            spriteBatch.Draw(background, new Vector2(profilePosition.X, (int)profilePosition.Y), nameColor);
            spriteBatch.Draw(profileHud, new Vector2(profilePosition.X, (int)profilePosition.Y), Color.White);
            
            if (Xamarin.Facebook.Session.ActiveSession != null 
                && Xamarin.Facebook.Session.ActiveSession.State == Xamarin.Facebook.SessionState.Opened
                || Xamarin.Facebook.Session.ActiveSession != null
                && Xamarin.Facebook.Session.ActiveSession.State == Xamarin.Facebook.SessionState.OpenedTokenUpdated)
            {
                // The Facebook picture is preferred, otherwise the saved one. Either is scaled
                // into a 91 by 91 square inset 6 pixels from the panel corner.
                if (FacebookHelper.profile_pic != null)
                {
                    spriteBatch.Draw(FacebookHelper.profile_pic, new Rectangle(
                        (int)profilePosition.X + 6, (int)profilePosition.Y + 6, 91, 91),
                        Color.White);
                }
                else if (SaveComponent.profile_pic != null)
                {
                    spriteBatch.Draw(SaveComponent.profile_pic, new Rectangle(
                        (int)profilePosition.X + 6, (int)profilePosition.Y + 6, 91, 91),
                        Color.White);
                }

                if (FacebookHelper.user_name != null)
                {
                    // Names are centered about x = 512: a name 200 pixels wide starts at 512 - 100
                    // = 412.
                    spriteBatch.DrawString(nameFont, FacebookHelper.user_name, 
                        new Vector2(512 - userNameWidth.X / 2, (int)profilePosition.Y), nameColor,
                        0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                }
                else if(SaveComponent.user_name != null)
                {
                    spriteBatch.DrawString(nameFont, SaveComponent.user_name, 
                        new Vector2(512 - userNameWidth.X / 2, (int)profilePosition.Y), nameColor,
                        0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                }

                // The origin is the button's center, so (761, Y + 45) is where its middle lands.
                // The caption below starts 38 pixels left of that center.
                spriteBatch.Draw(leaderboardButton, new Vector2(761, (int)profilePosition.Y + 45), 
                    null, Color.White, rotation, new Vector2(leaderboardButton.Width / 2, leaderboardButton.Height / 2), 
                    new Vector2(1, 1), SpriteEffects.None, 0);
                spriteBatch.Draw(leaderboardText, new Vector2(761 - 38, (int)profilePosition.Y + 79), Color.White);
            }
            else
            {
                // When logged out, the login button is drawn where loginPosition sits, and the
                // placeholder name is centered the same way as a real one.
                spriteBatch.Draw(loginSmall, new Vector2(710, profilePosition.Y), Color.White);
                spriteBatch.DrawString(nameFont, notLoggedin, new 
                    Vector2(512 - notLoggedinWidth.X / 2, (int)profilePosition.Y), nameColor,
                    0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            }

            // The high score line sits 43 pixels below the name and is drawn whether or not a
            // session is open.
            spriteBatch.DrawString(scoreFont, scoreString, new Vector2(512 - scoreWidth.X / 2, (int)profilePosition.Y + 43), 
                Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
        }
    }
}
