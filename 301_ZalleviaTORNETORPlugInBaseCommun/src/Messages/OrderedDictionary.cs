// ReadMultiParameterMessage and WriteMultiParameterMessage keep their fragments in it, by key and by position.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages
{
    /// <summary>A dictionary that keeps its entries in the order they were added; reachable by key and by position.</summary>
    public class OrderedDictionary<TKey, TValue> : IOrderedDictionary<TKey, TValue>
    {
        private readonly List<KeyValuePair<TKey, TValue>> entries = new List<KeyValuePair<TKey, TValue>>();
        private readonly Dictionary<TKey, TValue> lookup = new Dictionary<TKey, TValue>();

        public int Count
        {
            get { return entries.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public ICollection<TKey> Keys
        {
            get { return entries.ConvertAll(e => e.Key); }
        }

        public ICollection<TValue> Values
        {
            get { return entries.ConvertAll(e => e.Value); }
        }

        public TValue this[TKey key]
        {
            get { return lookup[key]; }
            set
            {
                int index = IndexOfKey(key);
                if (index < 0)
                {
                    Add(key, value);
                }
                else
                {
                    entries[index] = new KeyValuePair<TKey, TValue>(key, value);
                    lookup[key] = value;
                }
            }
        }

        public TValue this[int index]
        {
            get { return entries[index].Value; }
            set
            {
                TKey key = entries[index].Key;
                entries[index] = new KeyValuePair<TKey, TValue>(key, value);
                lookup[key] = value;
            }
        }

        public int Add(TKey key, TValue value)
        {
            lookup.Add(key, value);
            entries.Add(new KeyValuePair<TKey, TValue>(key, value));
            return entries.Count - 1;
        }

        void IDictionary<TKey, TValue>.Add(TKey key, TValue value)
        {
            Add(key, value);
        }

        public void Insert(int index, TKey key, TValue value)
        {
            lookup.Add(key, value);
            entries.Insert(index, new KeyValuePair<TKey, TValue>(key, value));
        }

        public bool ContainsKey(TKey key)
        {
            return lookup.ContainsKey(key);
        }

        public bool Remove(TKey key)
        {
            int index = IndexOfKey(key);
            if (index < 0) return false;
            RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index)
        {
            lookup.Remove(entries[index].Key);
            entries.RemoveAt(index);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return lookup.TryGetValue(key, out value);
        }

        public void Clear()
        {
            entries.Clear();
            lookup.Clear();
        }

        private int IndexOfKey(TKey key)
        {
            var comparer = EqualityComparer<TKey>.Default;
            return entries.FindIndex(e => comparer.Equals(e.Key, key));
        }

        #region ICollection<KeyValuePair>

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            Add(item.Key, item.Value);
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            return entries.Contains(item);
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            entries.CopyTo(array, arrayIndex);
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            return Contains(item) && Remove(item.Key);
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return entries.GetEnumerator();
        }

        #endregion

        #region Non-generic IOrderedDictionary

        object IOrderedDictionary.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (TValue)value; }
        }

        object IDictionary.this[object key]
        {
            get { return this[(TKey)key]; }
            set { this[(TKey)key] = (TValue)value; }
        }

        ICollection IDictionary.Keys
        {
            get { return entries.ConvertAll(e => e.Key); }
        }

        ICollection IDictionary.Values
        {
            get { return entries.ConvertAll(e => e.Value); }
        }

        bool IDictionary.IsFixedSize
        {
            get { return false; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return this; }
        }

        void IOrderedDictionary.Insert(int index, object key, object value)
        {
            Insert(index, (TKey)key, (TValue)value);
        }

        void IDictionary.Add(object key, object value)
        {
            Add((TKey)key, (TValue)value);
        }

        bool IDictionary.Contains(object key)
        {
            return key is TKey && ContainsKey((TKey)key);
        }

        void IDictionary.Remove(object key)
        {
            if (key is TKey) Remove((TKey)key);
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)entries.ToArray()).CopyTo(array, index);
        }

        IDictionaryEnumerator IOrderedDictionary.GetEnumerator()
        {
            return ToHashtableEnumerator();
        }

        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return ToHashtableEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private IDictionaryEnumerator ToHashtableEnumerator()
        {
            var ordered = new OrderedDictionary();
            foreach (var entry in entries) ordered.Add(entry.Key, entry.Value);
            return ordered.GetEnumerator();
        }

        #endregion
    }
}
