using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Threading
{
    /// <summary>
    /// A faster version of Task.Yield() Awaiter
    /// </summary>
    public readonly struct TaskYieldAwaiter : ICriticalNotifyCompletion
    {
        /// <summary>
        /// Gets an awaiter used to yield with the current synchronization context
        /// </summary>
        public static TaskYieldAwaiter CaptureContextYield { get; } = new TaskYieldAwaiter(true);

        /// <summary>
        /// Gets an awaiter used to yield execution on the thread pool
        /// </summary>
        public static TaskYieldAwaiter ThreadPoolYield { get; } = new TaskYieldAwaiter(false);


        private readonly bool _continueOnCapturedContext;

        public TaskYieldAwaiter(bool continueOnCapturedContext)
        {
            _continueOnCapturedContext = continueOnCapturedContext;
        }

        /// <summary>
        /// Always false, so awaiting always yields
        /// </summary>
        public bool IsCompleted
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Yields execution to the task scheduler
        /// </summary>
        public void OnCompleted(Action continuation)
        {
            // With a captured context, Task.Yield decides where the continuation runs; otherwise
            // it is queued straight to the thread pool.
            if (_continueOnCapturedContext)
                Task.Yield().GetAwaiter().OnCompleted(continuation);
            else
                ThreadPool.QueueUserWorkItem(InvokeContinuation, continuation);
        }

        /// <summary>
        /// Yields execution to the task scheduler
        /// </summary>
        public void UnsafeOnCompleted(Action continuation)
        {
            // The unsafe variants do not flow the ExecutionContext, which the awaiting
            // infrastructure restores itself.
            if (_continueOnCapturedContext)
                Task.Yield().GetAwaiter().UnsafeOnCompleted(continuation);
            else
                ThreadPool.UnsafeQueueUserWorkItem(InvokeContinuation, continuation);
        }

        private static void InvokeContinuation(object continuation)
        {
            ((Action)continuation).Invoke();
        }

        public void GetResult()
        {
            //nothing
        }

        /// <summary>
        /// Retrieves this task yield awaiter
        /// </summary>
        public TaskYieldAwaiter GetAwaiter()
        {
            return this;
        }
    }
}
