/*
 * Keeps the profile's performance settings in an InternalData object saved to profile.performance
 * and derives thresholds from them. Most properties forward to Internal; DesiredMinimumFPS also
 * clamps its input and updates Unity's Time.maximumDeltaTime.
 */
using SeltaVel.Core.Help;
using UnityEngine;

namespace SeltaVel.PlayerProfiles
{
    /// <summary>
    /// Performance Options
    /// </summary>
    public class MPerformance : ProfileModule<MPerformance.InternalData>
    {
        /// <summary>
        /// Static and outside InternalData, so it is shared by all instances and never saved with
        /// the profile.
        /// </summary>
        public static int NbParticlesManagerThisFrame { set; get; }

        public override ModuleType ModuleType => ModuleType.Options;

        public float DegradedEnterFPS
        {
            set => Internal.DegradedEnterFPS = value;
            get => Internal.DegradedEnterFPS;
        }

        /// <summary>
        /// Five frames per second above the entry threshold; with the default of 20, degraded mode
        /// is left at 25.
        /// </summary>
        public float DegradedExitFPS => DegradedEnterFPS + 5f;

        public float LowLodDistance
        {
            get => Internal.LowLodDistance;
            set => Internal.LowLodDistance = value;
        }

        public int ParticleEmittersNumber
        {
            set => Internal.ParticleEmittersNumber = value;
            get => Internal.ParticleEmittersNumber;
        }

        public float ParticleFactor
        {
            set => Internal.ParticleFactor = value;
            get => Internal.ParticleFactor;
        }

        public float TrailLengthFactor
        {
            set => Internal.TrailLengthFactor = value;
            get => Internal.TrailLengthFactor;
        }

        public bool DisableShellDisplay
        {
            set => Internal.DisableShellDisplay = value;
            get => Internal.DisableShellDisplay;
        }

        /// <summary>
        /// Gives 0.75 of LowLodDistance from 200 upward, the distance minus 50 between 100 and 200,
        /// and half below 100. For example, 300 gives 225, 150 gives 100 and 80 gives 40.
        /// </summary>
        public float HighLodReenterDistance => Mathf.Max(LowLodDistance * 0.5f, Mathf.Min(LowLodDistance - 50, LowLodDistance * 0.75f));

        public float DesiredMinimumFPS
        {
            get => Internal.DesiredMinimumFPS;
            set
            {
                // Clamped to the range 5–50 before storing, so 40 gives a maximum frame step of
                // 0.025 s. Loading a profile writes Internal directly and does not touch
                // Time.maximumDeltaTime.
                value = Mathf.Clamp(value, 5, 50);
                Internal.DesiredMinimumFPS = value;
                Time.maximumDeltaTime = 1/value;
            }
        }

        protected override string FilenameAndExtension => "profile.performance";

        public class InternalData
        {
            public float LowLodDistance { get; set; } = 300f;
            public int ParticleEmittersNumber { set; get; } = 50;
            public float ParticleFactor { set; get; } = 1.0f;
            public float DesiredMinimumFPS { set; get; } = 40f;
            public float TrailLengthFactor { set; get; } = 1.0f;
            public bool DisableShellDisplay { set; get; } = false;
            public float DegradedEnterFPS { set; get; } = 20f;
        }
    }
}
