/*
 * Describes the missile thrust setting as a game configuration attribute, with a base value of 1,
 * localised text and adjustable limits.
 */
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;
using System;

namespace SeltaVel.PlayerProfiles
{
	[Serializable]
	public class MissileThrustFactorAttribute : GameConfigAttribute
	{
		public static ILocFile _locFile;

		static MissileThrustFactorAttribute()
		{
			_locFile = Loc.GetFile("PlayerProfiles_GameConfig_Attributes_MissileThrustFactor");
		}

		public MissileThrustFactorAttribute() : base(1f)
		{
			this.Name = _locFile.Get("String_Name", "Missile thrust factor", true);
			this.Description = _locFile.Get("String_Description", "Change the thrust (and thus speed) of missiles", true);
			// Same 0.1 to 2 range and step as the APS and CRAM speed factors.
			this.MinimumValue = 0.1f;
			this.MaximumValue = 2f;
			this.Increment = 0.01f;
		}
	}
}
