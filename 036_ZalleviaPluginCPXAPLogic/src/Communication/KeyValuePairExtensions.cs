// The key/value deconstruction the online mode manager's loops use (net48's KeyValuePair has none).
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    internal static class KeyValuePairExtensions
    {
        public static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> pair, out TKey key, out TValue value)
        {
            key = pair.Key;
            value = pair.Value;
        }
    }
}
