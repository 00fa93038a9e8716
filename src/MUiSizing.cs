using System.Collections.Generic;
using SeltaVel.Core.Help;
using Newtonsoft.Json;
using UnityEngine;

namespace SeltaVel.PlayerProfiles
{
    public class MUiSizing : ProfileModule<MUiSizing.InternalData>
    {
        public override ModuleType ModuleType => ModuleType.Options;
        public override ModuleTypeSpecific ModuleTypeSpecific => ModuleTypeSpecific.UiSizing;

        public class InternalData
        {
            public Dictionary<int, Vector4> SizingStore = new Dictionary<int, Vector4>();
        }

        protected override string FilenameAndExtension => "profile.uisizing";

        /// <summary>
        /// No type names are written; the store holds only int keys and Vector4 values.
        /// </summary>
        protected override TypeNameHandling NameHandlingMethod => TypeNameHandling.None;


        // ReSharper disable once InconsistentNaming

        public Dictionary<int, Vector4> SizingStore
        {
            get { return Internal.SizingStore; }
            set { Internal.SizingStore = value; }
        }

        /// <summary>
        /// The key is ScreenInfo.GetHashCode, so any change to its hash code, width, height or font
        /// size misses. On a miss, rect is all zeros and false is returned.
        /// </summary>
        public bool GetPosition(ScreenInfo screen, out Vector4 rect)
        {
            if (SizingStore.TryGetValue(screen.GetHashCode(), out rect))
            {
                return true;
            }

            rect = new Vector4(0, 0, 0, 0);
            return false;
        }

        public void SetPosition(ScreenInfo screen, Vector4 position)
        {
            // Each component goes through Rounding.R4 before storing, so GetPosition returns the
            // rounded values.
            position.x = Rounding.R4(position.x);
            position.y = Rounding.R4(position.y);
            position.z = Rounding.R4(position.z);
            position.w = Rounding.R4(position.w);

            // Overwrites any earlier entry for the same screen key.
            SizingStore[screen.GetHashCode()] = position;
        }

        /// <summary>
        /// Clears Sizing data, used when changing to an update that has different minimum screen sizes. 
        /// This prevents the player from accidentally making windows too small causing them to hide behind the main menubar
        /// </summary>
        public void ClearCache()
        {
            SizingStore.Clear();
        }
    }
}
