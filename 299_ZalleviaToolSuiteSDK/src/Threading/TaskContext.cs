using System.Threading;

namespace Zallevia.ToolSuite.SDK.Threading
{
    /// <summary>
    /// Serves as a collection of utility methods to manage awaiting different task contexts.
    /// </summary>
    public static class TaskContext
    {
        /// <summary>
        /// Creates an awaiter that is returned to the thread pool.
        /// </summary>
        /// <returns>The newly created awaiter.</returns>
        public static ToThreadPoolAwaiter ToThreadPool()
        {
            // A single shared instance is returned, so the awaiter is assumed to keep no state
            // between awaits.
            return ToThreadPoolAwaiter.Default;
        }

        /// <summary>
        /// Creates an awaiter that is returned to the specified <see cref="SynchronizationContext" />.
        /// </summary>
        /// <returns>The newly created awaiter.</returns>
        public static ToSyncContextAwaiter ToSyncContext(SynchronizationContext syncContext)
        {
            if (syncContext == null)
            {
                // The check is made here so a null context fails at the call site and not later
                // when the awaiter resumes.
                throw new System.ArgumentNullException(nameof(syncContext));
            }

            return new ToSyncContextAwaiter(syncContext);
        }

        /// <summary>
        /// Creates an awaiter that is returned to the UI synchronization context.
        /// </summary>
        /// <returns>The newly created awaiter.</returns>
        public static ToUIContextAwaiter ToUIContext(System.Windows.Threading.Dispatcher dispatcher, System.Windows.Threading.DispatcherPriority priority = System.Windows.Threading.DispatcherPriority.Normal)
        {
            return new ToUIContextAwaiter(dispatcher, priority);
        }

        /// <summary>
        /// Creates an awaiter that yields either to the captured context or to the thread pool.
        /// </summary>
        /// <returns><see cref="TaskYieldAwaiter" /> object.</returns>
        public static TaskYieldAwaiter Yield(bool captureContext = false)
        {
            // The flag picks between two shared awaiters, so no object is allocated for each call.
            return captureContext ? TaskYieldAwaiter.CaptureContextYield : TaskYieldAwaiter.ThreadPoolYield;
        }
    }
}
