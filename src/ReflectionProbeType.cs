/*
 * Plain, non-serializable three-level setting: Off, Infrequenct, or Full.
 */
namespace SeltaVel.PlayerProfiles
{
    public enum ReflectionProbeType
    {
        Off,
        Infrequenct,
        Full
    }
}
