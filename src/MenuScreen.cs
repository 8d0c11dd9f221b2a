using System.Collections.Generic;

using Microsoft.Xna.Framework;

namespace Drawtopia
{
    /// <summary>
    /// Base class for screens that hold a list of menu entries. Each screen
    /// handles its own input and calls OnCancel on the Back button.
    /// </summary>
    public abstract class MenuScreen : GameScreen
    {
        #region Fields

        List<MenuEntry> menuEntries = new List<MenuEntry>();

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
        }

        #endregion

        #region Handle Input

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
