/*
 * Defines four named states a screen can be in, including two transition states.
 */
namespace Drawtopia
{
    public enum ScreenState
    {
        TransitionOn,
        Active,
        TransitionOff,
        Hidden,
    }
}
