using System.Collections.Generic;

namespace Zallevia.Commissioning.Common.Extensions
{
    // After the same-named class of Zallevia.Tool.Common.Extensions, with the members the commissioning code calls.

    public static class DictionaryExtensions
    {
        /// <summary>
        /// The value of the key, or the default of the value type when the key or the dictionary is missing.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dic, TKey key)
        {
            if (key == null || dic == null)
                return default;

            return dic.TryGetValue(key, out var value) ? value : default;
        }

        /// <summary>
        /// The value of the key, or the default of the value type when the key or the dictionary is missing.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> dic, TKey key)
        {
            if (key == null || dic == null)
                return default;

            return dic.TryGetValue(key, out var value) ? value : default;
        }

        /// <summary>
        /// The value of the key, or null when the key or the dictionary is missing.
        /// </summary>
        public static TValue GetValueOrNull<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dic, TKey key) where TValue : class
        {
            if (key == null || dic == null)
                return null;

            return dic.TryGetValue(key, out var value) ? value : null;
        }

        /// <summary>
        /// Adds or updates a key value pair; a null key or dictionary does nothing.
        /// </summary>
        public static void AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key, TValue value)
        {
            if (key == null || dic == null)
                return;

            if (dic.ContainsKey(key))
                dic[key] = value;
            else
                dic.Add(key, value);
        }
    }
}
