using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.SDK.Enumerable
{
    // Declared nowhere in the checkout; written from their callers (the tool management's token
    // list, the suite's selection manager, the calculation tool importers).

    public static class EnumerableExtensions
    {
        /// <summary>
        /// Enumerates the source inside a lock: <paramref name="enter"/> runs before the first item,
        /// <paramref name="exit"/> when the enumeration ends or is abandoned.
        /// </summary>
        public static IEnumerable<T> Synchronized<T>(this IEnumerable<T> source, Action enter, Action exit)
        {
            enter();
            try
            {
                foreach (var item in source)
                {
                    yield return item;
                }
            }
            finally
            {
                exit();
            }
        }

        /// <summary>
        /// The first item of each key, in the order of the source.
        /// </summary>
        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            var keys = new HashSet<TKey>();
            foreach (var item in source)
            {
                if (keys.Add(keySelector(item)))
                {
                    yield return item;
                }
            }
        }
    }
}
