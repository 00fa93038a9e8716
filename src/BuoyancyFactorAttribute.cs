/*
 * Describes the buoyancy force setting as a game configuration attribute, with a base value of
 * 1.25, localised text and adjustable limits.
 */
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;
using System;

namespace SeltaVel.PlayerProfiles
{
	[Serializable]
	public class BuoyancyFactorAttribute : GameConfigAttribute
	{
		public static ILocFile _locFile;

		static BuoyancyFactorAttribute()
		{
			_locFile = Loc.GetFile("PlayerProfiles_GameConfig_Attributes_BuoyancyFactor");
		}

		public BuoyancyFactorAttribute() : base(1.25f)
		{
			this.Name = _locFile.Get("String_Name", "Buoyancy force factor", true);
			// The fallback text ties this setting to the mass factor, whose range of 0.1 to 10 it
			// shares.
			this.Description = _locFile.Get("String_Description", "Reduce or increase the buoyancy force from air pumped spaces and blocks. Using this and the mass factor you can increase or decrease the importance of air pumps.", true);
			this.MinimumValue = 0.1f;
			this.MaximumValue = 10f;
			this.Increment = 0.01f;
		}
	}
}
