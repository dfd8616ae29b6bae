using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace Zallevia.ToolSuite.SDK.Threading
{
    /// <summary>
    /// TaskExtensions for replacing ContinueWith() and avoiding deadlocks with Task.Result or Task.Wait()
    /// </summary>
    public static class TaskExtensions
    {
        /// <summary>
        /// Pairs a waited task's value with whether the wait finished in time; on timeout Value
        /// holds default(T).
        /// </summary>
        public readonly struct WaitResult<T>
        {
            public WaitResult(T value, bool completed)
            {
                this.Value = value;
                this.Completed = completed;
            }

            public T Value { get; }
            public bool Completed { get; }
        }

        #region Wait & Result

        /// <summary>
        /// An extension method for getting Task.Result from UI Thread
        /// Usage: var result = task.ResultEx();
        /// </summary>
        /// <typeparam name="T">task type</typeparam>
        /// <param name="task">task</param>
        /// <returns>result</returns>
        public static T ResultEx<T>(this Task<T> task)
        {
            return ResultEx(task, Timeout.Infinite).Value;
        }

        /// <summary>
        /// An extension method for getting Task.Result from UI Thread with timeout
        /// Usage: 
        /// 
        /// var timeout = 5000;
        /// var task = new Task<bool>(delegate 
        /// {
        ///     Thread.Sleep(10000);
        ///     return true;
        /// });          
        /// var result = task.ResultEx(timeout);
        /// 
        /// result.Completed == false;
        /// result.Value == default(task type); (== false in our case)
        /// </summary>
        /// <typeparam name="T">task type</typeparam>
        /// <param name="task">task</param>
        /// <param name="timeout">timeout (in ms)</param>
        /// <returns>result</returns>
        public static WaitResult<T> ResultEx<T>(this Task<T> task, int timeout)
        {
            var completed = task.WaitEx(timeout);
            // Task.Result is read only once the wait has succeeded, so it does not block here; on
            // timeout default(T) is returned instead.
            var result = completed ? task.Result : default(T);
            return new WaitResult<T>(result, completed);
        }

        /// <summary>
        /// An extension method for task.Wait() from UI Thread
        /// </summary>
        /// <param name="task">task</param>
        public static void WaitEx(this Task task)
        {
            WaitEx(task, Timeout.Infinite);
        }

        /// <summary>
        /// An extension method for task.Wait() from UI Thread
        /// </summary>
        /// <param name="task">task</param>
        /// <param name="timeout">timeout (in ms)</param>
        /// <returns>completed</returns>
        public static bool WaitEx(this Task task, int timeout)
        {
            // The waiting strategy depends on the caller's context: a plain wait is used with no
            // context, a nested dispatcher frame on the UI thread, and any other context is
            // rejected.
            var syncContext = SynchronizationContext.Current;

            if (syncContext == null)
            {
                return task.Wait(timeout);
            }


            if (syncContext is DispatcherSynchronizationContext)
            {
                // A DispatcherSynchronizationContext can be current on a thread that has no
                // dispatcher of its own, and pushing a frame there would not work, so a blocking
                // wait is used instead.
                if (Dispatcher.FromThread(Thread.CurrentThread) == null)
                {
                    return task.Wait(timeout);
                }

                return DispatcherWaitEx(task, timeout);
            }

            // Blocking under other synchronization contexts could deadlock if the task needs that
            // context to finish, so they are refused.
            throw new InvalidOperationException("Please use WaitEx() or ResultEx() only in a thread without synchronization context or in a dispatcher thread (UI thread)!!");
        }

        /// <summary>
        /// Pumps the dispatcher in a nested frame until the task ends or the timeout fires, so UI
        /// continuations the task depends on can still run.
        /// </summary>
        private static bool DispatcherWaitEx(Task task, int timeout)
        {
            if (!task.IsCompleted)
            {
                var frame = new DispatcherFrame();

                System.Threading.Timer timer = null;
                // A negative timeout (Timeout.Infinite) means no timer is created, and the frame
                // exits only when the task completes.
                if (timeout >= 0)
                {
                    timer = new System.Threading.Timer(o => frame.Continue = false, null, timeout, Timeout.Infinite);
                }

                try
                {
                    // The continuation runs on the thread pool rather than the UI thread, because
                    // the UI thread is blocked inside PushFrame.
                    task.ContinueWith(t => frame.Continue = false, TaskScheduler.Default);
                    Dispatcher.PushFrame(frame);
                }
                finally
                {
                    /* Release Unmanaged Timer Resources */
                    timer?.Dispose();
                }
            }

            // Faults surface as the task's AggregateException, matching what Task.Wait would
            // throw.
            if (task.Exception != null)
            {
                throw task.Exception;
            }

            if (task.IsCanceled)
            {
                // Cancellation is reported as an AggregateException wrapping a
                // TaskCanceledException, like Task.Wait does.
                throw new AggregateException(new[] { new TaskCanceledException() });
            }

            // False here means the timer ended the frame before the task finished.
            return task.IsCompleted;
        }

        #endregion

        #region ApplyExceptionHandler

        /// <summary>
        /// Apply an exception handler to a specific task.
        /// </summary>
        /// <param name="task">The task.</param>
        /// <param name="action">The handler.</param>
        /// <returns>The task will the exception handler applied.</returns>
        /// <exception cref="ArgumentNullException">task is null.</exception>
        public static Task ApplyExceptionHandler(this Task task, Action<Exception> action = null)
        {
            // The returned task completes after the handler has run; NotOnCanceled makes it
            // canceled when the source task is canceled.
            return task.ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    var taskException = t.Exception;
                    if (action != null)
                    {
                        // Flatten unwraps nested AggregateExceptions so the handler receives each
                        // leaf exception once.
                        foreach (var ex in taskException.Flatten().InnerExceptions)
                            action(ex);
                    }
                }
            }
            , CancellationToken.None
            , TaskContinuationOptions.NotOnCanceled
            , TaskScheduler.Default);
        }

        /// <summary>
        /// Apply an exception handler to a specific task.
        /// </summary>
        /// <param name="task">The task.</param>
        /// <param name="action">The handler.</param>
        /// <returns>The task will the exception handler applied.</returns>
        /// <exception cref="ArgumentNullException">task is null.</exception>
        public static Task<T> ApplyExceptionHandler<T>(this Task<T> task, Action<Exception> action = null)
        {
            return ApplyExceptionHandler(task, (Func<T>)null, action);
        }

        /// <summary>
        /// Apply an exception handler to a specific task.
        /// </summary>
        /// <param name="task">The task.</param>
        /// <param name="defaultValue">The default value in case of exception.</param>
        /// <param name="action">The handler.</param>
        /// <returns>The task will the exception handler applied.</returns>
        /// <exception cref="ArgumentNullException">task is null.</exception>
        public static Task<T> ApplyExceptionHandler<T>(this Task<T> task, T defaultValue, Action<Exception> action = null)
        {
            return ApplyExceptionHandler(task, () => defaultValue, action);
        }

        private static Task<T> ApplyExceptionHandler<T>(Task<T> task, Func<T> getDefaultValue, Action<Exception> action = null)
        {
            return task.ContinueWith(t =>
             {
                 if (t.IsFaulted)
                 {
                     var taskException = t.Exception;
                     if (action != null)
                     {
                         foreach (var ex in taskException.Flatten().InnerExceptions)
                             action(ex);
                         // A faulted task yields the default value whether or not a handler is
                         // given, so the returned task never faults.
                         return getDefaultValue != null ? getDefaultValue() : default(T);
                     }
                     return getDefaultValue != null ? getDefaultValue() : default(T);
                 }
                 // Reached only on success, since canceled sources skip this continuation.
                 return t.Result;
             }
             , CancellationToken.None
             , TaskContinuationOptions.NotOnCanceled
             , TaskScheduler.Default);
        }

        #endregion

        #region ApplyTimeout

        /// <summary>
        /// Applies timeout to task (in seconds)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="task"></param>
        /// <param name="timeoutSeconds"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static async Task<T> ApplyTimeout<T>(this Task<T> task, double timeoutSeconds, CancellationToken token = default)
        {
            // The first await only enforces the deadline; the task is awaited again to get its
            // result or rethrow its own exception.
            await ApplyTimeout(task, TimeSpan.FromSeconds(timeoutSeconds), token).ConfigureAwait(false);
            return await task.ConfigureAwait(false);
        }

        /// <summary>
        /// Applies timeout to task (in seconds)
        /// </summary>
        /// <param name="task"></param>
        /// <param name="timeoutSeconds"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static Task ApplyTimeout(this Task task, double timeoutSeconds, CancellationToken token = default)
        {
            return ApplyTimeout(task, TimeSpan.FromSeconds(timeoutSeconds), token);
        }

        /// <summary>
        /// Applies timeout to task
        /// </summary>
        /// <param name="task"></param>
        /// <param name="timeout"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static async Task ApplyTimeout(this Task task, TimeSpan timeout, CancellationToken token)
        {
            using (var timeoutTokenSource = new CancellationTokenSource())
            {
                using (var linkedSource = CancellationTokenSource.CreateLinkedTokenSource(timeoutTokenSource.Token, token))
                {
                    // The delay is linked to the caller's token so it also ends on cancellation,
                    // and WhenAny then returns.
                    var timeoutTask = Task.Delay(timeout, linkedSource.Token);
                    var completedTask = await Task.WhenAny(task, timeoutTask);
                    // Caller cancellation takes precedence over both timeout and completion.
                    token.ThrowIfCancellationRequested();

                    if (completedTask == timeoutTask)
                    {
                        throw new TimeoutException($"Timeout ({timeout.TotalSeconds} seconds)");
                    }

                    // Cancelling stops the pending delay so its timer is not left running after
                    // the task wins.
                    timeoutTokenSource.Cancel(false);

                    // Awaiting here propagates the task's result, fault or cancellation.
                    await task;
                }
            }
        }

        #endregion

        #region ApplyCancellation

        /// <summary>
        /// Applies a cancellation token to a task.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="task"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        public static Task<T> ApplyCancellation<T>(this Task<T> task, CancellationToken ct)
        {
            // A token that can never be canceled adds nothing, so the original task is returned
            // unchanged.
            if (ct.CanBeCanceled == true)
            {
                return ct.IsCancellationRequested == true
                    ? Task.FromCanceled<T>(ct)
                    : ApplyCancellationCore(task, ct);
            }

            return task;
        }

        private static async Task<T> ApplyCancellationCore<T>(Task<T> task, CancellationToken ct)
        {
            var cancelTcs = new TaskCompletionSource<T>();

            // Registration completes cancelTcs when the token fires; disposing it afterwards
            // removes the callback so the token does not keep the source alive.
            using (ct.Register(s => ((TaskCompletionSource<T>)s).TrySetCanceled(), cancelTcs))
            {
                await Task.WhenAny(task, cancelTcs.Task);
                // If the token won the race, OperationCanceledException is thrown while the
                // original task may still be running.
                ct.ThrowIfCancellationRequested();

                // Reached only after the task finished, so this await does not block.
                return await task;
            }
        }

        /// <summary>
        /// Applies a cancellation token to a task.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="task"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        public static Task ApplyCancellation(this Task task, CancellationToken ct)
        {
            if (ct.CanBeCanceled == true)
            {
                return ct.IsCancellationRequested == true
                    ? Task.FromCanceled(ct)
                    : ApplyCancellationCore(task, ct);
            }

            return task;
        }

        private static async Task ApplyCancellationCore(Task task, CancellationToken ct)
        {
            var cancelTcs = new TaskCompletionSource<bool>();

            using (ct.Register(s => ((TaskCompletionSource<bool>)s).TrySetCanceled(), cancelTcs))
            {
                await Task.WhenAny(task, cancelTcs.Task);
                // Same rule as the generic version: a canceled token wins even if the task
                // finished in the same instant.
                ct.ThrowIfCancellationRequested();

                await task;
            }
        }

        #endregion

        #region Safe

        /// <summary>
        /// Returns a completed task instead of null.
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public static Task Safe(this Task task)
        {
            return task ?? Task.CompletedTask;
        }

        /// <summary>
        /// Returns a task with the default result instead of null.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="task"></param>
        /// <returns></returns>
        public static Task<T> Safe<T>(this Task<T> task)
        {
            return task ?? Task.FromResult(default(T));
        }

        /// <summary>
        /// Returns a task with the given default value instead of null.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="task"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static Task<T> Safe<T>(this Task<T> task, T defaultValue)
        {
            return task ?? Task.FromResult(defaultValue);
        }

        #endregion
    }
}
