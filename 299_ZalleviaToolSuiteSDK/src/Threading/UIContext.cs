/*
 * Caches one UIContext per managed thread ID, each holding that thread's Dispatcher, and hands out
 * awaiters that switch onto it. FromCurrentThread looks in the cache under a read lock and checks
 * that the thread is STA. It then repeats the lookup under a write lock before adding a new entry.
 * Creation failures are passed to CreationException and then thrown.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Threading;

namespace Zallevia.ToolSuite.SDK.Threading
{
    public class UIContext
    {
        /// <summary>
        /// Raised with each creation failure just before it is thrown, so subscribers can observe
        /// it.
        /// </summary>
        public static event Action<Exception> CreationException;

        public static UIContext FromCurrentThread()
        {
            var thread = Thread.CurrentThread;

            SyncRoot.EnterReadLock();
            try
            {
                if (TryGetContext(thread.ManagedThreadId, out UIContext ctx))
                {
                    return ctx;
                }
            }
            finally
            {
                SyncRoot.ExitReadLock();
            }

            // Reached only when no context is cached yet; a non-STA thread fails here and nothing
            // is added.
            var apartmentState = thread.GetApartmentState();
            if (apartmentState != ApartmentState.STA)
            {
                OnCreationException(new InvalidOperationException($"Thread {thread.ManagedThreadId}:'{thread.Name}' has apartment state '{apartmentState}'! (required '{ApartmentState.STA}')"));
            }

            SyncRoot.EnterWriteLock();
            try
            {
                if (TryGetContext(thread.ManagedThreadId, out UIContext ctx))
                {
                    return ctx;
                }

                // Dispatcher.FromThread returns null when no Dispatcher exists for the thread and
                // does not create one, so the thread must already have its Dispatcher.
                var dispatcher = Dispatcher.FromThread(thread);
                if (dispatcher == null)
                {
                    OnCreationException(new InvalidOperationException($"Dispatcher cannot be obtained from thread {thread.ManagedThreadId}:'{thread.Name}'!"));
                }

                ctx = new UIContext(dispatcher);
                UIContextByThreadId.Add((thread.ManagedThreadId, ctx));

                return ctx;
            }
            finally
            {
                SyncRoot.ExitWriteLock();
            }
        }

        private static void OnCreationException(Exception ex)
        {
            CreationException?.Invoke(ex);
            // Always throws after notifying, so code after a call to it never runs.
            throw ex;
        }

        private static bool TryGetContext(int threadId, out UIContext context)
        {
            //NOTE: Don't use more efficient Array.BinarySearch here, because it is only effective for thousends of threads,
            //That is unexpected. There is typically only a few threads => need not high performance.

            for (var i = 0; i < UIContextByThreadId.Count; i++)
            {
                var item = UIContextByThreadId[i];
                if (item.ThreadId == threadId)
                {
                    context = item.Context;
                    return true;
                }
            }

            context = null;
            return false;
        }

        /// <summary>
        /// Entries are only appended and looked up by thread ID; nothing in this class removes
        /// them.
        /// </summary>
        private static readonly List<(int ThreadId, UIContext Context)> UIContextByThreadId = new List<(int, UIContext)>();
        private static readonly FastReaderWriterLock SyncRoot = new FastReaderWriterLock();

        public UIContext(Dispatcher dispatcher)
        {
            Dispatcher = dispatcher;
        }

        public Dispatcher Dispatcher { get; }

        /// <summary>
        /// Each call returns a new awaiter; awaiting it continues on this Dispatcher's thread,
        /// without switching if already there.
        /// </summary>
        public ToUIContextAwaiter SwitchToAsync(DispatcherPriority priority = DispatcherPriority.Normal)
        {
            return new ToUIContextAwaiter(Dispatcher, priority);
        }
    }
}
