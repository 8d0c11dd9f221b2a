using Microsoft.Xna.Framework;

namespace Drawtopia
{
    /// <summary>
    /// Converts between display units (pixels) and physics simulation units with one ratio, set by
    /// the game at start-up.
    /// </summary>
    public static class ConvertUnits
    {
        private static float displayUnitsToSimUnitsRatio = 100f;
        private static float simUnitsToDisplayUnitsRatio = 1 / displayUnitsToSimUnitsRatio;

        public static void SetDisplayUnitToSimUnitRatio(float displayUnitsPerSimUnit)
        {
            displayUnitsToSimUnitsRatio = displayUnitsPerSimUnit;
            simUnitsToDisplayUnitsRatio = 1 / displayUnitsPerSimUnit;
        }

        public static float ToDisplayUnits(float simUnits)
        {
            return simUnits * displayUnitsToSimUnitsRatio;
        }

        public static Vector2 ToDisplayUnits(Vector2 simUnits)
        {
            return simUnits * displayUnitsToSimUnitsRatio;
        }

        public static float ToSimUnits(float displayUnits)
        {
            return displayUnits * simUnitsToDisplayUnitsRatio;
        }

        public static Vector2 ToSimUnits(Vector2 displayUnits)
        {
            return displayUnits * simUnitsToDisplayUnitsRatio;
        }
    }
}
