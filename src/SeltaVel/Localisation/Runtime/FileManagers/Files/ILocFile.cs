namespace SeltaVel.Localisation.Runtime.FileManagers.Files
{
    /// <summary>
    /// The texts of one part of the game, by key, with the English text as fallback.
    /// </summary>
    public interface ILocFile
    {
        string Get(string key, string fallback, bool exactText = false);

        /// <summary>
        /// The text with {0}, {1} .. filled from args.
        /// </summary>
        string Format(string key, string fallback, params object[] args);
    }
}
