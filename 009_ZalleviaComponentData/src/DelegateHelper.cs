using System;
using System.Threading;

namespace Zallevia.ComponentData
{
    /// <summary>
    /// Provides methods to work with delegates
    /// </summary>
    internal static class DelegateHelper
    {
        #region Public

        /// <summary>
        /// Thread-safe combining of delegates
        /// </summary>
        public static void Combine(ref Delegate storage, Delegate handler)
        {
            // Lock-free: the new chain is built from a snapshot and published only if no other
            // thread replaced the storage meanwhile; otherwise the loop retries with the fresh
            // value.
            Delegate before, after;
            do
            {
                // read storage without locking
                before = storage;
                // construct new chain
                after = Delegate.Combine(before, handler);
                // change delegate unless it changed 
            } while (Interlocked.CompareExchange(ref storage, after, before) != before);
        }

        /// <summary>
        /// Thread-safe removal of delegates
        /// </summary>
        public static void Remove(ref Delegate storage, Delegate handler)
        {
            // Same retry scheme as Combine; removing a handler that is not in the chain leaves the
            // chain unchanged.
            Delegate before, after;
            do
            {
                before = storage;
                // construct new chain
                after = Delegate.Remove(before, handler);
                // change delegate unless it changed 
            } while (Interlocked.CompareExchange(ref storage, after, before) != before);
        }

        #endregion
    }
}
