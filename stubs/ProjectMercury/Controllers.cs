// Small working replacement of the ProjectMercury particle library: controllers
// (ProjectMercury.Controllers), which change each trigger before the emitter releases particles.
using Microsoft.Xna.Framework;

namespace ProjectMercury.Controllers
{
    public abstract class AbstractController
    {
        internal abstract void Process(ref TriggerContext context);
    }

    /// <summary>
    /// Moves the trigger position by TriggerOffset.
    /// </summary>
    public class TriggerOffsetController : AbstractController
    {
        public Vector3 TriggerOffset { get; set; }

        internal override void Process(ref TriggerContext context)
        {
            context.Position += TriggerOffset;
        }
    }

    /// <summary>
    /// Turns the trigger by TriggerRotation (pitch, yaw, roll): release offsets and directions
    /// are turned with it.
    /// </summary>
    public class TriggerRotationController : AbstractController
    {
        public Vector3 TriggerRotation { get; set; }

        internal override void Process(ref TriggerContext context)
        {
            context.Rotation += TriggerRotation;
        }
    }
}
