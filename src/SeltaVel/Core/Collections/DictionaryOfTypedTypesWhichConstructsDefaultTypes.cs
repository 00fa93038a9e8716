using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SeltaVel.Core.Collections
{
    /// <summary>
    /// Items keyed by type; asking for a type that is missing creates it with its own constructor.
    /// Only the items are saved to JSON, each under its key type.
    /// </summary>
    public class DictionaryOfTypedTypesWhichConstructsDefaultTypes<TBase>
    {
        [JsonProperty("Items")]
        private readonly Dictionary<Type, TBase> _items = new Dictionary<Type, TBase>();

        public TBase GetBase<T>() where T : TBase
        {
            if (!_items.TryGetValue(typeof(T), out var item))
            {
                item = (TBase)Activator.CreateInstance(typeof(T));
                _items.Add(typeof(T), item);
            }

            return item;
        }

        [JsonIgnore]
        public IEnumerable<TBase> Values => _items.Values;

        [JsonIgnore]
        public IEnumerable<KeyValuePair<Type, TBase>> KeyValuePairs => _items;

        public void Add(Type key, TBase value) => _items[key] = value;

        /// <summary>
        /// Gives the item under key without creating one; false when there is none.
        /// </summary>
        public bool GetButDontMake(Type key, ref TBase value) => _items.TryGetValue(key, out value);
    }
}
