/*
 * Drives a CamImageEffects component on a bare camera object through the loaded profile's graphics
 * settings and checks what lands on each effect. Each test starts in the constructor, which loads
 * a profile and adds the component, and ends in Dispose, which tears the component down before the
 * base class cleans up. A simulated frame is an Update message to the camera followed by a raised
 * LateUpdate event. Settings changed on the MAdvGraphics or MPerformance module show on the
 * effects only after such a frame. Probe renders are counted from the shared log text.
 */
using System.Text.RegularExpressions;
using System.Threading;
using SeltaVel.Core.ImageEffects;
using SeltaVel.Core.Timing;
using SeltaVel.Core.Unity.Interface;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;

namespace SeltaVel.PlayerProfiles.Tests
{
    public class CamImageEffectsTests : ProfileTestBase
    {
        /// <summary>
        /// One camera object per test instance; xUnit builds a new instance for every test, so no
        /// effect state carries from one test to the next.
        /// </summary>
        private readonly GameObject _camera = new GameObject("Camera");
        private readonly CamImageEffects _effects;

        public CamImageEffectsTests()
        {
            // The profile is loaded before AddComponent because the tests reach the graphics
            // module through Profiles. The component's awake step has already run when
            // AddComponent returns, since the first test checks its results straight away.
            Profiles.ChangePlayer("viewer");
            _effects = _camera.AddComponent<CamImageEffects>();
        }

        public override void Dispose()
        {
            // Unsubscribes the component from the frame events before the base class disposes.
            // OnDestroy_StopsTheLateUpdates shows that after OnDestroy a raised LateUpdate no
            // longer reaches it.
            _effects.OnDestroy();
            base.Dispose();
        }

        private MAdvGraphics Graphics => Profiles.GetModule<MAdvGraphics>();

        /// <summary>
        /// The Update message reaches the camera's components first, then LateUpdate is raised; the
        /// tests in this file see new settings only after this pair.
        /// </summary>
        private void Frame()
        {
            _camera.SendMessage("Update");
            GameEvents.LateUpdate.Raise();
        }

        /// <summary>
        /// Counts log lines containing this text, one per scripted render as the probe test
        /// expects; the count adds up over the whole test.
        /// </summary>
        private int ProbeRenders => Regex.Matches(Log, "Reflection probe render").Count;

        [Fact]
        public void Awake_PutsEveryEffectOnTheCamera()
        {
            // The bloom returned by the property is the same component found on the camera, and it
            // starts at intensity 0.8, threshold 0.62 and the cross-screen spectral glare.
            Assert.Same(_effects.AmplifyBloom, _camera.GetComponent<AmplifyBloomEffect>());
            Assert.Equal((0.8f, 0.62f, BloomRuntime.GlareLibType.CrossScreenSpectral),
                (_effects.AmplifyBloom.OverallIntensity, _effects.AmplifyBloom.OverallThreshold, _effects.AmplifyBloom.LensGlareInstance.CurrentGlare));
            Assert.False(_effects.NoiseAndGrain.enabled);
            Assert.False(_effects.ColorCorrectionCurves.enabled);
            Assert.Equal(0.75f, _effects.AmplifyColor.BlendAmount);
            Assert.Equal(AmplifyOcclusionBase.SampleCountLevel.Medium, _effects.AmplifyOcclusion.SampleCount);
            Assert.False(_effects.GlobalFog.heightFog);
            Assert.Equal(UnityStandardAssets.ImageEffects.EdgeDetection.EdgeDetectMode.SobelDepth, _effects.EdgeDetection.mode);
            Assert.Null(_effects.ShieldPostProcess);

            // The reflection probe lives on its own child object of the camera and starts with the
            // full reflection-probe culling mask.
            Assert.NotSame(_camera, _effects.ReflectionProbe.gameObject);
            Assert.Same(_camera.transform, _effects.ReflectionProbe.transform.parent);
            Assert.Equal((int)LayerMasks.reflectionProbe, _effects.ReflectionProbe.cullingMask);
            Assert.Equal((LightType.Spot, 75f), (_effects.HeadTorch.type, _effects.HeadTorch.spotAngle));

            // A LateUpdate raise on its own, without Update, is enough to copy the head-torch
            // setting onto the light.
            _effects.HeadTorch.enabled = false;
            Graphics.EnableHeadTorch = true;
            GameEvents.LateUpdate.Raise();
            Assert.True(_effects.HeadTorch.enabled);
        }

        [Fact]
        public void Frame_CopiesTheGraphicsSettingsAndShowsChangesOnTheNextFrame()
        {
            // With LowLodDistance 800 the probe box becomes 800 on every axis. Bloom intensity is
            // the starting 0.8 times the factor 2, giving 1.6, and the threshold is expected at
            // 0.62 × 1.3.
            Profiles.GetModule<MPerformance>().LowLodDistance = 800f;
            Graphics.BloomIntensityFactor = 2f;
            Graphics.UseAmbientOcclusion = false;
            Graphics.UseColorPostProcess = false;
            Graphics.ReflectionProbeIntensity = 0.5f;
            Frame();
            Assert.Equal(new Vector3(800f, 800f, 800f), _effects.ReflectionProbe.size);
            Assert.Equal(1.6f, _effects.AmplifyBloom.OverallIntensity);
            Assert.Equal(0.62f * 1.3f, _effects.AmplifyBloom.OverallThreshold);
            Assert.False(_effects.AmplifyOcclusion.enabled);
            Assert.False(_effects.AmplifyColor.enabled);
            // Edge detection stays on under the profile's default mode, and the head torch is off
            // under its default setting.
            Assert.True(_effects.EdgeDetection.enabled);
            Assert.Equal(0.5f, _effects.ReflectionProbe.intensity);
            Assert.False(_effects.HeadTorch.enabled);

            // The second frame shows switches made after the first one: bloom and edge detection
            // go off and the torch comes on.
            Graphics.UseBloom = false;
            Graphics.EdgeDetection = EdgeDetectionType.Off;
            Graphics.EnableHeadTorch = true;
            Frame();
            Assert.False(_effects.AmplifyBloom.enabled);
            Assert.False(_effects.EdgeDetection.enabled);
            Assert.True(_effects.HeadTorch.enabled);
        }

        [Fact]
        public void ProbeModes_OffInfrequentAndFull()
        {
            // Under the default probe type the probe is disabled but left in scripted refresh
            // mode.
            Frame();
            Assert.False(_effects.ReflectionProbe.enabled);
            Assert.Equal(ReflectionProbeRefreshMode.ViaScripting, _effects.ReflectionProbe.refreshMode);

            // Infrequent mode renders once over two back-to-back frames, then again after about a
            // second. The clock in these stubs counts real seconds, so the test really sleeps for
            // 1.1 s.
            Graphics.ReflectionProbeType = ReflectionProbeType.Infrequenct;
            Frame();
            Frame();
            Assert.True(_effects.ReflectionProbe.enabled);
            Assert.Equal(ReflectionProbeRefreshMode.ViaScripting, _effects.ReflectionProbe.refreshMode);
            Assert.Equal((int)LayerMasks.reflectionProbeSimple, _effects.ReflectionProbe.cullingMask);
            Assert.Equal(1, ProbeRenders);
            Thread.Sleep(1100);
            Frame();
            Assert.Equal(2, ProbeRenders);

            // Full mode hands refreshing to the probe itself every frame, so no scripted render is
            // added and the count stays at 2. The culling mask also goes back from the simple mask
            // to the full one.
            Graphics.ReflectionProbeType = ReflectionProbeType.Full;
            Frame();
            Assert.True(_effects.ReflectionProbe.enabled);
            Assert.Equal(ReflectionProbeRefreshMode.EveryFrame, _effects.ReflectionProbe.refreshMode);
            Assert.Equal((int)LayerMasks.reflectionProbe, _effects.ReflectionProbe.cullingMask);
            Assert.Equal(2, ProbeRenders);
        }

        [Fact]
        public void SetNoise_TogglesOnlyWhenCrossingZero()
        {
            // Enabled only flips when the level crosses zero. 0.5 from the start enables it; 0.7
            // after a manual disable leaves it disabled, though the multiplier is still stored; 0
            // disables it again.
            _effects.SetNoise(0.5f);
            Assert.True(_effects.NoiseAndGrain.enabled);
            _effects.NoiseAndGrain.enabled = false;
            _effects.SetNoise(0.7f);
            Assert.False(_effects.NoiseAndGrain.enabled);
            Assert.Equal(0.7f, _effects.NoiseAndGrain.intensityMultiplier);
            _effects.NoiseAndGrain.enabled = true;
            _effects.SetNoise(0f);
            Assert.False(_effects.NoiseAndGrain.enabled);
            Assert.Equal(0f, _effects.NoiseAndGrain.intensityMultiplier);
        }

        [Fact]
        public void SetColorFading_DesaturatesUpToAHalfThenDarkens()
        {
            // Fading f first lowers saturation, then darkens the curve end. At 0.25 saturation is
            // 0.5 with the end still at 1; at 0.5 saturation is 0 and the end is still 1; at 0.75
            // the end is 0.5; 2 is held at an end of 0. These points fit saturation 1 − 2f and an
            // end of 2 − 2f, each kept within 0 to 1. Fading 0 disables the curves.
            var curves = _effects.ColorCorrectionCurves;
            _effects.SetColorFading(0.25f);
            Assert.Equal((true, 0.5f, 1f), (curves.enabled, curves.saturation, curves.Curve.Evaluate(1f)));

            _effects.SetColorFading(0.75f);
            Assert.Equal((0f, 0.5f), (curves.saturation, curves.Curve.Evaluate(1f)));
            _effects.SetColorFading(2f);
            Assert.Equal(0f, curves.Curve.Evaluate(1f));

            _effects.SetColorFading(0.5f);
            Assert.Equal((0f, 1f), (curves.saturation, curves.Curve.Evaluate(1f)));

            _effects.SetColorFading(0f);
            Assert.False(curves.enabled);
        }

        [Fact]
        public void OnDestroy_StopsTheLateUpdates()
        {
            // After OnDestroy a raised LateUpdate no longer reaches the component, so the torch
            // stays off even though the setting asks for it.
            _effects.OnDestroy();
            Graphics.EnableHeadTorch = true;
            _effects.HeadTorch.enabled = false;
            GameEvents.LateUpdate.Raise();
            Assert.False(_effects.HeadTorch.enabled);
        }
    }
}
