/*
 * Serializable reflection choice: None, Ssr, or Planar, numbered zero to two.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    [Serializable]
    public enum ReflectionType
    {
        None,
        Ssr,
        Planar
    }
}
