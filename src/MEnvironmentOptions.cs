/*
 * Keeps environment settings as an options profile module with the file name profile.environment:
 * wave strength, fixed time and weather with their on/off flags, and the seagull count. Each
 * property passes straight through to InternalData.
 */
using SeltaVel.Core.Help;
using SeltaVel.Localisation.Runtime;
using UnityEngine;

namespace SeltaVel.PlayerProfiles
{
	public class MEnvironmentOptions : ProfileModule<MEnvironmentOptions.InternalData>
	{
		public override ModuleType ModuleType
		{
			get
			{
				return ModuleType.Options;
			}
		}

		protected override string FilenameAndExtension
		{
			get
			{
				return "profile.environment";
			}
		}

		public float WaveFactor
		{
			get
			{
				return base.Internal.WaveFactor;
			}
			set
			{
				base.Internal.WaveFactor = value;
			}
		}

		public float FixedTime
		{
			get
			{
				return base.Internal.FixedTime;
			}
			set
			{
				// The setter clamps to 0–24, so 25 is stored as 24 and -3 as 0. Values written to
				// InternalData directly skip this clamp.
				base.Internal.FixedTime = Mathf.Clamp(value, 0f, 24f);
			}
		}

		public bool IsTimeFixed
		{
			get
			{
				return base.Internal.IsTimeFixed;
			}
			set
			{
				base.Internal.IsTimeFixed = value;
			}
		}

		public float FixedWeather
		{
			get
			{
				return base.Internal.FixedWeather;
			}
			set
			{
				base.Internal.FixedWeather = value;
			}
		}

		public bool IsWeatherFixed
		{
			get
			{
				return base.Internal.IsWeatherFixed;
			}
			set
			{
				base.Internal.IsWeatherFixed = value;
			}
		}

		public int Seagulls
		{
			get
			{
				return base.Internal.Seagulls;
			}
			set
			{
				base.Internal.Seagulls = value;
			}
		}

		public class InternalData
		{
			public float WaveFactor { get; set; } = 1f;

			/// <summary>
			/// The default of 12 lies inside the range the FixedTime setter clamps to.
			/// </summary>
			public float FixedTime { get; set; } = 12f;

			public bool IsTimeFixed { get; set; } = false;

			public float FixedWeather { get; set; } = 0f;

			public bool IsWeatherFixed { get; set; } = false;

			public int Seagulls { get; set; } = 12;
		}
	}
}
