using System.Linq;

namespace SeltaVel.Core.Help
{
    public static class Strings
    {
        private const string NotAllowedInFileNames = "<>:\"/\\|?*";

        /// <summary>
        /// Drops the characters that a file or folder name may not hold on any system the game
        /// runs on: control characters and &lt;&gt;:"/\|?*.
        /// </summary>
        public static string CleanStringDirectoryFileName(string name)
        {
            return new string(name.Where(c => c >= ' ' && !NotAllowedInFileNames.Contains(c)).ToArray());
        }
    }
}
