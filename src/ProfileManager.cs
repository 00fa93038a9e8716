/*
 * Lazily created singleton that owns one PlayerProfile and hands out its modules by type. The
 * first request for a type creates that module and loads it from the current profile directory.
 * ChangePlayer switches the player name that the directory path is built from, reloads the
 * profile, raises a profile-change event and may then request a material rebuild. Saving goes
 * through the profile, with a filter deciding which modules are written. A teardown hook clears
 * the singleton, so the next Instance access builds a fresh manager.
 */
using SeltaVel.Core.Constants;
using SeltaVel.Core.FileSystem;
using SeltaVel.Core.Logger;
using SeltaVel.Core.Timing;
using System;
using System.Collections.Generic;
using System.IO;
using SeltaVel.Core;
using Constants = SeltaVel.Core.Constants;

namespace SeltaVel.PlayerProfiles
{
    /// <summary>
    /// The high level profile manager is used to handle interactions with various profile modules that store play data.
    /// </summary>
    public class ProfileManager : IProfileManager
    {
        private readonly PlayerProfile CurrentProfile = new PlayerProfile();

        private readonly List<Type> _moduleTypesPresent = new List<Type>();

        private static ProfileManager _instance = null;

        /// <summary>
        /// True once Instance has been read and until teardown; reading IsActive does not create
        /// the manager.
        /// </summary>
        public static bool IsActive => _instance != null;

        public static IProfileManager Instance => _instance ?? (_instance = new ProfileManager());

        private ProfileManager()
        {
            // Registering TearDown lets that teardown phase null the singleton, so the next
            // Instance access creates a new manager.
            TestTearDown.RegisterForSingletonTeardown(TeardownPhase.TriggerAfterMainRun, TearDown);
        }

        public T GetModule<T>() where T : IProfileModule
        {
            // The profile's LOCK covers both lookup and creation, so two callers asking for a
            // missing module get the same instance rather than adding it twice.
            lock (CurrentProfile.LOCK)
            {
                var m = CurrentProfile.GetModule<T>();
                if (m == null)
                    m = AddThisModuleToProfiles<T>();
                return m;
            }
        }

        private void TearDown()
        {
            _instance = null;
        }


        /// <summary>
        /// Built fresh on each access from the current player path, so it follows ChangePlayer
        /// without any caching.
        /// </summary>
        public DirectoryInfo ProfileDetailsDirectory
            => new DirectoryInfo(Constants.Get.ProfilePaths.ProfileDetailsDir().ToString());

        public void ChangePlayer(string name)
        {
            // The name must change first: ProfileDetailsDirectory derives from it, so the load
            // below reads the new player's folder.
            Constants.Get.ProfilePaths.ChangePlayerName(name);


            CurrentProfile.Load(ProfileDetailsDirectory);

            // Raised after the load, so listeners observe the new player's data.
            new GameEvents().__ProfileChange();

            // Fetching the module may create and load it if the newly loaded profile has none.
            var graphics = GetModule<MAdvGraphics>();

            if (graphics.ForceSimpleShaders)
            {
                AdvLogger.LogEvent($"Profile {name} desires non PBR shaders so rebuilding all materials");
                new GameEvents().__RebuildMaterials();
            }
        }

        public void SaveAll()
        {
            CurrentProfile.SaveAll(ProfileDetailsDirectory, t => true);
        }

        public void Save(Func<IProfileModule, bool> fnFilter)
        {
            CurrentProfile.SaveAll(ProfileDetailsDirectory, fnFilter);
        }

        public string GetProfileName()
        {
            return Constants.Get.ProfilePaths.PlayerName;
        }

        public bool ProfileValid()
        {
            var playerName = Constants.Get.ProfilePaths.PlayerName;
            // A profile is invalid when the name is null, empty, or exactly "temp"
            // (case-sensitive).
            return !string.IsNullOrEmpty(playerName) && playerName != "temp";
        }

        /// <summary>
        /// Returns the same raw player name as GetProfileName.
        /// </summary>
        public string GetDisplayName()
        {
            return Constants.Get.ProfilePaths.PlayerName;
        }

        private T AddThisModuleToProfiles<T>() where T : IProfileModule
        {
            _moduleTypesPresent.Add(typeof(T));
            var mod = CreateAndAddModule<T>();
            // The module is already added to the profile when its Load runs.
            mod.Load(ProfileDetailsDirectory);
            return mod;
        }

        private T CreateAndAddModule<T>() where T : IProfileModule
        {
            // Activator.CreateInstance needs a public parameterless constructor on T, or it throws
            // at run time.
            var newModule = (T)Activator.CreateInstance(typeof(T));
            CurrentProfile.AddModule(newModule);
            return newModule;
        }
    }
}
