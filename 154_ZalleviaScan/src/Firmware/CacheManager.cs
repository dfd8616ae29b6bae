using System;
using System.Collections.Generic;
using Microsoft.Extensions.Caching.Memory;

namespace Zallevia.Scan.Firmware
{
    /// <summary>
    /// Keeps one memory cache per category name, created on first use and kept for the life of the
    /// process; the empty string is the default category.
    /// </summary>
    internal class CacheManager
    {
        /// <summary>
        /// Provides a lookup table which memory cache is assigned to which category.
        /// </summary>
        private static readonly Dictionary<string, IMemoryCache> CacheMap = new Dictionary<string, IMemoryCache>();

        /// <summary>
        /// Tries to get an item from the cache.
        /// </summary>
        /// <param name="key">key to retrieve from the cache</param>
        /// <param name="createItem">function to create the item which should be cached.
        /// If the key is not found in the cache. This function is invoked to create the cache entry.</param>
        /// <param name="category">Specifies the cache to read from. Every category has a separate cache</param>
        /// <typeparam name="T">the type of the item to cache</typeparam>
        /// <returns>the item from the cache if available. If the item could not be found in the cache, createItem() is called to create it</returns>
        public static T GetOrCreate<T>(object key, Func<T> createItem, string category = "")
        {
            return InnerGet(TryGetCache(category), key, createItem);
        }

        /// <summary>
        /// Clears the cache of a specific category.
        /// </summary>
        /// <param name="category">the cache of this category should be cleared</param>
        public static void ClearCache(string category = "")
        {
            // The cast yields null if the cache is not a MemoryCache, so the clear is then skipped
            // without error; here it always is one, as only TryGetCache creates caches.
            var cache = TryGetCache(category) as MemoryCache;
            cache?.Clear();
        }

        /// <summary>
        /// Tries to get a value from cache and if no value is found, the provided function is used to insert value into the cache
        /// </summary>
        /// <param name="cache">the cache to use</param>
        /// <param name="key">the key to look up in the cache</param>
        /// <param name="createItem">function to create an item that gets chached when it is not found in it yet.
        /// The invoked function returns the value to cache</param>
        /// <typeparam name="T">the type of the item in the cache</typeparam>
        /// <returns>the value from the cache, or  the created value if the key was not present in the cache</returns>
        private static T InnerGet<T>(IMemoryCache cache, object key, Func<T> createItem)
        {
            // Locking on the cache makes check, create and store one step, so two threads asking
            // for a missing key call createItem only once; a slow createItem blocks every other
            // reader of the same category meanwhile.
            lock (cache)
            {
                if (cache.TryGetValue(key, out T value))
                    return value;

                cache.TryGetValue(key, out value);
                // If createItem throws, nothing is stored and the next call tries again.
                value = createItem();
                // Entries are stored without expiration or size limits, so they stay until
                // ClearCache is called for the category.
                cache.Set(key, value);
                return value;
            }
        }

        /// <summary>
        /// Gets the cache with a specific category. If no cache with the category exists,  a new one is created.
        /// </summary>
        /// <param name="category">Search the cache with this category</param>
        /// <returns>The IMemoryCache with the given category</returns>
        private static IMemoryCache TryGetCache(string category)
        {
            // The map is a plain Dictionary shared by all threads, so every lookup and insert must
            // happen under this lock.
            lock (CacheMap)
            {
                if (CacheMap.TryGetValue(category, out var cache))
                {
                    return cache;
                }

                cache = new MemoryCache(new MemoryCacheOptions());
                CacheMap[category] = cache;
                return cache;
            }
        }
    }
}
