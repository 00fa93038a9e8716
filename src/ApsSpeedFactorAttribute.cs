/*
 * Describes the APS projectile speed setting as a game configuration attribute, with a base value
 * of 1 and a localised name and description.
 */
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;
using System;

namespace SeltaVel.PlayerProfiles
{
	[Serializable]
	public class ApsSpeedFactorAttribute : GameConfigAttribute
	{
		public static ILocFile _locFile;

		/// <summary>
		/// Runs once per type before first use, so every instance shares one localisation file.
		/// </summary>
		static ApsSpeedFactorAttribute()
		{
			_locFile = Loc.GetFile("PlayerProfiles_GameConfig_Attributes_ApsSpeedFactor");
		}

		public ApsSpeedFactorAttribute() : base(1f)
		{
			this.Name = _locFile.Get("String_Name", "APS speed factor", true);
			this.Description = _locFile.Get("String_Description", "Change the speed of APS projectiles and simple weapons", true);
			this.MinimumValue = 0.1f;
			this.MaximumValue = 2f;
			this.Increment = 0.01f;
		}
	}
}
