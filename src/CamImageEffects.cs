/*
 * Sets up a camera's post-processing stack, a child reflection probe and a spot light in Awake,
 * then keeps them in step with the player's advanced graphics profile every frame. Update reads
 * MAdvGraphics and MPerformance to switch effects on or off and to scale bloom. RunLateUpdate is
 * hooked to GameEvents.LateUpdate in Awake and unhooked in OnDestroy; it picks the probe's refresh
 * mode and turns the head torch on or off. SetNoise and SetColorFading are called from outside and
 * cache their last value, so a repeated call with the same input does nothing. The public
 * component fields are overwritten in Awake with the results of EnsureComponent.
 */
using System;
using SeltaVel.Core;
using SeltaVel.Core.Constants;
using SeltaVel.Core.CSharp;
using SeltaVel.Core.ImageEffects;
using SeltaVel.Core.ImageEffects.UnityStandardAssets.ImageEffects;
using SeltaVel.Core.Timing;
using SeltaVel.Core.Unity;
using SeltaVel.Core.Unity.Interface;
using SeltaVel.Core.Widgets;
using UnityEngine;
using UnityEngine.Rendering;

namespace SeltaVel.PlayerProfiles
{
	public class CamImageEffects : MonoBehaviour
	{
		public NoiseAndGrain NoiseAndGrain;

		public BleedBehavior BleedBehaviour;

		public BlurOptimized BlurOptimised;

		public AmplifyColorEffect AmplifyColor;

		public SunShafts SunShafts;

		public AmplifyBloomEffect AmplifyBloom;

		public ReflectionProbe ReflectionProbe;

		public AmplifyOcclusionEffect AmplifyOcclusion;

		public FXAA Fxaa;

		public Light HeadTorch;

		public ColorCorrectionCurves ColorCorrectionCurves;

		public UnityStandardAssets.ImageEffects.EdgeDetection EdgeDetection;

		public FXV.FXVShieldPostprocess ShieldPostProcess;

		/// <summary>
		/// Created with 1f. In the Infrequenct probe mode the probe renders once each time
		/// CheckAndReset returns true, so this ticker sets how often it refreshes.
		/// </summary>
		private Ticker_RealTime _cubemapTicker = new Ticker_RealTime(1f);

		/// <summary>
		/// These are base bloom values that Update multiplies by the profile factors every frame.
		/// With the default factors 1 and 1.3, the applied intensity is 0.8 and the applied
		/// threshold is 0.62 × 1.3 = 0.806.
		/// </summary>
		public float BloomIntensity = 0.8f;

		public float BloomThreshold = 0.62f;

		/// <summary>
		/// Holds the last clamped value passed to SetColorFading. Because it starts at 0, a first
		/// call with 0 returns early and leaves the curves effect disabled, as Awake left it.
		/// </summary>
		private float _lastFading = 0f;

		/// <summary>
		/// True while the darkened brightness curve is in place. It stays set when fading drops to
		/// 0 and the effect is disabled, so a later fade between 0 and 0.5 still restores the
		/// linear curve.
		/// </summary>
		private bool _fadingCurveApplied = false;

		public Cubemap OurCubemap;

		public GlobalFog GlobalFog;

		public bool IsPlaySplashSound 
        {
			get;
			set;
        } = true;

		/// <summary>
		/// Holds the current grain intensity. Its starting value of 0 matches NoiseAndGrain being
		/// disabled in Awake, and SetNoise relies on that to toggle the component only when the
		/// value crosses zero.
		/// </summary>
		private float _noise = 0.0f;

		private void Awake()
		{
			GameEvents.LateUpdate.RegWithEvent(RunLateUpdate, false);

			OurCubemap = new Cubemap(512, TextureFormat.RGB24, false);

			NoiseAndGrain = gameObject.EnsureComponent<NoiseAndGrain>();
			NoiseAndGrain.enabled = false;
			BleedBehaviour = gameObject.EnsureComponent<BleedBehavior>();
			AmplifyColor = gameObject.EnsureComponent<AmplifyColorEffect>();
			AmplifyColor.BlendAmount = 0.75f;
			BlurOptimised = gameObject.EnsureComponent<BlurOptimized>();
			BlurOptimised.enabled = false;
			SunShafts = gameObject.EnsureComponent<SunShafts>();
			SunShafts.enabled = true;
			ColorCorrectionCurves = gameObject.EnsureComponent<ColorCorrectionCurves>();
			ColorCorrectionCurves.enabled = false;

			AmplifyBloom = gameObject.EnsureComponent<AmplifyBloomEffect>();
			AmplifyBloom.UpscaleQuality = UpscaleQualityEnum.Fast;
			AmplifyBloom.TemporalFilteringActive = true;

			AmplifyBloom.SeparateFeaturesThreshold = true;
			AmplifyBloom.LensStarburstStrength = 0.25f;
			AmplifyBloom.LensGlareInstance.CurrentGlare = BloomRuntime.GlareLibType.CrossScreenSpectral;
			AmplifyBloom.OverallIntensity = BloomIntensity;
			AmplifyBloom.OverallThreshold = BloomThreshold;

			// The probe sits on its own child object so that RunLateUpdate can pin its world
			// rotation to identity without turning the camera.
			GameObject probeObject = new GameObject("Reflection Probe");
			probeObject.transform.parent = transform;
			probeObject.transform.localPosition = Vector3.zero;
			probeObject.transform.rotation = Quaternion.identity;

			ReflectionProbe = probeObject.EnsureComponent<ReflectionProbe>();

			ReflectionProbe.mode = ReflectionProbeMode.Realtime;
			ReflectionProbe.refreshMode = ReflectionProbeRefreshMode.EveryFrame;
			ReflectionProbe.timeSlicingMode = ReflectionProbeTimeSlicingMode.IndividualFaces;
			ReflectionProbe.clearFlags = ReflectionProbeClearFlags.SolidColor;
			ReflectionProbe.backgroundColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			ReflectionProbe.shadowDistance = 100f;
			ReflectionProbe.resolution = 1024;
			ReflectionProbe.nearClipPlane = 0.1f;
			ReflectionProbe.farClipPlane = 5200.0f;
			// The probe starts with the full layer mask. RunLateUpdate swaps in the simpler mask
			// in the infrequent mode and restores the full mask in the full mode.
			ReflectionProbe.cullingMask = (int)LayerMasks.reflectionProbe;

			AmplifyOcclusion = gameObject.EnsureComponent<AmplifyOcclusionEffect>();
			AmplifyOcclusion.ApplyMethod = AmplifyOcclusionBase.ApplicationMethod.Deferred;
			AmplifyOcclusion.SampleCount = AmplifyOcclusionBase.SampleCountLevel.Medium;
			AmplifyOcclusion.PerPixelNormals = AmplifyOcclusionBase.PerPixelNormalSource.GBuffer;
			AmplifyOcclusion.Radius = 5f;
			AmplifyOcclusion.Bias = 0.2f;
			AmplifyOcclusion.CacheAware = true;
			AmplifyOcclusion.FadeStart = 50f;
			AmplifyOcclusion.FadeLength = 100f;
			AmplifyOcclusion.FadeToRadius = 10f;

			Fxaa = gameObject.EnsureComponent<FXAA>();

			GlobalFog = gameObject.EnsureComponent<GlobalFog>();
			GlobalFog.heightFog = false;

			// The head torch is a Light on the camera's own object, so it shines wherever the
			// camera faces.
			HeadTorch = gameObject.EnsureComponent<Light>();
			HeadTorch.type = LightType.Spot;
			HeadTorch.range = 100f;
			HeadTorch.intensity = 1.3f;
			HeadTorch.spotAngle = 75f;
			HeadTorch.shadows = LightShadows.None;

			EdgeDetection = gameObject.EnsureComponent<UnityStandardAssets.ImageEffects.EdgeDetection>();
			EdgeDetection.mode = UnityStandardAssets.ImageEffects.EdgeDetection.EdgeDetectMode.SobelDepth;
			EdgeDetection.sampleDist = 1f;
			EdgeDetection.edgeExp = 0.04f;

			// Shield post-processing is added only when the configured game name matches one
			// title, ignoring case. Otherwise this method never assigns ShieldPostProcess.
			if (SeltaVel.Core.Constants.Get.Game.GameName.Equals("From the Depths", StringComparison.InvariantCultureIgnoreCase))
			{
				ShieldPostProcess = gameObject.EnsureComponent<FXV.FXVShieldPostprocess>();
			}
		}

        public void OnDestroy()
        {
			GameEvents.LateUpdate.UnregWithEvent(RunLateUpdate);
			// The cubemap was created with new in Awake, so it is destroyed explicitly here.
			Destroy(OurCubemap);
		}

        private void Update()
		{
			// The probe box is a cube whose edge equals the low-LOD distance; for example, 1000
			// gives a 1000 × 1000 × 1000 box.
			float distance = ProfileManager.Instance.GetModule<MPerformance>().LowLodDistance;
			ReflectionProbe.size = new Vector3(distance, distance, distance);

			MAdvGraphics advGraphics = ProfileManager.Instance.GetModule<MAdvGraphics>();

			AmplifyOcclusion.enabled = advGraphics.UseAmbientOcclusion;
			AmplifyBloom.enabled = advGraphics.UseBloom;
			AmplifyBloom.OverallIntensity = advGraphics.BloomIntensityFactor * BloomIntensity;
			AmplifyBloom.OverallThreshold = advGraphics.BloomThresholdFactor * BloomThreshold;

			ReflectionProbe.intensity = advGraphics.ReflectionProbeIntensity;
			AmplifyColor.enabled = advGraphics.UseColorPostProcess;

			// Only the Sobel option enables the effect; every other EdgeDetectionType value turns
			// it off.
			EdgeDetection.enabled = advGraphics.EdgeDetection == EdgeDetectionType.Sobel;

		}

		private void RunLateUpdate()
		{
			// Reset on every late update so the child probe keeps a fixed world orientation
			// however the camera turns.
			this.ReflectionProbe.transform.rotation = Quaternion.identity;
			MAdvGraphics graphicsProfile = ProfileManager.Instance.GetModule<MAdvGraphics>();
			// In Infrequenct mode the probe stays on but renders only when the ticker fires, using
			// the simpler mask. In Full mode it renders every frame with the full mask, which also
			// undoes the mask swap. Any other value disables the probe.
			if (graphicsProfile.ReflectionProbeType == ReflectionProbeType.Infrequenct)
			{
				this.ReflectionProbe.enabled = true;
				this.ReflectionProbe.refreshMode = ReflectionProbeRefreshMode.ViaScripting;
				if (this._cubemapTicker.CheckAndReset())
				{
					this.ReflectionProbe.cullingMask = (int)LayerMasks.reflectionProbeSimple;
					this.ReflectionProbe.RenderProbe();
				}
			}
			else if (graphicsProfile.ReflectionProbeType == ReflectionProbeType.Full)
			{
				this.ReflectionProbe.enabled = true;
				this.ReflectionProbe.refreshMode = ReflectionProbeRefreshMode.EveryFrame;
				this.ReflectionProbe.cullingMask = (int)LayerMasks.reflectionProbe;
			}
			else
			{
				this.ReflectionProbe.refreshMode = ReflectionProbeRefreshMode.ViaScripting;
				this.ReflectionProbe.enabled = false;
			}
			this.HeadTorch.enabled = graphicsProfile.EnableHeadTorch;
		}

		public void SetNoise(float n)
		{
			// This is an exact float comparison: repeating the same value returns before the
			// component is touched.
			if (_noise == n)
			{
				return;
			}
			// The component is toggled only when the value crosses zero. For example, 0 → 0.3
			// enables it, 0.3 → 0.5 only updates the multiplier, and 0.5 → 0 disables it while
			// still writing 0 to the multiplier.
			if (n == 0f && _noise != 0f)
			{
				this.NoiseAndGrain.enabled = false;
			}
			else if (n != 0f && _noise == 0f)
			{
				this.NoiseAndGrain.enabled = true;
			}
			this._noise = n;
			this.NoiseAndGrain.intensityMultiplier = this._noise;
		}

		public void SetColorFading(float fading)
		{
			// The input is clamped to [0, 1] before the cache check, so 1.5 and 1 count as the
			// same value.
			fading = SeltaVel.Core.Help.Clamping.Clamp01(fading);
			if (this._lastFading == fading)
			{
				return;
			}
			this._lastFading = fading;
			if (fading > 0f)
			{
				this.ColorCorrectionCurves.enabled = true;
				// Saturation falls twice as fast as fading and is clamped. Fading 0.25 gives 0.5,
				// and any fading of 0.5 or more gives 0.
				this.ColorCorrectionCurves.saturation = 1f - fading * 2f;
				this.ColorCorrectionCurves.saturation = SeltaVel.Core.Help.Clamping.Clamp01(this.ColorCorrectionCurves.saturation);
				if (fading > 0.5f)
				{
					// Above half, the curve's end point drops from 1 to 0. Fading 0.75 maps input
					// 1 to 0.5, and fading 1 maps every input to 0.
					float brightness = 1f - (fading - 0.5f) * 2f;
					this.ColorCorrectionCurves.Curve = AnimationCurve.Linear(0f, 0f, 1f, brightness);
					this.ColorCorrectionCurves.UpdateParameters();
					this._fadingCurveApplied = true;
				}
				else if (this._fadingCurveApplied)
				{
					this._fadingCurveApplied = false;
					this.ColorCorrectionCurves.Curve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
					this.ColorCorrectionCurves.UpdateParameters();
				}
			}
			else
			{
				this.ColorCorrectionCurves.enabled = false;
			}
		}
    }
}
