/*
 * Plain, non-serializable load outcome: New, Loaded, or Failed.
 */
namespace SeltaVel.PlayerProfiles
{
    public enum LoadStatus
    {
        New,
        Loaded,
        Failed
    }
}
