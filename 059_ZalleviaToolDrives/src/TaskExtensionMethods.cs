/*
 * Lets code block on a task without freezing a WPF dispatcher thread. Outside any synchronization
 * context it waits normally. On a dispatcher thread it pumps a nested message loop until the task
 * settles or a timer ends the loop. Timeouts are milliseconds, with -1 meaning no limit.
 */
using Zallevia.Tool.Drives.Localisation;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace Zallevia.Tool.Drives
{
    public static class TaskExtensionMethods
    {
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


        public static T ResultEx<T>(this Task<T> task) { return ResultEx(task, -1).Value; }

        public static WaitResult<T> ResultEx<T>(this Task<T> task, int timeout)
        {
            var completed = WaitEx(task, timeout);
            // Result is read only after completion, so it cannot block here.
            var value = completed ? task.Result : default(T);

            return new WaitResult<T>(value, completed);
        }

        public static void WaitEx(this Task task) { WaitEx(task, -1); }

        public static bool WaitEx(this Task task, int timeout)
        {
            var ctx = SynchronizationContext.Current;
            if (ctx == null)
            {
                return task.Wait(timeout);
            }
            else
            {
                if (!(ctx is DispatcherSynchronizationContext))
                {
                    throw new InvalidOperationException(Translation.TaskExtensionMethodsWaitExExceptionText);
                }
            }

            var frame = new DispatcherFrame();
            Timer timer = null;
            if (timeout >= 0)
            {
                // The timer fires once on a pool thread after timeout milliseconds, and PushFrame
                // then returns on the dispatcher's next pass.
                timer = new Timer(o => { frame.Continue = false; }, null, timeout, -1);
            }

            // The continuation runs on success, fault or cancellation, so the frame ends whenever
            // the task settles.
            task.ContinueWith(t => frame.Continue = false);
            Dispatcher.PushFrame(frame);
            timer?.Dispose();
            // A faulted task throws its AggregateException. A timed-out task returns false, and a
            // cancelled task returns true without throwing.
            if (task.Exception != null) throw task.Exception;
            return task.IsCompleted;
        }
    }
}
