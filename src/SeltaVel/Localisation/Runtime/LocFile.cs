using SeltaVel.Localisation.Runtime.FileManagers.Files;

namespace SeltaVel.Localisation.Runtime
{
    /// <summary>
    /// A localisation file for English: no translation files ship, so every text is its fallback.
    /// </summary>
    public class LocFile : ILocFile
    {
        public string Get(string key, string fallback, bool exactText = false) => fallback;

        public string Format(string key, string fallback, params object[] args) => string.Format(Get(key, fallback), args);
    }
}
