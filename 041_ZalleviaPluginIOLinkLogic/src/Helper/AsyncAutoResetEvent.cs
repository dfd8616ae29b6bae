/*
 * Provides an awaitable auto-reset event. WaitAsync returns a completed task if a signal is
 * pending, and otherwise a queued task. Set releases the oldest waiter, or stores one signal if no
 * one is waiting. The queue doubles as the lock object for itself and the flag.
 */
namespace Zallevia.Plugin.IOLink.Logic.Helper
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    internal class AsyncAutoResetEvent
    {
        private static readonly Task s_completed = Task.FromResult(true);
        private readonly Queue<TaskCompletionSource<bool>> m_waits = new Queue<TaskCompletionSource<bool>>();
        private bool m_signaled;

        public Task WaitAsync()
        {
            lock (m_waits)
            {
                if (m_signaled)
                {
                    m_signaled = false;
                    return s_completed;
                }
                else
                {
                    var tcs = new TaskCompletionSource<bool>();
                    m_waits.Enqueue(tcs);
                    return tcs.Task;
                }
            }
        }

        public void Set()
        {
            TaskCompletionSource<bool> toRelease = null;

            lock (m_waits)
            {
                if (m_waits.Count > 0)
                {
                    toRelease = m_waits.Dequeue();
                }
                else if (!m_signaled)
                {
                    // Repeated Set calls with no waiter collapse into a single stored signal.
                    m_signaled = true;
                }
            }

            // Completing outside the lock keeps continuations that run synchronously from
            // executing while the lock is held.
            toRelease?.SetResult(true);
        }
    }
}
