// Small working replacement of the ProjectMercury particle library: the effect, the particle
// and the release ranges (ProjectMercury namespace). Emitters release particles on Trigger,
// Update ages, moves and modifies them, SpriteBatchRenderer draws the live ones.

// System.Range (imported by "using System;") would make Range ambiguous in the files that also
// import ProjectMercury; the alias picks the particle library's Range, as in the original build.
global using Range = ProjectMercury.Range;

using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;

namespace ProjectMercury
{
    /// <summary>
    /// A named set of emitters that are triggered and updated together.
    /// </summary>
    public class ParticleEffect
    {
        public string Name { get; set; }

        public List<AbstractEmitter> Emitters { get; } = new List<AbstractEmitter>();

        /// <summary>
        /// Every emitter releases its particles at the position.
        /// </summary>
        public void Trigger(ref Vector3 position)
        {
            foreach (AbstractEmitter emitter in Emitters)
                emitter.Trigger(ref position);
        }

        /// <summary>
        /// Advances every emitter's particles by the elapsed time (the unit Term is given in).
        /// </summary>
        public void Update(float deltaSeconds)
        {
            foreach (AbstractEmitter emitter in Emitters)
                emitter.Update(deltaSeconds);
        }
    }

    /// <summary>
    /// One live particle. Colour is red, green, blue from 0 to 1; Age is the fraction of the
    /// emitter's Term it has lived; Rotation is pitch, yaw, roll (roll turns it on screen).
    /// </summary>
    public struct Particle
    {
        public Vector3 Position;
        public Vector3 Velocity;
        public Vector3 Colour;
        public float Opacity;
        public float Scale;
        public Vector3 Rotation;
        public float Elapsed;
        public float Age;
    }

    /// <summary>
    /// A range a released value is picked from at random.
    /// </summary>
    public struct Range
    {
        static readonly Random random = new Random();

        public float Minimum;
        public float Maximum;

        public Range(float minimum, float maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        internal float Sample()
        {
            return Minimum + (float)random.NextDouble() * (Maximum - Minimum);
        }
    }

    /// <summary>
    /// Ranges of the red, green and blue components, from 0 to 255.
    /// </summary>
    public struct ColourRange
    {
        public Range Red;
        public Range Green;
        public Range Blue;
    }

    /// <summary>
    /// Ranges of the released rotation in radians.
    /// </summary>
    public struct RotationRange
    {
        public Range Pitch;
        public Range Yaw;
        public Range Roll;
    }

    /// <summary>
    /// Where and how a trigger releases particles; controllers change it before the release.
    /// </summary>
    internal struct TriggerContext
    {
        public Vector3 Position;
        public Vector3 Rotation;
    }
}
