/*
 * Describes the air drag setting as a game configuration attribute with a base value, a localised
 * name and description, and limits and a step for adjustment.
 */
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;
using System;

namespace SeltaVel.PlayerProfiles
{
	[Serializable]
	public class AirDragFactorAttribute : GameConfigAttribute
	{
		public static ILocFile _locFile;

		static AirDragFactorAttribute()
		{
			_locFile = Loc.GetFile("PlayerProfiles_GameConfig_Attributes_AirDragFactor");
		}

		public string ExtraField { get; set; }

		/// <summary>
		/// The fallback description also quotes 0.4, so keep that text matched to this base value.
		/// </summary>
		public AirDragFactorAttribute() : base(0.4f)
		{
			this.Description = _locFile.Get("String_Description", "Reduce or increase the air drag. The default value is 0.4 since 2020.", true);
			this.Name = _locFile.Get("String_Name", "Air drag factor", true);
			this.MinimumValue = 0.1f;
			this.MaximumValue = 10f;
			this.Increment = 0.01f;
		}
	}
}
