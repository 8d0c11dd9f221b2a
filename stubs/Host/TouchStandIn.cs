// Small working replacement of a phone's touch screen: the left mouse button is one finger,
// handed to MonoGame's own TouchPanel so its gesture recogniser runs as on a phone.
using System.Reflection;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Host
{
	public static class TouchStandIn
	{
		const int FingerId = 1;

		// TouchPanel.AddEvent(int id, TouchLocationState state, Vector2 position) is internal to MonoGame.
		static readonly MethodInfo addEvent = typeof (TouchPanel).GetMethod ("AddEvent",
			BindingFlags.NonPublic | BindingFlags.Static, null,
			new[] { typeof (int), typeof (TouchLocationState), typeof (Vector2) }, null);

		static bool fingerDown;
		static Vector2 lastPosition;

		/// <summary>
		/// Hands one touch event of the finger (Pressed, Moved or Released at a window position) to
		/// the touch panel. Tests call this to touch without a mouse.
		/// </summary>
		public static void Feed (TouchLocationState state, Vector2 position)
		{
			addEvent.Invoke (null, new object[] { FingerId, state, position });
		}

		/// <summary>
		/// Once a frame: a press, a changed position while held, and a release of the left button
		/// become Pressed, Moved and Released.
		/// </summary>
		public static void Update (GameWindow window)
		{
			// Touch positions are window pixels.
			Rectangle bounds = window.ClientBounds;
			if (TouchPanel.DisplayWidth != bounds.Width || TouchPanel.DisplayHeight != bounds.Height)
			{
				TouchPanel.DisplayWidth = bounds.Width;
				TouchPanel.DisplayHeight = bounds.Height;
			}

			MouseState mouse = Mouse.GetState ();
			Vector2 position = new Vector2 (mouse.X, mouse.Y);
			bool pressed = mouse.LeftButton == ButtonState.Pressed;

			if (pressed && !fingerDown)
				Feed (TouchLocationState.Pressed, position);
			else if (pressed && position != lastPosition)
				Feed (TouchLocationState.Moved, position);
			else if (!pressed && fingerDown)
				Feed (TouchLocationState.Released, position);

			fingerDown = pressed;
			lastPosition = position;
		}
	}
}
