/*
 * Keeps the player's building preferences as one profile module. The wrapper has no fields of its
 * own, so every getter and setter reads or writes base.Internal directly. A change made through a
 * property is therefore already in the InternalData object, and if the base class replaces that
 * object, the getters return the new values. The three overrides return constants that classify
 * the module and name its file, and none of them depends on the loaded data.
 */
using Newtonsoft.Json;

namespace SeltaVel.PlayerProfiles
{
	/// <summary>
	/// Building options, saved in "profile.building_ftd". Each property passes straight through to
	/// InternalData, which is what gets stored.
	/// </summary>
	public class MBuild_Ftd : ProfileModule<MBuild_Ftd.InternalData>
	{
		/// <summary>
		/// Returns Options whatever has been loaded; ModuleTypeSpecific below narrows this to
		/// Building.
		/// </summary>
		public override ModuleType ModuleType
		{
			get
			{
				return ModuleType.Options;
			}
		}

		public override ModuleTypeSpecific ModuleTypeSpecific
		{
			get
			{
				return ModuleTypeSpecific.Building;
			}
		}

		/// <summary>
		/// Constant, so every instance of this module uses the same file name.
		/// </summary>
		protected override string FilenameAndExtension
		{
			get
			{
				return "profile.building_ftd";
			}
		}

		public bool SimpleBuildMode
		{
			get
			{
				return base.Internal.SimpleBuildMode;
			}
			set
			{
				base.Internal.SimpleBuildMode = value;
			}
		}

		/// <summary>
		/// No range check is made, so any float, including zero or a negative value, is stored as
		/// given.
		/// </summary>
		public float HoldToBuildSpeed
		{
			get
			{
				return base.Internal.HoldToBuildSpeed;
			}
			set
			{
				base.Internal.HoldToBuildSpeed = value;
			}
		}

		public enumBuildMarkerControlMode BuildMarkerControlMode
		{
			get
			{
				return base.Internal.BuildMarkerControlMode;
			}
			set
			{
				base.Internal.BuildMarkerControlMode = value;
			}
		}

		public enumBuildMouseButtons BuildMouseButtons
		{
			get
			{
				return base.Internal.BuildMouseButtons;
			}
			set
			{
				base.Internal.BuildMouseButtons = value;
			}
		}

		public bool FreezeDisablePumps
		{
			get
			{
				return base.Internal.FreezeDisablePumps;
			}
			set
			{
				base.Internal.FreezeDisablePumps = value;
			}
		}

		/// <summary>
		/// Whatever Complexity value is set is stored; nothing here limits it.
		/// </summary>
		public Complexity DisplayedComplexity
		{
			get
			{
				return base.Internal.DisplayedComplexity;
			}
			set
			{
				base.Internal.DisplayedComplexity = value;
			}
		}

		public bool DisplayMarkerPosition
		{
			get
			{
				return base.Internal.DisplayMarkerPosition;
			}
			set
			{
				base.Internal.DisplayMarkerPosition = value;
			}
		}

		public bool ShowCopyPaste
		{
			get
			{
				return base.Internal.ShowCopyPaste;
			}
			set
			{
				base.Internal.ShowCopyPaste = value;
			}
		}

		public bool ShowRename
		{
			get
			{
				return base.Internal.ShowRename;
			}
			set
			{
				base.Internal.ShowRename = value;
			}
		}

		public bool ShowForceVisualisations
		{
			get
			{
				return base.Internal.ShowForceVisualisations;
			}
			set
			{
				base.Internal.ShowForceVisualisations = value;
			}
		}

		public bool ShowCutAways
		{
			get
			{
				return base.Internal.ShowCutAways;
			}
			set
			{
				base.Internal.ShowCutAways = value;
			}
		}

		public bool ShowUndoRedo
		{
			get
			{
				return base.Internal.ShowUndoRedo;
			}
			set
			{
				base.Internal.ShowUndoRedo = value;
			}
		}

		public bool ShowErase
		{
			get
			{
				return base.Internal.ShowErase;
			}
			set
			{
				base.Internal.ShowErase = value;
			}
		}

		/// <summary>
		/// Turns on only the six Show* toggles, each through its wrapper so the value lands in
		/// Internal. DisplayMarkerPosition, SimpleBuildMode and the other settings keep their
		/// current values. For example, if ShowErase is false and DisplayMarkerPosition is false,
		/// afterwards ShowErase is true and DisplayMarkerPosition is still false.
		/// </summary>
		public void EnableAll()
		{
			this.ShowErase = true;
			this.ShowCopyPaste = true;
			this.ShowRename = true;
			this.ShowForceVisualisations = true;
			this.ShowCutAways = true;
			this.ShowUndoRedo = true;
		}

		/// <summary>
		/// A fresh instance holds the initializer values: hold-to-build speed 2, simple build mode
		/// off, marker position hidden, and all six Show* toggles on.
		/// </summary>
		public class InternalData
		{
			/// <summary>
			/// The defaults below apply to any field a saved file lacks.
			/// </summary>
			public float HoldToBuildSpeed { get; set; } = 2f;

			public bool SimpleBuildMode { get; set; } = false;

			/// <summary>
			/// This setting is stored but has no wrapper property in this class.
			/// </summary>
			public bool OrientationLockedAsDefault { get; set; } = true;

			/// <summary>
			/// Default marker control is camera-relative.
			/// </summary>
			public enumBuildMarkerControlMode BuildMarkerControlMode { get; set; } = enumBuildMarkerControlMode.cameraRelative;

			/// <summary>
			/// Default mouse button setting is RCBuild.
			/// </summary>
			public enumBuildMouseButtons BuildMouseButtons { get; set; } = enumBuildMouseButtons.RCBuild;

			public bool FreezeDisablePumps { get; set; } = true;

			public Complexity DisplayedComplexity { get; set; } = Complexity.DayOne;

			public bool DisplayMarkerPosition { get; set; } = false;

			public bool ShowCopyPaste { get; set; } = true;

			public bool ShowRename { get; set; } = true;

			public bool ShowForceVisualisations { get; set; } = true;

			public bool ShowCutAways { get; set; } = true;

			public bool ShowUndoRedo { get; set; } = true;

			public bool ShowErase { get; set; } = true;
		}
	}
}
