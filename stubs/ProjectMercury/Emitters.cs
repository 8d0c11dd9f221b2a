// Small working replacement of the ProjectMercury particle library: emitters
// (ProjectMercury.Emitters). A trigger releases ReleaseQuantity particles within the Budget at
// the trigger position, with speed, direction, colour, opacity, scale and rotation from the ranges;
// a particle lives for Term and then expires.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Controllers;
using ProjectMercury.Modifiers;

namespace ProjectMercury.Emitters
{
    public enum EmitterBlendMode
    {
        Alpha,
        Add
    }

    public abstract class AbstractEmitter
    {
        static readonly Random random = new Random();

        public string Name { get; set; }
        public int Budget { get; set; }
        public float Term { get; set; }
        public int ReleaseQuantity { get; set; }
        public bool Enabled { get; set; } = true;

        public Range ReleaseSpeed { get; set; }
        public ColourRange ReleaseColour { get; set; }
        public Range ReleaseOpacity { get; set; }
        public Range ReleaseScale { get; set; }
        public RotationRange ReleaseRotation { get; set; }

        public string ParticleTextureAssetPath { get; set; }
        public Texture2D ParticleTexture { get; set; }
        public EmitterBlendMode BlendMode { get; set; }

        public List<AbstractModifier> Modifiers { get; } = new List<AbstractModifier>();
        public List<AbstractController> Controllers { get; } = new List<AbstractController>();

        /// <summary>
        /// The particle buffer; the first ActiveParticlesCount entries are alive.
        /// </summary>
        public Particle[] Particles { get; private set; }
        public int ActiveParticlesCount { get; private set; }

        /// <summary>
        /// Makes room for Budget particles.
        /// </summary>
        public void Initialise()
        {
            Particles = new Particle[Budget];
            ActiveParticlesCount = 0;
        }

        internal void Trigger(ref Vector3 position)
        {
            if (!Enabled)
                return;

            TriggerContext context = new TriggerContext { Position = position };
            foreach (AbstractController controller in Controllers)
                controller.Process(ref context);

            Quaternion orientation = Quaternion.CreateFromYawPitchRoll(context.Rotation.Y, context.Rotation.X, context.Rotation.Z);
            int count = Math.Min(ReleaseQuantity, Budget - ActiveParticlesCount);

            for (int i = 0; i < count; i++)
            {
                Vector3 offset;
                Vector3 direction;
                GenerateOffsetAndDirection(out offset, out direction);

                ref Particle particle = ref Particles[ActiveParticlesCount++];
                particle.Position = context.Position + Vector3.Transform(offset, orientation);
                particle.Velocity = Vector3.Transform(direction, orientation) * ReleaseSpeed.Sample();
                particle.Colour = new Vector3(ReleaseColour.Red.Sample(), ReleaseColour.Green.Sample(), ReleaseColour.Blue.Sample()) / 255f;
                particle.Opacity = ReleaseOpacity.Sample();
                particle.Scale = ReleaseScale.Sample();
                particle.Rotation = new Vector3(ReleaseRotation.Pitch.Sample(), ReleaseRotation.Yaw.Sample(), ReleaseRotation.Roll.Sample());
                particle.Elapsed = 0f;
                particle.Age = 0f;
            }
        }

        internal void Update(float deltaSeconds)
        {
            int i = 0;
            while (i < ActiveParticlesCount)
            {
                ref Particle particle = ref Particles[i];
                particle.Elapsed += deltaSeconds;

                if (particle.Elapsed >= Term)
                {
                    // Expired: the last live particle takes its place.
                    Particles[i] = Particles[--ActiveParticlesCount];
                    continue;
                }

                particle.Age = particle.Elapsed / Term;
                particle.Position += particle.Velocity * deltaSeconds;

                foreach (AbstractModifier modifier in Modifiers)
                    modifier.Process(deltaSeconds, ref particle);

                i++;
            }
        }

        /// <summary>
        /// The release point relative to the trigger and a unit direction of travel.
        /// </summary>
        protected abstract void GenerateOffsetAndDirection(out Vector3 offset, out Vector3 direction);

        protected static float RandomUnit()
        {
            return (float)random.NextDouble();
        }

        protected static Vector3 RandomDirection()
        {
            float angle = RandomUnit() * MathHelper.TwoPi;
            return new Vector3((float)Math.Cos(angle), (float)Math.Sin(angle), 0f);
        }
    }

    /// <summary>
    /// Releases particles from the trigger point in every direction.
    /// </summary>
    public class PointEmitter : AbstractEmitter
    {
        protected override void GenerateOffsetAndDirection(out Vector3 offset, out Vector3 direction)
        {
            offset = Vector3.Zero;
            direction = RandomDirection();
        }
    }

    /// <summary>
    /// Releases particles from a random point of a box centred on the trigger and turned by
    /// Rotation (pitch, yaw, roll), in every direction.
    /// </summary>
    public class BoxEmitter : AbstractEmitter
    {
        public float Width { get; set; }
        public float Height { get; set; }
        public float Depth { get; set; }
        public Vector3 Rotation { get; set; }

        protected override void GenerateOffsetAndDirection(out Vector3 offset, out Vector3 direction)
        {
            Vector3 local = new Vector3((RandomUnit() - 0.5f) * Width, (RandomUnit() - 0.5f) * Height, (RandomUnit() - 0.5f) * Depth);
            offset = Vector3.Transform(local, Quaternion.CreateFromYawPitchRoll(Rotation.Y, Rotation.X, Rotation.Z));
            direction = RandomDirection();
        }
    }
}
