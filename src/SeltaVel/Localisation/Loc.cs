using SeltaVel.Localisation.Runtime;
using SeltaVel.Localisation.Runtime.FileManagers.Files;

namespace SeltaVel.Localisation
{
    public enum Language
    {
        English
    }

    /// <summary>
    /// Gives the localisation file of each part of the game, by name.
    /// </summary>
    public static class Loc
    {
        public static ILocFile GetFile(string name) => new LocFile();
    }
}
