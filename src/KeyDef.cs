/*
 * Holds one key binding, a Unity KeyCode plus at most one modifier, and tells whether that binding
 * fired. Key and Mod are the only members Json.NET saves. IsKey checks KeyDefInjector first.
 * Otherwise it polls InputWrapper and filters the result through ModifiersHappy and
 * UnneccessaryModifiers, which read modifier state from OptionsListener. Display text from
 * UnityKeyDescriptions is cached in two strings that are built on demand, and every path that
 * changes Key or Mod clears both.
 */
using SeltaVel.Core.Unity;
using SeltaVel.PlayerProfiles._Modules._KeyMapping;
using Newtonsoft.Json;
using UnityEngine;

namespace SeltaVel.PlayerProfiles
{
    public class KeyDef
    {
        [JsonProperty]
        public KeyCode Key { get; private set; } = KeyCode.None;
        [JsonProperty]
        public KeyMod Mod { get; private set; } = KeyMod.None;

        /// <summary>
        /// A null cache means the text is rebuilt on the next ToString call.
        /// </summary>
        private string _asStringTwoLines = null;
        private string _asString = null;

        public KeyDef()
        {
        }

        public KeyDef(KeyCode code, KeyMod mod = KeyMod.None)
        {
            Key = code;
            Mod = mod;

            _asString = null;
            _asStringTwoLines = null;
        }

        /// <summary>
        /// True when the binding's own modifier is held, and always true when it has none. Other
        /// held modifiers are not checked here. Any Mod outside the four cases gives false.
        /// </summary>
        [JsonIgnore]
        public bool ModifiersHappy
        {
            get
            {
                switch (Mod)
                {
                    case KeyMod.None:
                        return true;
                    case KeyMod.Shift:
                        return OptionsListener.ShiftHeld;
                    case KeyMod.Ctrl:
                        return OptionsListener.CtrlHeld;
                    case KeyMod.Alt:
                        return OptionsListener.AltHeld;
                }
                return false;
            }
        }

        /// <summary>
        /// True means a press should be rejected because of extra modifiers. AllowUnnecessary never
        /// rejects. CancelWhenUnnecessaryModifiers rejects an unmodified binding while Shift, Ctrl
        /// or Alt is held. AllowShift rejects it only for Ctrl or Alt. A binding that has a
        /// modifier is not rejected here.
        /// </summary>
        public bool UnneccessaryModifiers(ModifierAllows allows)
        {
            switch (allows)
            {
                case ModifierAllows.AllowUnnecessary:
                    return false;
                case ModifierAllows.CancelWhenUnnecessaryModifiers:
                    if (Mod == KeyMod.None)
                    {
                        if (OptionsListener.ShiftHeld == true ||
                            OptionsListener.CtrlHeld == true ||
                            OptionsListener.AltHeld == true)

                            return true;
                    }
                    break;
                case ModifierAllows.AllowShift:
                    if (Mod == KeyMod.None && Mod != KeyMod.Shift)
                    {
                        if (OptionsListener.CtrlHeld == true ||
                            OptionsListener.AltHeld == true)
                            return true;
                    }
                    break;
            }
            return false;
        }

        [JsonIgnore]
        public bool IsEmpty => Key == KeyCode.None;

        [JsonIgnore]
        public bool IsAssigned => !IsEmpty;

        public override string ToString()
        {
            return ToString(false);
        }


        /// <summary>
        /// On a cache miss MakeString fills only the requested cache, so the description lookup
        /// runs once per format until Update clears it.
        /// </summary>
        public string ToString(bool twoLines)
        {
            if (twoLines)
            {
                if (_asStringTwoLines == null)
                {
                    MakeString(true);
                }

                return _asStringTwoLines;
            }
            else
            {
                if (_asString == null)
                {
                    MakeString();
                }

                return _asString;
            }
        }

        /// <summary>
        /// Mod's enum name is lower-cased and put before the key text: Ctrl with KeyCode.S gives
        /// "ctrl S". An unassigned key fills both caches at once.
        /// </summary>
        void MakeString(bool twoLines = false)
        {
            if (IsAssigned)
            {
                if (twoLines)
                {
                    if (Mod != KeyMod.None)
                    {
                        _asStringTwoLines = Mod.ToString().ToLower() + " " +
                                            UnityKeyDescriptions.ConvertTwoLine(Key);
                    }
                    else
                    {
                        _asStringTwoLines = UnityKeyDescriptions.ConvertTwoLine(Key);
                    }
                }
                else
                {
                    if (Mod != KeyMod.None)
                    {
                        _asString = Mod.ToString().ToLower() + " " +
                                    UnityKeyDescriptions.Convert(Key);
                    }
                    else
                    {
                        _asString = UnityKeyDescriptions.Convert(Key);
                    }
                }
            }
            else
            {
                _asString = "[Unassigned]";
                _asStringTwoLines = "[Unassigned]";
            }
        }

        /// <summary>
        /// Equality uses only Key and Mod. Caches and timing are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            var input = obj as KeyDef;

            return input != null && Key == input.Key && Mod == input.Mod;
        }

        protected bool Equals(KeyDef other)
        {
            return Key == other.Key && Mod == other.Mod;
        }

        /// <summary>
        /// Unchecked lets the multiply wrap instead of throwing. A Key whose int is 97 with a Mod
        /// whose int is 0 gives 97 * 397 = 38509.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return ((int)Key * 397) ^ (int)Mod;
            }
        }

        /// <summary>
        /// Realtime of the last accepted Down. Its start value is -100, so an Up accepted before
        /// any Down gives a TimeDownFor equal to the current time plus 100.
        /// </summary>
        private float _timeDown = -100;
        
        [JsonIgnore]
        public float TimeDownFor { get; private set; }
        
        /// <summary>
        /// An injected event counts as a hit without polling, modifier checks or timing. Otherwise
        /// Down and Up use the edge polls, and any other event type polls whether the key is held.
        /// Timing is recorded only for a hit that passes both modifier checks.
        /// </summary>
        public bool IsKey(KeyInputEventType eventType, ModifierAllows modifierAllows)
        {
            if (KeyDefInjector.IsInjected(this, eventType))
            {
                return true;
            }
            else
            {


                bool value;
                if (eventType == KeyInputEventType.Down)
                    value = InputWrapper.GetKeyDown(Key);
                else if (eventType == KeyInputEventType.Up)
                    value = InputWrapper.GetKeyUp(Key);

                else
                    value = InputWrapper.GetKey(Key);

                if (value)
                {
                    if (ModifiersHappy)
                    {
                        if (!UnneccessaryModifiers(modifierAllows))
                        {
                            if (eventType == KeyInputEventType.Down) _timeDown = Time.realtimeSinceStartup;
                            if (eventType == KeyInputEventType.Up) TimeDownFor = Time.realtimeSinceStartup - _timeDown;
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            
        }

        public void Update(KeyDef code)
        {
            Update(code.Key, code.Mod);
        }

        /// <summary>
        /// Both caches must be cleared, or ToString keeps returning the old key's text.
        /// </summary>
        public void Update(KeyCode key, KeyMod mod)
        {
            Key = key;
            Mod = mod;

            _asString = null;
            _asStringTwoLines = null;
        }
    }
}
