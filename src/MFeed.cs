/*
 * Remembers which feed items the player dismissed, keyed by item Guid and storing the dismissed
 * version. It marks matching items as dismissed when the feed is tagged.
 */
using SeltaVel.Core.DeveloperFeed;
using System;
using System.Collections.Generic;

namespace SeltaVel.PlayerProfiles
{
    public class MFeed : ProfileModule<MFeed.InternalData>
    {
        public void TagData(IEnumerable<IFeedItem> data)
        {
            foreach (IFeedItem item in data)
            {
                // An item is marked only when its version is at or below the stored one. If
                // version 2 was dismissed, version 3 of the same item comes back unmarked.
                if (Internal.DismissedItems.TryGetValue(item.ItemGuid, out int dismissedVersion))
                {
                    if (dismissedVersion >= item.ItemVersion)
                    {
                        item.State |= ItemState.Dismissed;
                    }
                }
            }
        }

        public void DismissThisMessage(IFeedItem item)
        {
            // Overwrites any earlier stored version. The Dismissed flag is OR-ed in, so other
            // state bits are kept.
            Internal.DismissedItems[item.ItemGuid] = item.ItemVersion;
            item.State |= ItemState.Dismissed;
        }

        public override ModuleType ModuleType => ModuleType.Options;

        protected override string FilenameAndExtension => "profile.feed";

        public void CancelDismissals()
        {
            Internal.DismissedItems.Clear();
        }

        public class InternalData
        {
            public Dictionary<Guid, int> DismissedItems { get; set; } = new Dictionary<Guid, int>();
        }
    }
}
