/*
 * Holds one profile's modules, at most one per type, in a typed dictionary. Load and SaveAll go
 * through the modules while holding LOCK, each module reading from or writing to the given
 * directory, and SaveAll writes only the modules the filter accepts. The named constructor creates
 * the shared profile-details directory when it is absent and records that case in
 * NewRatherThanLoaded.
 */
using System.IO;
using System.Linq;
using SeltaVel.Core.Collections;
using Constants = SeltaVel.Core.Constants.Get;

namespace SeltaVel.PlayerProfiles
{
    public class PlayerProfile
    {
        public readonly object LOCK = new object();

        private readonly DictionaryOfTypedTypes<IProfileModule> _modules
            = new DictionaryOfTypedTypes<IProfileModule>();

        public readonly bool NewRatherThanLoaded = false;

        public PlayerProfile(string playerName)
        {
            var profileDetailsPath = Constants.ProfilePaths.ProfileDetailsDir().ToString();
            if (!Directory.Exists(profileDetailsPath))
            {
                Directory.CreateDirectory(profileDetailsPath);
                // Set only when the directory had to be created; the parameterless constructor
                // leaves it false.
                NewRatherThanLoaded = true;
            }
        }

        public PlayerProfile()
        {
        }

        public void Load(DirectoryInfo directory)
        {
            lock (LOCK)
            {
                foreach (var module in _modules.Values)
                    module.Load(directory);
            }
        }

        public void SaveAll(DirectoryInfo directory, System.Func<IProfileModule, bool> fnFilter)
        {
            lock (LOCK)
            {
                // Only modules for which fnFilter returns true are saved.
                foreach (var module in _modules.Values.Where(fnFilter))
                    module.Save(directory);
            }
        }

        public void AddModule<T>(T instance) where T : IProfileModule
        {
            _modules.Add(instance);
        }

        public T GetModule<T>() where T : IProfileModule
        {
            return _modules.Get<T>();
        }
    }
}
