using System.IO;
using SeltaVel.Core.FileSystem;
using SeltaVel.Core.Help;

namespace SeltaVel.Core.Constants.Paths
{
    /// <summary>
    /// The current player and the folder that holds that player's profile.
    /// </summary>
    public class ProfilePaths
    {
        public string PlayerName { get; private set; } = "";

        public void ChangePlayerName(string name)
        {
            PlayerName = name;
        }

        /// <summary>
        /// Profiles/&lt;player name&gt; under the data folder, the name cleaned for use as a folder.
        /// </summary>
        public FolderPath ProfileDetailsDir()
        {
            return new FolderPath(Path.Combine(Get.PermanentPaths.RootDir().ToString(), "Profiles",
                Strings.CleanStringDirectoryFileName(PlayerName)));
        }
    }
}
