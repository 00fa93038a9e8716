using System;
using System.Collections.Generic;
using System.Linq;

namespace SeltaVel.Core.Collections
{
    /// <summary>
    /// Holds at most one item per concrete type, found again by that type.
    /// </summary>
    public class DictionaryOfTypedTypes<TBase>
    {
        private readonly Dictionary<Type, TBase> _items = new Dictionary<Type, TBase>();

        public void Add(TBase item) => _items[item.GetType()] = item;

        /// <summary>
        /// The item of type T, or default when there is none.
        /// </summary>
        public T Get<T>() where T : TBase => _items.TryGetValue(typeof(T), out var item) ? (T)item : default;

        /// <summary>
        /// A copy, so the items may add others while the caller walks through them.
        /// </summary>
        public List<TBase> Values => _items.Values.ToList();
    }
}
