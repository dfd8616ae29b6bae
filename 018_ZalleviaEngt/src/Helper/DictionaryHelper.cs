/*
 * Compares two dictionaries by content: they are equal when they have the same count and every key
 * of the first is found in the second with a value the comparer calls equal. Key lookups use the
 * second dictionary's own key comparer.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Engt.Helper
{
    internal static class DictionaryHelper
    {
        public static bool DictionaryEqual<TKey, TValue>(this IDictionary<TKey, TValue> first,
            IDictionary<TKey, TValue> second,
            IEqualityComparer<TValue> valueComparer = null)
        {
            // Reference comparison: the same instance, or both null, counts as equal.
            if (first == second)
            {
                return true;
            }
#pragma warning disable S2589 // Conditions should not unconditionally evaluate to "true" or to "false"
            // After the check above, this is true only when exactly one side is null.
            if ((first == null || second == null) && first != second)
#pragma warning restore S2589 // Conditions should not unconditionally evaluate to "true" or to "false"
            {
                return false;
            }
            // Equal counts plus every key of the first being found in the second means the key
            // sets match.
            if (first.Count != second.Count)
            {
                return false;
            }
            // Without a comparer, the value type's default equality is used.
            valueComparer = valueComparer ?? EqualityComparer<TValue>.Default;

            foreach (var firstEntry in first)
            {
                TValue secondValue;
                if (!second.TryGetValue(firstEntry.Key, out secondValue))
                {
                    return false;
                }
                if (!valueComparer.Equals(firstEntry.Value, secondValue))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
