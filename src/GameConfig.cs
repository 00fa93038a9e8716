/*
 * Holds numeric game settings as attribute objects keyed by type and merges one configuration into
 * another. Each GameConfigAttribute carries a current Value, a StartingValue it can reset to,
 * range data for the UI, and flags saying whether it may change. GameConstantsConfiguration keeps
 * these attributes in a dictionary keyed by Type and reads them by generic type. In ModifyWith,
 * each shared attribute is offered the other configuration's value through CheckAndPerhapsChange,
 * which records the outcome on the incoming attribute. Modified attributes that this configuration
 * lacks are then added.
 */
using SeltaVel.Core.Collections;
using SeltaVel.Localisation;
using SeltaVel.Localisation.Runtime.FileManagers.Files;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SeltaVel.PlayerProfiles
{
    /// <summary>
    /// The base game configuration attribute. Serializable so classes that extend this can directly be part of the configuration dictionary.
    /// </summary>
    [Serializable]
    public class GameConfigAttribute
    {
        public static ILocFile _locFile;

        /// <summary>
        /// Runs once for the type, before any instance is built, so _locFile is already set when
        /// the Name and Description initialisers call Get on it.
        /// </summary>
        static GameConfigAttribute ()
        {
            _locFile = Loc.GetFile ("PlayerProfiles_GameConfig_Attributes_GameConfig");
        }

        public GameConfigAttribute (float startingValue)
        {
            Value = startingValue;
            StartingValue = startingValue;
            AllowModification = true;
            BlockModification = false;
        }

        /// <summary>
        /// Leaves StartingValue at zero and AllowModification, Modified and BlockModification
        /// false; only the Name, Description, range and increment initialisers take effect.
        /// </summary>
        public GameConfigAttribute ()
        {
        }

        /// <summary>
        /// This property is get-only and marked JsonIgnore, so only the float constructor sets it
        /// and it is never restored from JSON.
        /// </summary>
        [JsonIgnore]
        public float StartingValue { get; }

        public float Value { get; set; }
        public bool AllowModification { get; set; }
        public bool Modified { get; set; }

        [JsonIgnore]
        public string Name { get; protected set; } = _locFile.Get ("String_Name", "Unnamed attribute");

        [JsonIgnore]
        public string Description { get; protected set; } = _locFile.Get ("String_Description", "Unwritten Description");

        [JsonIgnore]
        public float MinimumValue { get; protected set; } = 0.1f;

        [JsonIgnore]
        public float MaximumValue { get; protected set; } = 10;

        [JsonIgnore]
        public float Increment { get; protected set; } = 0.01f;

        public bool BlockModification  { get; set; }

        /// <summary>
        /// Set at the end of each CheckAndPerhapsChange from the other attribute's
        /// BlockModification, so a block takes effect on the next merge, not on the one that set
        /// it.
        /// </summary>
        [JsonIgnore]
        public bool _blockedByOtherStage { get; set; }

        public bool ModificationWasApplied { get; set; }

        public void ResetToDefault ()
        {
            Value = StartingValue;
            Modified = false;
        }

        /// <summary>
        /// Adopts otherConfig.Value only when all of these hold: this attribute allows
        /// modification, it is not blocked by its own flag or by another stage, the other attribute
        /// is marked Modified, and the two values differ by more than 0.001. For example, 1.0
        /// against 1.0005 keeps 1.0 and reports false. The applied flag is written on otherConfig,
        /// not on this attribute.
        /// </summary>
        public void CheckAndPerhapsChange (GameConfigAttribute otherConfig)
        {
            if (AllowModification && !BlockModification && !_blockedByOtherStage)
            {
                if (otherConfig.Modified)
                {
                    if (Math.Abs (Value - otherConfig.Value) > 0.001f)
                    {
                        otherConfig.ModificationWasApplied = true;
                        Value = otherConfig.Value;
                    }
                    else
                    {
                        otherConfig.ModificationWasApplied = false;
                    }
                }
                else
                {
                    otherConfig.ModificationWasApplied = false;
                }
            }
            else
            {
                otherConfig.ModificationWasApplied = false;
            }

            _blockedByOtherStage = otherConfig.BlockModification;
        }

        /// <summary>
        /// The copy is always a plain GameConfigAttribute built with the float constructor,
        /// whatever subclass this is. ModificationWasApplied and _blockedByOtherStage are not
        /// carried over.
        /// </summary>
        public GameConfigAttribute DeepCopy ()
        {
            return new GameConfigAttribute (StartingValue)
            {
                Value = Value,
                AllowModification = AllowModification,
                BlockModification = BlockModification,
                Modified = Modified,
                Name = Name,
                Description = Description,
                MinimumValue = MinimumValue,
                MaximumValue = MaximumValue,
                Increment = Increment
            };
        }
    }

    /// <summary>
    /// Main gameconstant data structure.
    /// </summary>
    [Serializable]
    public class GameConstantsConfiguration
    {
        public DictionaryOfTypedTypesWhichConstructsDefaultTypes<GameConfigAttribute> AttributeDictionary =
            new DictionaryOfTypedTypesWhichConstructsDefaultTypes<GameConfigAttribute> ();

        public GameConfigAttribute GetAttribute<T> () where T : GameConfigAttribute
        {
            return AttributeDictionary.GetBase<T> ();
        }

        public float GetValue<T> () where T : GameConfigAttribute
        {
            return AttributeDictionary.GetBase<T> ().Value;
        }

        /// <summary>
        ///     Used in the UI to specify whether an override attribute has been applied.
        /// </summary>
        public bool AnythingBeingOverriden ()
        {
            // ModificationWasApplied is written onto the attributes passed into
            // CheckAndPerhapsChange. So this reports on a configuration that was given to another
            // configuration's ModifyWith.
            return AttributeDictionary.Values.Any (t => t.ModificationWasApplied);
        }

        public void PostLoadInitiate ()
        {
        }

        /// <summary>
        /// Builds a new configuration and adds a DeepCopy of each attribute under the same Type
        /// key.
        /// </summary>
        public GameConstantsConfiguration DeepCopy ()
        {
            var i = new GameConstantsConfiguration ();

            foreach (var pair in AttributeDictionary.KeyValuePairs)
            {
                i.AttributeDictionary.Add (pair.Key, pair.Value.DeepCopy ());
            }

            return i;
        }

        /// <summary>
        /// Works in two passes. First, each attribute here that also exists in theirConfiguration
        /// decides whether to take that attribute's value. Second, any of their attributes marked
        /// Modified that has no entry here is added. Because lookups go through GetButDontMake, a
        /// key missing from theirConfiguration is skipped in the first pass.
        /// </summary>
        public void ModifyWith (GameConstantsConfiguration theirConfiguration)
        {
            GameConfigAttribute cfg = null;
            foreach (KeyValuePair<Type, GameConfigAttribute> kvp in AttributeDictionary.KeyValuePairs)
            {
                if (theirConfiguration.AttributeDictionary.GetButDontMake (kvp.Key, ref cfg))
                {
                    kvp.Value.CheckAndPerhapsChange (cfg);
                }
            }

            GameConfigAttribute existing = null;
            foreach (KeyValuePair<Type, GameConfigAttribute> kvp in theirConfiguration.AttributeDictionary.KeyValuePairs)
            {
                if (kvp.Value.Modified)
                {
                    if (!AttributeDictionary.GetButDontMake (kvp.Key, ref existing))
                    {
                        AttributeDictionary.Add (kvp.Key, kvp.Value);
                    }
                }
            }
        }
    }
}
