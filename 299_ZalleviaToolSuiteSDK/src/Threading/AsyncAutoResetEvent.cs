using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Threading
{
    /// <summary>
    ///     <see cref="AsyncAutoResetEvent"/> is a thread entity that allows doing various synchronization operations.
    /// </summary>
    public class AsyncAutoResetEvent
    {
        // stores all waiting threads
        private readonly List<(TaskCompletionSource<bool> Tcs, CancellationTokenRegistration DisposableCt)> _waitingTasks
            = new List<(TaskCompletionSource<bool> Tcs, CancellationTokenRegistration DisposableCt)>();

        // specifies a flag indicating whether the event is set or not
        private bool _signaled;

        /// <summary>
        ///     Waits for the inner signal to present.
        /// </summary>
        /// <param name="ct">Specifies the cancellation token.</param>
        /// <param name="timeout">
        ///     Specifies the timeout, in milliseconds, to wait for the signal; or a
        ///     <see cref="Timeout.Infinite" /> (-1) to wait indefinitely.
        /// </param>
        /// <returns>An awaitable task represents this operation</returns>
        /// <exception cref="TimeoutException">The specified <paramref name="timeout"/> has been reached.</exception>
        /// <exception cref="OperationCanceledException">The specified <paramref name="ct"/> has been terminated.</exception>
        public Task WaitAsync(CancellationToken ct = default, int timeout = Timeout.Infinite)
        {
            Task task;

            // check if signal is present
            lock (_waitingTasks)
            {
                // A Set with no waiter is consumed here by exactly one later caller; repeated Sets
                // before any wait collapse into a single signal.
                if (_signaled)
                {
                    _signaled = false;
                    return Task.CompletedTask;
                }

                // check if we can stop early
                if (ct.IsCancellationRequested)
                    return Task.FromCanceled(ct);

                // register the current task
                var tcs = new TaskCompletionSource<bool>();
                // The registration is stored with the waiter so Set and Cancel can dispose it; it
                // is created under the lock, so a token cancelled on another thread runs Cancel only
                // after this entry has been added, and a token cancelled before that is handled here.
                var dct = ct.Register(Cancel, tcs);
                if (ct.IsCancellationRequested)
                    return Task.FromCanceled(ct);
                _waitingTasks.Add((tcs, dct));
                task = tcs.Task;
            }

            // apply timeout if any
            return timeout <= Timeout.Infinite ? task : WaitWithTimeoutAsync(task, timeout, ct);
        }

        /// <summary>
        ///     Sets the inner signal, so that one of the waiting task terminates.
        /// </summary>
        public void Set()
        {
            TaskCompletionSource<bool> tcs;
            CancellationTokenRegistration ct;

            // remove and reset signaled flag
            lock (_waitingTasks)
            {
                if (_waitingTasks.Count == 0)
                {
                    _signaled = true;
                    return;
                }

                (tcs, ct) = _waitingTasks[0];
                _waitingTasks.RemoveAt(0);
            }

            // The completion runs outside the lock so continuations of the woken task cannot
            // execute while the list is locked.
            ct.Dispose();
            tcs.TrySetResult(true);
        }

        // internal method called when the cancellation token rose up
        private void Cancel(object cancelledTcs)
        {
            // remove and reset signaled flag
            TaskCompletionSource<bool> tcs = null;
            var ct = default(CancellationTokenRegistration);
            lock (_waitingTasks)
            {
                for (var i = 0; i < _waitingTasks.Count; i++)
                {
                    (tcs, ct) = _waitingTasks[i];
                    // Reference comparison against the state object passed to Register; if Set
                    // already removed the entry, nothing matches and the task keeps its result.
                    if (tcs == cancelledTcs)
                    {
                        _waitingTasks.RemoveAt(i);
                        break;
                    }
                }
            }

            // cancel the waiting operation
            if (tcs == cancelledTcs)
            {
                ct.Dispose();
                tcs.TrySetCanceled();
            }
        }

        // waits with a timeout and removes the waiter from the queue when the timeout is reached
        private async Task WaitWithTimeoutAsync(Task task, int timeout, CancellationToken ct)
        {
            try
            {
                await task.ApplyTimeout(TimeSpan.FromMilliseconds(timeout), ct).ConfigureAwait(false);
            }
            catch (TimeoutException)
            {
                var registration = default(CancellationTokenRegistration);
                var removed = false;
                lock (_waitingTasks)
                {
                    var index = _waitingTasks.FindIndex(w => w.Tcs.Task == task);
                    if (index >= 0)
                    {
                        registration = _waitingTasks[index].DisposableCt;
                        _waitingTasks.RemoveAt(index);
                        removed = true;
                    }
                }

                if (removed)
                {
                    registration.Dispose();
                    throw;
                }
            }

            // the entry was already taken by Set or Cancel, which complete the task
            await task.ConfigureAwait(false);
        }
    }
}
