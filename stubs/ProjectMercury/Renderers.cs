// Small working replacement of the ProjectMercury particle library: SpriteBatchRenderer
// (ProjectMercury.Renderers) draws each emitter's live particles with a SpriteBatch under
// Transformation and the emitter's blend mode, centred on the particle texture.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;

namespace ProjectMercury.Renderers
{
    public class SpriteBatchRenderer
    {
        SpriteBatch spriteBatch;

        public IGraphicsDeviceService GraphicsDeviceService { get; set; }

        public Matrix Transformation { get; set; } = Matrix.Identity;

        public void LoadContent(ContentManager content)
        {
            spriteBatch = new SpriteBatch(GraphicsDeviceService.GraphicsDevice);
        }

        /// <summary>
        /// Draws the effect in screen space; the camera matrices and position are not used by a
        /// SpriteBatch renderer. A particle's Scale is its size in pixels, its roll turns it.
        /// </summary>
        public void RenderEffect(ParticleEffect effect, ref Matrix world, ref Matrix view, ref Matrix projection, ref Vector3 cameraPosition)
        {
            foreach (AbstractEmitter emitter in effect.Emitters)
            {
                if (emitter.ActiveParticlesCount == 0)
                    continue;

                bool additive = emitter.BlendMode == EmitterBlendMode.Add;
                spriteBatch.Begin(SpriteSortMode.Deferred, additive ? BlendState.Additive : BlendState.AlphaBlend,
                    null, null, null, null, Transformation);

                Texture2D texture = emitter.ParticleTexture;
                Vector2 origin = new Vector2(texture.Width / 2f, texture.Height / 2f);

                for (int i = 0; i < emitter.ActiveParticlesCount; i++)
                {
                    Particle particle = emitter.Particles[i];

                    // Additive blending weights the colour by alpha; alpha blending expects it premultiplied.
                    Color tint = additive
                        ? new Color(new Vector4(particle.Colour, particle.Opacity))
                        : new Color(new Vector4(particle.Colour * particle.Opacity, particle.Opacity));

                    spriteBatch.Draw(texture, new Vector2(particle.Position.X, particle.Position.Y), null, tint,
                        particle.Rotation.Z, origin, particle.Scale / texture.Width, SpriteEffects.None, 0f);
                }

                spriteBatch.End();
            }
        }
    }
}
