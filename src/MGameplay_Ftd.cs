/*
 * Holds gameplay options in a "profile.gameplay" module. Each public property reads and writes the
 * matching member of InternalData, whose initialisers give the values a new instance starts with.
 * SaveReadableJson also drives the shared JsonPlus readable-output flag: the setter writes it, and
 * PostLoad re-applies the stored value after loading.
 */
using SeltaVel.Ftd.Planets.Factions.Designs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SeltaVel.PlayerProfiles
{
    public class MGameplay_Ftd : ProfileModule<MGameplay_Ftd.InternalData>
    {
        public override ModuleType ModuleType => ModuleType.Options;
        public override ModuleTypeSpecific ModuleTypeSpecific => ModuleTypeSpecific.Gameplay;

        protected override string FilenameAndExtension => "profile.gameplay";

        public bool AllowBuiltInModification
        {
            get => Internal.AllowBuiltInModification;
            set => Internal.AllowBuiltInModification = value;
        }

        public bool DisableLuck
        {
            get => Internal.DisableLuck;
            set => Internal.DisableLuck = value;
        }

        public bool LoadIntoChair
        {
            get => Internal.LoadIntoChair;
            set => Internal.LoadIntoChair = value;
        }

        public bool SlowBuild
        {
            get => Internal.SlowBuild;
            set => Internal.SlowBuild = value;
        }

        public WeaponSlotOptions WeaponSlotOption
        {
            get => Internal.WeaponSlotOption;
            set => Internal.WeaponSlotOption = value;
        }

        public AvatarMortalityOptions AvatarMortalityOption
        {
            get => Internal.AvatarMortalityOption;
            set => Internal.AvatarMortalityOption = value;
        }

        public bool ShowFullOrderedBattleList
        {
            get => Internal.ShowFullOrderedBattleList;
            set => Internal.ShowFullOrderedBattleList = value;
        }

        public int FragmentionLimit
        {
            get => Internal.FragmentionLimit;
            set => Internal.FragmentionLimit = value;
        }

        public int ApsLimit
        {
            get => Internal.ApsLimit;
            set => Internal.ApsLimit = value;
        }

        public int CramLimit
        {
            get => Internal.CramLimit;
            set => Internal.CramLimit = value;
        }

        public int GenericLimit
        {
            get => Internal.GenericLimit;
            set => Internal.GenericLimit = value;
        }

        public EnemySpawnDifficulty SpawnDifficulty
        {
            get => Internal.SpawnDifficulty;
            set => Internal.SpawnDifficulty = value;
        }

        public SortDesignBy SortBy
        {
            get => Internal.SortBy;
            set => Internal.SortBy = value;
        }

        public float SpawnRange
        {
            get => Internal.SpawnRange;
            set => Internal.SpawnRange = value;
        }

        public enumBlueprintType SpawnType
        {
            get => Internal.SpawnType;
            set => Internal.SpawnType = value;
        }

        public bool SaveReadableJson
        {
            get => Internal.SaveReadableJson;
            set
            {
                Internal.SaveReadableJson = value;
                // Writing the shared flag here changes readable JSON output for all code that uses
                // the JsonPlus helper, not only for this module.
                SeltaVel.Core.JsonPlus.Helper.ReadableJson = value;
            }
        }

        public override void PostLoad(LoadStatus loadStatus)
        {
            // Runs the base module's post-load step before touching the shared flag.
            base.PostLoad(loadStatus);
            // Assigning the property updates the shared flag, but a value that arrives in Internal
            // during loading does not, so it is copied here.
            SeltaVel.Core.JsonPlus.Helper.ReadableJson = Internal.SaveReadableJson;
        }

        public string AvatarModel
        {
            get => Internal.AvatarModel;
            set => Internal.AvatarModel = value;
        }

        /// <summary>
        /// Mixes auto-properties and public fields. Newtonsoft.Json serialises both public kinds by
        /// default, so both take part in saving and loading.
        /// </summary>
        public class InternalData
        {
            public bool AllowBuiltInModification { get; set; }

            public bool DisableLuck { get; set; }

            public bool LoadIntoChair { get; set; }

            public bool SlowBuild { get; set; }

            /// <summary>
            /// New profiles start with this avatar model name.
            /// </summary>
            public string AvatarModel { get; set; } = "RambotModel";

            public WeaponSlotOptions WeaponSlotOption = WeaponSlotOptions.AiManual;

            public AvatarMortalityOptions AvatarMortalityOption = AvatarMortalityOptions.Normal;

            public bool ShowFullOrderedBattleList = false;

            /// <summary>
            /// Each of the four limits starts at 500.
            /// </summary>
            public int FragmentionLimit { get; set; } = 500;
            
            public int ApsLimit { get; set; } = 500;

            public int CramLimit { get; set; } = 500;

            public int GenericLimit { get; set; } = 500;

            /// <summary>
            /// Off by default, so PostLoad on a new profile sets the shared flag to false.
            /// </summary>
            public bool SaveReadableJson { get; set; } = false;

            public EnemySpawnDifficulty SpawnDifficulty = EnemySpawnDifficulty.Easy;

            public SortDesignBy SortBy = SortDesignBy.Alphabetical;

            /// <summary>
            /// Spawn range starts at 500 alongside ship spawns at Easy difficulty.
            /// </summary>
            public float SpawnRange = 500f;

            public enumBlueprintType SpawnType = enumBlueprintType.Ship;
        }
    }
}
