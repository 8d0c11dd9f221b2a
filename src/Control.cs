using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Drawtopia
{
    /// <summary>
    /// A user interface element with a position relative to its parent and a
    /// list of child controls. By default it updates, handles input for and
    /// draws its children.
    /// </summary>
    public class Control
    {
        #region Fields

        Vector2 position;
        List<Control> children = new List<Control>();

        #endregion

        #region Properties

        /// <summary>
        /// The position of the control's top left corner, relative to its parent.
        /// </summary>
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// The number of child controls.
        /// </summary>
        public int ChildCount
        {
            get { return children.Count; }
        }

        /// <summary>
        /// The child control at index.
        /// </summary>
        public Control this[int index]
        {
            get { return children[index]; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a child control, drawn after the ones added before it.
        /// </summary>
        public void AddChild(Control child)
        {
            children.Add(child);
        }

        public virtual void Update(GameTime gameTime)
        {
            for (int i = 0; i < children.Count; i++)
            {
                children[i].Update(gameTime);
            }
        }

        public virtual void HandleInput(InputState input)
        {
            for (int i = 0; i < children.Count; i++)
            {
                children[i].HandleInput(input);
            }
        }

        /// <summary>
        /// Draws the control at context.DrawOffset, the screen position of its
        /// top left corner. The base draws the children, each at its own position
        /// from there.
        /// </summary>
        public virtual void Draw(DrawContext context)
        {
            Vector2 origin = context.DrawOffset;

            for (int i = 0; i < children.Count; i++)
            {
                context.DrawOffset = origin + children[i].Position;
                children[i].Draw(context);
            }
        }

        /// <summary>
        /// Draws a control and its children in one SpriteBatch, scaled from the
        /// virtual screen to the back buffer by the ScreenManager.
        /// </summary>
        public static void BatchDraw(Control control, GraphicsDevice device, SpriteBatch spriteBatch,
            Vector2 offset, GameTime gameTime, ScreenManager screenManager)
        {
            DrawContext context = new DrawContext();
            context.Device = device;
            context.GameTime = gameTime;
            context.SpriteBatch = spriteBatch;
            context.BlankTexture = screenManager.blankTexture;
            context.DrawOffset = offset + control.Position;

            spriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, screenManager.Scale);
            control.Draw(context);
            spriteBatch.End();
        }

        #endregion
    }
}
