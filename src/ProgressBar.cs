namespace Drawtopia
{
    /// <summary>
    /// A bar's state: value out of maximum. Its owner draws it, e.g. a texture
    /// stretched along X by value / maximum.
    /// </summary>
    public class ProgressBar
    {
        public float value;
        public float maximum;
    }
}
