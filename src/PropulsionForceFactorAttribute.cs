/*
 * Describes the propulsion force setting as a game configuration attribute, with a base value of
 * 0.6, localised text and adjustable limits.
 */
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;
using System;

namespace SeltaVel.PlayerProfiles
{
	[Serializable]
	public class PropulsionForceFactorAttribute : GameConfigAttribute
	{
		public static ILocFile _locFile;

		static PropulsionForceFactorAttribute()
		{
			_locFile = Loc.GetFile("PlayerProfiles_GameConfig_Attributes_PropulsionForceFactor");
		}

		/// <summary>
		/// The fallback description also quotes 0.6 and pairs this setting with drag, so keep that
		/// text matched to any change of base value.
		/// </summary>
		public PropulsionForceFactorAttribute() : base(0.6f)
		{
			this.Name = _locFile.Get("String_Name", "Propulsion force factor", true);
			this.Description = _locFile.Get("String_Description", "Reduce or increase the force created by everything except buoyancy, gravity and drag. By changing this and drag you can alter the way things accelerate, decelerate, free fall and maximum velocity. Default of 0.6 since 2020.", true);
			this.MinimumValue = 0.1f;
			this.MaximumValue = 10f;
			this.Increment = 0.01f;
		}
	}
}
