/*
 * Exposes a WPF Dispatcher, possibly null, through IDispatcherService. With no dispatcher every
 * call runs inline on the calling thread. Otherwise work is marshalled to the dispatcher thread,
 * either blocking until it finishes or returning a task. The static InvokeOn carries the
 * synchronous path and is shared with other callers.
 */
namespace Zallevia.Plugin.Hosting
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Threading;
    using Zallevia.Plugin.Contract.Services;

    internal class DispatcherService : IDispatcherService
    {
        private readonly Dispatcher _dispatcher;

        public DispatcherService(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
        }

        /// <summary>
        /// Null when there is no dispatcher.
        /// </summary>
        public Thread Thread => _dispatcher?.Thread;

        public bool CheckAccess()
        {
            // No dispatcher counts as having access, matching InvokeOn, which runs such calls
            // inline.
            return _dispatcher?.CheckAccess() ?? true;
        }

        public void Invoke(Action action)
        {
            // Wraps the action as a Func so it reuses the synchronous path; the bool result is
            // discarded.
            InvokeOn(_dispatcher, () => { action.Invoke(); return true; });
        }

        public TResult Invoke<TResult>(Func<TResult> callback)
        {
            return InvokeOn(_dispatcher, callback);
        }

        /// <summary>
        /// Returns a Task&lt;TResult&gt; typed as object. Without a dispatcher the callback runs at
        /// once, and an exception from it reaches the caller directly rather than being stored in
        /// the task.
        /// </summary>
        public object InvokeAsync<TResult>(Func<TResult> callback)
        {
            if (_dispatcher == null)
            {
                return Task<TResult>.FromResult(callback.Invoke());
            }

            var completion = new TaskCompletionSource<TResult>();
            // Queued at Normal priority without waiting; the task completes with the callback's
            // result or faults with its exception.
            _dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    completion.SetResult(callback.Invoke());
                }
                catch (Exception e)
                {
                    completion.SetException(e);
                }
            }));
            return completion.Task;
        }

        /// <summary>
        /// Runs the callback on the dispatcher's thread and waits for its result; on that thread, or
        /// without a dispatcher, it runs directly. Built on BeginInvoke(DispatcherPriority, Delegate):
        /// Mono's WindowsBase has the synchronous Invoke overloads and DispatcherOperation.Wait/Task,
        /// but none of them works there.
        /// </summary>
        internal static TResult InvokeOn<TResult>(Dispatcher dispatcher, Func<TResult> callback)
        {
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                return callback.Invoke();
            }

            var result = default(TResult);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                // Send is the highest dispatcher priority, so this runs ahead of queued Normal
                // work.
                dispatcher.BeginInvoke(DispatcherPriority.Send, new Action(() =>
                {
                    try
                    {
                        result = callback.Invoke();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        // Setting the event in finally releases the waiting thread even when the
                        // callback throws.
                        done.Set();
                    }
                }));
                done.Wait();
            }

            if (error != null)
            {
                // Rethrows on the calling thread while keeping the original stack trace.
                ExceptionDispatchInfo.Capture(error).Throw();
            }

            return result;
        }
    }
}
