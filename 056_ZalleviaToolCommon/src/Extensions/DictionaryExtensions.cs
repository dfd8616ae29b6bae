using System.Collections.Generic;

namespace Zallevia.Tool.Common.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Gets the the value for the key or nul
        /// </summary>
        public static TValue GetValueOrNull<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dic, TKey key) where TValue : class
        {
            // A null key or dictionary yields null instead of throwing.
            if (key != null && dic != null && dic.ContainsKey(key))
                return dic[key];

            return null;
        }

        /// <summary>
        /// Gets the value for the key or default
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dic, TKey key)
        {
            // A null key or dictionary yields default(TValue), e.g. 0 for int, so a stored default
            // cannot be told apart from a missing key.
            if (key != null && dic != null && dic.ContainsKey(key))
                return dic[key];

            return default(TValue);
        }

        /// <summary>
        /// Gets the value for the key or null.
        /// </summary>
        public static TValue GetValueOrNull<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key) where TValue : class
        {
            // Same contract as the read-only overload, for IDictionary receivers.
            if (key != null && dic != null && dic.ContainsKey(key))
                return dic[key];

            return null;
        }

        /// <summary>
        /// Gets the value for the key or default.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key)
        {
            // Same contract as the read-only overload, for IDictionary receivers.
            if (key != null && dic != null && dic.ContainsKey(key))
                return dic[key];

            return default(TValue);
        }

        /// <summary>
        /// Gets the element from the dictionary or null.
        /// </summary>
        public static TValue GetValueOrNull<TKey, TValue>(this Dictionary<TKey, TValue> dic, TKey key) where TValue : class
        {
            // A concrete Dictionary overload is needed because Dictionary implements both
            // interfaces, so a call would otherwise be ambiguous.
            if (key != null && dic != null && dic.ContainsKey(key))
                return dic[key];

            return null;
        }

        /// <summary>
        /// Gets the element from the dictionary or default.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> dic, TKey key)
        {
            // A concrete Dictionary overload is needed because Dictionary implements both
            // interfaces, so a call would otherwise be ambiguous.
            if (key != null && dic != null && dic.ContainsKey(key))
                return dic[key];

            return default(TValue);
        }

        /// <summary>
        /// Ads or updates a key value pair in a <see cref="IDictionary{TKey,TValue}"/>.
        /// </summary>
        public static void AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key, TValue value)
        {
            // A null key or dictionary silently does nothing instead of throwing.
            if (key == null || dic == null)
                return;

            if (dic.ContainsKey(key))
                dic[key] = value;
            else
                dic.Add(key, value);
        }
    }
}
