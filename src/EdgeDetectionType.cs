/*
 * Plain enum, not marked serializable, choosing Off or Sobel edge detection.
 */
namespace SeltaVel.PlayerProfiles
{
    public enum EdgeDetectionType
    {
        Off,
        Sobel
    }
}
