using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace Drawtopia
{
    /// <summary>
    /// Tracks which page of a PageFlipControl is shown. The pages lie side by
    /// side, PageWidth apart; a horizontal drag moves them with the finger, and
    /// when the drag ends they settle on the next or previous page if the drag
    /// went past FlipThreshold, or back on the page the drag started from.
    /// </summary>
    public class PageFlipTracker
    {
        #region Fields

        /// <summary>
        /// The width of one page, the width of the virtual screen.
        /// </summary>
        public const float PageWidth = 1024f;

        /// <summary>
        /// How far a drag must go to flip to the neighbouring page.
        /// </summary>
        public const float FlipThreshold = PageWidth / 4f;

        // The fraction of the remaining distance the pages settle by per second.
        const float SettleRate = 10f;

        Control pages;

        // The left edge of the screen along the strip of pages.
        float scrollPosition;
        float targetPosition;

        bool isDragging;
        int dragStartPage;

        #endregion

        #region Initialization

        /// <summary>
        /// Tracks the children of pages, starting on startPage.
        /// </summary>
        public PageFlipTracker(Control pages, int startPage)
        {
            this.pages = pages;
            scrollPosition = startPage * PageWidth;
            targetPosition = scrollPosition;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The page that covers most of the screen.
        /// </summary>
        public int CurrentPage
        {
            get
            {
                int page = (int)Math.Floor(scrollPosition / PageWidth + 0.5f);
                return Math.Max(0, Math.Min(page, pages.ChildCount - 1));
            }
        }

        /// <summary>
        /// The screen X of the current page's left edge: 0 when it is settled,
        /// negative while it is moved to the left.
        /// </summary>
        public float CurrentPageOffset
        {
            get { return CurrentPage * PageWidth - scrollPosition; }
        }

        /// <summary>
        /// Whether part of the page before the current one is on screen.
        /// </summary>
        public bool IsLeftPageVisible
        {
            get { return CurrentPage > 0 && CurrentPageOffset > 0; }
        }

        /// <summary>
        /// Whether part of the page after the current one is on screen.
        /// </summary>
        public bool IsRightPageVisible
        {
            get { return CurrentPage < pages.ChildCount - 1 && CurrentPageOffset < 0; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Moves the pages with a FreeDrag and picks the page to settle on at DragComplete.
        /// </summary>
        public void HandleInput(InputState input)
        {
            foreach (GestureSample gesture in input.Gestures)
            {
                if (gesture.GestureType == GestureType.FreeDrag)
                {
                    if (!isDragging)
                    {
                        isDragging = true;
                        dragStartPage = CurrentPage;
                    }

                    scrollPosition -= gesture.Delta.X;
                }
                else if (gesture.GestureType == GestureType.DragComplete && isDragging)
                {
                    isDragging = false;

                    float dragged = scrollPosition - dragStartPage * PageWidth;
                    int page = dragStartPage;

                    if (dragged > FlipThreshold)
                    {
                        page++;
                    }
                    else if (dragged < -FlipThreshold)
                    {
                        page--;
                    }

                    page = Math.Max(0, Math.Min(page, pages.ChildCount - 1));
                    targetPosition = page * PageWidth;
                }
            }
        }

        /// <summary>
        /// Moves the pages towards the page they settle on while no drag is going on.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (isDragging)
            {
                return;
            }

            float amount = Math.Min(1f, (float)gameTime.ElapsedGameTime.TotalSeconds * SettleRate);
            scrollPosition = MathHelper.Lerp(scrollPosition, targetPosition, amount);

            if (Math.Abs(scrollPosition - targetPosition) < 0.5f)
            {
                scrollPosition = targetPosition;
            }
        }

        #endregion
    }
}
