/*
 * Maps each key to a list of values; the helpers create a key's list on first Add and drop the key
 * when its last value is removed.
 */
using System.Collections.Generic;

namespace Zallevia.ToolSuite.SDK.Collections
{
    public class MultiDictionary<TKey, TValue> : Dictionary<TKey, List<TValue>>
    {
        public MultiDictionary()
        {
        }

        public MultiDictionary(IEqualityComparer<TKey> comparer) : base(comparer)
        {
        }

        public void Add(TKey key, TValue item)
        {
            List<TValue> items;

            if (!TryGetValue(key, out items))
                Add(key, items = new List<TValue>());

            items.Add(item);
        }

        public void Remove(TKey key, TValue item)
        {
            List<TValue> items;

            if (!TryGetValue(key, out items))
                return;

            // Removes one occurrence; an emptied list is removed so no key remains without values.
            items.Remove(item);

            if (items.Count == 0)
                Remove(key);
        }

        public bool Contains(TKey key, TValue value)
        {
            List<TValue> items;

            if (!TryGetValue(key, out items))
                return false;

            return items.Contains(value);
        }

        /// <summary>
        /// An iterator: the lookup runs on first enumeration and walks the live list, so changing
        /// that list mid-enumeration throws.
        /// </summary>
        public IEnumerable<TValue> GetItems(TKey key)
        {
            List<TValue> items;

            if (!TryGetValue(key, out items))
                yield break;

            foreach (var item in items)
                yield return item;
        }

        public int GetItemCount(TKey key)
        {
            List<TValue> items;

            // A missing key leaves items null, giving 0.
            TryGetValue(key, out items);

            return items?.Count ?? 0;
        }

        public TValue GetFirstOrDefault(TKey key)
        {
            List<TValue> items;

            TryGetValue(key, out items);

            // The Count check also covers an empty list stored through the base Dictionary
            // members.
            return items != null && items.Count > 0 ? items[0] : default(TValue);
        }
    }
}
