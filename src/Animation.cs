using Microsoft.Xna.Framework.Graphics;

namespace Drawtopia
{
    /// <summary>
    /// An animation of equally wide frames laid side by side in one texture.
    /// </summary>
    public class Animation
    {
        /// <summary>
        /// The strip holding the frames from left to right.
        /// </summary>
        public Texture2D Texture;

        /// <summary>
        /// Seconds each frame is shown; may be changed while the animation plays.
        /// </summary>
        public float frameTime;

        /// <summary>
        /// Whether the animation starts over after its last frame, or stays on it.
        /// </summary>
        public bool IsLooping;

        /// <summary>
        /// The number of frames in the strip.
        /// </summary>
        public int FrameCount;

        public Animation(Texture2D texture, float frameTime, bool isLooping, int frameCount)
        {
            Texture = texture;
            this.frameTime = frameTime;
            IsLooping = isLooping;
            FrameCount = frameCount;
        }

        /// <summary>
        /// The width of one frame.
        /// </summary>
        public int FrameWidth
        {
            get { return Texture.Width / FrameCount; }
        }

        /// <summary>
        /// The height of one frame.
        /// </summary>
        public int FrameHeight
        {
            get { return Texture.Height; }
        }
    }
}
