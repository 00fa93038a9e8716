/*
 * Plain two-value enum of build mouse button layouts: RCBuild or RCRemove.
 */
namespace SeltaVel.PlayerProfiles
{
    public enum enumBuildMouseButtons
    {
        RCBuild,
        RCRemove
    }
}
