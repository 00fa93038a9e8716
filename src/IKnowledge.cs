/*
 * Knowledge entry contract: Guid identity, integer Version, and a settable SegmentCompleted flag.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    public interface IKnowledge
    {
        Guid Guid { get; }

        int Version { get; }
        bool SegmentCompleted { get; set; }
    }
}
