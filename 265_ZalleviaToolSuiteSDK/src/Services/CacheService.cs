/*
 * Keeps arbitrary objects in a thread-safe dictionary keyed by string and shared by every caller
 * of one instance. Store overwrites any existing entry. Get casts directly and throws when the key
 * is absent or the type differs, while TryGet reports both cases as false. Removing a missing key
 * is silently ignored.
 */
namespace Zallevia.ToolSuite.SDK.Services
{
    /// <summary>
    /// Represents the cache service.
    /// </summary>
    public class CacheService : ICacheService
    {
        private readonly System.Collections.Concurrent.ConcurrentDictionary<string, object> _items =
            new System.Collections.Concurrent.ConcurrentDictionary<string, object>();

        public void Store(string key, object value)
        {
            _items[key] = value;
        }

        public T Get<T>(string key)
        {
            return (T)_items[key];
        }

        public bool TryGet<T>(string key, out T value)
        {
            object obj;
            // The type test means a stored null always yields false, since null is never an
            // instance of T.
            if (_items.TryGetValue(key, out obj) && obj is T)
            {
                value = (T)obj;
                return true;
            }
            value = default(T);
            return false;
        }

        public bool Contains(string key)
        {
            return _items.ContainsKey(key);
        }

        public void Clear(string key)
        {
            object obj;
            _items.TryRemove(key, out obj);
        }

        public void Clear()
        {
            _items.Clear();
        }
    }
}
