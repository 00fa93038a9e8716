/*
 * Serializable two-value enum selecting the Latest or History autosave type.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Serializable]
    public enum AutosaveType
    {
        Latest,
        History
    }
}
