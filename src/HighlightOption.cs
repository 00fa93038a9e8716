/*
 * Serializable three-value highlight setting: Off, BuildingOnly, or On.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Serializable]
    public enum HighlightOption
    {
        Off,
        BuildingOnly,
        On
    }
}
