/*
 * Keeps the profile's autosave settings in an InternalData object saved to profile.autosave, and
 * each public property reads or writes the matching InternalData property.
 */
using Newtonsoft.Json;

namespace SeltaVel.PlayerProfiles
{
    /// <summary>
    /// Options to save/autosave
    /// </summary>
    public class MVehicleAutosave : ProfileModule<MVehicleAutosave.InternalData>
    {
        public override ModuleType ModuleType => ModuleType.Options;

        /// <summary>
        /// Defaults are autosave on, History type, 5 latest slots and 30 history slots; the setters
        /// accept any int, negative values included.
        /// </summary>
        public class InternalData
        {
            public AutosaveMode Mode { set; get; } = AutosaveMode.On;
            public AutosaveType AutosaveType { set; get; } = AutosaveType.History;
            public int LatestSlotsToPreserve { set; get; } = 5;
            public int HistorySlotsToPreserve { set; get; } = 30;
        }

        protected override string FilenameAndExtension => "profile.autosave";
        public AutosaveMode Mode
        {
            set => Internal.Mode = value;
            get => Internal.Mode;
        }

        public AutosaveType AutosaveType
        {
            set => Internal.AutosaveType = value;
            get => Internal.AutosaveType;
        }

        public int LatestSlotsToPreserve
        {
            set => Internal.LatestSlotsToPreserve = value;
            get => Internal.LatestSlotsToPreserve;
        }

        public int HistorySlotsToPreserve
        {
            set => Internal.HistorySlotsToPreserve = value;
            get => Internal.HistorySlotsToPreserve;
        }
    }
}
