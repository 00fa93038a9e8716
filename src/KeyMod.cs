/*
 * Serializable modifier choice for a binding: None (0), Shift, Ctrl or Alt.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Serializable]
    public enum KeyMod
    {
        None,
        Shift,
        Ctrl,
        Alt
    }
}
