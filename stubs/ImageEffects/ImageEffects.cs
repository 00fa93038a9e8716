// Stand-in for the renderer's image effects (the camera post-processing components). They draw
// nothing: each is a component that holds the settings the camera code gives it.
using UnityEngine;

namespace SeltaVel.Core.ImageEffects
{
    public class BleedBehavior : MonoBehaviour
    {
    }

    public class AmplifyColorEffect : MonoBehaviour
    {
        public float BlendAmount;
    }

    public enum UpscaleQualityEnum
    {
        Realistic,
        Fast
    }

    public static class BloomRuntime
    {
        public enum GlareLibType
        {
            CheapLens,
            CrossScreenSpectral
        }
    }

    public class GlareInstance
    {
        public BloomRuntime.GlareLibType CurrentGlare;
    }

    public class AmplifyBloomEffect : MonoBehaviour
    {
        public UpscaleQualityEnum UpscaleQuality;
        public bool TemporalFilteringActive;
        public bool SeparateFeaturesThreshold;
        public float LensStarburstStrength;
        public GlareInstance LensGlareInstance = new GlareInstance();
        public float OverallIntensity;
        public float OverallThreshold;
    }

    public static class AmplifyOcclusionBase
    {
        public enum ApplicationMethod
        {
            PostEffect,
            Deferred
        }

        public enum SampleCountLevel
        {
            Low,
            Medium
        }

        public enum PerPixelNormalSource
        {
            None,
            GBuffer
        }
    }

    public class AmplifyOcclusionEffect : MonoBehaviour
    {
        public AmplifyOcclusionBase.ApplicationMethod ApplyMethod;
        public AmplifyOcclusionBase.SampleCountLevel SampleCount;
        public AmplifyOcclusionBase.PerPixelNormalSource PerPixelNormals;
        public float Radius;
        public float Bias;
        public bool CacheAware;
        public float FadeStart;
        public float FadeLength;
        public float FadeToRadius;
    }

    public class FXAA : MonoBehaviour
    {
    }
}

namespace SeltaVel.Core.ImageEffects.UnityStandardAssets.ImageEffects
{
    public class NoiseAndGrain : MonoBehaviour
    {
        public float intensityMultiplier;
    }

    public class BlurOptimized : MonoBehaviour
    {
    }

    public class SunShafts : MonoBehaviour
    {
    }

    public class ColorCorrectionCurves : MonoBehaviour
    {
        public float saturation = 1f;
        public AnimationCurve Curve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
        /// <summary>
        /// The renderer rebuilds its colour lookup from the curve here; this stand-in has none.
        /// </summary>
        public void UpdateParameters()
        {
        }
    }

    public class GlobalFog : MonoBehaviour
    {
        public bool heightFog = true;
    }
}

namespace UnityStandardAssets.ImageEffects
{
    public class EdgeDetection : MonoBehaviour
    {
        public enum EdgeDetectMode
        {
            TriangleDepthNormals,
            SobelDepth
        }

        public EdgeDetectMode mode;
        public float sampleDist;
        public float edgeExp;
    }
}

namespace FXV
{
    public class FXVShieldPostprocess : MonoBehaviour
    {
    }
}
