using System;

namespace SeltaVel.Core.ChangeControl
{
    /// <summary>
    /// A game version, ordered by major, then minor, then build.
    /// </summary>
    public class V : IComparable<V>
    {
        public V(int major, int minor, int build)
        {
            Major = major;
            Minor = minor;
            Build = build;
        }

        // Settable, so that loading a saved version fills the object already in place.
        public int Major { get; set; }
        public int Minor { get; set; }
        public int Build { get; set; }

        public int CompareTo(V other)
        {
            if (other == null)
                return 1;
            if (Major != other.Major)
                return Major.CompareTo(other.Major);
            if (Minor != other.Minor)
                return Minor.CompareTo(other.Minor);
            return Build.CompareTo(other.Build);
        }
    }
}
