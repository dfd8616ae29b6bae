using System;
using System.Threading.Tasks;

namespace Zallevia.Engp.Workflows
{
    public class TimeoutHelper
    {
        /// <summary>
        /// Throws a <see cref="TimeoutException"/>.
        /// </summary>
        /// <param name="timeoutMillisInfo">Timeout value in milliseconds which shall be used as parameter in the exception's message.</param>
        public static void ThrowTimeoutException(uint timeoutMillisInfo)
        {
            throw new TimeoutException($"Exceeded timeout time: {timeoutMillisInfo}ms");
        }

        /// <summary>
        /// Performs a given <code>method</code> and only returns in case the method returns before  <paramref name="timeoutMillis"/>. 
        /// Otherwise a <see cref="TimeoutException"/> is thrown.
        /// </summary>
        public static void ThrowOnTimeout(uint timeoutMillis, Action method)
        {
            var task = Task.Run(method);
            // On timeout the task keeps running in the background. An exception from method
            // surfaces as AggregateException.
            var timeoutOccurred = !task.Wait(TimeSpan.FromMilliseconds(timeoutMillis));
            if (timeoutOccurred)
            {
                ThrowTimeoutException(timeoutMillis);
            }
        }

        /// <summary>
        /// Performs a given <code>method</code> and only returns in case the method returns before  <paramref name="timeoutMillis"/>. 
        /// Otherwise a <see cref="TimeoutException"/> is thrown.
        /// </summary>
        public static async Task ThrowOnTimeoutAsync(uint timeoutMillis, Action method)
        {
            // The inner Task.Run moves even a blocking method off the caller so the delay can race
            // it.
            await ThrowOnTimeoutAsync(timeoutMillis, async () => { await Task.Run(method); });
        }

        /// <summary>
        /// Performs a given <code>method</code> and only returns in case the method returns before  <paramref name="timeoutMillis"/>. 
        /// Otherwise a <see cref="TimeoutException"/> is thrown.
        /// </summary>
        public static async Task ThrowOnTimeoutAsync(uint timeoutMillis, Func<Task> asyncMethod)
        {
            var methodTask = asyncMethod();
            var timeoutTask = Task.Delay(TimeSpan.FromMilliseconds(timeoutMillis));
            var completedTask = await Task.WhenAny(methodTask, timeoutTask);
            // Awaiting the winner rethrows the method's exception directly; awaiting the delay
            // never throws.
            await completedTask;

            //timeout reached if the completed task is the delay task
            if (completedTask != methodTask)
            {
                // The method task is not cancelled, and a later fault from it goes unobserved.
                ThrowTimeoutException(timeoutMillis);
            }
        }
    }
}
