/*
 * Blocking waits on tasks that work both off the UI thread and on a WPF dispatcher thread. Without
 * a synchronization context plain Task.Wait is used; on a dispatcher thread a nested frame keeps
 * pumping messages until the task ends or the timeout fires, and a task exception is rethrown. Any
 * other context throws InvalidOperationException. ResultEx wraps the outcome in WaitResult, giving
 * default(T) when the wait timed out.
 */
namespace Zallevia.SuiteFundamentals.Application
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Threading;    
    using SynchronizationContext = System.Threading.SynchronizationContext;

    internal static class TaskHelper
    {
        public static T ResultEx<T>(this Task<T> task)
        {
            // A timeout of -1 means no limit in both paths, since the timer is only created for
            // non-negative values.
            return task.ResultEx(-1).Value;
        }

        public static WaitResult<T> ResultEx<T>(this Task<T> task, int timeout)
        {
            bool completed = task.WaitEx(timeout);
            // Result is read only after completion, so it does not block here.
            T result = completed ? task.Result : default(T);
            return new WaitResult<T>(result, completed);
        }

        public static void WaitEx(this Task task)
        {
            task.WaitEx(-1);
        }

        public static bool WaitEx(this Task task, int timeout)
        {
            SynchronizationContext current = SynchronizationContext.Current;

            if (current == null)
            {
                return task.Wait(timeout);
            }

            if (current is DispatcherSynchronizationContext)
            {
                return DispatcherWaitEx(task, timeout);
            }

            throw new InvalidOperationException(
                "Please use WaitEx() or ResultEx() only in a thread without " +
                "synchronization context or in a dispatcher thread (UI thread)!!");
        }

        private static bool DispatcherWaitEx(Task task, int timeout)
        {
            DispatcherFrame frame = new DispatcherFrame();

            Timer timer = null;
            if (timeout >= 0)
            {
                timer = new Timer(
                    delegate
                    {
                        frame.Continue = false;
                    }, null, timeout, -1);
            }

            task.ContinueWith(delegate { return frame.Continue = false; });

            // Runs a nested message loop until frame.Continue turns false, set by the one-shot
            // timer after timeout milliseconds or by the continuation when the task ends.
            Dispatcher.PushFrame(frame);

            timer?.Dispose();

            // We must make sure that we propagate the errors of the task over
            // the Wait/WaitEx calls, in contrast to the case if the current
            // synchronization context is empty. Here we RE-THROW the exception
            // so that the calling thread can catch it.
            if (task.Exception != null)
            {
                throw task.Exception;
            }

            // False only when the timer ended the frame before the task finished.
            return task.IsCompleted;
        }

        public struct WaitResult<T>
        {
            public WaitResult(T value, bool completed)
            {
                this.Value = value;
                this.Completed = completed;
            }

            public T Value { get; }

            public bool Completed { get; }
        }
    }
}
