/*
 * Runs work under a time limit and throws TimeoutException, with the limit in milliseconds in its
 * message, when the limit passes first. No helper cancels the work: after a timeout the task keeps
 * running and only the caller stops waiting.
 */
using System;
using System.Threading.Tasks;

namespace Zallevia.Engp.Services
{
    internal class TimeoutHelper
    {
        public static void ThrowTimeoutException(uint timeoutMillisInfo)
        {
            throw new TimeoutException($"Exceeded timeout time: {timeoutMillisInfo}ms");
        }

        public static void ThrowOnTimeout(uint timeoutMillis, Action method)
        {
            // Blocks the calling thread while waiting. An exception from the method surfaces
            // through Wait wrapped in an AggregateException.
            if (!Task.Run(method).Wait(TimeSpan.FromMilliseconds(timeoutMillis)))
            {
                ThrowTimeoutException(timeoutMillis);
            }
        }

        public static async Task ThrowOnTimeoutAsync(uint timeoutMillis, Action method)
        {
            // The action runs on the thread pool inside an async wrapper, so it shares the async
            // overload's timing and exception rules.
            await ThrowOnTimeoutAsync(timeoutMillis, async () =>
            {
                await Task.Run(method);
            });
        }

        public static async Task ThrowOnTimeoutAsync(uint timeoutMillis, Func<Task> asyncMethod)
        {
            // The method starts before the delay is created, so work it does synchronously before
            // its first await is not counted against the limit.
            var methodTask = asyncMethod();
            var delayTask = Task.Delay(TimeSpan.FromMilliseconds(timeoutMillis));

            // Awaiting the winner rethrows the method's own exception if it faulted first. For
            // example, with a 500 ms limit and a 2 s method the delay wins and "Exceeded timeout
            // time: 500ms" is thrown.
            var completedTask = await Task.WhenAny(methodTask, delayTask);
            await completedTask;

            if (completedTask == methodTask)
            {
                return;
            }

            ThrowTimeoutException(timeoutMillis);
        }
    }
}
