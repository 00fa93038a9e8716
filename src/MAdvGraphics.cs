/*
 * Stores the player's advanced graphics settings as an options profile module with the file name
 * profile.advgraphics, exposing each InternalData value through a pass-through property.
 * CamImageEffects reads this module every frame, so most changes reach the camera on its next
 * Update or late update without any further call. ExtraShadows is the only setter here that also
 * raises an event, so listeners can react to a shadow change.
 */
using SeltaVel.Core.Timing;
using Newtonsoft.Json;

namespace SeltaVel.PlayerProfiles
{
    public class MAdvGraphics : ProfileModule<MAdvGraphics.InternalData>
    {
        public bool UseAmbientOcclusion
        {
            get
            {
                return Internal.UseAmbientOcclusion;
            }
            set
            {
                Internal.UseAmbientOcclusion = value;
            }
        }

        public bool UseColorPostProcess
        {
            get
            {
                return Internal.UseColorPostProcess;
            }
            set
            {
                base.Internal.UseColorPostProcess = value;
            }
        }

        public bool UseBloom
        {
            get
            {
                return Internal.UseBloom;
            }
            set
            {
                base.Internal.UseBloom = value;
            }
        }

        public bool RenderShoreFx
        {
            get
            {
                return Internal.RenderShoreFx;
            }
            set
            {
                base.Internal.RenderShoreFx = value;
            }
        }

        public ReflectionType WaterReflectionType
        {
            get
            {
                return Internal.WaterReflectionType;
            }
            set
            {
                base.Internal.WaterReflectionType = value;
            }
        }

        public override ModuleType ModuleType
        {
            get
            {
                return ModuleType.Options;
            }
        }

        /// <summary>
        /// The setter writes the value first and then calls __ShadowsSettingRedefined on a new
        /// GameEvents object, so handlers see the updated setting. The event fires even when the
        /// value has not changed.
        /// </summary>
        public bool ExtraShadows
        {
            get
            {
                return Internal.ExtraShadows;
            }
            set
            {
                Internal.ExtraShadows = value;
                new GameEvents().__ShadowsSettingRedefined();
            }
        }

        public bool ForceSimpleShaders
        {
            get
            {
                return base.Internal.ForceSimpleShaders;
            }
            set
            {
                base.Internal.ForceSimpleShaders = value;
            }
        }

        public bool ForceCpuOcean
        {
            get
            {
                return Internal.ForceCpuOcean;
            }
            set
            {
                base.Internal.ForceCpuOcean = value;
            }
        }

        protected override string FilenameAndExtension
        {
            get
            {
                return "profile.advgraphics";
            }
        }

        /// <summary>
        /// Multiplies the camera's base bloom intensity of 0.8. The default of 1 leaves it at 0.8,
        /// while 1.5 would give 1.2.
        /// </summary>
        public float BloomIntensityFactor
        {
            get
            {
                return Internal.BloomIntensityFactor;
            }

            set
            {
                Internal.BloomIntensityFactor = value;
            }
        }

        /// <summary>
        /// Multiplies the base threshold of 0.62; the default of 1.3 gives 0.806.
        /// </summary>
        public float BloomThresholdFactor
        {
            get
            {
                return Internal.BloomThresholdFactor;
            }

            set
            {
                Internal.BloomThresholdFactor = value;
            }
        }

        /// <summary>
        /// Sets how the camera's reflection probe refreshes: Infrequenct renders on a ticker, Full
        /// renders every frame, and any other value switches the probe off.
        /// </summary>
        public ReflectionProbeType ReflectionProbeType
        {
            get
            {
                return Internal.ReflectionProbeType;
            }

            set
            {
                this.Internal.ReflectionProbeType = value;
            }
        }

        public float SunIntensityFactor
        {
            get
            {
                return Internal.SunIntensityFactor;
            }
            set
            {
                Internal.SunIntensityFactor = value;
            }
        }

        public float LightIntensityFactor
        {
            get
            {
                return this.Internal.LightIntensityFactor;
            }
            set
            {
                this.Internal.LightIntensityFactor = value;
            }
        }

        public float ClarityFactor
        {
            get
            {
                return this.Internal.ClarityFactor;
            }
            set
            {
                this.Internal.ClarityFactor = value;
            }
        }

        /// <summary>
        /// Written straight to the probe's intensity on every camera Update; the default is 2.
        /// </summary>
        public float ReflectionProbeIntensity
        {
            get
            {
                return this.Internal.ReflectionProbeIntensity;
            }
            set
            {
                this.Internal.ReflectionProbeIntensity = value;
            }
        }

        /// <summary>
        /// Read on every late update to turn the camera's head torch on or off; it is off by
        /// default.
        /// </summary>
        public bool EnableHeadTorch
        {
            get
            {
                return this.Internal.EnableHeadTorch;
            }
            set
            {
                this.Internal.EnableHeadTorch = value;
            }
        }

        public float GpuWaterVertexDensity
        {
            get
            {
                return this.Internal.GpuWaterVertexDensity;
            }
            set
            {
                this.Internal.GpuWaterVertexDensity = value;
            }
        }

        /// <summary>
        /// Only EdgeDetectionType.Sobel enables the camera's edge detection effect, and Sobel is
        /// also the default.
        /// </summary>
        public EdgeDetectionType EdgeDetection
        {
            get
            {
                return this.Internal.EdgeDetection;
            }
            set
            {
                this.Internal.EdgeDetection = value;
            }
        }



        /// <summary>
        /// Backing values for the module. The initializers give the defaults that apply until
        /// something sets a value.
        /// </summary>
        public class InternalData
        {
            public bool UseAmbientOcclusion { get; set; } = true;

            public bool UseBloom { get; set; } = true;

            public bool RenderShoreFx { get; set; } = true;

            public bool UseReflectionPlane { get; set; } = true;

            public bool ExtraShadows { get; set; }

            public bool ForceCpuOcean { get; set; }

            public float BloomIntensityFactor { get; set; } = 1f;

            public float BloomThresholdFactor { get; set; } = 1.3f;

            /// <summary>
            /// Off by default, which sends RunLateUpdate into the branch that disables the
            /// reflection probe.
            /// </summary>
            public ReflectionProbeType ReflectionProbeType { get; set; } = ReflectionProbeType.Off;

            public float LightIntensityFactor { get; set; } = 2f;

            public float SunIntensityFactor { get; set; } = 2f;

            public ReflectionType WaterReflectionType { get; set; } = ReflectionType.Planar;

            public bool UseColorPostProcess { get; set; } = true;

            public bool ForceSimpleShaders { get; set; } = false;

            public float ReflectionProbeIntensity { get; set; } = 2f;

            public bool EnableHeadTorch { get; set; } = false;

            /// <summary>
            /// Exposed as a float, unlike the on/off settings around it; the default is 0.1.
            /// </summary>
            public float GpuWaterVertexDensity { get; set; } = 0.1f;

            public float ClarityFactor { get; set; } = 1f;

            public EdgeDetectionType EdgeDetection { get; set; } = EdgeDetectionType.Sobel;
        }
    }
}
