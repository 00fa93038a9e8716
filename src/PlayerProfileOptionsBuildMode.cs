/*
 * Holds one build option, HoldToBuildSpeed, saved as "profile.building"; both the InternalData
 * initialiser and the constructor set it to 2.
 */
namespace SeltaVel.PlayerProfiles
{
    public class PlayerProfileOptionsBuildMode : ProfileModule<PlayerProfileOptionsBuildMode.InternalData>
    {
        public PlayerProfileOptionsBuildMode()
        {
            HoldToBuildSpeed = 2f;
        }

        public override ModuleType ModuleType => ModuleType.Options;

        protected override string FilenameAndExtension => "profile.building";

        public float HoldToBuildSpeed
        {
            get => Internal.HoldToBuildSpeed;
            set => Internal.HoldToBuildSpeed = value;
        }

        public class InternalData
        {
            public float HoldToBuildSpeed { get; set; } = 2f;
        }
    }
}
