using System;

namespace SeltaVel.Core.Help
{
    public static class Rounding
    {
        /// <summary>
        /// Rounds to 4 decimal places.
        /// </summary>
        public static float R4(float value) => (float)Math.Round(value, 4, MidpointRounding.AwayFromZero);

        /// <summary>
        /// Rounds to the nearest multiple of increment, e.g. 1366 to 1400 for an increment of 100.
        /// </summary>
        public static float RIncrement(float value, float increment) =>
            (float)(Math.Round(value / increment, MidpointRounding.AwayFromZero) * increment);
    }
}
