using System;

namespace SeltaVel.PlayerProfiles
{
    /// <summary>
    /// Amount of PID settings shown.
    /// </summary>
    [Serializable]
    public enum PidComplexity
    {
        Essentials,
        EverythingElse
    }
}
