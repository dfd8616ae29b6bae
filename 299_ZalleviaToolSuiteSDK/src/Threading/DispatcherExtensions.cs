using System;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace Zallevia.ToolSuite.SDK.Threading
{
    public static class DispatcherExtensions
    {
        public static void DoEvents(this Dispatcher dispatcher, DispatcherPriority priority = DispatcherPriority.ApplicationIdle)
        {
            // The empty delegate runs only after everything queued above the given priority, so by
            // default pending input and rendering are processed first; it blocks when called off
            // the dispatcher thread.
            dispatcher.Invoke(new Action(() => { }), priority);
        }

        // Written for this build: the dispatcher calls of the suite's view models (083, 300) that run at once on the
        // dispatcher's own thread and are queued from any other thread.

        /// <summary>
        /// Runs the action now when called on the dispatcher's thread, else queues it there.
        /// </summary>
        public static Task InvokeAsyncIfRequired(this Dispatcher dispatcher, Action action)
        {
            if (dispatcher.CheckAccess())
            {
                action();
                return Task.CompletedTask;
            }
            return dispatcher.InvokeAsync(action).Task;
        }

        /// <summary>
        /// Starts the asynchronous function now when called on the dispatcher's thread, else queues it there; the task
        /// ends with the function's own task.
        /// </summary>
        public static Task InvokeAsyncIfRequired(this Dispatcher dispatcher, Func<Task> function)
        {
            if (dispatcher.CheckAccess())
            {
                return function();
            }
            return dispatcher.InvokeAsync(function).Task.Unwrap();
        }

        /// <summary>
        /// Runs the function now when called on the dispatcher's thread, else queues it there; the task gives its result.
        /// </summary>
        public static Task<TResult> InvokeAsyncIfRequired<TResult>(this Dispatcher dispatcher, Func<TResult> function)
        {
            if (dispatcher.CheckAccess())
            {
                return Task.FromResult(function());
            }
            return dispatcher.InvokeAsync(function).Task;
        }
    }
}
