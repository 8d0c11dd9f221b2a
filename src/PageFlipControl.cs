using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace Drawtopia
{
    /// <summary>
    /// Shows its children as pages side by side that the player flips through
    /// by dragging. The static tracker tells the screen which page is shown.
    /// </summary>
    public class PageFlipControl : Control
    {
        /// <summary>
        /// The tracker of the last PageFlipControl made.
        /// </summary>
        public static PageFlipTracker tracker;

        /// <summary>
        /// Starts on page startPage; the pages are the children added afterwards.
        /// </summary>
        public PageFlipControl(int startPage)
        {
            tracker = new PageFlipTracker(this, startPage);
        }

        public override void Update(GameTime gameTime)
        {
            tracker.Update(gameTime);
            base.Update(gameTime);
        }

        public override void HandleInput(InputState input)
        {
            tracker.HandleInput(input);
        }

        /// <summary>
        /// Draws the current page where the tracker has it, and the page on
        /// either side while part of it is on screen.
        /// </summary>
        public override void Draw(DrawContext context)
        {
            int current = tracker.CurrentPage;

            if (tracker.IsLeftPageVisible)
            {
                DrawPage(context, current - 1, current);
            }

            DrawPage(context, current, current);

            if (tracker.IsRightPageVisible)
            {
                DrawPage(context, current + 1, current);
            }
        }

        void DrawPage(DrawContext context, int page, int current)
        {
            float x = tracker.CurrentPageOffset + (page - current) * PageFlipTracker.PageWidth;

            context.DrawOffset += this[page].Position + new Vector2(x, 0);
            this[page].Draw(context);
        }
    }
}
