/*
 * Keeps a profile's key bindings, a map from each input of type T to a KeyDef, in the module's
 * internal data. Beside it, it keeps per-input metadata (display name, tooltip, category and
 * default binding) and an index of inputs by category. Subclasses register every input through
 * FillDefaults, which calls the SetIfNull overloads. PostLoad runs FillDefaults(false), so loaded
 * assigned bindings survive and only missing or unassigned ones are filled, while ResetToDefaults
 * overwrites every binding. Remapping goes through MapKey, and
 * Backup/RevertToLastBackup/ClearBackup snapshot and restore copies of the map. GetAxis turns a
 * pair of inputs into a smoothed value using one Axis object per pair, created on first use and
 * kept for later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeltaVel.Core.Logger;
using SeltaVel.Core.UiSounds;
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using UnityEngine;

namespace SeltaVel.PlayerProfiles
{
    public abstract class KeyMap<T> : ProfileModule<KeyMap<T>.InternalData<T>>, IKeyMap<T>
    {
        public abstract Vector3 GetMovemementDirection();

        /// <summary>
        /// PostLoad passes false for overrideExistingKey and ResetToDefaults passes true;
        /// implementations are expected to forward both flags to SetIfNull for each input.
        /// </summary>
        protected abstract void FillDefaults(bool overrideExistingKey, bool overrideExistingDefault = false);

        protected override EventHandler<ErrorEventArgs> Handler =>
            (sender, args) =>
            {
                // Every deserialisation error is logged first, whether or not it is then handled.
                AdvLogger.LogException("Handling this error in keymap JSON deserialisation", args.ErrorContext.Error);
                // Only errors whose message contains "Could not convert" are marked handled, so
                // the deserialiser skips entries that fail type conversion; every other error
                // stays unhandled and propagates.
                args.ErrorContext.Handled = args.ErrorContext.Error.Message.Contains("Could not convert");
            };

        /// <summary>
        /// Filled at runtime by SetIfNull; it lives outside InternalData, unlike the bindings in
        /// MapDictionary.
        /// </summary>
        public Dictionary<T, KeyVolatileData> VolatileDataPerInput { get; set; } =
            new Dictionary<T, KeyVolatileData>();

        /// <summary>
        /// SetIfNull keeps this in step with VolatileDataPerInput: each registered input is listed
        /// under the category of its metadata, and a category is removed once its list empties.
        /// </summary>
        public Dictionary<string, List<T>> InputsPerCategory { get; private set; } = new Dictionary<string, List<T>>();

        public float GetAxis(T neg, T pos)
        {
            // The lookup matches the pair in order, so GetAxis(a, b) and GetAxis(b, a) create two
            // separate axes, each with its own smoothing state.
            var axis = _listOfAxes.FirstOrDefault(t => Equals(t.NegCommand, neg) && Equals(t.PosCommand, pos));
            if (axis == null)
            {
                axis = new Axis(neg, pos);
                _listOfAxes.Add(axis);
            }

            var isNegative = IsKey(neg, KeyInputEventType.Held, ModifierAllows.AllowUnnecessary);
            var isPositive = IsKey(pos, KeyInputEventType.Held, ModifierAllows.AllowUnnecessary);

            // Holding both directions cancels out, so the axis eases back toward zero exactly as
            // if nothing were held.
            if (isNegative && isPositive)
                return axis.NothingPressed();
            if (isNegative)
                return axis.NegativePressed();
            if (isPositive)
                return axis.PositivePressed();
            return axis.NothingPressed();
        }

        public static string SanitiseKeyString(KeyCode code)
        {
            // Every "Alpha" in the enum name is removed, e.g. KeyCode.Alpha1 becomes "1"; other
            // codes keep their enum name.
            return code.ToString().Replace("Alpha", "");
        }

        public void ResetToDefaults()
        {
            FillDefaults(true);
        }

        /// <summary>
        /// For inputs with no name, tooltip or category of their own: they show their enum name and
        /// share one category.
        /// </summary>
        protected void SetIfNull(T input, KeyCode defaultCode, bool overrideExistingKey)
        {
            SetIfNull(input, new KeyDef(defaultCode), overrideExistingKey);
        }

        protected void SetIfNull(T input, KeyDef defaultCode, bool overrideExistingKey)
        {
            // The input's own ToString is used as its name, with an empty tooltip and the
            // localised "General" category. Because overrideExistingDefault is false here,
            // metadata registered earlier is kept.
            SetIfNull(input, defaultCode, input.ToString(), string.Empty,
                _locFile.Get("CategoryName_General", "General"), overrideExistingKey);
        }

        protected void SetIfNull(T input, KeyCode defaultCode, string name,
            string tooltip, string category,
            bool overrideExistingKey, bool overrideExistingDefault = false)
        {
            SetIfNull(input, new KeyDef(defaultCode), name, tooltip, category, overrideExistingKey, overrideExistingDefault);
        }

        protected void SetIfNull(T input, KeyDef defaultCode, string name,
            string tooltip, string category,
            bool overrideExistingKey, bool overrideExistingDefault = false)
        {
            // Counts as assigned only when an entry exists and reports IsAssigned; a missing entry
            // and an unassigned entry are both refilled below.
            var hasAssignment = false;
            if (MapDictionary.TryGetValue(input, out var currentKey))
            {
                if (currentKey.IsAssigned)
                {
                    hasAssignment = true;
                }
            }

            if (overrideExistingKey || !hasAssignment)
            {
                // Updating the existing KeyDef in place keeps the same instance in the map rather
                // than replacing it.
                if (currentKey != null)
                {
                    currentKey.Update(defaultCode);
                }
                else
                {
                    // A copy, so that remapping the binding leaves its default as it was.
                    MapDictionary[input] = new KeyDef(defaultCode.Key, defaultCode.Mod);
                }
            }

            KeyVolatileData currentVolatileData;
            if (VolatileDataPerInput.TryGetValue(input, out currentVolatileData))
            {
                // Without overrideExistingDefault the first registration wins: name, tooltip,
                // category and default stay as first set, even though the binding above may have
                // changed.
                if (!overrideExistingDefault)
                    return;

                // Overriding, so remove it and move on
                // If it's the only one in a category we should remove the category too
                var currentInputs = InputsPerCategory[currentVolatileData.Category];
                currentInputs.Remove(input);
                if (currentInputs.Count == 0)
                    InputsPerCategory.Remove(currentVolatileData.Category);
            }

            // Create a new volatile data
            currentVolatileData = new KeyVolatileData(name, defaultCode, tooltip, category);
            // The metadata holds the defaultCode instance itself, while the map received either a
            // copy or an in-place Update. Later remapping therefore leaves the stored default
            // unchanged.
            VolatileDataPerInput[input] = currentVolatileData;

            if (!InputsPerCategory.TryGetValue(category, out var inputsInCategory))
            {
                inputsInCategory = new List<T>();
                InputsPerCategory.Add(category, inputsInCategory);
            }

            // Prevents a duplicate entry when an input is registered again under the same
            // category.
            if (!inputsInCategory.Contains(input))
                inputsInCategory.Add(input);
        }

        public List<T> GetInputsInCategory(string categoryName)
        {
            // Known categories return the live list, so changes a caller makes to it change the
            // category; an unknown name gets a new empty list that is not stored.
            if (InputsPerCategory.TryGetValue(categoryName, out var listOfInputs))
                return listOfInputs;

            return new List<T>();
        }

        public List<string> GetAllCategories()
        {
            // Returns a snapshot of the category names in the dictionary's enumeration order.
            return InputsPerCategory.Keys.ToList();
        }

        public Dictionary<T, KeyDef> MapDictionary
        {
            // Reads and writes Internal.Map directly, so this is the same dictionary the module
            // holds as its internal data.
            get => Internal.Map;
            set => Internal.Map = value;
        }

        public KeyDef GetDefaultKey(T input)
        {
            if (VolatileDataPerInput.TryGetValue(input, out var data))
                return data.Default;
            // Returns null for inputs that were never registered through SetIfNull. IsDefault and
            // DescribeDefault test for this case.
            return null;
        }

        public override void PostLoad(LoadStatus loadStatus)
        {
            // Passing false keeps every loaded binding that is assigned and fills only new or
            // unassigned inputs with their defaults.
            FillDefaults(false);
        }

        public KeyCode ParseKeyCode(string key)
        {
            KeyCode code;
            try
            {
                // The parse ignores case, so "space" and "Space" give the same code. Any parse
                // failure falls back to KeyCode.None, which MapKey rejects with the failure sound.
                code = (KeyCode) Enum.Parse(typeof(KeyCode), key, true);
            }
            catch
            {
                code = KeyCode.None;
            }

            return code;
        }

        public KeyDef GetKeyDef(T input)
        {
            if (MapDictionary.TryGetValue(input, out var key))
            {
                return key;
            }

            // Inputs with no entry get a fresh KeyDef that is not added to the map.
            return new KeyDef();
        }

        public string DescribeKeyInputSimple(T input)
        {
            return GetKeyDef(input).ToString();
        }

        public string DescribeKeyInput(T input)
        {
            // Falls back to the input's ToString when no metadata was registered.
            var name = VolatileDataPerInput.TryGetValue(input, out var data) ? data.Name : input.ToString();

            // A binding that matches its default is shown as "<<name>> (key)". Any other binding,
            // or an input with no default, is shown with the key wrapped in <! !> markers.
            if (IsDefault(input))
            {
                return $"<<{name}>> ({GetKeyDef(input)})";
            }
            else
            {
                return $"<<{name}>> (<!{GetKeyDef(input)}!>)";
            }
        }

        public bool IsDefault(T input)
        {
            var defaultKey = GetDefaultKey(input);
            // Returns false when the input has no binding or no default; a missing default is also
            // logged. Otherwise the result rests on KeyDef.Equals.
            var gotValue = MapDictionary.TryGetValue(input, out var inputValue);
            var defaultExists = defaultKey != null;

            if (!defaultExists)
                Debug.LogFormat("There is no default for {0}", input.ToString());

            if (gotValue && defaultExists)
            {
                return defaultKey.Equals(inputValue);
            }

            return false;
        }

        public void MapKey(T codedInput, KeyCode code, KeyMod modifier = KeyMod.None)
        {
            // Escape is silently ignored: the map is left unchanged and no sound plays.
            if (code == KeyCode.Escape)
            {
                // You can't reassign escape
            }
            else if (code != KeyCode.None)
            {
                // Apparently you can't capture all Ctrls, Alts and Shifts
                if (new[] { KeyCode.LeftControl, KeyCode.RightControl }.Contains(code))
                {
                    // A modifier equal to the key itself is dropped, e.g. LeftControl with Ctrl is
                    // stored as LeftControl with None; any other modifier is kept. The same rule
                    // applies to Shift and Alt below.
                    modifier = modifier == KeyMod.Ctrl ? KeyMod.None : modifier;
                }

                if (new[] { KeyCode.LeftShift, KeyCode.RightShift }.Contains(code))
                {
                    modifier = modifier == KeyMod.Shift ? KeyMod.None : modifier;
                }

                if (new[] { KeyCode.LeftAlt, KeyCode.RightAlt }.Contains(code))
                {
                    modifier = modifier == KeyMod.Alt ? KeyMod.None : modifier;
                }

                // An existing KeyDef is updated in place; a new entry is created only for inputs
                // not yet in the map.
                if (MapDictionary.TryGetValue(codedInput, out var def))
                {
                    def.Update(code, modifier);
                }
                else
                {
                    MapDictionary[codedInput] = new KeyDef(code, modifier);
                }

                GUISoundManager.GetSingleton().PlaySuccess();
            }
            else
            {
                // KeyCode.None, including any string ParseKeyCode could not read, plays the
                // failure sound and leaves the map unchanged.
                GUISoundManager.GetSingleton().PlayFailure();
            }
        }

        public string DescribeDefault(T input)
        {
            var defaultKey = GetDefaultKey(input);
            if (defaultKey != null)
                return defaultKey.ToString();

            // Used when the input has no registered default.
            return _locFile.Get("Return_Unassigned", fallback: "Unassigned");
        }

        public string GetRemappingTip(T input)
        {
            if (VolatileDataPerInput.TryGetValue(input, out var data))
            {
                // With metadata, {0} is the display name, {1} the tooltip and {2} the described
                // default; without it, the input's own value fills {0}.
                return _locFile.Format("Tip_PressAKey", "Press a key or click a mouse button to change the mapping for <color=cyan>{0}</color>.\n\nThe function of this key is to: <color=cyan>{1}</color>\n\nThe default is {2}.", 
                    data.Name, 
                    data.Tooltip, 
                    DescribeDefault(input));
            }
            return _locFile.Format("Tip_PressAKeyFunctionless", "Press a key to change the mapping for <color=cyan>{0}</color>. The default is {1}.",
                input,
                DescribeDefault(input));
        }

        public void MapKey(T codedInput, string key, KeyMod modifier = KeyMod.None)
        {
            var code = ParseKeyCode(key);
            MapKey(codedInput, code, modifier);
        }

        public bool IsKey(T codedInput, KeyInputEventType eventType, ModifierAllows modifierAllows)
        {
            var keyDef = GetKeyDef(codedInput);
            return keyDef.IsKey(eventType, modifierAllows);
        }

        public void Backup()
        {
            // Each binding is copied, so later in-place updates from MapKey or SetIfNull do not
            // reach the backup. Repeated calls overwrite matching keys and keep entries that are
            // no longer in the map until ClearBackup runs.
            foreach (var def in MapDictionary)
            {
                _backup[def.Key] = new KeyDef(def.Value.Key, def.Value.Mod);
            }
        }

        /// <summary>
        /// Only keys present in the backup are restored; inputs mapped after Backup stay as they
        /// are. Returns false when there is nothing to restore.
        /// </summary>
        public bool RevertToLastBackup()
        {
            foreach (var def in _backup)
            {
                // Copies again, so the backup stays unchanged and can be reverted to more than
                // once.
                MapDictionary[def.Key] = new KeyDef(def.Value.Key, def.Value.Mod);
            }

            return _backup.Count > 0;
        }

        public void ClearBackup() => _backup.Clear();

        #region Axes
        /// <summary>
        /// One smoothing state per input pair, added by GetAxis on first use and never removed.
        /// </summary>
        private readonly List<Axis> _listOfAxes = new List<Axis>();

        public static ILocFile _locFile;

        private readonly Dictionary<T, KeyDef> _backup = new Dictionary<T, KeyDef>();

        /// <summary>
        /// Runs once for each constructed KeyMap&lt;T&gt;, and each one holds its own _locFile.
        /// </summary>
        static KeyMap()
        {
            _locFile = Loc.GetFile("PlayerProfiles_KeyMapping_KeyMap");
        }

        /// <summary>
        /// Per-input metadata; every field is readonly, so replacing it means building a new
        /// instance, as SetIfNull does.
        /// </summary>
        public class KeyVolatileData
        {
            public KeyVolatileData(string initName, KeyDef initDefault, string initTooltip, string initCategory)
            {
                Name = initName;
                Default = initDefault;
                Tooltip = initTooltip;
                Category = initCategory;
            }

            public readonly string Name = string.Empty;
            public readonly string Tooltip = string.Empty;
            public readonly string Category = string.Empty;
            public readonly KeyDef Default = null;
        }

        /// <summary>
        /// Smooths a digital pair of inputs into a value in [-1, 1]. Each call moves 25% of the
        /// remaining distance toward the target, so the speed depends on how often it is called,
        /// not on elapsed time.
        /// </summary>
        public class Axis
        {
            public T NegCommand;
            public T PosCommand;

            private float _axisValue = 0;
            private float _lerpValue = 0.25f;

            public Axis(T negCommand, T posCommand)
            {
                NegCommand = negCommand;
                PosCommand = posCommand;
            }

            public float NothingPressed()
            {
                // The value snaps to 0 once it is within 0.05 of it, e.g. starting from 1 it takes
                // 11 calls (0.75^11 is about 0.042).
                _axisValue = Mathf.Lerp(_axisValue, 0, _lerpValue);
                if (Mathf.Abs(_axisValue) < 0.05f)
                {
                    _axisValue = 0;
                }

                return _axisValue;
            }

            public float PositivePressed()
            {
                _axisValue = Mathf.Lerp(_axisValue, 1, _lerpValue);
                // The value snaps to 1 above 0.99, e.g. from 0 it takes 17 calls (1 - 0.75^17 is
                // about 0.9925).
                if (_axisValue > 0.99)
                {
                    _axisValue = 1;
                }

                return _axisValue;
            }

            public float NegativePressed()
            {
                _axisValue = Mathf.Lerp(_axisValue, -1, _lerpValue);
                if (_axisValue < -0.99)
                {
                    _axisValue = -1;
                }

                return _axisValue;
            }
        }

        #endregion

        /// <summary>
        /// Holds the bindings that MapDictionary exposes, as the module's internal data.
        /// </summary>
        public class InternalData<TT>
        {
            public Dictionary<TT, KeyDef> Map { get; set; } = new Dictionary<TT, KeyDef>();
        }
    }
}
