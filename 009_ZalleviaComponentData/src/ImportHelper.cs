/*
 * Returns the object created for a source data instance, building it with a caller-supplied
 * factory and optionally reusing earlier results from a cache keyed by that same data instance. A
 * null data instance or a missing factory yields default. Without a cache the factory runs every
 * time and is given a null cache.
 */
using Zallevia.ComponentData.Contract;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Zallevia.ComponentData
{
    public static class ImportHelper
    {
        public static T GetItem<T, TData>(TData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc, Func<TData, Dictionary<object, object>, Func<ItemData, Guid>, T> createItem) 
        {
            if (data is null)
                return default;

            if (importCache == null)
            {
                if (createItem == null)
                    return default;

                return createItem(data, null, idOverrideFunc);
            }

            // Collection target types are never looked up or stored in the cache, so they are
            // rebuilt on every call, though the cache is still handed on to the factory.
            if (typeof(IEnumerable).IsAssignableFrom(typeof(T)))
            {
                if (createItem == null)
                    return default;

                return createItem(data, importCache, idOverrideFunc);
            }

            if (importCache.TryGetValue(data, out var value))
                return (T)value;

            var result = createItem == null ? default : createItem(data, importCache, idOverrideFunc);
            // Null results are not cached, so a later call for the same data runs the factory
            // again.
            if(!(result is null))
                importCache[data] = result;

            return result;
        }
    }
}
