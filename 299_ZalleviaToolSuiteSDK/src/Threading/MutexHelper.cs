using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Threading
{
    /// <summary>
    /// Extensions that run a delegate while holding a system Mutex; the remaining overloads only
    /// forward to MutexSlim.
    /// </summary>
    public static class MutexHelper
    {
        /// <summary>
        /// Run .Net mutex.
        /// </summary>
        public static void Run(
            this Mutex mutex, 
            Action action)
        {
            // A null mutex is allowed and simply runs the action unguarded, with no wait and no
            // release.
            if (mutex != null)
                mutex.WaitOne();

            // WaitOne sits outside the try so ReleaseMutex is only reached once the wait returned;
            // a mutex this thread never acquired would throw on release.
            try
            {
                action();
            }
            finally
            {
                // Runs even when the action throws, so the lock is never left held; the exception
                // still propagates after release.
                mutex?.ReleaseMutex();
            }
        }

        /// <summary>
        /// Run .Net mutex.
        /// </summary>
        public static T Run<T>(
            this Mutex mutex,
            Func<T> func)
        {
            // Same rule as the Action overload: a null mutex means the function runs without any
            // locking.
            if (mutex != null)
                mutex.WaitOne();

            try
            {
                // The result is read before the finally block releases the mutex, so the caller
                // gets the value produced while the lock was held.
                return func();
            }
            finally
            {
                mutex?.ReleaseMutex();
            }
        }

        /// <summary>
        /// Run <see cref="MutexSlim"/> synchronously.
        /// </summary>
        /// <param name="mutex">The mutex to use</param>
        /// <param name="action">Action to invoke within <see cref="MutexSlim"/></param>
        [Obsolete("Use directly MutexSlim.Run()")]
        public static void Run(
            MutexSlim mutex,
            Action action) =>
            mutex.Run(action);

        /// <summary>
        /// Run <see cref="MutexSlim"/> synchronously.
        /// </summary>
        /// <param name="mutex">The mutex to use</param>
        /// <param name="func">Function to invoke within <see cref="MutexSlim"/></param>
        /// <returns>Returns result of <paramref name="func"/></returns>
        [Obsolete("Use directly MutexSlim.Run()")]
        public static T Run<T>(
            MutexSlim mutex,
            Func<T> func) =>
            mutex.Run(func);

        /// <summary>
        /// Run <see cref="MutexSlim"/> asynchronously.
        /// </summary>
        /// <param name="mutex">The mutex to use</param>
        /// <param name="func">Function to invoke within <see cref="MutexSlim"/></param>
        /// <returns><see cref="Task"/></returns>
        [Obsolete("Use directly MutexSlim.RunAsync()")]
        public static Task<T> RunAsync<T>(
            MutexSlim mutex,
            Func<T> func) =>
            mutex.RunAsync(func);

        /// <summary>
        /// Run <see cref="MutexSlim"/> asynchronously.
        /// </summary>
        /// <param name="mutex">The mutex to use</param>
        /// <param name="action">Action to invoke within <see cref="MutexSlim"/></param>
        /// <returns><see cref="Task"/></returns>
        [Obsolete("Use directly MutexSlim.RunAsync()")]
        public static Task RunAsync(
            MutexSlim mutex,
            Action action) =>
            mutex.RunAsync(action);

        /// <summary>
        /// Run <see cref="MutexSlim"/> asynchronously.
        /// </summary>
        /// <param name="mutex">The mutex to use</param>
        /// <param name="actionAsync">Task to await within <see cref="MutexSlim"/></param>
        [Obsolete("Use directly MutexSlim.RunAsync()")]
        public static Task RunAsync(
            MutexSlim mutex,
            Func<Task> actionAsync) =>
            mutex.RunAsync(actionAsync);

        /// <summary>
        /// Run <see cref="MutexSlim"/> asynchronously.
        /// </summary>
        /// <param name="mutex">The mutex to use</param>
        /// <param name="funcAsync">Func to await within <see cref="MutexSlim"/></param>
        [Obsolete("Use directly MutexSlim.RunAsync()")]
        public static Task<T> RunAsync<T>(
            MutexSlim mutex,
            Func<Task<T>> funcAsync) =>
            mutex.RunAsync(funcAsync);
    }
}
