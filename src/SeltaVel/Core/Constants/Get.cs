/*
 * Holds the game's name and version as constants, plus one shared instance each of the data-folder
 * paths and the current player's profile paths; the profile folder is built under the data
 * folder's Root.
 */
using SeltaVel.Core.Constants.Paths;

namespace SeltaVel.Core.Constants
{
    /// <summary>
    /// The game's fixed facts and its folders.
    /// </summary>
    public static class Get
    {
        public static class Game
        {
            public const string GameName = "SeltaVel Sandbox";

            public const string VersionString = "1.0.0";
        }

        public static ProfilePaths ProfilePaths { get; } = new ProfilePaths();

        public static PermanentPaths PermanentPaths { get; } = new PermanentPaths();
    }
}
