/*
 * Awaitable that moves the rest of an async method onto a given SynchronizationContext by posting
 * the continuation to it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Zallevia.ToolSuite.SDK.Threading
{
    public sealed class ToSyncContextAwaiter : INotifyCompletion
    {
        private readonly SynchronizationContext _syncContext;

        public ToSyncContextAwaiter(SynchronizationContext syncContext)
        {
            _syncContext = syncContext;
        }

        /// <summary>
        /// Counts as already done, so the method simply goes on, when there is no context, when it
        /// is the plain base SynchronizationContext, or when it is already current.
        /// </summary>
        public bool IsCompleted => _syncContext == null || _syncContext.GetType() == typeof(SynchronizationContext) || SynchronizationContext.Current == _syncContext;

        public void OnCompleted(Action continuation)
        {
            if (_syncContext != null && _syncContext.GetType() != typeof(SynchronizationContext))
            {
                // Example: awaited on a pool thread with a dispatcher-based context, Post queues
                // the continuation onto that context's thread.
                _syncContext.Post(ContinueWith, continuation);
            }
            else
            {
                continuation();
            }
        }

        private static void ContinueWith(object continuation)
        {
            ((Action)continuation).Invoke();
        }

        public void GetResult()
        {
            //nothing
        }

        public ToSyncContextAwaiter GetAwaiter()
        {
            return this;
        }
    }
}
