/*
 * Shows the level-failed box with Replay and Menu buttons, along with three fixed tap areas: pause
 * at the bottom right, and restart and undo at the bottom left. Replay, restart and undo all set
 * SaveComponent.replay, log a gameplay screen view for the one-based level number, and remove this
 * screen. Menu and Back push an ExitBoxScreen on top, and the pause area pushes a PauseMenuScreen.
 * Update clears a visibility flag while another screen has focus, so the box is not drawn under
 * those pushed dialogs.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Android.Gms.Analytics.HitBuilders;
namespace Drawtopia
{
    class FailedScreen : MenuScreen
    {
        Texture2D pauseBox;
        Texture2D failedBox;
        public Texture2D replay;
        public Texture2D menu;
        MenuEntry replayMenuEntry;
        MenuEntry menuMenuEntry;
        /// <summary>
        /// Same bottom-right area as in ExitBoxScreen; here a tap opens the pause menu.
        /// </summary>
        Rectangle pauseRect = new Rectangle(830, 682, 175, 70);
        /// <summary>
        /// Left unset until LoadContent assigns it, as is playRect.
        /// </summary>
        Rectangle undoRect;
        Rectangle playRect;
        Vector2 failedBoxPosition = new Vector2(187f, 245f);
        Vector2 pauseBackgroundPosition = new Vector2(88f, 145f);
        /// <summary>
        /// Zero-based level number; the analytics names report levelIndex + 1.
        /// </summary>
        private float levelIndex;
        /// <summary>
        /// Written by Update each frame and read by Draw.
        /// </summary>
        bool visible;

        /// <summary>
        /// Entries are added replay first, so HandleInput tests the replay button before the menu
        /// button.
        /// </summary>
        public FailedScreen(float levelIndex)
            : base("FAILED")
        {
            EnabledGestures = GestureType.Tap;
            TransitionOnTime = TimeSpan.Zero;
            TransitionOffTime = TimeSpan.Zero;
            // Create our menu entries.

            replayMenuEntry = new MenuEntry("Replay Level");
            menuMenuEntry = new MenuEntry("Main Menu");

            replayMenuEntry.Selected += replayMenuEntrySelected;
            menuMenuEntry.Selected += menuMenuEntrySelected;

            // Add entries to the menu.
            MenuEntries.Add(replayMenuEntry);
            MenuEntries.Add(menuMenuEntry);

            this.levelIndex = levelIndex;
        }


        /// <summary>
        /// Buttons sit at (402, 357) and (532, 357), offset from failedBoxPosition (187, 245). The
        /// restart area covers 30 to 100 and the undo area covers 125 to 195 horizontally, both
        /// from 680 to 750 vertically.
        /// </summary>
        public override void LoadContent()
        {
            ContentManager content = ScreenManager.Game.Content;

            failedBox = content.Load<Texture2D>("MainMenu/FailedBoxTop");
            pauseBox = content.Load<Texture2D>("MainMenu/PauseBackground");

            replay = content.Load<Texture2D>("MainMenu/Replay");
            replayMenuEntry.Texture = replay;
            replayMenuEntry.Position = new Vector2(failedBoxPosition.X + 215, failedBoxPosition.Y + 112);
            
            menu = content.Load<Texture2D>("MainMenu/Menu");
            menuMenuEntry.Texture = menu;
            menuMenuEntry.Position = new Vector2(failedBoxPosition.X + 345, failedBoxPosition.Y + 112);

            undoRect = new Rectangle (125, 680, 70, 70);
            playRect = new Rectangle(30, 680, 70, 70);
        }


        /// <summary>
        /// The flag is set before the screen exits, so it is already set when control returns to
        /// the screen underneath. For example, levelIndex 2 logs "Gameplay Screen: Level 3".
        /// Tracker errors are swallowed so that ExitScreen still runs.
        /// </summary>
        void replayMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            SaveComponent.replay = true;
            try
            {
                if (this.ScreenManager.helper.tracker != null)
                {
                    float level = levelIndex + 1;
                    this.ScreenManager.helper.tracker.SetScreenName("Gameplay Screen: Level " + level.ToString());
                    this.ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());

                }
            }
            catch
            { }
            ExitScreen();
        }

        /// <summary>
        /// The failed box stays on the stack beneath the confirmation. If the player cancels, this
        /// screen regains focus.
        /// </summary>
        void menuMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new ExitBoxScreen(), PlayerIndex.One);
        }


        /// <summary>
        /// Back does the same as the Menu button. Both pass PlayerIndex.One rather than the player
        /// who pressed.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            ScreenManager.AddScreen(new ExitBoxScreen(), PlayerIndex.One);
        }

        /// <summary>
        /// As in ExitBoxScreen, Back does not return, and each tap is tested per entry. The order
        /// is: entry rectangle, then pause, restart and undo. The first hit beeps, acts and
        /// returns.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            // We pass in our ControllingPlayer, which may either be null (to
            // accept input from any player) or a specific index. If we pass a null
            // controlling player, the InputState helper returns to us which player
            // actually provided the input. We pass that through to OnSelectEntry and
            // OnCancel, so they can tell which player triggered them.
            if (input.IsNewButtonPress(Buttons.Back, ControllingPlayer, out playerIndex))
            {
                OnCancel(playerIndex);
            }



            foreach (MenuEntry menuEntry in MenuEntries)
            {
                Rectangle buttonRect = new Rectangle((int)menuEntry.Position.X, (int)menuEntry.Position.Y
                    , menuEntry.Texture.Width, menuEntry.Texture.Height);
                foreach (GestureSample gesture in input.Gestures)
                {
                    if (gesture.GestureType == GestureType.Tap)
                    {
                        Point tLocation = new Point((int)gesture.Position.X, (int)gesture.Position.Y);
                        if (buttonRect.Contains(tLocation))
                        {
                            AudioManagerClass.MenuBeep();
                            menuEntry.OnSelectEntry(playerIndex);
                            return;
                        }
                        // Pushes the pause menu on top without exiting, so Update hides this box
                        // until the pause menu closes.
                        if (pauseRect.Contains(tLocation))
                        {
                            AudioManagerClass.MenuBeep();
                            try
                            {
                                if (this.ScreenManager.helper.tracker != null)
                                {
                                    this.ScreenManager.helper.tracker.SetScreenName("Pause Screen");
                                    this.ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());

                                }
                            }
                            catch
                            { }
                            ScreenManager.AddScreen(new PauseMenuScreen(levelIndex,true), PlayerIndex.One);
                            return;
                        }

                        //restart button
                        if (playRect.Contains(tLocation))
                        {
                            AudioManagerClass.MenuBeep();
                            SaveComponent.replay = true;
                            try
                            {
                                if (this.ScreenManager.helper.tracker != null)
                                {
                                    float level = levelIndex + 1;
                                    this.ScreenManager.helper.tracker.SetScreenName("Gameplay Screen: Level " + level.ToString());
                                    this.ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());

                                }
                            }
                            catch
                            { }
                            ExitScreen();
                            return;
                        }
                        //undo button
                        if (undoRect.Contains(tLocation))
                        {
                            AudioManagerClass.MenuBeep();
                            try
                            {
                                if (this.ScreenManager.helper.tracker != null)
                                {
                                    float level = levelIndex + 1;
                                    this.ScreenManager.helper.tracker.SetScreenName("Gameplay Screen: Level " + level.ToString());
                                    this.ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());

                                }
                            }
                            catch
                            { }
                            SaveComponent.replay = true;
                            ExitScreen();
                            return;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Passing false for coveredByOtherScreen means the base logic always treats this screen as
        /// uncovered. Visibility is driven only by focus: it is false while another screen, such as
        /// the pushed ExitBoxScreen or PauseMenuScreen, has focus.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, false);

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
            SpriteBatch sb = ScreenManager.SpriteBatch;
            // Begin and End run even when the box is hidden, so the batch is always closed.
            sb.Begin(SpriteSortMode.Immediate, null, null, null, null, null, ScreenManager.Scale);
            {
                //darken effect and drowns background

                if (visible)
                {
                    // Same colour mapping as ExitBoxScreen. For a value outside 1 to 7 only the
                    // box top and buttons appear.
                    if (BackgroundScreen.colorValue == 1)
                    { sb.Draw(pauseBox, pauseBackgroundPosition, Color.DarkRed); }
                    if (BackgroundScreen.colorValue == 2)
                    { sb.Draw(pauseBox, pauseBackgroundPosition, Color.Green); }
                    if (BackgroundScreen.colorValue == 3)
                    { sb.Draw(pauseBox, pauseBackgroundPosition, Color.DarkBlue); }
                    if (BackgroundScreen.colorValue == 4)
                    { sb.Draw(pauseBox, pauseBackgroundPosition, Color.Purple); }
                    if (BackgroundScreen.colorValue == 5)
                    { sb.Draw(pauseBox, pauseBackgroundPosition, new Color(185, 35, 000)); }
                    if (BackgroundScreen.colorValue == 6)
                    { sb.Draw(pauseBox, pauseBackgroundPosition, Color.DarkSlateBlue); }
                    if (BackgroundScreen.colorValue == 7)
                    { sb.Draw(pauseBox, pauseBackgroundPosition, new Color(180, 21, 135)); }


                    sb.Draw(failedBox, failedBoxPosition, Color.White);

                    sb.Draw(replay, replayMenuEntry.Position, Color.White);
                    sb.Draw(menu, menuMenuEntry.Position, Color.White);
                }
                sb.End();
            }
        }


    }
}
