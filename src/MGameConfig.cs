/*
 * Stores a GameConstantsConfiguration in profile.gameconfig, writing type names for every object,
 * and exposes it as Options; each load ends by calling PostLoadInitiate on it.
 */
using Newtonsoft.Json;

namespace SeltaVel.PlayerProfiles
{
    public class MGameConfig : ProfileModule<GameConstantsConfiguration>
    {
        public GameConstantsConfiguration Options => Internal;

        public override ModuleType ModuleType => ModuleType.PlayerPreferences;

        protected override string FilenameAndExtension => "profile.gameconfig";

        public override void PostLoad(LoadStatus loadStatus)
        {
            Options.PostLoadInitiate();
        }

        protected override TypeNameHandling NameHandlingMethod => TypeNameHandling.All;
    }
}
