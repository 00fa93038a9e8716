/*
 * Describes the component mass setting as a game configuration attribute, with a base value of 1,
 * localised text and adjustable limits.
 */
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;
using System;

namespace SeltaVel.PlayerProfiles
{
	[Serializable]
	public class MassFactorAttribute : GameConfigAttribute
	{
		public static ILocFile _locFile;

		static MassFactorAttribute()
		{
			_locFile = Loc.GetFile("PlayerProfiles_GameConfig_Attributes_MassFactor");
		}

		public MassFactorAttribute() : base(1f)
		{
			// The fallback text pairs this with the buoyancy factor; both allow 0.1 to 10 in 0.01
			// steps.
			this.Description = _locFile.Get("String_Description", "Reduce or increase the relative weights of all components. Using this and the buoyancy factor you can increase or decrease the importance of air pumps.", true);
			this.Name = _locFile.Get("String_Name", "Mass factor", true);
			this.MinimumValue = 0.1f;
			this.MaximumValue = 10f;
			this.Increment = 0.01f;
		}
	}
}
