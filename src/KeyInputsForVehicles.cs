/*
 * Serializable, gap-free list of vehicle inputs in three blocks: air (17 members from 0), water
 * (17 from 17), and complex keys (14 from 34).
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Serializable]
    public enum KeyInputsForVehicles
    {
        AirYawLeft,
        AirYawRight,
        AirRollLeft,
        AirRollRight,
        AirPitchUp,
        AirPitchDown,
        AirPrimaryUp,
        AirPrimaryDown,
        AirSecondaryUp,
        AirSecondaryDown,
        AirTertiaryUp,
        AirTertiaryDown,
        AirA,
        AirB,
        AirC,
        AirD,
        AirE,
        /// <summary>
        /// The water block repeats the air block's order, so each water member equals its air
        /// counterpart plus 17; for example, WaterPitchUp is 21 and AirPitchUp is 4.
        /// </summary>
        WaterYawLeft,
        WaterYawRight,
        WaterRollLeft,
        WaterRollRight,
        WaterPitchUp,
        WaterPitchDown,
        WaterPrimaryUp,
        WaterPrimaryDown,
        WaterSecondaryUp,
        WaterSecondaryDown,
        WaterTertiaryUp,
        WaterTertiaryDown,
        WaterA,
        WaterB,
        WaterC,
        WaterD,
        WaterE,
        ComplexT,
        ComplexG,
        ComplexY,
        ComplexH,
        ComplexU,
        ComplexJ,
        ComplexI,
        ComplexK,
        ComplexO,
        ComplexL,
        ComplexUpArrow,
        ComplexDownArrow,
        ComplexLeftArrow,
        ComplexRightArrow,
        /// <summary>
        /// No member sets an explicit value, so this is 48, the exact count of real inputs.
        /// </summary>
        NumberOfOptions
    }
}
