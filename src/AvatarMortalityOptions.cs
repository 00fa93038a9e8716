/*
 * Serializable three-value avatar mortality setting: Normal, Immortal or NoDamage.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Serializable]
    public enum AvatarMortalityOptions
    {
        Normal,
        Immortal,
        NoDamage
    }
}
