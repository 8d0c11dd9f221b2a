/*
 * Shows a confirmation box over the current screen that asks whether to leave for the menus.
 * Tapping OK hands LoadingScreen a new set of four screens, with the stage selection chosen from
 * BackgroundScreen.colorValue, and then logs a "Main Menu" screen view to Google Analytics. The
 * cancel button, the Back button or a tap in a fixed bottom-right rectangle only remove this
 * screen. LoadContent must run before HandleInput or Draw, because it gives each MenuEntry the
 * texture and position that both the tap test and the drawing read.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Android.Gms.Analytics.HitBuilders;
namespace Drawtopia
{
    /// <summary>
    /// Positions are in the coordinate space set by ScreenManager.Scale in Draw, and the menu
    /// entries are hit-tested by hand in HandleInput.
    /// </summary>
    class ExitBoxScreen : MenuScreen
    {

        /// <summary>
        /// Backdrop texture, drawn tinted by BackgroundScreen.colorValue behind the box.
        /// </summary>
        Texture2D pauseBox;
        Texture2D pauseBoxTop;
        public Texture2D pauseaccept;
        public Texture2D pausecancel;
        MenuEntry acceptMenuEntry;
        MenuEntry cancelMenuEntry;
        /// <summary>
        /// Fixed tap area spanning X 830 to 1005 and Y 682 to 752; a tap inside it closes this
        /// screen, the same as cancel.
        /// </summary>
        Rectangle pauseRect = new Rectangle(830, 682, 175, 70);
        /// <summary>
        /// Anchors the box top and both buttons, which LoadContent places at fixed offsets from it.
        /// </summary>
        Vector2 pauseBoxPosition = new Vector2(187f, 245f);
        Vector2 pauseBackgroundPosition = new Vector2(88f, 145f);


        /// <summary>
        /// Taps are the only gesture enabled, because HandleInput reacts to nothing else. Both
        /// transition times are zero, so the box appears and disappears without a fade.
        /// </summary>
        public ExitBoxScreen()
            : base("Exit cancel")
        {
            EnabledGestures = GestureType.Tap;
            TransitionOnTime = TimeSpan.Zero;
            TransitionOffTime = TimeSpan.Zero;
            // Create our menu entries.

            acceptMenuEntry = new MenuEntry("accept Game");
            cancelMenuEntry = new MenuEntry("cancel");

            // HandleInput reaches these handlers by calling OnSelectEntry on the tapped entry.
            acceptMenuEntry.Selected += acceptMenuEntrySelected;
            cancelMenuEntry.Selected += cancelMenuEntrySelected;

            // Add entries to the menu.
            MenuEntries.Add(acceptMenuEntry);
            // Adding order matters: HandleInput tests accept before cancel.
            MenuEntries.Add(cancelMenuEntry);
        }


        /// <summary>
        /// Button positions are derived from pauseBoxPosition (187, 245). Accept goes to (187+215,
        /// 245+112) = (402, 357), and cancel to (532, 357), on the same row. The textures are
        /// assigned to the entries here, and HandleInput sizes each hit rectangle from Texture, so
        /// it depends on this having run.
        /// </summary>
        public override void LoadContent()
        {
            ContentManager content = ScreenManager.Game.Content;
            pauseBox = content.Load<Texture2D>("MainMenu/PauseBackground");
            pauseBoxTop = content.Load<Texture2D>("MainMenu/ExitMenuBoxTop");

            pauseaccept = content.Load<Texture2D>("MainMenu/OK");
            acceptMenuEntry.Texture = pauseaccept;
            acceptMenuEntry.Position = new Vector2(pauseBoxPosition.X + 215, pauseBoxPosition.Y + 112);

            pausecancel = content.Load<Texture2D>("MainMenu/PauseExit");
            cancelMenuEntry.Texture = pausecancel;
            cancelMenuEntry.Position = new Vector2(pauseBoxPosition.X + 345, pauseBoxPosition.Y + 112);
        }



        /// <summary>
        /// colorValue picks the stageSelectScreen argument: 1→0, 2→1, 3→2, 4→3, 5→4, 6→6, 7→5. A
        /// value outside 1 to 7 loads nothing, and only the analytics step below runs. Each list
        /// runs from background, through main menu and stage select, up to level select.
        /// </summary>
        void acceptMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {

            if (BackgroundScreen.colorValue == 1)
            {
                LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new GameScreen[]{
                
                    new BackgroundScreen (),      
                    new MainMenuScreen(false),
                    new stageSelectScreen (0),
                    new LevelSelectScreen ()

                 });

            }

            if (BackgroundScreen.colorValue == 2)
            {
                LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new GameScreen[]{
                
                    new BackgroundScreen (),      
                    new MainMenuScreen(false),
                    new stageSelectScreen (1),
                    new LevelSelectScreen ()

                 });

            }

            if (BackgroundScreen.colorValue == 3)
            {
                LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new GameScreen[]{
                
                    new BackgroundScreen (),      
                    new MainMenuScreen(false),
                    new stageSelectScreen (2),
                    new LevelSelectScreen ()

                 });

            }

            if (BackgroundScreen.colorValue == 4)
            {
                LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new GameScreen[]{
                
                    new BackgroundScreen (),      
                    new MainMenuScreen(false),
                    new stageSelectScreen (3),
                    new LevelSelectScreen ()

                 });

            }

            if (BackgroundScreen.colorValue == 5)
            {
                LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new GameScreen[]{
                
                    new BackgroundScreen (),      
                    new MainMenuScreen(false),
                    new stageSelectScreen (4),
                    new LevelSelectScreen ()

                 });

            }

            if (BackgroundScreen.colorValue == 6)
            {
                LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new GameScreen[]{
                
                    new BackgroundScreen (),      
                    new MainMenuScreen(false),
                    new stageSelectScreen (6),
                    new LevelSelectScreen ()

                 });

            }

            if (BackgroundScreen.colorValue == 7)
            {
                LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new GameScreen[]{
                
                    new BackgroundScreen (),      
                    new MainMenuScreen(false),
                    new stageSelectScreen (5),
                    new LevelSelectScreen ()

                 });

            }

            // Any exception from the tracker is swallowed, so an analytics failure never stops the
            // screens from loading. A null tracker simply skips the report.
            try
            {
                if (this.ScreenManager.helper.tracker != null)
                {
                    this.ScreenManager.helper.tracker.SetScreenName("Main Menu");
                    this.ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());

                }
            }
            catch
            { }

        }

        /// <summary>
        /// Only removes this dialog, so the screen underneath gets input again.
        /// </summary>
        void cancelMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ExitScreen();
        }


        /// <summary>
        /// Back is routed here from HandleInput and behaves like the cancel button.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            ExitScreen();
        }

        /// <summary>
        /// There is no return after the Back check, so taps arriving in the same frame are still
        /// examined. For each entry, every tap is tested first against that entry's rectangle and
        /// then against pauseRect. The first hit plays the beep, acts and returns, so one call
        /// performs at most one action. Because pauseRect is tested inside the entry loop, a tap on
        /// it is already caught while the first entry is being checked.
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
                // The rectangle is built from Position and the texture size. For example, an
                // accept texture of 110×50 covers 402 to 512 horizontally and 357 to 407
                // vertically.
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

                        if (pauseRect.Contains(tLocation))
                        {
                            AudioManagerClass.MenuBeep();
                            ExitScreen();
                            return;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Immediate sort mode draws in call order, so the layering is: tinted backdrop, then box
        /// top, then the two buttons. ScreenManager.Scale is passed as the transform matrix.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {

            // Draw the background rectangle.
            SpriteBatch sb = ScreenManager.SpriteBatch;
            sb.Begin(SpriteSortMode.Immediate, null, null, null, null, null, ScreenManager.Scale);


            // Only the branch matching colorValue draws. For a value outside 1 to 7 no backdrop is
            // drawn, but the box and buttons still are.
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
            { sb.Draw(pauseBox, pauseBackgroundPosition, new Color(180, 21, 133)); }


            sb.Draw(pauseBoxTop, pauseBoxPosition, Color.White);

            sb.Draw(pauseaccept, acceptMenuEntry.Position, Color.White);
            sb.Draw(pausecancel, cancelMenuEntry.Position, Color.White);


            // End must pair with Begin on every call, or the next screen's Begin would fail.
            sb.End();
        }


    }
}
