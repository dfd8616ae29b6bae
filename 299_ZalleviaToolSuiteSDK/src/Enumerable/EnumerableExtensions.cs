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

        /// <summary>
        /// The first item of each key where a key matches another only when all its members match (the suite's
        /// CODESYS version check passes an anonymous type of the members to compare).
        /// </summary>
        public static IEnumerable<T> DistinctAND<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            return DistinctBy(source, keySelector);
        }

        /// <summary>
        /// Runs <paramref name="action"/> for every item, at most <paramref name="maxDegreeOfParallelism"/> at a time, and
        /// returns the results in the order of the items (171's component activation); the first failure is thrown. A
        /// cancelled token stops starting further items. <paramref name="name"/> names the run for its callers' logs.
        /// </summary>
        public static async System.Threading.Tasks.Task<TResult[]> ForEachAsync<T, TResult>(this IEnumerable<T> source,
            Func<T, System.Threading.Tasks.Task<TResult>> action, int maxDegreeOfParallelism, string name,
            System.Threading.CancellationToken ct = default)
        {
            using (var throttle = new System.Threading.SemaphoreSlim(Math.Max(1, maxDegreeOfParallelism)))
            {
                var tasks = new List<System.Threading.Tasks.Task<TResult>>();
                foreach (var item in source)
                {
                    await throttle.WaitAsync(ct).ConfigureAwait(false);
                    tasks.Add(RunThrottled(item));
                }
                return await System.Threading.Tasks.Task.WhenAll(tasks).ConfigureAwait(false);

                async System.Threading.Tasks.Task<TResult> RunThrottled(T item)
                {
                    try
                    {
                        return await action(item).ConfigureAwait(false);
                    }
                    finally
                    {
                        throttle.Release();
                    }
                }
            }
        }
    }
}
