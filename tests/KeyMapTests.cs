/*
 * Exercises the profile's key maps: default bindings and their categories, remapping and how
 * bindings are described, backups, saving, reading keys from the stub Input, key injectors, and
 * the eased movement vector. Each test loads the keys player first, and the FtdKeyMap, FsKeyMap
 * and VehicleKeyMap modules are taken from that profile. Tests that press keys on the static Input
 * release them and end the frame in finally, so a failing assertion does not leave keys held for
 * the next test. Sounds and errors are read back from the shared log text.
 */
using System.IO;
using SeltaVel.Core.Timing;
using SeltaVel.PlayerProfiles._Modules._KeyMapping;
using UnityEngine;
using Xunit;

namespace SeltaVel.PlayerProfiles.Tests
{
    public class KeyMapTests : ProfileTestBase
    {
        /// <summary>
        /// Looked up on each access, so after ChangePlayer it returns the newly loaded profile's
        /// map.
        /// </summary>
        private FtdKeyMap Keys => Profiles.GetModule<FtdKeyMap>();

        public KeyMapTests()
        {
            Profiles.ChangePlayer("keys");
        }

        [Fact]
        public void NewProfile_GetsEveryDefaultInItsCategory()
        {
            // A simple description is the modifier followed by the key. A full one is the input's
            // label in double angle brackets, followed by the key in parentheses.
            Assert.Equal("ctrl R", Keys.DescribeKeyInputSimple(KeyInputsFtd.ToggleResourceView));
            Assert.Equal("<<Custom A>> (5)", Profiles.GetModule<VehicleKeyMap>().DescribeKeyInput(KeyInputsForVehicles.AirA));
            // Categories come back in this fixed order, and Jump is listed under Camera. An
            // unknown category gives an empty list rather than an error.
            Assert.Equal(new[] { "In game", "Camera", "Actions", "Build", "Character", "User interface", "Misc", "Developers and translators" },
                Keys.GetAllCategories());
            Assert.Contains(KeyInputsFtd.Jump, Keys.GetInputsInCategory("Camera"));
            Assert.Empty(Keys.GetInputsInCategory("No such category"));

            // The FS map has a single category holding 28 inputs.
            var fs = Profiles.GetModule<FsKeyMap>();
            Assert.Equal("<<W>> (W)", fs.DescribeKeyInput(KeyInputs.W));
            Assert.Equal("<<LogUi>> (shift F1)", fs.DescribeKeyInput(KeyInputs.LogUi));
            Assert.Equal(28, fs.GetInputsInCategory(Assert.Single(fs.GetAllCategories())).Count);
        }

        [Fact]
        public void MapKey_StoresTheKeyAndMarksItAsChangedFromItsDefault()
        {
            // A key given by name is accepted in lower case ('q' becomes Q) and the success sound
            // is logged. A binding that differs from its default is wrapped in <! and !> in the
            // full description.
            Keys.MapKey(KeyInputsFtd.Jump, "q");
            Assert.Contains("[sound] success", Log);
            Assert.Equal("<<Up>> (<!Q!>)", Keys.DescribeKeyInput(KeyInputsFtd.Jump));
            Assert.Equal("Space", Keys.DescribeDefault(KeyInputsFtd.Jump));

            // Modifier and key together give 'shift X'. Mapping Space again matches the default,
            // so the mark disappears.
            Keys.MapKey(KeyInputsFtd.Jump, KeyCode.X, KeyMod.Shift);
            Assert.Equal("shift X", Keys.DescribeKeyInputSimple(KeyInputsFtd.Jump));
            Keys.MapKey(KeyInputsFtd.Jump, KeyCode.Space);
            Assert.Equal("<<Up>> (Space)", Keys.DescribeKeyInput(KeyInputsFtd.Jump));
        }

        [Fact]
        public void MapKey_RejectsUnknownKeysIgnoresEscapeAndDropsASelfModifier()
        {
            // An unknown key name and KeyCode.None each log one failure sound and change nothing.
            // Escape is ignored without any sound, so the binding stays Space.
            Keys.MapKey(KeyInputsFtd.Jump, "NoSuchKey");
            Keys.MapKey(KeyInputsFtd.Jump, KeyCode.None);
            Assert.Equal("[sound] failure\n[sound] failure\n", Log.Replace("\r", ""));
            ClearLog();
            Keys.MapKey(KeyInputsFtd.Jump, KeyCode.Escape);
            Assert.Equal("", Log);
            Assert.Equal("Space", Keys.DescribeKeyInputSimple(KeyInputsFtd.Jump));

            // A modifier that is the key itself is dropped: right control with Ctrl, left shift
            // with Shift and right alt with Alt all end with no modifier. A different modifier,
            // such as Ctrl on left alt, is kept.
            Keys.MapKey(KeyInputsFtd.Jump, KeyCode.RightControl, KeyMod.Ctrl);
            Assert.Equal(KeyMod.None, Keys.GetKeyDef(KeyInputsFtd.Jump).Mod);
            Keys.MapKey(KeyInputsFtd.Jump, KeyCode.LeftShift, KeyMod.Shift);
            Assert.Equal(KeyMod.None, Keys.GetKeyDef(KeyInputsFtd.Jump).Mod);
            Keys.MapKey(KeyInputsFtd.Jump, KeyCode.RightAlt, KeyMod.Alt);
            Assert.Equal(KeyMod.None, Keys.GetKeyDef(KeyInputsFtd.Jump).Mod);
            Keys.MapKey(KeyInputsFtd.Jump, KeyCode.LeftAlt, KeyMod.Ctrl);
            Assert.Equal("ctrl LeftAlt", Keys.DescribeKeyInputSimple(KeyInputsFtd.Jump));
        }

        [Fact]
        public void Descriptions_UseTheKeyLabelsAndTips()
        {
            // An input with a label and a description gets the long tip, which also offers mouse
            // buttons and names its default. An input without them, such as NumberOfOptions, gets
            // the short tip under its raw name with the default Unassigned, and its full
            // description shows the unassigned key as marked.
            Assert.Equal("Press a key or click a mouse button to change the mapping for <color=cyan>Previous tab</color>.\n\n" +
                         "The function of this key is to: <color=cyan>Go to the previous tab in the UI.</color>\n\nThe default is [.",
                Keys.GetRemappingTip(KeyInputsFtd.PreviousTab));
            Assert.Equal("Press a key to change the mapping for <color=cyan>NumberOfOptions</color>. The default is Unassigned.",
                Keys.GetRemappingTip(KeyInputsFtd.NumberOfOptions));
            Assert.Equal("<<NumberOfOptions>> (<![Unassigned]!>)", Keys.DescribeKeyInput(KeyInputsFtd.NumberOfOptions));

            // Mouse1 is described as right mouse, and passing true breaks the text before 'mouse'
            // onto a new line. Update replaces both the key and the modifier, so the alt goes away
            // and Alpha1 prints as 1.
            var mouse = new KeyDef(KeyCode.Mouse1, KeyMod.Alt);
            Assert.Equal("alt right mouse", mouse.ToString(false));
            Assert.Equal("alt right\nmouse", mouse.ToString(true));
            mouse.Update(KeyCode.Alpha1, KeyMod.None);
            Assert.Equal("1", mouse.ToString(true));
        }

        [Fact]
        public void Backup_RevertsTheBackedUpKeysUntilCleared()
        {
            // Revert reports false when no backup exists; after Backup it restores W and reports
            // true. ClearBackup drops the backup, so a later change sticks and the up arrow shows
            // as its symbol, until ResetToDefaults puts W back to its default.
            Assert.False(Keys.RevertToLastBackup());
            Keys.Backup();
            Keys.MapKey(KeyInputsFtd.W, KeyCode.UpArrow);
            Assert.True(Keys.RevertToLastBackup());
            Assert.Equal("W", Keys.DescribeKeyInputSimple(KeyInputsFtd.W));

            Keys.ClearBackup();
            Keys.MapKey(KeyInputsFtd.W, KeyCode.UpArrow);
            Assert.False(Keys.RevertToLastBackup());
            Assert.Equal("▲", Keys.DescribeKeyInputSimple(KeyInputsFtd.W));

            Keys.ResetToDefaults();
            Assert.Equal("<<Forward>> (W)", Keys.DescribeKeyInput(KeyInputsFtd.W));
        }

        [Fact]
        public void Bindings_SurviveSavingAndSkipAnEntryWhoseInputNoLongerExists()
        {
            Keys.MapKey(KeyInputsFtd.W, KeyCode.I);
            Keys.MapKey(KeyInputsFtd.Screenshot, KeyCode.F1);
            Profiles.SaveAll();
            var file = ProfileFile("keys", "profile.keymappingFtd");
            File.WriteAllText(file, File.ReadAllText(file).Replace("\"Screenshot\"", "\"RemovedInput\""));

            // Another player's map has its own defaults, which shows the binding is stored per
            // profile.
            Profiles.ChangePlayer("someone else");
            Assert.Equal("W", Keys.DescribeKeyInputSimple(KeyInputsFtd.W));
            Profiles.ChangePlayer("keys");
            Assert.Equal("I", Keys.DescribeKeyInputSimple(KeyInputsFtd.W));
            Assert.Equal("F12", Keys.DescribeKeyInputSimple(KeyInputsFtd.Screenshot));
            Assert.Contains("Could not convert string 'RemovedInput'", Log);
        }

        [Fact]
        public void IsKey_ReadsTheKeyboardAndHonoursTheBindingsModifier()
        {
            try
            {
                // R alone fires SwapBlock's Down but not ToggleResourceView, whose binding needs
                // ctrl. EndFrame closes the frame in which R went down, so after it R only counts
                // as held.
                Input.Press(KeyCode.R);
                Assert.True(Keys.IsKey(KeyInputsFtd.SwapBlock, KeyInputEventType.Down, ModifierAllows.AllowUnnecessary));
                Assert.False(Keys.IsKey(KeyInputsFtd.ToggleResourceView, KeyInputEventType.Down, ModifierAllows.AllowUnnecessary));
                Input.EndFrame();
                // With right control also held, ctrl-R's Held passes even when extra modifiers
                // cancel, because ctrl is needed there. SwapBlock's Held passes only when extra
                // modifiers are allowed, and AllowShift does not cover ctrl.
                Input.Press(KeyCode.RightControl);
                Assert.False(Keys.IsKey(KeyInputsFtd.SwapBlock, KeyInputEventType.Down, ModifierAllows.AllowUnnecessary));
                Assert.True(Keys.IsKey(KeyInputsFtd.ToggleResourceView, KeyInputEventType.Held, ModifierAllows.CancelWhenUnnecessaryModifiers));
                Assert.True(Keys.IsKey(KeyInputsFtd.SwapBlock, KeyInputEventType.Held, ModifierAllows.AllowUnnecessary));
                Assert.False(Keys.IsKey(KeyInputsFtd.SwapBlock, KeyInputEventType.Held, ModifierAllows.CancelWhenUnnecessaryModifiers));
                Assert.False(Keys.IsKey(KeyInputsFtd.SwapBlock, KeyInputEventType.Held, ModifierAllows.AllowShift));
                Input.Release(KeyCode.RightControl);
                // With shift held instead, AllowShift now passes, while cancelling on extra
                // modifiers still fails.
                Input.Press(KeyCode.LeftShift);
                Assert.True(Keys.IsKey(KeyInputsFtd.SwapBlock, KeyInputEventType.Held, ModifierAllows.AllowShift));
                Assert.False(Keys.IsKey(KeyInputsFtd.SwapBlock, KeyInputEventType.Held, ModifierAllows.CancelWhenUnnecessaryModifiers));
                Input.Release(KeyCode.LeftShift);
                // Releasing R gives Up in that frame and ends Held.
                Input.Release(KeyCode.R);
                Assert.True(Keys.IsKey(KeyInputsFtd.SwapBlock, KeyInputEventType.Up, ModifierAllows.AllowUnnecessary));
                Assert.False(Keys.IsKey(KeyInputsFtd.SwapBlock, KeyInputEventType.Held, ModifierAllows.AllowUnnecessary));
            }
            finally
            {
                // Releases every key pressed above and ends the frame, so the static Input state
                // is clean for later tests.
                Input.Release(KeyCode.R);
                Input.Release(KeyCode.RightControl);
                Input.Release(KeyCode.LeftShift);
                Input.EndFrame();
            }
        }

        /// <summary>
        /// An injector of both kinds that reports no press but stays active while disallowing
        /// commands; it is used to show how a working injector blocks input.
        /// </summary>
        private class BlockEverything : IKeyInjector, IKeyDefInjector
        {
            public InjectorState RunInjection(KeyCode key, KeyInputEventType pressType, out bool pressed)
            {
                pressed = false;
                return InjectorState.StillWorkingDisallowCommands;
            }

            public InjectorState RunInjection(KeyDef keyDef, KeyInputEventType eventType, out bool hasTriggered)
            {
                hasTriggered = false;
                return InjectorState.StillWorkingDisallowCommands;
            }
        }

        [Fact]
        public void Injectors_GiveOneHitThenGo_BlockWhileWorking_AndAreClearedOnSceneChange()
        {
            var jump = Keys.GetKeyDef(KeyInputsFtd.Jump);
            // A key-definition injector gives exactly one hit for its own key and event type. Up
            // on Jump and Down on W get nothing, the first Down on Jump is true, and the next one
            // is false.
            KeyDefInjector.Inject(new KeyDefInjectorProvideAHitOnThisKey(jump, KeyInputEventType.Down));
            Assert.False(Keys.IsKey(KeyInputsFtd.Jump, KeyInputEventType.Up, ModifierAllows.AllowUnnecessary));
            Assert.False(Keys.IsKey(KeyInputsFtd.W, KeyInputEventType.Down, ModifierAllows.AllowUnnecessary));
            Assert.True(Keys.IsKey(KeyInputsFtd.Jump, KeyInputEventType.Down, ModifierAllows.AllowUnnecessary));
            Assert.False(Keys.IsKey(KeyInputsFtd.Jump, KeyInputEventType.Down, ModifierAllows.AllowUnnecessary));

            // A key-code injector likewise gives W one Down hit and is then gone.
            InputWrapper.AddInjector(new KeyInjectorProvideAHitOnThisKey(KeyCode.W, KeyInputEventType.Down));
            Assert.True(Keys.IsKey(KeyInputsFtd.W, KeyInputEventType.Down, ModifierAllows.AllowUnnecessary));
            Assert.False(Keys.IsKey(KeyInputsFtd.W, KeyInputEventType.Down, ModifierAllows.AllowUnnecessary));

            try
            {
                // With W physically held, the blocker added ahead of a Held hit makes W's Held
                // false. A blocker among the key-definition injectors makes an injected Jump
                // report as not injected.
                Input.Press(KeyCode.W);
                var blocker = new BlockEverything();
                InputWrapper.AddInjector(blocker);
                InputWrapper.AddInjector(new KeyInjectorProvideAHitOnThisKey(KeyCode.W, KeyInputEventType.Held));
                Assert.False(Keys.IsKey(KeyInputsFtd.W, KeyInputEventType.Held, ModifierAllows.AllowUnnecessary));
                KeyDefInjector.Inject(blocker);
                KeyDefInjector.Inject(new KeyDefInjectorProvideAHitOnThisKey(jump, KeyInputEventType.Down));
                Assert.False(KeyDefInjector.IsInjected(jump, KeyInputEventType.Down));

                // SceneChange clears both injector lists: the real W press counts again, and a new
                // Jump injection is seen.
                GameEvents.SceneChange.Raise();
                Assert.True(Keys.IsKey(KeyInputsFtd.W, KeyInputEventType.Held, ModifierAllows.AllowUnnecessary));
                KeyDefInjector.Inject(new KeyDefInjectorProvideAHitOnThisKey(jump, KeyInputEventType.Down));
                Assert.True(KeyDefInjector.IsInjected(jump, KeyInputEventType.Down));
            }
            finally
            {
                Input.Release(KeyCode.W);
                Input.EndFrame();
            }
        }

        [Fact]
        public void Movement_EasesEachAxisTowardItsHeldKeysAndBack()
        {
            try
            {
                // Each axis moves a quarter of the remaining gap toward its target on every call.
                // From 0 the first call gives 0.25 (right from D, up from Space, back from S), and
                // the second gives 0.25 + 0.75 × 0.25 = 0.4375. After 20 more calls the exact
                // target (1, 1, −1) is expected, so the easing ends on the target rather than only
                // nearing it.
                Input.Press(KeyCode.D);
                Input.Press(KeyCode.Space);
                Input.Press(KeyCode.S);
                Assert.Equal(new Vector3(0.25f, 0.25f, -0.25f), Keys.GetMovemementDirection());
                Assert.Equal(0.4375f, Keys.GetMovemementDirection().x);
                for (var i = 0; i < 20; i++)
                    Keys.GetMovemementDirection();
                Assert.Equal(new Vector3(1f, 1f, -1f), Keys.GetMovemementDirection());

                // A and D together cancel to a target of 0, so x eases from 1 to 0.75. With every
                // key released, the vector returns to zero.
                Input.Press(KeyCode.A);
                Assert.Equal(0.75f, Keys.GetMovemementDirection().x);
                Input.Release(KeyCode.A);
                Input.Release(KeyCode.D);
                Input.Release(KeyCode.Space);
                Input.Release(KeyCode.S);
                for (var i = 0; i < 20; i++)
                    Keys.GetMovemementDirection();
                Assert.Equal(Vector3.zero, Keys.GetMovemementDirection());

                // On the FS map W drives z forward and left alt drives y down, each reaching 0.25
                // on the first call. The vehicle map's direction stays zero for these keys.
                Input.Press(KeyCode.W);
                Input.Press(KeyCode.LeftAlt);
                Assert.Equal(new Vector3(0f, -0.25f, 0.25f), Profiles.GetModule<FsKeyMap>().GetMovemementDirection());
                Assert.Equal(Vector3.zero, Profiles.GetModule<VehicleKeyMap>().GetMovemementDirection());
            }
            finally
            {
                // Releases every key the test may have pressed, even after a failed assertion.
                foreach (var key in new[] { KeyCode.A, KeyCode.D, KeyCode.Space, KeyCode.S, KeyCode.W, KeyCode.LeftAlt })
                    Input.Release(key);
                Input.EndFrame();
            }
        }
    }
}
