using Microsoft.Xna.Framework;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using Xunit;
using Range = ProjectMercury.Range;

namespace Drawtopia.Tests
{
    public class ParticleTests
    {
        // An effect with one still, point emitter, built as the screens build theirs.
        static ParticleEffect Effect(PointEmitter emitter, params AbstractModifier[] modifiers)
        {
            emitter.Enabled = true;
            emitter.ReleaseSpeed = new Range(0f, 0f);
            emitter.ReleaseOpacity = new Range(1f, 1f);
            emitter.ReleaseScale = new Range(16f, 16f);
            foreach (AbstractModifier modifier in modifiers)
                emitter.Modifiers.Add(modifier);

            ParticleEffect effect = new ParticleEffect();
            effect.Emitters.Add(emitter);
            emitter.Initialise();
            return effect;
        }

        [Fact]
        public void TriggerReleasesQuantityAtPositionWithinBudget()
        {
            PointEmitter emitter = new PointEmitter { Budget = 5, Term = 1f, ReleaseQuantity = 3 };
            ParticleEffect effect = Effect(emitter);
            Vector3 position = new Vector3(100, 200, 0);

            effect.Trigger(ref position);
            Assert.Equal(3, emitter.ActiveParticlesCount);
            Assert.Equal(position, emitter.Particles[2].Position);

            effect.Trigger(ref position);
            effect.Trigger(ref position);
            Assert.Equal(5, emitter.ActiveParticlesCount);
        }

        [Fact]
        public void ParticlesExpireAfterTheTerm()
        {
            PointEmitter emitter = new PointEmitter { Budget = 10, Term = 1f, ReleaseQuantity = 2 };
            ParticleEffect effect = Effect(emitter);
            Vector3 position = Vector3.Zero;
            effect.Trigger(ref position);

            effect.Update(0.75f);
            Assert.Equal(2, emitter.ActiveParticlesCount);

            effect.Update(0.25f);
            Assert.Equal(0, emitter.ActiveParticlesCount);
        }

        [Fact]
        public void Interpolator3GoesFromInitialThroughMedianToFinal()
        {
            PointEmitter emitter = new PointEmitter { Budget = 1, Term = 1f, ReleaseQuantity = 1 };
            ParticleEffect effect = Effect(emitter,
                new OpacityInterpolator3 { InitialOpacity = 0f, Median = 0.5f, MedianOpacity = 1f, FinalOpacity = 0.2f });
            Vector3 position = Vector3.Zero;
            effect.Trigger(ref position);

            effect.Update(0f);
            Assert.Equal(0f, emitter.Particles[0].Opacity, 4);
            effect.Update(0.5f);
            Assert.Equal(1f, emitter.Particles[0].Opacity, 4);
            effect.Update(0.25f);
            Assert.Equal(0.6f, emitter.Particles[0].Opacity, 4);
        }

        [Fact]
        public void GravityAcceleratesAndMovesAParticle()
        {
            PointEmitter emitter = new PointEmitter { Budget = 1, Term = 10f, ReleaseQuantity = 1 };
            ParticleEffect effect = Effect(emitter,
                new LinearGravityModifier { GravityVector = new Vector3(0, -1, 0), Strength = 10f });
            Vector3 position = new Vector3(50, 50, 0);
            effect.Trigger(ref position);

            effect.Update(0.5f);
            effect.Update(0.5f);

            Assert.Equal(new Vector3(0, -10, 0), emitter.Particles[0].Velocity);
            Assert.Equal(new Vector3(50, 47.5f, 0), emitter.Particles[0].Position);
        }
    }
}
