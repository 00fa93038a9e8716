using System;

namespace SeltaVel.PlayerProfiles
{
    /// <summary>
    /// Flag values that can be combined; Off is 0.
    /// </summary>
    [Flags]
    public enum UiBackgroundMode
    {
        Off = 0,
        On = 1,
        Fade = 2,
        PersonalOnly = 4
    }
}
