/*
 * Serializable three-value loot beam display setting: Off, Standard, On.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Serializable]
    public enum LootBeamMode
    {
        Off,
        Standard,
        On
    }
}
