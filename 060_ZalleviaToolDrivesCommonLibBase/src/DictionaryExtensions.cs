/*
 * Adds a dictionary lookup that returns null instead of throwing when the dictionary, the key or
 * the entry is missing.
 */
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.CommonLibBase
{
    public static class DictionaryExtensions
    {
        public static TValue GetValueOrNull<TKey, TValue>(this Dictionary<TKey, TValue> dic, TKey key) where TValue : class
        {
            if (key != null && dic != null && dic.ContainsKey(key))
                return dic[key];
            return null;
        }
    }
}
