/*
 * Describes the water drag setting as a game configuration attribute, with a base value of 0.4,
 * localised text and adjustable limits.
 */
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;
using System;

namespace SeltaVel.PlayerProfiles
{
	[Serializable]
	public class WaterDragFactorAttribute : GameConfigAttribute
	{
		public static ILocFile _locFile;

		static WaterDragFactorAttribute()
		{
			_locFile = Loc.GetFile("PlayerProfiles_GameConfig_Attributes_WaterDragFactor");
		}

		/// <summary>
		/// Mirrors the air drag setting's base, range and step; the fallback description also
		/// quotes 0.4.
		/// </summary>
		public WaterDragFactorAttribute() : base(0.4f)
		{
			this.Description = _locFile.Get("String_Description", "Reduce or increase the water drag. The default value is 0.4 since 2020.", true);
			this.Name = _locFile.Get("String_Name", "Water drag factor", true);
			this.MinimumValue = 0.1f;
			this.MaximumValue = 10f;
			this.Increment = 0.01f;
		}
	}
}
