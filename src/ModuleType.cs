using System;

namespace SeltaVel.PlayerProfiles
{
    /// <summary>
    /// Broad grouping of modules, used by save filters.
    /// </summary>
    [Serializable]
    public enum ModuleType
    {
        Unset,
        PlayerProgress,
        PlayerPreferences,
        Options,
    }

    /// <summary>
    /// Finer grouping; modules that do not set it are assumed to return Unset.
    /// </summary>
    [Serializable]
    public enum ModuleTypeSpecific
    {
        Unset,
        Building,
        ExplosionBalacing,
        Persistence,
        Knowledge,
        Ui,
        UiSizing,
        Favourites,
        Workshop,
        Gameplay
    }
}
