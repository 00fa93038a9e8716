using System.Collections.Generic;
using SeltaVel.Core.UiSounds;

namespace SeltaVel.PlayerProfiles
{
    /// <summary>
    /// Saves only the keys and selected slot; ToolbarItems are rebuilt from the keys after each
    /// load by GetItemsFromKeys.
    /// </summary>
    public abstract class MToolbar_Abstract<TKey, T> : ProfileModule<MToolbar_Abstract<TKey, T>.SavedData>
        where T : class // An object
    {
        /// <summary>
        /// Ten slots, matching the ten-key SavedData array and the 0 to 9 range checked by
        /// SelectionPossible.
        /// </summary>
        public T[] ToolbarItems = new T[10]; // We don't save these at the moment, they'll get loaded always as new and up to date

        // The way it works is that we store the GUIDs and then actually save the blueprints throughout the toolbars
        public TKey[] ToolbarKeys
        {
            get => Internal.ToolbarKeys;
            set => Internal.ToolbarKeys = value;
        }

        public int SelectedSlot
        {
            get => Internal.SelectedSlot;
            set => Internal.SelectedSlot = value;
        }

        /// <summary>
        /// The default SelectedSlot of -1 means no slot is selected, so a fresh profile allows no
        /// selection.
        /// </summary>
        public bool SelectionPossible => SelectedSlot >= 0 && SelectedSlot <= 9;

        protected abstract void GetItemsFromKeys();
        protected abstract bool Select(T item);
        protected abstract bool CheckAssign(int i, out T toAssign, out TKey guidToAssign);

        public override ModuleType ModuleType => ModuleType.PlayerPreferences;

        /// <summary>
        /// Items are rebuilt only for a loaded or new profile; any other status leaves ToolbarItems
        /// as they were.
        /// </summary>
        public override void PostLoad(LoadStatus loadStatus)
        {
            // Try to update toolbar items based on GUIDs. Items that can't be found won't be included.
            if (loadStatus == LoadStatus.Loaded || loadStatus == LoadStatus.New)
                GetItemsFromKeys();
        }

        /// <summary>
        /// An empty slot plays the failure sound without calling Select; i outside 0 to 9 throws.
        /// </summary>
        public void SelectItem(int i)
        {
            if (!EqualityComparer<T>.Default.Equals(ToolbarItems[i], default(T)))
            {
                if (Select(ToolbarItems[i]))
                    GUISoundManager.GetSingleton().PlayBeep();
                else
                    GUISoundManager.GetSingleton().PlayFailure();
            }
            else
            {
                GUISoundManager.GetSingleton().PlayFailure();
            }
        }

        public void AssignItem(int i)
        {
            // Key and item are written together only when CheckAssign accepts, so the saved key
            // and live item stay paired.
            if (CheckAssign(i, out var toAssign, out var guidToAssign))
            {
                ToolbarKeys[i] = guidToAssign;
                ToolbarItems[i] = toAssign;
                GUISoundManager.GetSingleton().PlayBeep();
            }
            else
            {
                GUISoundManager.GetSingleton().PlayFailure();
            }
        }

        public class SavedData
        {
            /// <summary>
            /// We actually save the toolbar keys (not the item IDs) - the items are reloaded by finding a match for the key between the items in the toolbar
            /// </summary>
            public TKey[] ToolbarKeys = new TKey[10];

            public int SelectedSlot = -1;
        }
    }
}
