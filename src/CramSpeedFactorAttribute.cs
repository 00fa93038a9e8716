/*
 * Describes the CRAM projectile speed setting as a game configuration attribute, with a base value
 * of 1 and a localised name and description.
 */
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;
using System;

namespace SeltaVel.PlayerProfiles
{
	[Serializable]
	public class CramSpeedFactorAttribute : GameConfigAttribute
	{
		public static ILocFile _locFile;

		static CramSpeedFactorAttribute()
		{
			_locFile = Loc.GetFile("PlayerProfiles_GameConfig_Attributes_CramSpeedFactor");
		}

		public CramSpeedFactorAttribute() : base(1f)
		{
			this.Name = _locFile.Get("String_Name", "CRAM speed factor", true);
			this.Description = _locFile.Get("String_Description", "Change the speed of CRAM projectiles", true);
			// 0.1 to 2 in 0.01 steps gives 191 choices, with 1 as the base value.
			this.MinimumValue = 0.1f;
			this.MaximumValue = 2f;
			this.Increment = 0.01f;
		}
	}
}
