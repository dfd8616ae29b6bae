using System;
using System.Threading;

namespace Zallevia.ToolSuite.SDK
{
    /// <summary>
    /// Thread-safe add/remove of a handler to a delegate field (lock-free compare-exchange loop).
    /// Combine tells whether the field was empty before (first handler added), Remove whether it is
    /// empty afterwards (last handler removed), so callers subscribe and unsubscribe an inner
    /// event exactly once.
    /// </summary>
    public static class DelegateHelper
    {
        public static bool Combine<T>(ref T storage, T handler) where T : class
        {
            T current, updated;
            do
            {
                current = storage;
                updated = (T)(object)Delegate.Combine((Delegate)(object)current, (Delegate)(object)handler);
            } while (Interlocked.CompareExchange(ref storage, updated, current) != current);
            return current == null && updated != null;
        }

        public static bool Remove<T>(ref T storage, T handler) where T : class
        {
            T current, updated;
            do
            {
                current = storage;
                updated = (T)(object)Delegate.Remove((Delegate)(object)current, (Delegate)(object)handler);
            } while (Interlocked.CompareExchange(ref storage, updated, current) != current);
            return current != null && updated == null;
        }
    }
}
