using System;

namespace SeltaVel.Core.DeveloperFeed
{
    [Flags]
    public enum ItemState
    {
        Dismissed = 1
    }

    /// <summary>
    /// One news item of the developer feed; the feed hands these in.
    /// </summary>
    public interface IFeedItem
    {
        Guid ItemGuid { get; }

        int ItemVersion { get; }

        ItemState State { get; set; }
    }
}
