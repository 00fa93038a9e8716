/*
 * Keeps the options that apply across all player profiles and saves them as JSON in Options.dat
 * under the permanent root directory. OmnipresentOptions holds the data and answers three
 * questions. Is a given map the one last generated for this game version? Is a version newer than
 * the last update notice? Does the player have no default profile yet? OmnipresentOptionsManager
 * is a single instance, created when first needed, that loads the file on first access. It
 * rewrites the whole file whenever a map is generated or update notices are shown.
 */
using System;
using System.IO;
using SeltaVel.Core;
using SeltaVel.Core.ChangeControl;
using SeltaVel.Core.Constants;
using SeltaVel.Core.Logger;
using SeltaVel.Localisation;
using Newtonsoft.Json;

namespace SeltaVel.PlayerProfiles
{
    public class OmnipresentOptions
    {
        /// <summary>
        /// A fresh Guid is drawn for every new instance, including the one the manager creates
        /// before loading; when the file holds a value, that value replaces it.
        /// </summary>
        public Guid UniqueUserId { get; set; } = Guid.NewGuid ();

        public string DefaultProfile { get; set; } = "";
        public string MapGuid { get; set; } = "44334e6e-c3ea-4e4f-9f2a-bb3d4f6e0e9d";
        public string MapVersionGuid { get; set; } = "";
        public string GameVersionStringForMap { get; set; } = "";
        public string ContentFolderOverride { get; set; } = "NA";
        public Language Language { get; set; } = Language.English;
        public V LastGameVersionForUpdateNotice { get; set; } = new V (0, 0, 0);

        /// <summary>
        /// True only when the stored game version string, map guid and map version guid all equal
        /// the current game version and the given arguments. Any mismatch gives false; the checks
        /// run in that order.
        /// </summary>
        public bool IsThisMapDefinitelyLoaded (string map, string version)
        {
            var res = true;

            if (GameVersionStringForMap != Get.Game.VersionString)
            {
                res = false;
            }
            else if (map != MapGuid)
            {
                res = false;
            }
            else if (version != MapVersionGuid)
            {
                res = false;
            }

            return res;
        }

        public bool IsThisVersionNew (V versionOfInterest)
        {
            // The comparison is strictly greater than, so the version already recorded does not
            // count as new.
            return versionOfInterest.CompareTo (LastGameVersionForUpdateNotice) > 0;
        }

        public bool IsPlayerBrandNew ()
        {
            return DefaultProfile == "";
        }
    }

    public class OmnipresentOptionsManager
    {
        private static OmnipresentOptionsManager _instance = null;

        private OmnipresentOptionsManager ()
        {
            Options = new OmnipresentOptions ();
            LoadOptions ();
        }

        /// <summary>
        /// Created on the first read of Instance, and the constructor also loads the file at that
        /// point.
        /// </summary>
        public static OmnipresentOptionsManager Instance => _instance ?? (_instance = new OmnipresentOptionsManager ());

        public OmnipresentOptions Options { get; private set; }

        public void ReloadForTesting ()
        {
            Options = new OmnipresentOptions ();
            LoadOptions ();
        }

        public string FilePath => Path.Combine (Get.PermanentPaths.RootDir ().ToString (), "Options.dat");

        /// <summary>
        /// A missing file leaves the freshly built defaults in place, and a file that deserialises
        /// to null is replaced with defaults. An exception is logged and not rethrown, which leaves
        /// Options as it was before the read.
        /// </summary>
        private void LoadOptions ()
        {
            var f = FilePath;

            try
            {
                if (File.Exists (f))
                {
                    Options = JsonConvert.DeserializeObject<OmnipresentOptions> (File.ReadAllText (f));
                    Options = Options ?? new OmnipresentOptions ();
                }
            }
            catch (Exception e)
            {
                AdvLogger.LogException ("Unhandled exception in loading omnipresent options", e);
            }
        }

        public void SaveOptions ()
        {
            var f = FilePath;

            try
            {
                // Serialises the whole Options object each time. Write errors are logged and
                // swallowed, so callers cannot tell that the save failed.
                File.WriteAllText (f, JsonConvert.SerializeObject (Options));
            }
            catch (Exception e)
            {
                AdvLogger.LogException ("Unhandled exception in saving omnipresent options", e);
            }
        }

        /// <summary>
        /// When called this method saves the supplied guid as the current map to be saved as, this way
        /// </summary>
        /// <param name="guid"></param>
        public void MapGeneratedPleaseSave (string guid, string versionGuid)
        {
            Options.MapGuid = guid;
            Options.MapVersionGuid = versionGuid;
            // Stamping the current game version ties the saved map to this build, so
            // IsThisMapDefinitelyLoaded reports false once the version string changes.
            Options.GameVersionStringForMap = Get.Game.VersionString;
            SaveOptions ();
        }

        /// <summary>
        /// When called this method marks update notices made as having been recieved for the current version
        /// </summary>
        public void UpdateNoticesMadePleaseSave (V currentVersion)
        {
            Options.LastGameVersionForUpdateNotice = currentVersion;
            SaveOptions ();
        }
    }
}
