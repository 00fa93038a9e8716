/*
 * Serializable list of key-bound actions whose numbering has gaps, because explicit values restart
 * the count: Open_Build is 3, W is 30, BuildRollLeft is 39 and Mirror is 100.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Serializable]
    public enum KeyInputs
    {
        Open_General,
        Open_Build = 3,
        Open_Strategic,
        Open_Map,
        Open_Citizens,
        Open_Empire,
        Open_FireControl,
        ProfilingUi,
        Screenshot,
        SlowDownTime,
        SpeedUpTime,
        LogUi,
        W = 30,
        S,
        A,
        D,
        AltMouseScrolllUp,
        AltMouseScrollDown,
        Down,
        Up,
        BuildRollLeft = 39,
        BuildRollRight,
        Mirror = 100,
        Inventory,
        FloodFill,
        BuildRotate,
        HoldToReplace,
        FreezeVehicle,
        /// <summary>
        /// NumberOfOptions is 106, one past FreezeVehicle (105), not the member count of 28.
        /// </summary>
        NumberOfOptions
    }
}
