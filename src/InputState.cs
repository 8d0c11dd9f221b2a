using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Drawtopia
{
    /// <summary>
    /// Reads the keyboard, the game pads and the touch gestures once a frame,
    /// and answers the screens' questions about them. Gesture positions are
    /// turned into the screens' virtual resolution.
    /// </summary>
    public class InputState
    {
        #region Fields

        const int MaxInputs = 4;

        KeyboardState currentKeyboardState;
        KeyboardState lastKeyboardState;

        readonly GamePadState[] currentGamePadStates = new GamePadState[MaxInputs];
        readonly GamePadState[] lastGamePadStates = new GamePadState[MaxInputs];

        List<GestureSample> gestures = new List<GestureSample>();

        ScreenManager screenManager;

        #endregion

        #region Properties

        /// <summary>
        /// The gestures of this frame, in virtual screen coordinates.
        /// </summary>
        public List<GestureSample> Gestures
        {
            get { return gestures; }
        }

        /// <summary>
        /// The manager whose InputScale and InputTranslate map touch positions
        /// from the back buffer to the virtual screen.
        /// </summary>
        public ScreenManager ScreenManager
        {
            get { return screenManager; }
            set { screenManager = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reads the latest state of the keyboard, the game pads and the touch panel.
        /// </summary>
        public void Update()
        {
            lastKeyboardState = currentKeyboardState;
            currentKeyboardState = Keyboard.GetState();

            for (int i = 0; i < MaxInputs; i++)
            {
                lastGamePadStates[i] = currentGamePadStates[i];
                currentGamePadStates[i] = GamePad.GetState((PlayerIndex)i);
            }

            gestures.Clear();
            while (TouchPanel.IsGestureAvailable)
            {
                GestureSample gesture = TouchPanel.ReadGesture();

                Matrix inputScale = screenManager.InputScale;
                Vector2 inputTranslate = screenManager.InputTranslate;

                gestures.Add(new GestureSample(gesture.GestureType, gesture.Timestamp,
                    Vector2.Transform(gesture.Position - inputTranslate, inputScale),
                    Vector2.Transform(gesture.Position2 - inputTranslate, inputScale),
                    Vector2.TransformNormal(gesture.Delta, inputScale),
                    Vector2.TransformNormal(gesture.Delta2, inputScale)));
            }
        }

        /// <summary>
        /// Whether the button was newly pressed this frame. With a controlling
        /// player only that player's pad counts; with null any player's does, and
        /// playerIndex tells which one. The Back button is also the Escape key.
        /// </summary>
        public bool IsNewButtonPress(Buttons button, PlayerIndex? controllingPlayer,
                                     out PlayerIndex playerIndex)
        {
            if (controllingPlayer.HasValue)
            {
                playerIndex = controllingPlayer.Value;

                int i = (int)playerIndex;

                if (button == Buttons.Back && IsNewKeyPress(Keys.Escape))
                {
                    return true;
                }

                return currentGamePadStates[i].IsButtonDown(button) &&
                       lastGamePadStates[i].IsButtonUp(button);
            }
            else
            {
                // Accept input from any player.
                return IsNewButtonPress(button, PlayerIndex.One, out playerIndex) ||
                       IsNewButtonPress(button, PlayerIndex.Two, out playerIndex) ||
                       IsNewButtonPress(button, PlayerIndex.Three, out playerIndex) ||
                       IsNewButtonPress(button, PlayerIndex.Four, out playerIndex);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Whether the key went down this frame.
        /// </summary>
        bool IsNewKeyPress(Keys key)
        {
            return currentKeyboardState.IsKeyDown(key) && lastKeyboardState.IsKeyUp(key);
        }

        #endregion
    }
}
