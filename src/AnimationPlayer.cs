using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Drawtopia
{
    /// <summary>
    /// Plays an Animation frame by frame as it is drawn.
    /// </summary>
    public struct AnimationPlayer
    {
        Animation animation;
        int frameIndex;
        float time;

        /// <summary>
        /// While paused the current frame stays on screen.
        /// </summary>
        public bool paused;

        /// <summary>
        /// Starts the animation from its first frame, unless it is already playing.
        /// </summary>
        public void PlayAnimation(Animation animation)
        {
            if (this.animation == animation)
            {
                return;
            }

            this.animation = animation;
            frameIndex = 0;
            time = 0f;
        }

        /// <summary>
        /// Advances the frame by the elapsed time (unless paused) and draws it
        /// centred on position.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects)
        {
            if (!paused)
            {
                time += (float)gameTime.ElapsedGameTime.TotalSeconds;
                while (time > animation.frameTime)
                {
                    time -= animation.frameTime;

                    if (animation.IsLooping)
                    {
                        frameIndex = (frameIndex + 1) % animation.FrameCount;
                    }
                    else
                    {
                        frameIndex = MathHelper.Min(frameIndex + 1, animation.FrameCount - 1);
                    }
                }
            }

            Rectangle source = new Rectangle(frameIndex * animation.FrameWidth, 0,
                animation.FrameWidth, animation.FrameHeight);
            Vector2 origin = new Vector2(animation.FrameWidth / 2f, animation.FrameHeight / 2f);

            spriteBatch.Draw(animation.Texture, position, source, Color.White, 0f, origin, 1f, spriteEffects, 0f);
        }
    }
}
