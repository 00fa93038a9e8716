using System;
using System.IO;
using SeltaVel.Core.FileSystem;

namespace SeltaVel.Core.Constants.Paths
{
    /// <summary>
    /// The game's data folder, which holds the global options and the player profiles.
    /// </summary>
    public class PermanentPaths
    {
        /// <summary>
        /// A folder under the user's application data unless set to another one, as tests do.
        /// </summary>
        public string Root { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Get.Game.GameName);

        /// <summary>
        /// Creates the folder when it is missing.
        /// </summary>
        public FolderPath RootDir()
        {
            Directory.CreateDirectory(Root);
            return new FolderPath(Root);
        }
    }
}
