/*
 * Lets a caller stop waiting on a task when a token is cancelled. Each overload races the task
 * against a completion source that the token's registration completes, and throws
 * OperationCanceledException if the token wins. The awaited task itself keeps running; only the
 * wait is abandoned.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Engt.LibEngtWrapper
{
    internal static class TaskExtensions
    {
        public static async Task<T> WithCancellation<T>(this Task<T> task, CancellationToken cancellationToken)
        {
            var cancellationCompletionSource = new TaskCompletionSource<bool>();
            // An already-cancelled token throws at once, before any registration is made.
            if (cancellationToken.IsCancellationRequested)
            {
                throw new OperationCanceledException(cancellationToken);
            }
            // Disposing the registration on leaving this block keeps the callback from outliving
            // the wait.
            using (cancellationToken.Register(() => cancellationCompletionSource.TrySetResult(true)))
            {
                if (task != await Task.WhenAny(task, cancellationCompletionSource.Task))
                {
                    throw new OperationCanceledException(cancellationToken);
                }
            }

            // The task has finished here; awaiting it yields its result or rethrows its exception.
            return await task;
        }

        public static async Task WithCancellation(this Task task, CancellationToken cancellationToken)
        {
            var cancellationCompletionSource = new TaskCompletionSource<bool>();
            if (cancellationToken.IsCancellationRequested)
            {
                throw new OperationCanceledException(cancellationToken);
            }
            using (cancellationToken.Register(() => cancellationCompletionSource.TrySetResult(true)))
            {
                if (task != await Task.WhenAny(task, cancellationCompletionSource.Task))
                {
                    throw new OperationCanceledException(cancellationToken);
                }
            }

            await task;
        }
    }
}
