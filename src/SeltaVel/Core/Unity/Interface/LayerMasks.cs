namespace SeltaVel.Core.Unity.Interface
{
    /// <summary>
    /// Culling masks for cameras and probes. A full reflection probe sees every layer; the simple
    /// one sees only the default layer, which keeps its renders cheap.
    /// </summary>
    public enum LayerMasks
    {
        reflectionProbe = ~0,
        reflectionProbeSimple = 1 << 0
    }
}
