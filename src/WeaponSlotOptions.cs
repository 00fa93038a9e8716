/*
 * Serializable two-value weapon slot setting: AiManual (0) or None5All (1).
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Serializable]
    public enum WeaponSlotOptions
    {
        AiManual,
        None5All
    }
}
