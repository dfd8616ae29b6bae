using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace Zallevia.SuiteFundamentals.Presentation
{
    internal class AsyncHelper
    {
        /// <summary>
        /// Sync helper to wait synchronously for a asynchronous operation.
        /// </summary>
        /// <param name="taskFunc">Is called to create the task that should be executed.</param>
        public static void RunSync(Func<Task> taskFunc)
        {
            WaitEx(taskFunc());
        }

        /// <summary>
        /// Sync helper to wait synchronously for a asynchronous operation.
        /// </summary>
        /// <param name="taskFunc">Is called to create the task that should be executed.</param>
        /// <typeparam name="TResult">Return value of the asynchronous function.</typeparam>
        public static TResult RunSync<TResult>(Func<Task<TResult>> taskFunc)
        {
            return ResultEx(taskFunc());
        }

        /// <summary>
        /// Sync helper to wait synchronously for a asynchronous operation.
        /// </summary>
        /// <param name="task">to wait for.</param>
        /// <typeparam name="T">Return value of task.</typeparam>
        public static T ResultEx<T>(Task<T> task)
        {
            // With -1 the wait only ends on completion, so Value is always the task's result.
            return ResultEx(task, -1).Value;
        }

        /// <summary>
        /// Sync helper to wait synchronously for a asynchronous operation with timeout in milliseconds.
        /// </summary>
        /// <param name="task">to wait for.</param>
        /// <param name="timeout">in milliseconds.</param>
        /// <typeparam name="T">Return value of task.</typeparam>
        public static WaitResult<T> ResultEx<T>(Task<T> task, int timeout)
        {
            bool completed = WaitEx(task, timeout);
            // Reading Result on a timed-out task would block, so default(T) is returned with
            // Completed false.
            return new WaitResult<T>(completed ? task.Result : default(T), completed);
        }

        /// <summary>
        /// Sync helper to wait synchronously for a asynchronous operation.
        /// </summary>
        /// <param name="task">to be waited for.></param>
        public static void WaitEx(Task task)
        {
            WaitEx(task, -1);
        }

        /// <summary>
        /// Sync helper to wait synchronously for a asynchronous operation with timeout in milliseconds.
        /// </summary>
        /// <param name="task">to be waited for.</param>
        /// <param name="timeout">in milliseconds.</param>
        public static bool WaitEx(Task task, int timeout)
        {
            var syncContext = SynchronizationContext.Current;
            if (syncContext == null)
            {
                // With no context to post continuations back to, blocking cannot deadlock on one.
                // A timeout of -1 waits forever.
                return task.Wait(timeout);
            }

            if (syncContext is DispatcherSynchronizationContext)
            {
                // A dispatcher context on a thread with no Dispatcher cannot pump messages, so it
                // falls back to blocking.
                return Dispatcher.FromThread(Thread.CurrentThread) == null ? task.Wait(timeout) : DispatcherWaitEx(task, timeout);
            }

            // Other contexts, such as WinForms, could deadlock if blocked, so they are refused.
            throw new InvalidOperationException("Please use WaitEx() or ResultEx() only in a thread without synchronization context or in a dispatcher thread (UI thread)!!");
        }

        private static bool DispatcherWaitEx(Task task, int timeout)
        {
            // An already finished task skips the message loop entirely.
            if (!task.IsCompleted)
            {
                var frame = new DispatcherFrame();
                Timer timer = null;
                if (timeout >= 0)
                {
                    // ReSharper disable once AccessToModifiedClosure
                    timer = new Timer(o => frame.Continue = false, null, timeout, -1);
                }

                // Ends the nested loop once the task settles. Faulted or cancelled tasks count
                // too, so PushFrame returns for every outcome and not only for success.
                task.ContinueWith(t => frame.Continue = false);

                // Runs a nested message loop, so the UI stays responsive. Other queued UI work,
                // including re-entrant calls into this code, can run before this returns.
                Dispatcher.PushFrame(frame);
                timer?.Dispose();
            }

            // A faulted task's AggregateException is rethrown as is, without unwrapping. A
            // cancelled task has no exception and just reports completed.
            if (task.Exception != null)
            {
                throw task.Exception;
            }

            return task.IsCompleted;
        }

        /// <summary>
        /// Represents the result of a async wait that is the value and if the wait has been
        /// aborted because of the expired timeout.
        /// </summary>
        /// <typeparam name="T">Result type to hold the timeout result.</typeparam>
        public struct WaitResult<T>
        {
            public WaitResult(T value, bool completed)
            {
                Value = value;
                Completed = completed;
            }

            public T Value { get; }

            public bool Completed { get; }
        }
    }
}
