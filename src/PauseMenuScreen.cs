/*
 * Shows a pause overlay with four tappable entries: resume, music toggle, sound-effects toggle and
 * exit. The constructor creates the entries and wires their handlers, and LoadContent gives each
 * one a texture and a position relative to pauseBoxPosition. HandleInput then builds each entry's
 * hit area from those values. Resume, Back and taps on pauseRect all report a screen view to the
 * analytics tracker before closing the screen. The toggles flip the shared AudioManagerClass flags
 * and save them, and Draw reads those same flags every frame to pick the on or off icon.
 */
#region Using Statements
using System;
using Android.Gms.Analytics;
using Android.Gms.Analytics.HitBuilders;
using Android.Runtime;
using Android.Widget;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
#endregion

namespace Drawtopia
{
    class PauseMenuScreen : MenuScreen
    {
        #region Fields

        /// <summary>
        /// Fixed tap area that closes the screen the same way Resume does. HandleInput tests it for
        /// each tap that misses the entry being checked, so it can fire before later entries are
        /// tested.
        /// </summary>
        Rectangle pauseRect = new Rectangle(830, 682, 175,70);

        Texture2D pauseBox;
        Texture2D pauseBoxTop;
        /// <summary>
        /// Anchor for all four entries: X offsets +85, +215, +345 and +475, all at Y +112. Resume,
        /// for example, lands at (272, 357).
        /// </summary>
        Vector2 pauseBoxPosition = new Vector2(187, 245);
        Vector2 pauseBackgroundPosition = new Vector2(88, 145);

        /// <summary>
        /// Zero-based level number; the tracker reports levelIndex + 1, so 0 is sent as "Level 1".
        /// </summary>
        float levelIndex;

        public Texture2D pauseResume;
        public Texture2D musicOn;
        public Texture2D musicOff;
        public Texture2D SFXOn;
        public Texture2D SFXOff;
        public Texture2D pauseExit;

        MenuEntry resumeMenuEntry;
        MenuEntry musicOption;
        MenuEntry sfxOption;
        MenuEntry exitMenuEntry;

        /// <summary>
        /// Set in Update from otherScreenHasFocus; when false, Draw shows nothing.
        /// </summary>
        bool visible;
        /// <summary>
        /// Chooses the tracker name on close: false reports the gameplay level, true reports
        /// "Failed Screen".
        /// </summary>
        bool covered;

        #endregion

        #region Initialization
        /// <summary>
        /// With zero transition times, the overlay appears and disappears at once. HandleInput
        /// walks the entries in the order they are added here: resume, music, sfx, exit. The music
        /// and sfx entries have empty text because only their textures are drawn.
        /// </summary>
        public PauseMenuScreen(float levelIndex, bool covered)
            : base("PAUSED")
        {
            EnabledGestures = GestureType.Tap;

            TransitionOnTime = TimeSpan.Zero;
            TransitionOffTime = TimeSpan.Zero;
 
            this.covered = covered;

            resumeMenuEntry = new MenuEntry("Resume Game");

            resumeMenuEntry.Selected += resumeMenuEntrySelected;
            MenuEntries.Add(resumeMenuEntry);

            musicOption = new MenuEntry(string.Empty);
            musicOption.Selected += musicMenuEntrySelected;
            MenuEntries.Add(musicOption);

            sfxOption = new MenuEntry(string.Empty);
            sfxOption.Selected += sfxMenuEntrySelected;
            MenuEntries.Add(sfxOption);

            exitMenuEntry = new MenuEntry("Exit");
            exitMenuEntry.Selected += exitMenuEntrySelected;
            MenuEntries.Add(exitMenuEntry);

            this.levelIndex = levelIndex;
        }
        #endregion

        #region Overridden Methods

        /// <summary>
        /// HandleInput sizes each entry's hit rectangle from the Texture set here, so these
        /// assignments are what make the entries tappable.
        /// </summary>
        public override void LoadContent()
        {
            ContentManager cm = ScreenManager.Game.Content;
            
            pauseBox = cm.Load<Texture2D>("MainMenu/PauseBackground");
            pauseBoxTop = cm.Load<Texture2D>("MainMenu/PauseBox");

            // Resume!
            pauseResume = cm.Load<Texture2D>("MainMenu/PauseResume");

            resumeMenuEntry.Texture = pauseResume;
            resumeMenuEntry.Position = new Vector2(pauseBoxPosition.X + 85, pauseBoxPosition.Y + 112);

            // Music!
            musicOn = cm.Load<Texture2D>("MainMenu/MusicOn");
            musicOff = cm.Load<Texture2D>("MainMenu/MusicOff");
           
            // Only sets the initial hit size; Draw chooses musicOn or musicOff each frame from the
            // audio flags.
            musicOption.Texture = musicOn;
            musicOption.Position = new Vector2(pauseBoxPosition.X + 215, pauseBoxPosition.Y + 112);

            // SFXs!
            SFXOn = cm.Load<Texture2D>("MainMenu/SFXOn");
            SFXOff = cm.Load<Texture2D>("MainMenu/SFXOff");

            sfxOption.Texture = SFXOn;
            sfxOption.Position = new Vector2(pauseBoxPosition.X + 345, pauseBoxPosition.Y + 112);

            // Exit
            pauseExit = cm.Load<Texture2D>("MainMenu/Menu");

            exitMenuEntry.Texture = pauseExit;
            // 25 + 450 puts the exit entry 475 to the right of the anchor, at X 662.
            exitMenuEntry.Position = new Vector2(pauseBoxPosition.X + (25 + 450), pauseBoxPosition.Y + 112);
        }

       
        #endregion

        #region Handle Input
        /// <summary>
        /// Reports which screen the player returns to. The try/catch wraps only the tracker calls,
        /// so a failing tracker call cannot stop ExitScreen from running.
        /// </summary>
        void resumeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {            
            try{
            if (ScreenManager.helper.tracker != null)
            {
                if (!covered)
                {
                    ScreenManager.helper.tracker.SetScreenName("Gameplay Screen: Level " + (levelIndex+1));
                    ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());
                }
                else
                {
                    ScreenManager.helper.tracker.SetScreenName("Failed Screen");
                    ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());
                }
            }
            }catch{}

            ExitScreen();
        }

        /// <summary>
        /// Does nothing to the setting when music is disabled and shows a toast instead. If custom
        /// music is playing while bgMusic is off, it asks AudioManagerClass to turn that music off.
        /// In every other case it flips bgMusic, saves the options and raises audioChanged.
        /// </summary>
        private void musicMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!AudioManagerClass.MusicDisabled)
            {
                if (MainActivity.isCustomMusicPlaying && !AudioManagerClass.bgMusic)
                {
                    AudioManagerClass.TurnOffMusicRequest();
                }
                else
                {
                    // Flipped before saving, so SaveOptions stores the new value.
                    AudioManagerClass.bgMusic = !AudioManagerClass.bgMusic;
                    SaveComponent.SaveOptions();

                    AudioManagerClass.audioChanged = true;
                }
            }
            else
            {
                // Notify the user that there is no audio hardware
               Toast.MakeText(Game.Activity, "AUDIO HARDWARE NOT FOUND", ToastLength.Short).Show();
            }
        }

        private void sfxMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Flips sfx and saves it right away; Draw shows the new icon on the next frame.
            if (!AudioManagerClass.SFXDisabled)
            {
                AudioManagerClass.MenuBeep();
                AudioManagerClass.sfx = !AudioManagerClass.sfx;
                SaveComponent.SaveOptions();
            }
            else
            {
                // Notify the user that there is no audio hardware
                Toast.MakeText(Game.Activity, "AUDIO HARDWARE NOT FOUND", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Event handler for when the Quit Game menu entry is selected.
        /// </summary>
        void exitMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Opens the confirmation box on top rather than leaving. Update then sees
            // otherScreenHasFocus and hides this overlay while the box is shown.
            ScreenManager.AddScreen(new ExitBoxScreen(), ControllingPlayer);
        }


        /// <summary>
        /// Respond to the Cancel input by exiting the screen.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
           // Same reporting as the Resume handler, so Back and Resume leave the tracker in the
           // same state.
           try{
                if (ScreenManager.helper.tracker != null)
                {
                    if (!covered)
                    {
                        ScreenManager.helper.tracker.SetScreenName("Gameplay Screen: Level " + (levelIndex + 1));
                        ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());
                    }
                    else
                    {
                        ScreenManager.helper.tracker.SetScreenName("Failed Screen");
                        ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());
                    }
                }
           }catch{}
 
            ExitScreen();

        }
        #endregion

        #region HandleInput
 
        /// <summary>
        /// Does not call base.HandleInput; every selection here comes from tap hit tests. The first
        /// match found selects and returns, so one frame triggers at most one action from taps.
        /// </summary>
        public override void HandleInput(InputState input)
        {
          PlayerIndex playerIndex;

            // Look for the back button.
            if (input.IsNewButtonPress(Buttons.Back, ControllingPlayer, out playerIndex))
            {
                // Processing continues after this call, so taps in the same frame are still
                // tested.
                OnCancel(playerIndex);
            }

            foreach (MenuEntry entry in MenuEntries)
            {
                // Hit area is the entry's texture bounds at its position. For example, resume
                // covers (272, 357) plus its texture width and height.
                Rectangle menuRect = new Rectangle((int)entry.Position.X, (int)entry.Position.Y, entry.Texture.Width, entry.Texture.Height);

                foreach (GestureSample sample in input.Gestures)
                {
                    if (sample.GestureType == GestureType.Tap)
                    {

                        Point touchPoint = new Point((int)sample.Position.X, (int)sample.Position.Y);

                        // A tap inside the entry plays the beep and then runs its Selected
                        // handler. The return then stops checking the remaining taps and entries.
                        if (menuRect.Contains(touchPoint))
                        {
                            AudioManagerClass.MenuBeep();
                           
                            entry.OnSelectEntry(playerIndex);
                            
                            return;
                        }
                        else if (pauseRect.Contains(touchPoint))
                        {
                            AudioManagerClass.MenuBeep();
                           
                            try{
                                if (ScreenManager.helper.tracker != null)
                                {
                                    if (!covered)
                                    {
                                        ScreenManager.helper.tracker.SetScreenName("Gameplay Screen: Level " + (levelIndex + 1));
                                        ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());
                                    }
                                    else
                                    {
                                        ScreenManager.helper.tracker.SetScreenName("Failed Screen");
                                        ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());
                                    }
                                }
                            }catch{}

                            ExitScreen();

                            return;
                        }
                    }

                }

            }
        }

        #endregion

        #region Update and Draw

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Passes false for coveredByOtherScreen, so the base update never sees this screen as
            // covered; the visible flag below handles hiding instead.
            base.Update(gameTime, otherScreenHasFocus, false);
            
          // Goes false whenever another screen, such as the exit box, has focus.
          if (otherScreenHasFocus)
            {
                visible = false;
            }
          else
            {
                visible = true;
            }
        }

        public override void Draw(GameTime gameTime)
        {
     
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

         
            // Begin and End run even when nothing is visible, so each batch is always closed.
            // ScreenManager.Scale maps the fixed coordinates used here to the screen.
            spriteBatch.Begin(SpriteSortMode.Immediate, null,null,null,null,null,ScreenManager.Scale);

            if (visible)
            {
                // Tints the background panel to match BackgroundScreen.colorValue. Only values 1
                // to 7 are handled; any other value skips the panel and draws only the top box.
                switch (BackgroundScreen.colorValue)
                {
                    case 1:
                        spriteBatch.Draw(pauseBox, pauseBackgroundPosition, Color.DarkRed);
                        break;
                    case 2:
                        spriteBatch.Draw(pauseBox, pauseBackgroundPosition, Color.Green);
                        break;
                    case 3:
                        spriteBatch.Draw(pauseBox, pauseBackgroundPosition, Color.DarkBlue);
                        break;
                    case 4:
                        spriteBatch.Draw(pauseBox, pauseBackgroundPosition, Color.Purple);
                        break;
                    case 5:
                        spriteBatch.Draw(pauseBox, pauseBackgroundPosition, new Color(185, 35, 0));
                        break;
                    case 6:
                        spriteBatch.Draw(pauseBox, pauseBackgroundPosition, Color.DarkSlateBlue);
                        break;
                    case 7:
                        spriteBatch.Draw(pauseBox, pauseBackgroundPosition, new Color(180,21,133));
                        break;
                }


                spriteBatch.Draw(pauseBoxTop, pauseBoxPosition, Color.White);

                #region Draw Music
                // Shows the off icon when music hardware is disabled, whatever bgMusic holds.
                if (!AudioManagerClass.MusicDisabled)
                {
                    if (!AudioManagerClass.bgMusic)
                    { 
                        spriteBatch.Draw(musicOff, musicOption.Position, Color.White);
                    }
                    else
                    {                       
                        spriteBatch.Draw(musicOn, musicOption.Position, Color.White);
                    }

                }
                else
                {                    
                        spriteBatch.Draw(musicOff, musicOption.Position, Color.White);                   
                }
                #endregion
 
                #region Draw SFX
                // Same rule as music: the off icon is shown when SFX is disabled or sfx is false.
                if (!AudioManagerClass.SFXDisabled)
                {
                    if (!AudioManagerClass.sfx)
                    {                      
                        spriteBatch.Draw(SFXOff, sfxOption.Position, Color.White);
                    }
                    else
                    {                        
                        spriteBatch.Draw(SFXOn, sfxOption.Position, Color.White);
                    }

                }
                else
                {                  
                        spriteBatch.Draw(SFXOff, sfxOption.Position, Color.White);                
                }

                #endregion

                // Resume and exit keep the textures assigned in LoadContent.
                spriteBatch.Draw(pauseResume, resumeMenuEntry.Position, Color.White);
                spriteBatch.Draw(pauseExit, exitMenuEntry.Position, Color.White);
            }

            spriteBatch.End();
        }
        #endregion
    }
}
