/*
 * Serializable enum choosing no automatic configuration (Off) or Full configuration.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Serializable]
    public enum AutoConfigureOptions
    {
        Off,
        Full
    }
}
