/*
 * Workshop options module stored as profile.workshop. It holds blueprint details: cloud file name,
 * title, description, tag list and a terms-of-service flag. The string and bool properties forward
 * get and set to InternalData.
 */
using System.Collections.Generic;

namespace SeltaVel.PlayerProfiles._Modules
{
    public class MFtdWorkshops : ProfileModule<MFtdWorkshops.InternalData>
    {
        public override ModuleType ModuleType => ModuleType.Options;
        public override ModuleTypeSpecific ModuleTypeSpecific => ModuleTypeSpecific.Workshop;
        protected override string FilenameAndExtension => "profile.workshop";


        public string BlueprintCloudFilename
        {
            get => Internal.BlueprintCloudFilename;
            set => Internal.BlueprintCloudFilename = value;
        }

        public string BlueprintItemTitle
        {
            get => Internal.BlueprintItemTitle;
            set => Internal.BlueprintItemTitle = value;
        }

        public string BlueprintItemDescription
        {
            get => Internal.BlueprintItemDescription;
            set => Internal.BlueprintItemDescription = value;
        }

        /// <summary>
        /// The property has no setter but returns the live list, so callers add or remove tags in
        /// place on the module's data.
        /// </summary>
        public List<string> BlueprintTagsList => Internal.BlueprintTagsList;

        public bool TermsOfService
        {
            get => Internal.TermsOfService;
            set => Internal.TermsOfService = value;
        }

        /// <summary>
        /// Defaults are empty strings, an empty tag list and TermsOfService false, so no member is
        /// null in a new instance.
        /// </summary>
        public class InternalData
        {
            public string BlueprintCloudFilename { get; set; } = "";
            public string BlueprintItemTitle { get; set; } = "";
            public string BlueprintItemDescription { get; set; } = "";

            public List<string> BlueprintTagsList { get; set; } = new List<string>();

            public bool TermsOfService { get; set; } = false;
        }
    }
}
