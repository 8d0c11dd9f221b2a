/*
 * Builds and runs the main menu as a set of image buttons placed at fixed coordinates on a layout
 * 1024 units wide. Each button is wired to a handler that opens another screen, toggles saved
 * audio settings, opens an external app or web page, or drives the Facebook and Google Play Games
 * sign-in flows. The constructor creates the entries and hooks their Selected events. LoadContent
 * must run next to give every entry a texture and position, and HandleInput uses those textures to
 * build tap hit boxes. Draw bypasses the entries' own drawing and chooses images each frame from
 * the shared static audio flags and the Facebook session state, so the toggles reflect changes
 * made anywhere.
 */
using System;

using Xamarin.Facebook;


using Android.App;
using Android.Widget;
using Android.Net;
using Android.Gms.Games;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Common.Apis;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using Android.Gms.Analytics;

using Uri = Android.Net.Uri;

namespace Drawtopia
{
    /// <summary>
    /// Main menu whose entries are tested directly against tap positions instead of going through
    /// the base menu's own selection handling.
    /// </summary>
    class MainMenuScreen : MenuScreen
    {
        #region Fields
        /// <summary>
        /// Textures are loaded in LoadContent. Draw uses these fields directly rather than each
        /// entry's Texture, so the on/off and login/logout pairs decide what appears on screen.
        /// </summary>
        public Texture2D playTexture;

        /// <summary>
        /// Draw picks one of these from bgMusic and MusicDisabled. The entry's own Texture stays
        /// musicOn and only sets the size of its hit box.
        /// </summary>
        public Texture2D musicOn;
        public Texture2D musicOff;

        public Texture2D SFXOn;
        public Texture2D SFXOff;

        public Texture2D facebook;
        public Texture2D twitter;
        public Texture2D about;
        public Texture2D rate;

        public Texture2D titles;

        public Texture2D achievements;

        /// <summary>
        /// Draw swaps these by session state. The entry's Texture is always the login image, so its
        /// hit box keeps that image's size in both states.
        /// </summary>
        public Texture2D facebookLogin;
        public Texture2D facebookLogout;

        /// <summary>
        /// Entries are added to MenuEntries in the order they are created here. HandleInput tests
        /// them in that order and stops at the first hit.
        /// </summary>
        MenuEntry playGameMenuEntry;

        MenuEntry musicOption;
        MenuEntry sfxOption;

        MenuEntry aboutMenuEntry;

        MenuEntry facebookMenuEntry;
        MenuEntry twitterMenuEntry;
        MenuEntry rateMenuEntry;

        MenuEntry achievementsMenuEntry;

        MenuEntry facebookLoginMenuEntry;

        #endregion

        #region

        /// <summary>
        /// Constructor
        /// </summary>
        public MainMenuScreen(bool isStart) : base("MAIN MENU")
        {
            // set the transition times
            TransitionOnTime = TimeSpan.FromSeconds(0.0);
            // Zero transition times make the menu appear and leave immediately, with no fade.
            TransitionOffTime = TimeSpan.FromSeconds(0.0);

            // enable gesture input
            EnabledGestures = GestureType.Tap;

            // Create our menu entries.
            playGameMenuEntry = new MenuEntry("Play Game");
            playGameMenuEntry.Selected += PlayGameMenuEntrySelected;
            
            this.MenuEntries.Add(playGameMenuEntry);

            // The music and SFX entries have no text because they are shown only as images, chosen
            // in Draw.
            musicOption = new MenuEntry(String.Empty);
            musicOption.Selected += musicMenuEntrySelected;
            this.MenuEntries.Add(musicOption);

            sfxOption = new MenuEntry(String.Empty);
            sfxOption.Selected += sfxMenuEntrySelected;
            this.MenuEntries.Add(sfxOption);
            
            aboutMenuEntry = new MenuEntry("About");
            aboutMenuEntry.Selected += aboutMenuEntrySelected;
            this.MenuEntries.Add(aboutMenuEntry);

            facebookMenuEntry = new MenuEntry("Facebook");
            facebookMenuEntry.Selected += facebookMenuEntrySelected;
            this.MenuEntries.Add(facebookMenuEntry);

            twitterMenuEntry = new MenuEntry("Twitter");
            twitterMenuEntry.Selected += twitterMenuEntrySelected;
            this.MenuEntries.Add(twitterMenuEntry);

            rateMenuEntry = new MenuEntry("Rate");
            rateMenuEntry.Selected += rateMenuEntrySelected;
            this.MenuEntries.Add(rateMenuEntry);

            achievementsMenuEntry = new MenuEntry("Achievements");
            achievementsMenuEntry.Selected += achievementsMenuEntrySelected;
            this.MenuEntries.Add(achievementsMenuEntry);

            facebookLoginMenuEntry = new MenuEntry("FacebookLogin");
            facebookLoginMenuEntry.Selected += facebookLoginMenuEntrySelected;
            this.MenuEntries.Add(facebookLoginMenuEntry);
            
            // Turns on the shared background particle effect while this menu is built.
            BackgroundScreen.particleOn = true;

            // If the player's own music is already playing, the game music flag is cleared so the
            // two don't overlap. musicMenuEntrySelected then treats a tap in this state as a
            // request to stop the custom music.
            if (MainActivity.isCustomMusicPlaying) {
                AudioManagerClass.bgMusic = false;
            }
            

        }

       
        #endregion

        #region Handle Input


        /// <summary>
        /// Load graphics content for the menu.
        /// </summary>
        public override void LoadContent()
        {
            
            ContentManager content = ScreenManager.Game.Content;

            titles = content.Load<Texture2D>("Titles");

            // The menu song starts before the button textures are loaded.
            AudioManagerClass.PlaySong();
            

            playTexture = content.Load<Texture2D>("MainMenu/Play");
            playGameMenuEntry.Texture = playTexture;
            // Centres the play button on the point (512, 365). For example, a 200x100 texture
            // lands at top-left (412, 315).
            playGameMenuEntry.Position = new Vector2(512 - playGameMenuEntry.Texture.Width / 2, 365 - playGameMenuEntry.Texture.Height / 2);

            musicOn = content.Load<Texture2D>("MainMenu/MusicOn");
            musicOff = content.Load<Texture2D>("MainMenu/MusicOff");

            musicOption.Texture = musicOn;
            // These are top-left positions in layout units. Draw applies ScreenManager.Scale to
            // map them onto the actual screen.
            musicOption.Position = new Vector2(27, 65);

            SFXOn = content.Load<Texture2D>("MainMenu/SFXOn");
            SFXOff = content.Load<Texture2D>("MainMenu/SFXOff");

            sfxOption.Texture = SFXOn;
            sfxOption.Position = new Vector2(140, 65);

            about = content.Load<Texture2D>("MainMenu/About");

            aboutMenuEntry.Texture = about;
            aboutMenuEntry.Position = new Vector2(620, 325);
                
            facebook = content.Load<Texture2D>("MainMenu/Facebook");

            facebookMenuEntry.Texture = facebook;
            facebookMenuEntry.Position = new Vector2(805, 75);

            twitter = content.Load<Texture2D>("MainMenu/Twitter");

            twitterMenuEntry.Texture = twitter;
            twitterMenuEntry.Position = new Vector2(913, 75);

            rate = content.Load<Texture2D>("MainMenu/Rate");

            rateMenuEntry.Texture = rate;
            rateMenuEntry.Position = new Vector2(331, 325);

            achievements = content.Load<Texture2D>("MainMenu/Achievements");

            achievementsMenuEntry.Texture = achievements;
            // Centred horizontally at x=512. The Facebook login entry below uses the same centring
            // at y=480.
            achievementsMenuEntry.Position = new Vector2(512 - achievements.Width / 2, 560);

            facebookLogin = content.Load<Texture2D>("MainMenu/FacebookLogin");
            facebookLogout = content.Load<Texture2D>("MainMenu/FacebookLogout");

            facebookLoginMenuEntry.Texture = facebookLogin;
            facebookLoginMenuEntry.Position = new Vector2(512 - facebookLogin.Width / 2, 480);

            //if there is an active facebook session/state check for previously downloaded profile pic and set accordingly
            if ((Session.ActiveSession != null && Session.ActiveSession.State == SessionState.Opened || (Session.ActiveSession != null && Session.ActiveSession.State == SessionState.OpenedTokenUpdated))){

                // Loads the saved profile picture only when a Facebook session is open and neither
                // holder has one yet, so reopening the menu does not reload it.
                if (FacebookHelper.profile_pic == null && SaveComponent.profile_pic == null){
                    SaveComponent.LoadProfilePic(ScreenManager.GraphicsDevice);
                }
            }
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {

            // Adds nothing beyond the base menu's update.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

        }
        /// <summary>
        /// Event handler for when the Play Game menu entry is selected.
        /// </summary>
        void PlayGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            AudioManagerClass.MenuBeep();

            // Maps colorValue to the stage-select argument: 1–5 become 0–4, 6 becomes 6, and 7
            // becomes 5. The checks are separate ifs, but only one can match. Any other value adds
            // no screen, though the beep and the analytics view still happen.
            if (BackgroundScreen.colorValue == 1)
            {
                ScreenManager.AddScreen(new stageSelectScreen(0), PlayerIndex.One);
            }
            if (BackgroundScreen.colorValue == 2)
            {
                ScreenManager.AddScreen(new stageSelectScreen(1), PlayerIndex.One);
            }
            
            if (BackgroundScreen.colorValue == 3)
            {
                ScreenManager.AddScreen(new stageSelectScreen(2), PlayerIndex.One);
            }
           
            if (BackgroundScreen.colorValue == 4)
            {
                ScreenManager.AddScreen(new stageSelectScreen(3), PlayerIndex.One);
            }
     
            if (BackgroundScreen.colorValue == 5)
            {
                ScreenManager.AddScreen(new stageSelectScreen(4), PlayerIndex.One);
            }

            if (BackgroundScreen.colorValue == 6)
            {
                ScreenManager.AddScreen(new stageSelectScreen(6), PlayerIndex.One);
            }

            if (BackgroundScreen.colorValue == 7)
            {
                ScreenManager.AddScreen(new stageSelectScreen(5), PlayerIndex.One);
            }

         

             // Any exception from analytics is swallowed, and a null tracker skips the hit, so
             // tracking can never stop the stage-select screen from opening.
             try
            {
                if (ScreenManager.helper.tracker != null)
                {
                    // Send a screen view.
                    ScreenManager.helper.tracker.SetScreenName("Stage Select");
                    ScreenManager.helper.tracker.Send(new HitBuilders.ScreenViewBuilder().Build());
                }
            }
            catch
            {
                //No Worries...
            }

        }

        void musicMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {

            // When music hardware is unavailable, the tap shows a toast instead of changing any
            // setting.
            if (!AudioManagerClass.MusicDisabled)
            {

                AudioManagerClass.MenuBeep();

                // With custom music playing and game music already off, the tap asks whether to
                // stop the custom music instead of flipping the flag.
                if (MainActivity.isCustomMusicPlaying && AudioManagerClass.bgMusic == false) {

                    //if custom music is playing and user toggles bgMusic to off, ask if they would like to stop
                    AudioManagerClass.TurnOffMusicRequest(); 
                
                }else{
                    // Flips the flag (for example true becomes false), stores it with SaveOptions,
                    // and sets audioChanged so the audio manager can react to the new setting.
                    AudioManagerClass.bgMusic = !AudioManagerClass.bgMusic;
                    SaveComponent.SaveOptions();
                    AudioManagerClass.audioChanged = true;
                }

                

            }
            else
            {
                Toast.MakeText(Game.Activity, "AUDIO HARDWARE NOT FOUND", ToastLength.Short).Show();
            }
        }


        /// <summary>
        /// Same pattern as the music toggle but with no custom-music case. The beep plays before
        /// sfx is flipped.
        /// </summary>
        void sfxMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!AudioManagerClass.SFXDisabled)
            {
                AudioManagerClass.MenuBeep();
                AudioManagerClass.sfx = !AudioManagerClass.sfx;
                SaveComponent.SaveOptions();
            }
            else
            {
                Toast.MakeText(Game.Activity, "AUDIO HARDWARE NOT FOUND", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Tries the Facebook app through its own URI scheme first. If StartActivity throws, for
        /// example because no app handles that scheme, the page opens in a browser instead. The
        /// fallback itself is not guarded.
        /// </summary>
        void facebookMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            AudioManagerClass.MenuBeep();

             try
            {
                Intent facebookIntent = new Intent(Intent.ActionView, Uri.Parse("fb://page/100000000000001/"));

                Game.Activity.StartActivity(facebookIntent);
            }
            catch
            {

                Intent facebookIntent = new Intent(Intent.ActionView, Uri.Parse("http://www.facebook.com/100000000000001/"));
                Game.Activity.StartActivity(facebookIntent);
            }
        }
        /// <summary>
        /// Same pattern as Facebook: the Twitter app URI first, then the web profile if launching
        /// the app throws.
        /// </summary>
        void twitterMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {

            AudioManagerClass.MenuBeep();
            try
            {
                Intent twitterIntent = new Intent(Intent.ActionView, Uri.Parse("twitter://user?screen_name=PixelForgeGames"));

                Game.Activity.StartActivity(twitterIntent);
            }
            catch
            {

                Intent twitterIntent = new Intent(Intent.ActionView, Uri.Parse("https://www.twitter.com/PixelForgeGames"));
                Game.Activity.StartActivity(twitterIntent);
            }
        }
        /// <summary>
        /// Pushes the credits screen over the menu, then records a screen view. Analytics failures
        /// are ignored.
        /// </summary>
        void aboutMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {

            AudioManagerClass.MenuBeep();
            ScreenManager.AddScreen(new CreditsScreen(), PlayerIndex.One);

             try
            {
                if (ScreenManager.helper.tracker != null)
                {
                    // Send a screen view.
                    ScreenManager.helper.tracker.SetScreenName("Credits Screen");
                    ScreenManager.helper.tracker.Send(new HitBuilders.ScreenViewBuilder().Build());
                }
            }
            catch
            {
                //No Worries...
            }

        }
        /// <summary>
        /// Rating is handled entirely by ScreenManager.RateGame.
        /// </summary>
        void rateMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {

            AudioManagerClass.MenuBeep();

            ScreenManager.RateGame();
        }



        /// <summary>
        /// Works as a toggle. An open session (Opened or OpenedTokenUpdated) shows the logout
        /// confirmation. Otherwise login starts only when a network connection exists. Only the
        /// offline path plays a beep.
        /// </summary>
        void facebookLoginMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if ((Session.ActiveSession != null && Session.ActiveSession.State == SessionState.Opened || (Session.ActiveSession != null && Session.ActiveSession.State == SessionState.OpenedTokenUpdated)))
            {
                FacebookHelper.LogOutBox();
               
            }
            else
            {

                // ActiveNetworkInfo is null when there is no active network, so both null and
                // not-connected count as offline.
                NetworkInfo ni = MainActivity.connectivityManager.ActiveNetworkInfo;
                Boolean isOnline = ni != null && ni.IsConnected;

                if (isOnline)
                {
                    // The result of the login attempt arrives later through
                    // FacebookHelper.iCallBack, not through this method.
                    Session.OpenActiveSession(FacebookHelper.activity, true, FacebookHelper.iCallBack);
                }
                else
                {
                    AudioManagerClass.MenuBeep();
                    Toast.MakeText(Game.Activity, "NO INTERNET:\nCheck your network connection", ToastLength.Short).Show();
                }
            }
        }

        void achievementsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {


            // Any result other than Success means Play services can't be used, for example
            // missing, outdated or disabled. In that case a dialog offers to install Play Games.
            var api = GoogleApiAvailability.Instance;
            int ret = api.IsGooglePlayServicesAvailable(Game.Activity);

            if (ret != ConnectionResult.Success)
            {
                
                AlertDialog.Builder alertDialogBuilder = new AlertDialog.Builder(Game.Activity);

                TextView customMessageTextView = new TextView(Game.Activity);
                customMessageTextView.Text = "Install the app to access Achievements";
                customMessageTextView.Gravity = Android.Views.GravityFlags.Center;
                customMessageTextView.SetPadding(20, 25, 20, 25);
                customMessageTextView.TextSize = 16;
                customMessageTextView.SetTextColor(Android.Graphics.Color.White);

                alertDialogBuilder.SetView(customMessageTextView);

                // GET APP opens the store through OkClicked. CANCEL uses the empty CancelClicked,
                // so the dialog simply closes.
                alertDialogBuilder.SetPositiveButton("GET APP", OkClicked);

                alertDialogBuilder.SetNegativeButton("CANCEL", CancelClicked);

                TextView customMessageTextView2 = new TextView(Game.Activity);
                customMessageTextView2.Text = "GOOGLE PLAY GAMES REQUIRED!";
                customMessageTextView2.Gravity = Android.Views.GravityFlags.Center;
                customMessageTextView2.SetPadding(20, 20, 20, 20);
                customMessageTextView2.TextSize = 16;
                customMessageTextView2.SetTextColor(Android.Graphics.Color.White);

                alertDialogBuilder.SetCustomTitle(customMessageTextView2);

                alertDialogBuilder.Show();

            }
            else
            {
                // When signed in, shows the achievements and logs an analytics event. Otherwise
                // this tap only starts sign-in, and achievements are not shown.
                if (ScreenManager.helper.signedIn == true)
                {
                    ScreenManager.helper.ShowAchievements();

                    try
                    {
                        if (ScreenManager.helper.tracker != null)
                        {
                            //track an event for showing achievements
                            ScreenManager.helper.tracker.Send(new HitBuilders.EventBuilder().SetCategory("EVENT").SetAction("VIEWED ACHIEVEMENTS").SetLabel("Viewed google play achievements").Build());
                        }
                    }
                    catch
                    {
                        //No Worries...
                    }
                }
                else
                {
                    ScreenManager.helper.SignIn();

                }
            }


        }

        /// <summary>
        /// Intentionally empty: used for dialog buttons whose only job is to close the dialog.
        /// </summary>
        private void CancelClicked(object sender, DialogClickEventArgs e)
        {
            
           
        }

        /// <summary>
        /// Tries three steps in order: the store app through its market URI, then the same listing
        /// in a browser, then a dialog reporting that neither could be opened.
        /// </summary>
        private void OkClicked(object sender, DialogClickEventArgs e)
        {
            try
            {
                Intent googlePlayGamesIntent = new Intent(Intent.ActionView, Uri.Parse("market://details?id=com.google.android.play.games"));

                Game.Activity.StartActivity(googlePlayGamesIntent);
            } catch {
                //In case Android Market or Google Play isn't installed or not container the required package
                //Lets open a browser
                try
                {
                    Intent googlePlayGamesIntent = new Intent(Intent.ActionView, Uri.Parse("https://play.google.com/store/apps/details?id=com.google.android.play.games"));
                    Game.Activity.StartActivity(googlePlayGamesIntent);
                }
                catch { 
                    //And if still nothing works, a message pops up to notify the user
                    AlertDialog.Builder alert = new AlertDialog.Builder(Game.Activity);

                    TextView customMessageTextView = new TextView(Game.Activity);
                    customMessageTextView.Text = "Ooops, the store page couldn't be opened!";
                    alert.SetPositiveButton("OK", CancelClicked);
                    customMessageTextView.Gravity = Android.Views.GravityFlags.Center;
                    customMessageTextView.SetPadding(20, 25, 20, 25);
                    customMessageTextView.TextSize = 16;
                    customMessageTextView.SetTextColor(Android.Graphics.Color.White);

                    alert.SetCustomTitle(customMessageTextView);

                    alert.Show();
                }
            }
        }
        #endregion

        #region Handle Input
        /// <summary>
        /// Overloads method for when user presses the back button
        /// </summary>
        /// <param name="playerIndex"></param>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            
            // Back on the main menu closes the whole game instead of removing a screen.
            ScreenManager.Game.Exit();
           
           
        }



        /// <summary>
        /// Overrides the HandleInput method to do a custom hit detection and not go through the MenuScreen object like the rest
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // Filled in by IsNewButtonPress, then passed to whichever entry is tapped.
            PlayerIndex playerIndex;

            // To see if the back button was selected
            if (input.IsNewButtonPress(Buttons.Back, ControllingPlayer, out playerIndex))
            {
                OnCancel(playerIndex);
            }

            
            //go through the list of menu entries and get the gestrue sample to see if a position hits its bounds
            foreach(MenuEntry child in MenuEntries){

                // Builds the hit box from the entry's position and texture size. For example, a
                // 100x50 texture at (805, 75) covers x 805–904 and y 75–124, because
                // Rectangle.Contains excludes the right and bottom edges.
                Rectangle hitBounds = new Rectangle((int)child.Position.X, (int)child.Position.Y, child.Texture.Width, child.Texture.Height);

                // look for any taps that occurred and select any entries that were tapped
                foreach (GestureSample gesture in input.Gestures){
                    // Only Tap gestures are checked, matching the Tap-only EnabledGestures set in
                    // the constructor.
                    if (gesture.GestureType == GestureType.Tap){

                        Point gestureHit = new Point((int)gesture.Position.X, (int)gesture.Position.Y);

                        // raise the appropriate event if some position was selected
                        if (hitBounds.Contains(gestureHit)){

                            // The first entry, in MenuEntries order, containing any tap is
                            // selected. The return then ends input handling, so at most one entry
                            // fires per frame and any other taps in that frame are dropped.
                            child.OnSelectEntry(playerIndex);

                            return;

                        }
                    }
                }
            }

        }

        /// <summary>
        /// Overriden Draw method to do a custom font draw and also account for changing volume levels
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // make some range convenience variables
            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            // All drawing happens in one Immediate-mode batch transformed by ScreenManager.Scale,
            // so the fixed layout coordinates map onto the device's resolution.
            SpriteBatch SpriteBatch = ScreenManager.SpriteBatch;
            
            // Begin the sprite batch and apply the scale for the different screen sizes
            SpriteBatch.Begin(SpriteSortMode.Immediate, null, null, null, null, null, ScreenManager.Scale);
            
            // Microsoft Pulse Effect math for the play button that scales it in time
            double time = gameTime.TotalGameTime.TotalSeconds;
            // Sin(time*6)+1 runs from 0 to 2 about once per 1.05 seconds, so scale swings between
            // 1.0 and 1.1. At t=0 it is 1.05. The origin is set to the texture centre so the
            // button grows around its middle.
            float pulsate = (float)Math.Sin(time * 6) + 1;
            float scale = 1 + pulsate * 0.05f;

            //Draw the play button with the scaling effect applied
            SpriteBatch.Draw(playTexture, new Vector2(playGameMenuEntry.Position.X + playTexture.Width / 2, playGameMenuEntry.Position.Y + playTexture.Height / 2), null, Color.White, 0, new Vector2(playTexture.Width / 2, playTexture.Height / 2), scale, SpriteEffects.None, 0);

            // change music textures based on whether user has music checked on or off
            if (!AudioManagerClass.MusicDisabled)
            {

                // Hardware-disabled music always shows the off image. Otherwise the image follows
                // bgMusic.
                if (AudioManagerClass.bgMusic == false)
                {

                    SpriteBatch.Draw(musicOff, musicOption.Position, Color.White);
                }
                else
                {
                    SpriteBatch.Draw(musicOn, musicOption.Position, Color.White);
                }

            }
            else
            {
                SpriteBatch.Draw(musicOff, musicOption.Position, Color.White);
            }
            
            // change the sfx based on the sfx on/off variable
            if (!AudioManagerClass.SFXDisabled)
            {
                // Same logic for SFX: disabled hardware or sfx false shows SFXOff.
                if (AudioManagerClass.sfx == false)
                {

                    SpriteBatch.Draw(SFXOff, sfxOption.Position, Color.White);
                }
                else
                {
                    SpriteBatch.Draw(SFXOn, sfxOption.Position, Color.White);
                }
            }
            else
            {
                SpriteBatch.Draw(SFXOff, sfxOption.Position, Color.White);
            }
            

            //continue drawing the rest of the buttons
            SpriteBatch.Draw(facebook, facebookMenuEntry.Position, Color.White);

            SpriteBatch.Draw(twitter, twitterMenuEntry.Position, Color.White);

            SpriteBatch.Draw(about, aboutMenuEntry.Position, Color.White);

            SpriteBatch.Draw(rate, rateMenuEntry.Position, Color.White);

            SpriteBatch.Draw(achievements, achievementsMenuEntry.Position, Color.White);

            // change the facebook login button based on whether the user is already logged in
            if ((Session.ActiveSession != null && Session.ActiveSession.State == SessionState.Opened ||( Session.ActiveSession != null && Session.ActiveSession.State == SessionState.OpenedTokenUpdated))){

                // Shows the logout image while a session is open and the login image otherwise.
                // The hit box keeps the login image's size in both cases.
                SpriteBatch.Draw(facebookLogout, facebookLoginMenuEntry.Position, Color.White);
            
            }else{

                SpriteBatch.Draw(facebookLogin, facebookLoginMenuEntry.Position, Color.White);
            }

            // Draw the title of the main menu screen at a specific scale across only the top 1024 division
            SpriteBatch.Draw(titles, new Rectangle(512 - titles.Width / 2, 15, titles.Width, titles.Height), Color.White);

            // The title is drawn last in the batch, so in Immediate mode it appears on top of any
            // button it overlaps.
            SpriteBatch.End();
        }


        #endregion
    }
        
}
