/*
 * Describes raw resource storage capacity per cubic metre as a game configuration attribute, with
 * a base value of 500, localised text and adjustable limits.
 */
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;
using System;

namespace SeltaVel.PlayerProfiles
{
	[Serializable]
	public class RawResourceStoragePerVolumeAttribute : GameConfigAttribute
	{
		public static ILocFile _locFile;

		static RawResourceStoragePerVolumeAttribute()
		{
			_locFile = Loc.GetFile("PlayerProfiles_GameConfig_Attributes_RawResourceStoragePerVolume");
		}

		public RawResourceStoragePerVolumeAttribute() : base(500f)
		{
			this.Name = _locFile.Get("String_Name", "Resource storage per volume", true);
			this.Description = _locFile.Get("String_Description", "Changes the capacity of raw resource storage units, per cubic meter of volume. Will require a reset of the scene to take affect in most cases.", true);
			// Whole steps of 100 from 100 to 10000 give 100 choices; the base of 500 is four steps
			// above the minimum.
			this.MinimumValue = 100f;
			this.MaximumValue = 10000f;
			this.Increment = 100f;
		}
	}
}
