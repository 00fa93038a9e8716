/*
 * Describes the global damage setting as a game configuration attribute, with a base value of 1,
 * localised text and adjustable limits.
 */
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;
using System;

namespace SeltaVel.PlayerProfiles
{
	[Serializable]
	public class DamageFactorAttribute : GameConfigAttribute
	{
		public static ILocFile _locFile;

		static DamageFactorAttribute()
		{
			_locFile = Loc.GetFile("PlayerProfiles_GameConfig_Attributes_DamageFactor");
		}

		public DamageFactorAttribute() : base(1f)
		{
			this.Name = _locFile.Get("String_Name", "Damage factor", true);
			this.Description = _locFile.Get("String_Description", "Changes all damage types to increase or decrease damage.", true);
			// Unlike most factors here the minimum is 0, and the coarser 0.1 step gives 101 values
			// up to 10.
			this.MinimumValue = 0f;
			this.MaximumValue = 10f;
			this.Increment = 0.1f;
		}
	}
}
