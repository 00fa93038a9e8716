/*
 * Plain enum of build marker control modes numbered 0 to 2, including UNUSED.
 */
namespace SeltaVel.PlayerProfiles
{
    public enum enumBuildMarkerControlMode
    {
        cameraRelative,
        UNUSED,
        cameraRelativeUpDownLocked
    }
}
