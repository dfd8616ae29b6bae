using System;
using System.Threading;

namespace Zallevia.ToolSuite.SDK
{
    /// <summary>
    /// Thread-safe add/remove of a handler to a delegate field (lock-free compare-exchange loop).
    /// </summary>
    internal static class DelegateHelper
    {
        public static void Combine<T>(ref T storage, T handler) where T : class
        {
            T current, updated;
            do
            {
                current = storage;
                updated = (T)(object)Delegate.Combine((Delegate)(object)current, (Delegate)(object)handler);
            } while (Interlocked.CompareExchange(ref storage, updated, current) != current);
        }

        public static void Remove<T>(ref T storage, T handler) where T : class
        {
            T current, updated;
            do
            {
                current = storage;
                updated = (T)(object)Delegate.Remove((Delegate)(object)current, (Delegate)(object)handler);
            } while (Interlocked.CompareExchange(ref storage, updated, current) != current);
        }
    }
}
