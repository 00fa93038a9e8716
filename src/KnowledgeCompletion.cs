using System;

namespace SeltaVel.PlayerProfiles
{
    /// <summary>
    /// VersionCompleted is a public field and stays 0 until set.
    /// </summary>
    public class KnowledgeCompletion
    {
        /// <summary>
        /// Used for a guid based marker.
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// Can be used to store versions that have been completed.
        /// </summary>
        public int VersionCompleted;
    }
}
