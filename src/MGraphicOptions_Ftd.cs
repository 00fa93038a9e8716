/*
 * Keeps the in-world graphics options of a profile in one InternalData object saved to
 * profile.ftdGraphics. Every public property reads or writes the matching InternalData property on
 * Internal. Because of that, when Load replaces Internal, the properties report the new values at
 * once. No setter checks or clamps its value. ToggleResourceView is the only member that does more
 * than forward: it flips the special resource view, plays a UI beep and returns the new state.
 */
using SeltaVel.Core.UiSounds;

namespace SeltaVel.PlayerProfiles
{
    /// <inheritdoc />
    /// <summary>
    /// Options to do with the display of gfx within the world, but not the UI directly
    /// </summary>
    public class MGraphicOptions_Ftd : ProfileModule<MGraphicOptions_Ftd.InternalData>
    {
        public override ModuleType ModuleType => ModuleType.Options;

        /// <summary>
        /// This is the object that is actually serialised. Its initialisers give the defaults that
        /// a new or unreadable profile starts with, such as a missile trail factor of 1 and 4
        /// blocks per frame in slow build.
        /// </summary>
        public class InternalData
        {
            public bool DisableWaterRemovalEffect { set; get; } = false;
            public LootBeamMode LootBeamDisplayMode { set; get; } = LootBeamMode.Standard;
            public bool ShowResourcesBarsForEnemies { set; get; } = false;
            public bool ViewSpecialResourceView { set; get; } = false;
            public bool ComplexBlocks { set; get; } = false;
            public bool SlowMoExplode { set; get; } = true;
            public float MissileTrailLengthFactor { set; get; } = 1.0f;
            public bool AllowShoulderCam { set; get; } = false;
            public int BlocksPerFrameInSlowBuild { set; get; } = 4;
            public bool HideFogOfWar { set; get; } = false;
        }

        protected override string FilenameAndExtension => "profile.ftdGraphics";

        public LootBeamMode LootBeamDisplayMode
        {
            set => Internal.LootBeamDisplayMode = value;
            get => Internal.LootBeamDisplayMode;
        }

        public bool DisableWaterRemovalEffect
        {
            set => Internal.DisableWaterRemovalEffect = value;
            get => Internal.DisableWaterRemovalEffect;
        }

        public bool ShowResourcesBarsForEnemies
        {
            set => Internal.ShowResourcesBarsForEnemies = value;
            get => Internal.ShowResourcesBarsForEnemies;
        }

        public bool ViewSpecialResourceView
        {
            set => Internal.ViewSpecialResourceView = value;
            get => Internal.ViewSpecialResourceView;
        }

        /// <summary>
        /// Reads the state back through the property after flipping it, so the return value is what
        /// was stored. The beep plays on every call, whichever way the value went.
        /// </summary>
        public bool ToggleResourceView()
        {
            ViewSpecialResourceView = !ViewSpecialResourceView;
            GUISoundManager.GetSingleton().PlayBeep();
            return ViewSpecialResourceView;
        }

        public bool ComplexBlocks
        {
            set => Internal.ComplexBlocks = value;
            get => Internal.ComplexBlocks;
        }

        public bool SlowMoExplode
        {
            set { Internal.SlowMoExplode = value; }
            get { return Internal.SlowMoExplode; }
        }

        public float MissileTrailLengthFactor
        {
            set { Internal.MissileTrailLengthFactor = value; }
            get { return Internal.MissileTrailLengthFactor; }
        }

        public bool AllowShoulderCam
        {
            set { Internal.AllowShoulderCam = value; }
            get { return Internal.AllowShoulderCam; }
        }

        public int BlocksPerFrameInSlowBuild
        {
            set { Internal.BlocksPerFrameInSlowBuild = value; }
            get { return Internal.BlocksPerFrameInSlowBuild; }
        }
        public bool HideFogOfWar
        {
            set { Internal.HideFogOfWar = value; }
            get { return Internal.HideFogOfWar; }
        }
    }
}
