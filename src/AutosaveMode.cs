/*
 * Serializable three-way autosave setting: On, OnDemandOnly, or Off, numbered zero to two.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Serializable]
    public enum AutosaveMode
    {
        On,
        OnDemandOnly,
        Off
    }
}
