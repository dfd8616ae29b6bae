/*
 * Holds a Hashtable that is null when caching is off; the static helpers check for null, so
 * callers use the same calls either way.
 */
namespace Zallevia.Common {
    using System.Collections;

    public class Cache: Hashtable {
        /// <summary>
        /// When disabled this returns null and drops any cache passed in; when enabled it reuses
        /// the given cache or makes a new one.
        /// </summary>
        public static Cache Create(Cache cache, bool enable) {
            if(enable) {
                if(cache != null) return cache;
                return new Cache();
            }
            else return null;
        }
        public static void Add(Cache cache, object key, object item) {
            // Hashtable.Add throws if the key is already present.
            if(cache != null) cache.Add(key, item);
        }
        public static object Get(Cache cache, object key) {
            if(cache != null) return cache[key];
            return null;
        }
        public static void Clear(Cache cache) {
            if(cache != null) cache.Clear();
        }
    }
}
