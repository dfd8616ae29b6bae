/*
 * Builds T items in three ways through caller-supplied delegates: fresh, with a given Guid, or
 * from TData plus an import cache and optional id override. Each Create call just forwards its
 * arguments to the matching delegate.
 */
using System;
using System.Collections.Generic;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ComponentData
{
    public class ItemFactory<T, TData>
    {
        private readonly Func<T> _createNewFunc;
        private readonly Func<Guid, T> _createWithIdFunc;
        private readonly Func<TData, Dictionary<object, object>, Func<ItemData, Guid>, T> _createFromData;

        /// <summary>
        /// The delegates are stored without null checks, so a null one fails only when its Create
        /// overload runs.
        /// </summary>
        public ItemFactory(Func<T> createNewFunc, Func<Guid, T> createWithIdFunc, Func<TData, Dictionary<object, object>, Func<ItemData, Guid>, T> createFromData)
        {
            _createNewFunc = createNewFunc;
            _createWithIdFunc = createWithIdFunc;
            _createFromData = createFromData;
        }

        public T Create()
        {
            return _createNewFunc.Invoke();
        }

        public T Create(Guid id)
        {
            return _createWithIdFunc.Invoke(id);
        }

        /// <summary>
        /// A null idOverrideFunc is passed through unchanged, and the createFromData delegate
        /// decides what it means.
        /// </summary>
        public T Create(TData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc = null)
        {
            return _createFromData.Invoke(data, importCache, idOverrideFunc);
        }
    }
}
