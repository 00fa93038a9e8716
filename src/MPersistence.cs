/*
 * Player-preference module tagged Persistence and stored as profile.persistence; it holds a
 * campaign save slot index and the designer's default construct name.
 * SetDesignerDefaultConstructableName and IsDefaultDesignerSpawn both run their input through
 * CleanStringDirectoryFileName. The plain DesignerDefaultConstructableName property setter stores
 * its value without cleaning it.
 */
using SeltaVel.Core.Constants.Paths;
using SeltaVel.Core.FileSystem;
using SeltaVel.Core.Help;
using Newtonsoft.Json;
using static SeltaVel.Core.Help.Strings;

namespace SeltaVel.PlayerProfiles
{
    public class MPersistence : ProfileModule<MPersistence.InternalData>
    {
        protected override string FilenameAndExtension => "profile.persistence";

        public override ModuleType ModuleType => ModuleType.PlayerPreferences;
        public override ModuleTypeSpecific ModuleTypeSpecific => ModuleTypeSpecific.Persistence;

        public int CampaignSaveSlot
        {
            get => Internal.CampaignSaveSlot;
            set => Internal.CampaignSaveSlot = value;
        }

        public string DesignerDefaultConstructableName
        {
            get => Internal.DesignerDefaultConstructableName;
            set => Internal.DesignerDefaultConstructableName = value;
        }

        /// <summary>
        /// Returns true only when the name differs from the stored one. The name is cleaned before
        /// the comparison, so a name that cleans to the stored value is no change.
        /// </summary>
        public bool SetDesignerDefaultConstructableName(string s)
        {
            var changed = false;
            // The name is cleaned first, so the comparison and the stored value both use the
            // cleaned form; a name that cleans to the current value changes nothing.
            s = CleanStringDirectoryFileName(s);
            if (s != DesignerDefaultConstructableName)
            {
                DesignerDefaultConstructableName = s;
                changed = true;
            }

            return changed;
        }

        /// <summary>
        /// Sets the empty string, which is also the InternalData default.
        /// </summary>
        public void WipeDesignerDefaultConstruct()
        {
            DesignerDefaultConstructableName = "";
        }

        /// <summary>
        /// Cleans the given path with the same routine as the setter, then compares it to the
        /// stored name with ordinal string equality.
        /// </summary>
        public bool IsDefaultDesignerSpawn(string cleanPath)
        {
            return DesignerDefaultConstructableName == CleanStringDirectoryFileName(cleanPath);
        }



        public class InternalData
        {
            /// <summary>
            /// Slot index starts at 0 in a new instance.
            /// </summary>
            public int CampaignSaveSlot { get; set; }
                = 0;

            public string DesignerDefaultConstructableName { get; set; } = "";
        }


    }
}
