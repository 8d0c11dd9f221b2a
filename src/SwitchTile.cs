/*
 * Shows an animated fan sprite whose speed depends on isOn and which runs only while Update is
 * told the switch is active. LoadContent creates the animation and starts playback, so it must run
 * before Update or Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace Drawtopia
{
    public class SwitchTile
    {
        public bool isOn;
        private Animation fansOn;
        AnimationPlayer sprite;

        private MyLevel level;
        public Vector2 Position;

        public SwitchTile(MyLevel level, Vector2 position)
        {
            this.level = level;
            Position = position;
            isOn = false;
        }

        public MyLevel Level
        {
            get { return level; }
        }

        public void LoadContent()
        {
            fansOn = new Animation(level.Content.Load<Texture2D>("Common/fanOn"), 0.04f, true, 8);

            sprite.PlayAnimation(fansOn);
        }

        public void Update(bool isActive, GameTime gameTime)
        {
            if (isOn)
            {
                // When the switch is on, frames advance every 0.015 seconds instead of 0.04, which
                // is about 2.7 times faster.
                fansOn.frameTime = 0.015f;
            }
            else
            {
                fansOn.frameTime = 0.04f;
            }

            // Pausing is driven entirely by isActive, independent of isOn.
            if (isActive)
            {
                sprite.paused = false;
            }
            else
            {
                sprite.paused = true;
            }
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            sprite.Draw(gameTime, spriteBatch, new Vector2(Position.X, Position.Y), SpriteEffects.None);
        }
    }
}
