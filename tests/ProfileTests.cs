/*
 * Drives the profile manager through player switches, saves and reloads, then checks module
 * values, files on disk, raised events and the console log captured by the base class. Every test
 * first switches to its own player name. Switching reloads the modules that are already held, so a
 * reference taken earlier sees the reloaded values. Two modules are defined here, a status
 * recorder and a name toolbar, to watch load outcomes and toolbar key handling. Event counters are
 * unregistered in finally blocks, and the timing tests sleep in real time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using SeltaVel.Core.DeveloperFeed;
using SeltaVel.Core.Timing;
using SeltaVel.Core.Types;
using SeltaVel.PlayerProfiles._Modules;
using UnityEngine;
using Xunit;

namespace SeltaVel.PlayerProfiles.Tests
{
    public class ProfileTests : ProfileTestBase
    {
        [Fact]
        public void ChangePlayer_ReloadsModulesFromTheNewPlayersFolderAndTellsListeners()
        {
            Profiles.ChangePlayer("alice");
            // Alice's volume is set away from its default of 1 and saved, so the later switch back
            // can prove the value came from her folder.
            Profiles.GetModule<MAudio>().MusicVolume = 0.3f;
            Profiles.SaveAll();
            var changes = 0;
            Action listener = () => changes++;
            // The listener is registered after alice's first load, so only the two switches inside
            // the try block are counted, giving an expected total of 2.
            GameEvents.ProfileChange.RegWithEvent(listener, false);
            try
            {
                Profiles.ChangePlayer("bob");
                // Bob has no saved files, so his audio module falls back to its default volume of
                // 1.
                Assert.Equal(1f, Profiles.GetModule<MAudio>().MusicVolume);
                Profiles.ChangePlayer("alice");
                Assert.Equal(0.3f, Profiles.GetModule<MAudio>().MusicVolume);
                Assert.Equal(2, changes);
            }
            finally
            {
                // Unregistering in finally keeps a failed assertion from leaving the counter
                // attached to the shared event, where later tests would trigger it.
                GameEvents.ProfileChange.UnregWithEvent(listener);
            }

            // Here the profile name and the display name both equal the player name that was
            // passed in.
            Assert.Equal("alice", Profiles.GetProfileName());
            Assert.Equal("alice", Profiles.GetDisplayName());
            Assert.True(Profiles.ProfileValid());
        }

        [Fact]
        public void ChangePlayer_RebuildsMaterialsOnlyForAProfileThatForcesSimpleShaders()
        {
            Profiles.ChangePlayer("simple");
            // Only "simple" is saved with simple shaders forced; "plain" keeps the default.
            Profiles.GetModule<MAdvGraphics>().ForceSimpleShaders = true;
            Profiles.SaveAll();
            var rebuilds = 0;
            Action listener = () => rebuilds++;
            GameEvents.RebuildMaterials.RegWithEvent(listener, false);
            try
            {
                Profiles.ChangePlayer("plain");
                // Switching to a profile that does not force simple shaders raises no rebuild.
                Assert.Equal(0, rebuilds);
                Profiles.ChangePlayer("simple");
                // Switching to "simple" raises exactly one rebuild, and the log records why.
                Assert.Equal(1, rebuilds);
                Assert.Contains("Profile simple desires non PBR shaders", Log);
            }
            finally
            {
                GameEvents.RebuildMaterials.UnregWithEvent(listener);
            }
        }

        /// <summary>
        /// "tempest" passes while "temp" fails, so the check matches the whole name rather than a
        /// "temp" prefix.
        /// </summary>
        [Theory]
        [InlineData("", false)]
        [InlineData("temp", false)]
        [InlineData("tempest", true)]
        public void ProfileValid_RejectsEmptyAndTemp(string name, bool valid)
        {
            Profiles.ChangePlayer(name);
            Assert.Equal(valid, Profiles.ProfileValid());
        }

        [Fact]
        public void GetModule_GivesOneInstancePerTypeAndSaveWritesOnlyWhatTheFilterPicks()
        {
            Profiles.ChangePlayer("filter");
            // Repeated lookups of one type return the same instance.
            Assert.Same(Profiles.GetModule<MAudio>(), Profiles.GetModule<MAudio>());
            Profiles.GetModule<MPersistence>().CampaignSaveSlot = 3;

            // The filter keeps only Options modules, so the sound file is written and the
            // persistence file is not, even though persistence was just changed.
            Profiles.Save(m => m.ModuleType == ModuleType.Options);
            Assert.True(File.Exists(ProfileFile("filter", "profile.sound")));
            Assert.False(File.Exists(ProfileFile("filter", "profile.persistence")));

            // SaveAll writes every module whatever its type, so the persistence file now appears.
            Profiles.SaveAll();
            Assert.True(File.Exists(ProfileFile("filter", "profile.persistence")));
        }

        /// <summary>
        /// A module of the caller's that records how it was loaded.
        /// </summary>
        public class StatusModule : ProfileModule<StatusModule.Data>
        {
            /// <summary>
            /// Set on every load through PostLoad, so the test can see which outcome the last load
            /// had.
            /// </summary>
            public LoadStatus LastStatus;

            /// <summary>
            /// Options type, so a save filtered to options also writes this module.
            /// </summary>
            public override ModuleType ModuleType => ModuleType.Options;

            /// <summary>
            /// The file name inside the player's folder; the test corrupts this file to force a
            /// failed load.
            /// </summary>
            protected override string FilenameAndExtension => "profile.status";

            /// <summary>
            /// Reads and writes go straight to the Internal data object, so the value saved and
            /// loaded is the one in Data.
            /// </summary>
            public int Number
            {
                get => Internal.Number;
                set => Internal.Number = value;
            }

            public override void PostLoad(LoadStatus loadStatus) => LastStatus = loadStatus;

            public class Data
            {
                /// <summary>
                /// The default of 7 is what both a new load and a failed load leave behind.
                /// </summary>
                public int Number = 7;
            }
        }

        [Fact]
        public void Load_GivesNewLoadedOrFailedWithDefaults()
        {
            Profiles.ChangePlayer("status");
            var module = Profiles.GetModule<StatusModule>();
            // There is no file yet, so the load reports New and keeps the Data default.
            Assert.Equal(LoadStatus.New, module.LastStatus);
            Assert.Equal(7, module.Number);

            module.Number = 9;
            Profiles.SaveAll();
            // Switching to the same name still reloads. The module instance is unchanged and now
            // reports Loaded with the saved 9.
            Profiles.ChangePlayer("status");
            Assert.Equal(LoadStatus.Loaded, module.LastStatus);
            Assert.Equal(9, module.Number);

            // Truncated JSON cannot be parsed. The load reports Failed, Number returns to the
            // default 7, and the failure is logged.
            File.WriteAllText(ProfileFile("status", "profile.status"), "{ \"Number\": ");
            Profiles.ChangePlayer("status");
            Assert.Equal(LoadStatus.Failed, module.LastStatus);
            Assert.Equal(7, module.Number);
            Assert.Contains("Tried to load profile module", Log);
        }

        [Fact]
        public void PlayerProfile_IsNewOnlyWhenItsFolderDidNotExist()
        {
            Profiles.ChangePlayer("fresh");
            // ChangePlayer alone has not created the folder, so the first profile reports itself
            // as new. The folder exists afterwards, so the second profile reports loaded.
            Assert.True(new PlayerProfile("fresh").NewRatherThanLoaded);
            Assert.False(new PlayerProfile("fresh").NewRatherThanLoaded);
        }

        [Fact]
        public void OptionModules_KeepTheirValuesAcrossSaveAndChangePlayer()
        {
            Profiles.ChangePlayer("keeper");
            // One non-default value is set in each module so that the round trip covers every
            // options module.
            Profiles.GetModule<MAdvGraphics>().ReflectionProbeType = ReflectionProbeType.Full;
            Profiles.GetModule<MAudio>().SongHashTags = "#calm";
            Profiles.GetModule<MBuild_Ftd>().BuildMouseButtons = enumBuildMouseButtons.RCRemove;
            Profiles.GetModule<MEnvironmentOptions>().Seagulls = 3;
            Profiles.GetModule<MGameplay_Ftd>().SpawnRange = 750f;
            Profiles.GetModule<MGraphicOptions_Ftd>().LootBeamDisplayMode = LootBeamMode.Off;
            Profiles.GetModule<MMultiplayer>().Port = 26000;
            Profiles.GetModule<MPerformance>().LowLodDistance = 900f;
            Profiles.GetModule<MVehicleAutosave>().LatestSlotsToPreserve = 9;
            Profiles.GetModule<MVehicleInfo>().Drag = true;
            Profiles.GetModule<MViewAndControl>().Fov = 80f;
            Profiles.GetModule<MFtdWorkshops>().BlueprintTagsList.Add("boat");
            Profiles.GetModule<PlayerProfileOptionsBuildMode>().HoldToBuildSpeed = 5f;
            var ui = Profiles.GetModule<MUi>();
            ui.IconParameters.BorderColor = new Rgba(1, 2, 3, 4);
            ui.IconParameters.Button.CurrentChoice = Guid.Parse("11111111-2222-3333-4444-555555555555");
            ui.BackgroundModes = UiBackgroundMode.PersonalOnly;
            // The screen the UI position is stored against.
            var screen = new ScreenInfo(42, 1366, 768, 20);
            Profiles.GetModule<MUiSizing>().SetPosition(screen, new Vector4(0.123456f, 0.5f, 0.25f, 0.75f));
            Profiles.GetModule<MPersistence>().DesignerDefaultConstructableName = "Ark";
            Profiles.SaveAll();

            Profiles.ChangePlayer("other");
            // "other" has no saved files, so it shows the defaults: probe Off, field of view 65
            // and no stored position for this screen.
            Assert.Equal(ReflectionProbeType.Off, Profiles.GetModule<MAdvGraphics>().ReflectionProbeType);
            Assert.Equal(65f, Profiles.GetModule<MViewAndControl>().Fov);
            Assert.False(Profiles.GetModule<MUiSizing>().GetPosition(screen, out _));
            Profiles.ChangePlayer("keeper");

            // The earlier references, such as ui, are still valid after the switch because modules
            // are reloaded in place.
            Assert.Equal(ReflectionProbeType.Full, Profiles.GetModule<MAdvGraphics>().ReflectionProbeType);
            Assert.Equal("#calm", Profiles.GetModule<MAudio>().SongHashTags);
            Assert.Equal(enumBuildMouseButtons.RCRemove, Profiles.GetModule<MBuild_Ftd>().BuildMouseButtons);
            Assert.Equal(3, Profiles.GetModule<MEnvironmentOptions>().Seagulls);
            Assert.Equal(750f, Profiles.GetModule<MGameplay_Ftd>().SpawnRange);
            Assert.Equal(LootBeamMode.Off, Profiles.GetModule<MGraphicOptions_Ftd>().LootBeamDisplayMode);
            Assert.Equal(26000, Profiles.GetModule<MMultiplayer>().Port);
            Assert.Equal(900f, Profiles.GetModule<MPerformance>().LowLodDistance);
            Assert.Equal(9, Profiles.GetModule<MVehicleAutosave>().LatestSlotsToPreserve);
            Assert.True(Profiles.GetModule<MVehicleInfo>().Drag);
            Assert.Equal(80f, Profiles.GetModule<MViewAndControl>().Fov);
            Assert.Equal(new[] { "boat" }, Profiles.GetModule<MFtdWorkshops>().BlueprintTagsList);
            Assert.Equal(5f, Profiles.GetModule<PlayerProfileOptionsBuildMode>().HoldToBuildSpeed);
            Assert.Equal(new Rgba(1, 2, 3, 4), ui.IconParameters.BorderColor);
            // The choice is written through CurrentChoice and read back through GetCurrentChoice.
            Assert.Equal(Guid.Parse("11111111-2222-3333-4444-555555555555"), ui.IconParameters.Button.GetCurrentChoice());
            Assert.Equal(UiBackgroundMode.PersonalOnly, ui.BackgroundModes);
            // The position is still found for a screen that shares the first and last arguments
            // (42 and 20) but has a different width and height.
            Assert.True(Profiles.GetModule<MUiSizing>().GetPosition(new ScreenInfo(42, 1400, 800, 20), out var rect));
            // The stored 0.123456 comes back as 0.1235, rounded to four decimals, while 0.75 is
            // unchanged.
            Assert.Equal(0.1235f, rect.x);
            Assert.Equal(0.75f, rect.w);
            Assert.Equal("Ark", Profiles.GetModule<MPersistence>().DesignerDefaultConstructableName);
        }

        [Fact]
        public void OptionRules_ClampSwitchAndRaiseAsTheirSettersSay()
        {
            Profiles.ChangePlayer("rules");
            var shadowChanges = 0;
            Action listener = () => shadowChanges++;
            GameEvents.ShadowsSettingRedefined.RegWithEvent(listener, false);
            // Setting ExtraShadows raises the shadows event once.
            Profiles.GetModule<MAdvGraphics>().ExtraShadows = true;
            GameEvents.ShadowsSettingRedefined.UnregWithEvent(listener);
            Assert.Equal(1, shadowChanges);

            var environment = Profiles.GetModule<MEnvironmentOptions>();
            // FixedTime is clamped to the range 0 to 24: 30 becomes 24 and -1 becomes 0.
            environment.FixedTime = 30f;
            Assert.Equal(24f, environment.FixedTime);
            environment.FixedTime = -1f;
            Assert.Equal(0f, environment.FixedTime);

            var performance = Profiles.GetModule<MPerformance>();
            // The minimum FPS is clamped to the range 5 to 50, and Unity's maximumDeltaTime
            // follows as its reciprocal, for example 100 becomes 50 and gives 0.02.
            performance.DesiredMinimumFPS = 100f;
            Assert.Equal(50f, performance.DesiredMinimumFPS);
            Assert.Equal(1f / 50f, Time.maximumDeltaTime);
            performance.DesiredMinimumFPS = 1f;
            Assert.Equal(5f, performance.DesiredMinimumFPS);
            Assert.Equal(1f / 5f, Time.maximumDeltaTime);

            var graphics = Profiles.GetModule<MGraphicOptions_Ftd>();
            // Each toggle flips the state from false to true and back, returns the new value and
            // plays a beep.
            Assert.True(graphics.ToggleResourceView());
            Assert.False(graphics.ToggleResourceView());
            // Splitting on the beep text and subtracting one counts its occurrences: two beeps
            // give three pieces, so the result is 2.
            Assert.Equal(2, Log.Split("[sound] beep").Length - 1);

            var build = Profiles.GetModule<MBuild_Ftd>();
            build.ShowErase = false;
            build.ShowRename = false;
            // EnableAll turns the cleared build flags back on.
            build.EnableAll();
            Assert.True(build.ShowErase);
            Assert.True(build.ShowRename);
        }

        [Fact]
        public void SaveReadableJson_SwitchesHowLaterSavesAreWritten_AlsoAfterALoad()
        {
            Profiles.ChangePlayer("json");
            var gameplay = Profiles.GetModule<MGameplay_Ftd>();
            gameplay.SaveReadableJson = true;
            Profiles.SaveAll();
            // A readable save spreads the JSON over several lines, while a compact save has no
            // newline.
            Assert.Contains("\n", File.ReadAllText(ProfileFile("json", "profile.gameplay")));

            gameplay.SaveReadableJson = false;
            Profiles.SaveAll();
            Assert.DoesNotContain("\n", File.ReadAllText(ProfileFile("json", "profile.gameplay")));

            // A file written by hand with the flag set shows that loading applies the setting to
            // later saves, not only the setter.
            File.WriteAllText(ProfileFile("json", "profile.gameplay"), "{ \"SaveReadableJson\": true }");
            Profiles.ChangePlayer("json");
            Profiles.SaveAll();
            Assert.Contains("\n", File.ReadAllText(ProfileFile("json", "profile.gameplay")));
        }

        [Fact]
        public void ViewAndControlFactors_LapseAfterAFifthOfASecond()
        {
            Profiles.ChangePlayer("view");
            var view = Profiles.GetModule<MViewAndControl>();
            view.MouseSpeedX = 0.2f;
            view.SetMouseSpeedFactor(0.5f);
            view.SetFovFactor(2f);
            // The factors multiply the base values: 0.2 × 0.5 = 0.1 for mouse speed, and 65 × 2 =
            // 130 for field of view.
            Assert.Equal(0.1f, view.GetMouseSpeed().x);
            Assert.Equal(130f, view.GetFov());

            // Waiting 300 ms, longer than a fifth of a second, lets both factors lapse back to 1.
            Thread.Sleep(300);
            Assert.Equal(0.2f, view.GetMouseSpeed().x);
            Assert.Equal(1f, view.GetFovFactor());
            Assert.Equal(65f, view.GetFov());
        }

        [Fact]
        public void UiResetsAndPersistenceNames()
        {
            Profiles.ChangePlayer("ui");
            var ui = Profiles.GetModule<MUi>();
            ui.IconParameters.FillColor = new Rgba(9, 9, 9, 9);
            ui.UiOverrides.FontSize = 30;
            // The reset restores the icon fill colour (0, 0, 0, 153) and the font size of 20.
            ui.ResetIconsAndOverrides();
            Assert.Equal(new Rgba(0, 0, 0, 153), ui.IconParameters.FillColor);
            Assert.Equal(20, ui.UiOverrides.FontSize);

            var sizing = Profiles.GetModule<MUiSizing>();
            var screen = new ScreenInfo(1, 20);
            sizing.SetPosition(screen, new Vector4(1, 2, 3, 4));
            // Clearing the cache drops the stored position. The lookup then fails, and the output
            // rect stays all zero.
            sizing.ClearCache();
            Assert.False(sizing.GetPosition(screen, out var rect));
            Assert.Equal(0f, rect.z);

            var persistence = Profiles.GetModule<MPersistence>();
            // ':' and '?' are stripped and the call succeeds, so "My:Ship?" is stored as "MyShip".
            Assert.True(persistence.SetDesignerDefaultConstructableName("My:Ship?"));
            Assert.Equal("MyShip", persistence.DesignerDefaultConstructableName);
            // A name containing '|' is refused, and the stored name stays "MyShip".
            Assert.False(persistence.SetDesignerDefaultConstructableName("My|Ship"));
            // "My*Ship" still counts as the stored default "MyShip".
            Assert.True(persistence.IsDefaultDesignerSpawn("My*Ship"));
            // After wiping, even the exact stored name no longer matches.
            persistence.WipeDesignerDefaultConstruct();
            Assert.False(persistence.IsDefaultDesignerSpawn("MyShip"));
        }

        private class FeedItem : IFeedItem
        {
            /// <summary>
            /// Each item gets its own Guid, which is how dismissals are matched.
            /// </summary>
            public Guid ItemGuid { get; } = Guid.NewGuid();
            public int ItemVersion { get; set; }
            public ItemState State { get; set; }
        }

        [Fact]
        public void Feed_DismissesUpToTheDismissedVersionAndShowsNewerOnesAgain()
        {
            Profiles.ChangePlayer("feed");
            var feed = Profiles.GetModule<MFeed>();
            var item = new FeedItem { ItemVersion = 2 };
            // Version 2 of this item is dismissed and saved, and the reload proves that the
            // dismissal persists.
            feed.DismissThisMessage(item);
            Profiles.SaveAll();
            Profiles.ChangePlayer("feed");

            var same = new[] { item, new FeedItem() };
            // State is reset before each tagging so the assertion reflects only that call.
            item.State = 0;
            feed.TagData(same);
            Assert.Equal(ItemState.Dismissed, item.State);
            // Only the item whose Guid was dismissed is marked; the other item keeps state 0.
            Assert.Equal((ItemState)0, same[1].State);

            item.State = 0;
            // Version 3 is newer than the dismissed version 2, so the item is shown again.
            item.ItemVersion = 3;
            feed.TagData(same);
            Assert.Equal((ItemState)0, item.State);

            // Version 1 is at or below the dismissed version. Its state still stays 0 after
            // CancelDismissals, which shows that the dismissal record is gone.
            item.ItemVersion = 1;
            feed.CancelDismissals();
            feed.TagData(same);
            Assert.Equal((ItemState)0, item.State);
        }

        private class Knowledge : IKnowledge
        {
            public Guid Guid { get; set; }
            public int Version { get; set; }
            public bool SegmentCompleted { get; set; }
        }

        [Fact]
        public void KnowledgeCompletion_KeepsOneRecordPerGuidAndMarksAtMostOnceASecond()
        {
            Profiles.ChangePlayer("knowledge");
            var knowledge = Profiles.GetModule<MKnowledgeCompletion>();
            var guid = Guid.NewGuid();
            knowledge.Add(new KnowledgeCompletion { Guid = guid, VersionCompleted = 1 });
            // A second Add with the same Guid replaces the first, leaving one record with version
            // 2.
            knowledge.Add(new KnowledgeCompletion { Guid = guid, VersionCompleted = 2 });
            Assert.Equal(2, Assert.Single(knowledge.Completions).VersionCompleted);

            var otherGuid = Guid.NewGuid();
            knowledge.Add(new KnowledgeCompletion { Guid = otherGuid, VersionCompleted = 1 });

            var current = new Knowledge { Guid = guid, Version = 2 };
            var outdated = new Knowledge { Guid = otherGuid, Version = 2, SegmentCompleted = true };
            // Current matches completed version 2 and is marked. Outdated was completed only at
            // version 1 against version 2, so it is cleared even though it started true.
            knowledge.SetCompletion(new[] { current, outdated });
            Assert.True(current.SegmentCompleted);
            Assert.False(outdated.SegmentCompleted);

            var late = new Knowledge { Guid = guid, Version = 2 };
            // A call within a second of the previous marking changes nothing. After 1.1 s, the
            // same call marks the item.
            knowledge.SetCompletion(new[] { late });
            Assert.False(late.SegmentCompleted);
            Thread.Sleep(1100);
            knowledge.SetCompletion(new[] { late });
            Assert.True(late.SegmentCompleted);
        }

        [Fact]
        public void Analytics_SavesTheLifetimeButNotTheSessionAndLogsTheEvent()
        {
            Profiles.ChangePlayer("stats");
            // Constructing ExampleOfUsage adds 2 to campaign time and logs it; on a fresh player,
            // both session and lifetime show 2.
            new ExampleOfUsage();
            Assert.Contains("[analytics] CampaignTime session=2 lifetime=2", Log);
            Profiles.SaveAll();

            Profiles.ChangePlayer("stats");
            var time = Profiles.GetModule<MFtdAnalytics>().GetInternalData().CampaignTime;
            // The lifetime of 2 survives the reload, but the session usage is not restored.
            Assert.Equal(2f, time.LifeTime);
            Assert.False(time.UsedInThisSession);
            new ExampleOfUsage();
            // The new session counts 2 again, while the lifetime grows from the loaded 2 to 4.
            Assert.Contains("[analytics] CampaignTime session=2 lifetime=4", Log);
        }

        /// <summary>
        /// The caller's toolbar: items are names, found again by their key, the name's length.
        /// </summary>
        public class NameToolbar : MToolbar_Abstract<int, string>
        {
            /// <summary>
            /// Names are found by their length, so the keys 1, 2 and 3 map to "a", "bb" and "ccc".
            /// </summary>
            public static readonly List<string> Known = new List<string> { "a", "bb", "ccc" };
            public string ToAssign;
            public string Selected;

            protected override string FilenameAndExtension => "profile.toolbar";

            protected override void GetItemsFromKeys()
            {
                // Items are rebuilt from the saved keys after a load. A key with no matching
                // length gives null.
                ToolbarItems = ToolbarKeys.Select(k => Known.FirstOrDefault(n => n.Length == k)).ToArray();
            }

            protected override bool Select(string item)
            {
                Selected = item;
                // The selection is recorded in every case, but only items other than "a" count as
                // selectable.
                return item != "a";
            }

            protected override bool CheckAssign(int i, out string toAssign, out int guidToAssign)
            {
                toAssign = ToAssign;
                // The assigned key is the name's length ("bb" gives 2), and nothing is assigned
                // when ToAssign is null.
                guidToAssign = ToAssign?.Length ?? 0;
                return ToAssign != null;
            }
        }

        [Fact]
        public void Toolbar_AssignsAndSelectsWithSoundsAndRebuildsItemsAfterLoad()
        {
            Profiles.ChangePlayer("toolbar");
            var toolbar = Profiles.GetModule<NameToolbar>();
            toolbar.ToAssign = "bb";
            // Slot 4 receives "bb" with key 2. Slot 5 is left empty because ToAssign is null.
            toolbar.AssignItem(4);
            toolbar.ToAssign = null;
            toolbar.AssignItem(5);
            toolbar.SelectedSlot = 4;
            Profiles.SaveAll();

            Profiles.ChangePlayer("toolbar");
            // After the reload, key 2 in slot 4 is resolved back to "bb".
            Assert.Equal("bb", toolbar.ToolbarItems[4]);
            Assert.True(toolbar.SelectionPossible);
            // The log is cleared so that only the sounds from the two selections below are
            // compared.
            ClearLog();
            toolbar.SelectItem(4);
            Assert.Equal("bb", toolbar.Selected);
            toolbar.SelectItem(5);
            // Selecting the filled slot beeps and selecting the empty slot plays the failure
            // sound. Carriage returns are removed so the comparison does not depend on line
            // endings.
            Assert.Equal("[sound] beep\n[sound] failure\n", Log.Replace("\r", ""));
        }
    }
}
