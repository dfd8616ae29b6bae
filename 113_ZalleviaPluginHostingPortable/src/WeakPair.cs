/*
 * Holds a key and value through weak references, so the pair never keeps either object from
 * collection; reads yield null once collected.
 */
using System;

namespace Zallevia.Plugin.Hosting.Portable
{
    public class WeakPair<TKey, TValue> where TKey : class
                                         where TValue : class
    {
        private readonly WeakReference<TKey> _weakKey;
        private readonly WeakReference<TValue> _weakValue;

        public WeakPair(TKey key, TValue value)
        {
            _weakKey = new WeakReference<TKey>(key);
            _weakValue = new WeakReference<TValue>(value);
        }

        public TKey Key
        {
            get { return GetValue(_weakKey); }
            set { _weakKey.SetTarget(value); }
        }

        public TValue Value
        {
            get { return GetValue(_weakValue); }
            set { _weakValue.SetTarget(value); }
        }

        public bool IsAlive
        {
            // Each side is read separately, so either object can be collected right after this
            // returns true.
            get { return Key != null && Value != null; }
        }

        private static T GetValue<T>(WeakReference<T> weakReference) where T : class
        {
            T target;
            // The success flag is ignored; a collected target leaves target as null.
            weakReference.TryGetTarget(out target);
            return target;
        }
    }

}
