/*
 * Describes the automatic detection accuracy setting as a game configuration attribute, with a
 * base value of 0.1, localised text and an adjustable range.
 */
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;
using System;

namespace SeltaVel.PlayerProfiles
{
	[Serializable]
	public class AutomaticDetectionAccuracyAttribute : GameConfigAttribute
	{
		public static ILocFile _locFile;

		static AutomaticDetectionAccuracyAttribute()
		{
			_locFile = Loc.GetFile("PlayerProfiles_GameConfig_Attributes_AutomaticDetectionAccuracy");
		}

		public AutomaticDetectionAccuracyAttribute() : base(0.1f)
		{
			this.Name = _locFile.Get("String_Name", "Automatic detection accuracy", true);
			this.Description = _locFile.Get("String_Description", "Set to 1 to give each vehicle a flawless detection source. Set it to 0 to remove automatic detection entirely. Values in between change the automatic detection error.", true);
			// 0 and 1 are the two ends the description names, removing or perfecting detection;
			// 0.01 steps give 101 settings.
			this.MinimumValue = 0f;
			this.MaximumValue = 1f;
			this.Increment = 0.01f;
		}
	}
}
