using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Drawtopia
{
    /// <summary>
    /// Base class for screens that hold a list of menu entries. Tapping an
    /// entry selects it; the Back button cancels the menu.
    /// </summary>
    public abstract class MenuScreen : GameScreen
    {
        #region Fields

        List<MenuEntry> menuEntries = new List<MenuEntry>();
        string menuTitle;

        #endregion

        #region Properties

        /// <summary>
        /// The entries of the menu, so derived classes can add to them.
        /// </summary>
        protected IList<MenuEntry> MenuEntries
        {
            get { return menuEntries; }
        }

        #endregion

        #region Initialization

        public MenuScreen(string menuTitle)
        {
            this.menuTitle = menuTitle;
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Selects the entry that was tapped, and cancels the menu on the Back button.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            if (input.IsNewButtonPress(Buttons.Back, ControllingPlayer, out playerIndex))
            {
                OnCancel(playerIndex);
            }

            foreach (MenuEntry entry in menuEntries)
            {
                Rectangle bounds = new Rectangle((int)entry.Position.X, (int)entry.Position.Y,
                    entry.Texture.Width, entry.Texture.Height);

                foreach (GestureSample gesture in input.Gestures)
                {
                    if (gesture.GestureType == GestureType.Tap &&
                        bounds.Contains(new Point((int)gesture.Position.X, (int)gesture.Position.Y)))
                    {
                        entry.OnSelectEntry(playerIndex);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Called when the user cancels the menu: leaves the screen.
        /// </summary>
        protected virtual void OnCancel(PlayerIndex playerIndex)
        {
            ExitScreen();
        }

        #endregion
    }
}
