// Small working replacement of the ProjectMercury particle library: modifiers
// (ProjectMercury.Modifiers), applied to every live particle on each update.
using System;
using Microsoft.Xna.Framework;

namespace ProjectMercury.Modifiers
{
    public abstract class AbstractModifier
    {
        internal abstract void Process(float deltaSeconds, ref Particle particle);

        /// <summary>
        /// The initial value at age 0, the median value at the median age, the final value at age 1,
        /// linear in between.
        /// </summary>
        internal static float Interpolate(float age, float initial, float median, float medianValue, float final)
        {
            if (age < median)
                return MathHelper.Lerp(initial, medianValue, age / median);
            return MathHelper.Lerp(medianValue, final, (age - median) / (1f - median));
        }
    }

    /// <summary>
    /// Accelerates particles along GravityVector by Strength.
    /// </summary>
    public class LinearGravityModifier : AbstractModifier
    {
        public Vector3 GravityVector { get; set; }
        public float Strength { get; set; }

        internal override void Process(float deltaSeconds, ref Particle particle)
        {
            particle.Velocity += GravityVector * Strength * deltaSeconds;
        }
    }

    /// <summary>
    /// Slows particles down: velocity decays by DampingCoefficient per unit of time.
    /// </summary>
    public class DampingModifier : AbstractModifier
    {
        public float DampingCoefficient { get; set; }

        internal override void Process(float deltaSeconds, ref Particle particle)
        {
            particle.Velocity *= (float)Math.Exp(-DampingCoefficient * deltaSeconds);
        }
    }

    /// <summary>
    /// Spins particles by RotationRate (pitch, yaw, roll) per unit of time.
    /// </summary>
    public class RotationModifier : AbstractModifier
    {
        public Vector3 RotationRate { get; set; }

        internal override void Process(float deltaSeconds, ref Particle particle)
        {
            particle.Rotation += RotationRate * deltaSeconds;
        }
    }

    public class OpacityInterpolator2 : AbstractModifier
    {
        public float InitialOpacity { get; set; }
        public float FinalOpacity { get; set; }

        internal override void Process(float deltaSeconds, ref Particle particle)
        {
            particle.Opacity = MathHelper.Lerp(InitialOpacity, FinalOpacity, particle.Age);
        }
    }

    public class OpacityInterpolator3 : AbstractModifier
    {
        public float InitialOpacity { get; set; }
        public float Median { get; set; }
        public float MedianOpacity { get; set; }
        public float FinalOpacity { get; set; }

        internal override void Process(float deltaSeconds, ref Particle particle)
        {
            particle.Opacity = Interpolate(particle.Age, InitialOpacity, Median, MedianOpacity, FinalOpacity);
        }
    }

    public class ScaleInterpolator2 : AbstractModifier
    {
        public float InitialScale { get; set; }
        public float FinalScale { get; set; }

        internal override void Process(float deltaSeconds, ref Particle particle)
        {
            particle.Scale = MathHelper.Lerp(InitialScale, FinalScale, particle.Age);
        }
    }

    public class ScaleInterpolator3 : AbstractModifier
    {
        public float InitialScale { get; set; }
        public float Median { get; set; }
        public float MedianScale { get; set; }
        public float FinalScale { get; set; }

        internal override void Process(float deltaSeconds, ref Particle particle)
        {
            particle.Scale = Interpolate(particle.Age, InitialScale, Median, MedianScale, FinalScale);
        }
    }
}
