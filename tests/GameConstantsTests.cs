/*
 * Checks the game-constants attributes, how configurations combine, and how configurations persist
 * in player profiles and in the global options file. A GameConstantsConfiguration hands back one
 * cached attribute per type from GetAttribute. ModifyWith takes values from another configuration
 * attribute by attribute and marks on the source's attributes whether each change was applied. The
 * MGameConfig profile module saves its options with each profile and reloads them on ChangePlayer.
 * ConfigurableConstantsNow rebuilds its final constants from an initial configuration plus
 * modifier sources on a profile change and on the universe and instance change events. Broken
 * files are expected to fall back to defaults and log a message.
 */
using System;
using System.IO;
using System.Linq;
using SeltaVel.Core.ChangeControl;
using SeltaVel.Core.Constants;
using SeltaVel.Core.Timing;
using SeltaVel.Localisation;
using Xunit;

namespace SeltaVel.PlayerProfiles.Tests
{
    public class GameConstantsTests : ProfileTestBase
    {
        /// <summary>
        /// The eleven concrete attribute types checked by the first test; each is created through
        /// its parameterless constructor.
        /// </summary>
        private static readonly Type[] AttributeTypes =
        {
            typeof(AirDragFactorAttribute), typeof(ApsSpeedFactorAttribute), typeof(AutomaticDetectionAccuracyAttribute),
            typeof(BuoyancyFactorAttribute), typeof(CramSpeedFactorAttribute), typeof(DamageFactorAttribute),
            typeof(MassFactorAttribute), typeof(MissileThrustFactorAttribute), typeof(PropulsionForceFactorAttribute),
            typeof(RawResourceStoragePerVolumeAttribute), typeof(WaterDragFactorAttribute)
        };

        [Fact]
        public void Attributes_GiveTheirDefaultRangeAndTexts_AndResetToTheirDefault()
        {
            foreach (var type in AttributeTypes)
            {
                // Activator needs a public parameterless constructor on each type. A fresh
                // attribute holds its starting value, which lies within its own range, and it
                // carries its own name and description instead of the placeholder texts.
                var attribute = (GameConfigAttribute)Activator.CreateInstance(type);
                Assert.InRange(attribute.StartingValue, attribute.MinimumValue, attribute.MaximumValue);
                Assert.Equal(attribute.StartingValue, attribute.Value);
                Assert.NotEqual("Unnamed attribute", attribute.Name);
                Assert.NotEqual("Unwritten Description", attribute.Description);
            }

            // GetValue on a fresh configuration gives the storage default of 500. Repeated
            // GetAttribute calls for one type return the same object.
            var config = new GameConstantsConfiguration();
            Assert.Equal(500f, config.GetValue<RawResourceStoragePerVolumeAttribute>());
            var storage = config.GetAttribute<RawResourceStoragePerVolumeAttribute>();
            Assert.Equal(("Resource storage per volume", 100f, 10000f, 100f),
                (storage.Name, storage.MinimumValue, storage.MaximumValue, storage.Increment));
            Assert.Same(storage, config.GetAttribute<RawResourceStoragePerVolumeAttribute>());

            // DeepCopy is taken while the value is 800 and marked modified. Resetting the original
            // afterwards restores 500 and clears Modified, but the copy keeps 800, the flag and
            // the fixed texts and range, so the copy's attribute is a separate object.
            storage.Value = 800f;
            storage.Modified = true;
            var copy = config.DeepCopy();
            storage.ResetToDefault();
            Assert.Equal((500f, false), (storage.Value, storage.Modified));
            var copied = copy.GetAttribute<RawResourceStoragePerVolumeAttribute>();
            Assert.Equal((800f, true, "Resource storage per volume", 100f), (copied.Value, copied.Modified, copied.Name, copied.Increment));
        }

        /// <summary>
        /// Builds a configuration holding one attribute of type T, set to value and marked
        /// modified. When given, also adjusts that attribute further, as the blocking test does
        /// with BlockModification.
        /// </summary>
        private static GameConstantsConfiguration Modified<T>(float value, Action<GameConfigAttribute> also = null)
            where T : GameConfigAttribute
        {
            var config = new GameConstantsConfiguration();
            var attribute = config.GetAttribute<T>();
            attribute.Value = value;
            attribute.Modified = true;
            also?.Invoke(attribute);
            return config;
        }

        [Fact]
        public void ModifyWith_TakesAllowedModifiedValuesAndRecordsWhetherTheyApplied()
        {
            // Our side has mass, damage (with modification disallowed), buoyancy and air drag. The
            // other side below differs from it in each way ModifyWith distinguishes.
            var ours = new GameConstantsConfiguration();
            ours.GetAttribute<MassFactorAttribute>();
            ours.GetAttribute<DamageFactorAttribute>().AllowModification = false;
            ours.GetAttribute<BuoyancyFactorAttribute>();
            ours.GetAttribute<AirDragFactorAttribute>();

            // Theirs has mass 2 modified, damage 3 modified, buoyancy 5 left unmodified, air drag
            // 0.4005 modified, cram speed only flagged modified, and aps speed created but
            // untouched.
            var theirs = Modified<MassFactorAttribute>(2f);
            theirs.GetAttribute<DamageFactorAttribute>().Value = 3f;
            theirs.GetAttribute<DamageFactorAttribute>().Modified = true;
            theirs.GetAttribute<BuoyancyFactorAttribute>().Value = 5f;
            theirs.GetAttribute<AirDragFactorAttribute>().Value = 0.4005f;
            theirs.GetAttribute<AirDragFactorAttribute>().Modified = true;
            theirs.GetAttribute<CramSpeedFactorAttribute>().Modified = true;
            theirs.GetAttribute<ApsSpeedFactorAttribute>();

            ours.ModifyWith(theirs);

            // Mass takes 2 and is recorded as applied. Damage keeps 1 because our side disallows
            // changes. Buoyancy keeps its 1.25 because theirs was not flagged modified. Air drag
            // stays at 0.4 and is recorded as not applied, though theirs is only 0.0005 away.
            Assert.Equal(2f, ours.GetValue<MassFactorAttribute>());
            Assert.True(theirs.GetAttribute<MassFactorAttribute>().ModificationWasApplied);
            Assert.Equal(1f, ours.GetValue<DamageFactorAttribute>());
            Assert.False(theirs.GetAttribute<DamageFactorAttribute>().ModificationWasApplied);
            Assert.Equal(1.25f, ours.GetValue<BuoyancyFactorAttribute>());
            Assert.Equal(0.4f, ours.GetValue<AirDragFactorAttribute>());
            Assert.False(theirs.GetAttribute<AirDragFactorAttribute>().ModificationWasApplied);
            // A modified attribute missing on our side is adopted as the very same object rather
            // than a copy, while an unmodified one is not added at all.
            Assert.Same(theirs.GetAttribute<CramSpeedFactorAttribute>(), ours.GetAttribute<CramSpeedFactorAttribute>());
            Assert.DoesNotContain(ours.AttributeDictionary.KeyValuePairs, p => p.Key == typeof(ApsSpeedFactorAttribute));
            // After the merge only the source configuration reports an override, even though ours
            // now holds the shared cram-speed object flagged modified.
            Assert.True(theirs.AnythingBeingOverriden());
            Assert.False(ours.AnythingBeingOverriden());
        }

        [Fact]
        public void ModifyWith_AnEarlierStagesBlockStopsLaterStages()
        {
            // A stage that sets BlockModification stops a later stage from changing that
            // attribute: the first stage's 2 stays, and the later 3 is marked not applied.
            var ours = new GameConstantsConfiguration();
            ours.GetAttribute<MassFactorAttribute>();
            ours.ModifyWith(Modified<MassFactorAttribute>(2f, a => a.BlockModification = true));
            var later = Modified<MassFactorAttribute>(3f);
            ours.ModifyWith(later);

            Assert.Equal(2f, ours.GetValue<MassFactorAttribute>());
            Assert.False(later.GetAttribute<MassFactorAttribute>().ModificationWasApplied);
        }

        [Fact]
        public void GameConfig_SavesAndLoadsEveryAttributeWithItsType_AndABrokenFileGivesDefaults()
        {
            // Saving and then switching to the same player again reloads from disk, which gives a
            // new options object.
            Profiles.ChangePlayer("config");
            var options = Profiles.GetModule<MGameConfig>().Options;
            var drag = (AirDragFactorAttribute)options.GetAttribute<AirDragFactorAttribute>();
            drag.Value = 0.8f;
            drag.Modified = true;
            // ExtraField belongs to the concrete air-drag type, so it can only come back if the
            // saved data records that type; the IsType check below confirms the concrete type is
            // restored.
            drag.ExtraField = "kept";
            options.GetAttribute<MassFactorAttribute>().BlockModification = true;
            Profiles.SaveAll();

            Profiles.ChangePlayer("config");
            var loaded = Profiles.GetModule<MGameConfig>().Options;
            Assert.NotSame(options, loaded);
            var loadedDrag = Assert.IsType<AirDragFactorAttribute>(loaded.GetAttribute<AirDragFactorAttribute>());
            // StartingValue 0.4 comes back alongside the value 0.8, and only the two attributes
            // touched here are saved.
            Assert.Equal((0.8f, true, "kept", 0.4f), (loadedDrag.Value, loadedDrag.Modified, loadedDrag.ExtraField, loadedDrag.StartingValue));
            Assert.True(loaded.GetAttribute<MassFactorAttribute>().BlockModification);
            Assert.Equal(2, loaded.AttributeDictionary.Values.Count());

            // A file cut off mid-array makes the next load fall back to empty options, and the
            // failure is logged with the module name.
            File.WriteAllText(ProfileFile("config", "profile.gameconfig"), "{ \"AttributeDictionary\": [");
            Profiles.ChangePlayer("config");
            Assert.Empty(Profiles.GetModule<MGameConfig>().Options.AttributeDictionary.Values);
            Assert.Contains("MGameConfig", Log);
        }

        /// <summary>
        /// Sets up the shared ConfigurableConstantsNow instance. Its base configuration holds
        /// default mass and damage, and its modifiers are a null entry followed by the current
        /// profile's options. The lambda looks the module up each time it runs, so every rebuild
        /// reads whichever profile is loaded then.
        /// </summary>
        private static ConfigurableConstantsNow ConstantsFromTheProfile()
        {
            var constants = ConfigurableConstantsNow.Instance;
            constants.InitialConfigurationCreator = () =>
            {
                var initial = new GameConstantsConfiguration();
                initial.GetAttribute<MassFactorAttribute>();
                initial.GetAttribute<DamageFactorAttribute>();
                return initial;
            };
            constants.ConfigurationModifiers.Add(null);
            constants.ConfigurationModifiers.Add(() => Profiles.GetModule<MGameConfig>().Options);
            return constants;
        }

        [Fact]
        public void FinalConstants_FollowTheProfileOnEveryChange_InPlace()
        {
            // The heavy profile is saved with mass 2, while light keeps the default of 1.
            Profiles.ChangePlayer("heavy");
            var heavy = Profiles.GetModule<MGameConfig>().Options.GetAttribute<MassFactorAttribute>();
            heavy.Value = 2f;
            heavy.Modified = true;
            Profiles.SaveAll();
            Profiles.ChangePlayer("light");

            // The constants are set up while light is loaded; switching to heavy then fills in
            // mass 2 and logs the insertion.
            var constants = ConstantsFromTheProfile();
            Profiles.ChangePlayer("heavy");
            var held = constants.FinalConstants.GetAttribute<MassFactorAttribute>();
            Assert.Equal(2f, held.Value);
            Assert.Contains("Did not find attribute SeltaVel.PlayerProfiles.MassFactorAttribute so putting in the value of 2", Log);

            // Switching back to light changes the held mass object in place to 1, so code that
            // keeps a reference sees the new value.
            Profiles.ChangePlayer("light");
            Assert.Equal(1f, held.Value);
            Assert.Same(held, constants.FinalConstants.GetAttribute<MassFactorAttribute>());
            Assert.Contains("Updating attribute SeltaVel.PlayerProfiles.MassFactorAttribute from 2 to 1", Log);

            // Options changed without a profile switch reach the final constants when
            // UniverseChange or InstanceChange is raised: damage is 4 after the first and 5 after
            // the second, with the Modified flag set earlier still in force.
            Profiles.GetModule<MGameConfig>().Options.GetAttribute<DamageFactorAttribute>().Value = 4f;
            Profiles.GetModule<MGameConfig>().Options.GetAttribute<DamageFactorAttribute>().Modified = true;
            GameEvents.UniverseChange.Raise();
            Assert.Equal(4f, constants.FinalConstants.GetValue<DamageFactorAttribute>());
            Profiles.GetModule<MGameConfig>().Options.GetAttribute<DamageFactorAttribute>().Value = 5f;
            GameEvents.InstanceChange.Raise();
            Assert.Equal(5f, constants.FinalConstants.GetValue<DamageFactorAttribute>());
        }

        [Fact]
        public void GlobalOptions_SurviveSavingAndReloading_AndAMissingOrBrokenFileGivesDefaults()
        {
            // The global options manager is one shared instance, and ReloadForTesting reads its
            // file again. At the start of this test the player counts as brand new and no map
            // counts as loaded.
            var manager = OmnipresentOptionsManager.Instance;
            manager.ReloadForTesting();
            Assert.True(manager.Options.IsPlayerBrandNew());
            Assert.False(manager.Options.IsThisMapDefinitelyLoaded("map", "v1"));

            // Each PleaseSave call records its fact; SaveOptions writes the file, and the reload
            // checks what was stored.
            manager.MapGeneratedPleaseSave("map", "v1");
            manager.UpdateNoticesMadePleaseSave(new V(1, 2, 3));
            manager.Options.DefaultProfile = "alice";
            manager.Options.Language = Language.English;
            manager.SaveOptions();
            manager.ReloadForTesting();

            // The options file sits under the test root as Options.dat.
            Assert.Equal(Path.Combine(Root, "Options.dat"), manager.FilePath);
            Assert.False(manager.Options.IsPlayerBrandNew());
            // A map counts as loaded only for the version it was generated with.
            Assert.True(manager.Options.IsThisMapDefinitelyLoaded("map", "v1"));
            Assert.False(manager.Options.IsThisMapDefinitelyLoaded("map", "v2"));
            Assert.Equal(Get.Game.VersionString, manager.Options.GameVersionStringForMap);
            // Versions compare part by part as numbers. After noting 1.2.3, that version is not
            // new, 1.2.4 and 1.10.0 are, and 0.99.99 is not, so 10 ranks above 2 and the first
            // part decides before the rest.
            Assert.False(manager.Options.IsThisVersionNew(new V(1, 2, 3)));
            Assert.True(manager.Options.IsThisVersionNew(new V(1, 2, 4)));
            Assert.True(manager.Options.IsThisVersionNew(new V(1, 10, 0)));
            Assert.False(manager.Options.IsThisVersionNew(new V(0, 99, 99)));
            Assert.Equal(Language.English, manager.Options.Language);

            // Unparsable text makes the reload fall back to fresh options and log the failure.
            File.WriteAllText(manager.FilePath, "{ not json");
            manager.ReloadForTesting();
            Assert.True(manager.Options.IsPlayerBrandNew());
            Assert.Contains("Unhandled exception in loading omnipresent options", Log);
        }
    }
}
