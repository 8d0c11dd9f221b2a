using System;
using System.Collections.Generic;
using System.Reflection;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using Xunit;

namespace Drawtopia.Tests
{
    // The screen framework's input rules: the page flip of the stage select screen and the Back
    // button. They run on the game thread of the shared fixture, whose window the TouchPanel and
    // the keyboard belong to.
    public class ScreenFrameworkTests : IClassFixture<GameFixture>
    {
        const int PageCount = 7;

        readonly GameFixture game;

        public ScreenFrameworkTests(GameFixture game)
        {
            this.game = game;
        }

        // Seven pages as stageSelectScreen has, starting on startPage.
        static PageFlipControl MakePages(int startPage)
        {
            PageFlipControl control = new PageFlipControl(startPage);
            for (int i = 0; i < PageCount; i++)
            {
                control.AddChild(new PanelControl());
            }
            return control;
        }

        static void Drag(PageFlipControl control, float dx)
        {
            InputState input = new InputState();
            input.Gestures.Add(new GestureSample(GestureType.FreeDrag, TimeSpan.Zero,
                new Vector2(512, 300), Vector2.Zero, new Vector2(dx, 0), Vector2.Zero));
            control.HandleInput(input);
        }

        // Ends the drag and lets the pages settle.
        static void Release(PageFlipControl control)
        {
            InputState input = new InputState();
            input.Gestures.Add(new GestureSample(GestureType.DragComplete, TimeSpan.Zero,
                Vector2.Zero, Vector2.Zero, Vector2.Zero, Vector2.Zero));
            control.HandleInput(input);
            control.Update(new GameTime(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1)));
        }

        [Fact]
        public void DragPastThresholdFlipsToTheNeighbouringPage()
        {
            game.Run(() =>
            {
                PageFlipControl control = MakePages(2);

                // The pages follow the finger.
                Drag(control, -300);
                Assert.Equal(2, PageFlipControl.tracker.CurrentPage);
                Assert.Equal(-300f, PageFlipControl.tracker.CurrentPageOffset);
                Assert.True(PageFlipControl.tracker.IsRightPageVisible);
                Assert.False(PageFlipControl.tracker.IsLeftPageVisible);

                Release(control);
                Assert.Equal(3, PageFlipControl.tracker.CurrentPage);
                Assert.Equal(0f, PageFlipControl.tracker.CurrentPageOffset);
                Assert.False(PageFlipControl.tracker.IsRightPageVisible);

                Drag(control, 300);
                Assert.True(PageFlipControl.tracker.IsLeftPageVisible);
                Release(control);
                Assert.Equal(2, PageFlipControl.tracker.CurrentPage);
            });
        }

        [Fact]
        public void DragBelowThresholdSettlesBackOnTheSamePage()
        {
            game.Run(() =>
            {
                PageFlipControl control = MakePages(4);

                Drag(control, -150);
                Drag(control, -50);
                Release(control);

                Assert.Equal(4, PageFlipControl.tracker.CurrentPage);
                Assert.Equal(0f, PageFlipControl.tracker.CurrentPageOffset);
            });
        }

        [Fact]
        public void PagesDoNotFlipPastTheFirstOrLastPage()
        {
            game.Run(() =>
            {
                PageFlipControl first = MakePages(0);
                Drag(first, 400);
                Assert.False(PageFlipControl.tracker.IsLeftPageVisible);
                Release(first);
                Assert.Equal(0, PageFlipControl.tracker.CurrentPage);
                Assert.Equal(0f, PageFlipControl.tracker.CurrentPageOffset);

                PageFlipControl last = MakePages(PageCount - 1);
                Drag(last, -400);
                Assert.False(PageFlipControl.tracker.IsRightPageVisible);
                Release(last);
                Assert.Equal(PageCount - 1, PageFlipControl.tracker.CurrentPage);
                Assert.Equal(0f, PageFlipControl.tracker.CurrentPageOffset);
            });
        }

        [Fact]
        public void EscapeIsTheBackButtonOnItsNewPressOnly()
        {
            game.Run(() =>
            {
                // The desktop platform's list of held keys, which Keyboard.GetState reads.
                List<Keys> heldKeys = (List<Keys>)typeof(Keyboard)
                    .GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                InputState input = new InputState();
                PlayerIndex playerIndex;

                heldKeys.Remove(Keys.Escape);
                input.Update();
                Assert.False(input.IsNewButtonPress(Buttons.Back, PlayerIndex.One, out playerIndex));

                heldKeys.Add(Keys.Escape);
                try
                {
                    input.Update();
                    Assert.True(input.IsNewButtonPress(Buttons.Back, PlayerIndex.One, out playerIndex));
                    Assert.True(input.IsNewButtonPress(Buttons.Back, null, out playerIndex));
                    Assert.Equal(PlayerIndex.One, playerIndex);
                    Assert.False(input.IsNewButtonPress(Buttons.A, PlayerIndex.One, out playerIndex));

                    // Held down, it is not pressed again.
                    input.Update();
                    Assert.False(input.IsNewButtonPress(Buttons.Back, PlayerIndex.One, out playerIndex));
                }
                finally
                {
                    heldKeys.Remove(Keys.Escape);
                }
            });
        }
    }
}
