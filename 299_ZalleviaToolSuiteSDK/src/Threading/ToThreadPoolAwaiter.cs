/*
 * Awaitable that continues an async method on a thread-pool thread; the Default instance is shared
 * because it holds no state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Zallevia.ToolSuite.SDK.Threading
{
    public sealed class ToThreadPoolAwaiter : ICriticalNotifyCompletion
    {
        public static ToThreadPoolAwaiter Default { get; } = new ToThreadPoolAwaiter();

        /// <summary>
        /// On a pool thread the await completes at once, with nothing queued.
        /// </summary>
        public bool IsCompleted => Thread.CurrentThread.IsThreadPoolThread;

        public void OnCompleted(Action continuation)
        {
            ThreadPool.QueueUserWorkItem(ContinueWith, continuation);
        }

        public void UnsafeOnCompleted(Action continuation)
        {
            // Unlike the QueueUserWorkItem path, this does not flow ExecutionContext to the
            // continuation.
            ThreadPool.UnsafeQueueUserWorkItem(ContinueWith, continuation);
        }

        private static void ContinueWith(object continuation)
        {
            ((Action)continuation).Invoke();
        }

        public void GetResult()
        {
            //nothing
        }

        public ToThreadPoolAwaiter GetAwaiter()
        {
            return this;
        }
    }
}
