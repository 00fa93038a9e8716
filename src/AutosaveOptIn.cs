/*
 * Serializable three-state opt-in setting with values Out, Default and ForcedIn, numbered zero to
 * two.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Serializable]
    public enum AutosaveOptIn
    {
        Out,
        Default,
        ForcedIn
    }
}
