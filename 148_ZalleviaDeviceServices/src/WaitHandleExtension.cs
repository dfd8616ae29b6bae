/*
 * Adds cancellable waits to WaitHandle. The blocking WaitOne overloads wait on the handle and the
 * token's wait handle together. The WaitOneAsync overloads register a thread-pool wait and a token
 * callback that race to complete one TaskCompletionSource. Both families return true when the
 * handle is signalled and false on timeout, and cancellation surfaces as an
 * OperationCanceledException. The TimeSpan and no-timeout overloads pass into the int versions,
 * with Timeout.Infinite meaning no timeout.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.DeviceServices
{
    static class WaitHandleExtension
    {
        public static bool WaitOne(this WaitHandle handle, int millisecondsTimeout, CancellationToken cancellationToken)
        {
            // If both handles are already signalled, WaitAny reports the lower index, so a
            // signalled handle wins over cancellation.
            var idx = WaitHandle.WaitAny(new[] { handle, cancellationToken.WaitHandle}, millisecondsTimeout);
            switch (idx)
            {
                case WaitHandle.WaitTimeout:
                    return false;
                case 0: //handle
                    return true;
                default: //cancellationToken.WaitHandle
                    cancellationToken.ThrowIfCancellationRequested(); // Werfe Cancellation-Exception
                    return false; // cancellationToken.ThrowIfCancellationRequested() wirft immer eine Exception, also nie erreicht
            }
        }

        public static bool WaitOne(this WaitHandle handle, TimeSpan timeout, CancellationToken cancellationToken)
        {
            // The cast truncates fractional milliseconds; for example, 1.9 ms becomes a 1 ms wait.
            return handle.WaitOne((int) timeout.TotalMilliseconds, cancellationToken); 
        }

        public static bool WaitOne(this WaitHandle handle, CancellationToken cancellationToken)
        {
            return handle.WaitOne(Timeout.Infinite, cancellationToken); 
        }

        public static async Task<bool> WaitOneAsync(this WaitHandle handle, int millisecondsTimeout, CancellationToken cancellationToken)
        {
            RegisteredWaitHandle registeredHandle = null;
            CancellationTokenRegistration tokenRegistration = default(CancellationTokenRegistration);
            try
            {
                var tcs = new TaskCompletionSource<bool>();
                // Registered to run only once. The callback turns timedOut into the result, so a
                // timeout yields false and a signal yields true.
                registeredHandle = ThreadPool.RegisterWaitForSingleObject(
                    handle,
                    (state, timedOut) => ((TaskCompletionSource<bool>)state).TrySetResult(!timedOut),
                    tcs,
                    millisecondsTimeout,
                    true);
                // An already cancelled token runs this callback immediately, so the await below
                // throws TaskCanceledException without waiting.
                tokenRegistration = cancellationToken.Register(
                    state => ((TaskCompletionSource<bool>)state).TrySetCanceled(),
                    tcs);
                return await tcs.Task;
            }
            finally
            {
                // Aufhören auf die Wartezeit zu hören, sodass der Thread wieder frei wird.
                registeredHandle?.Unregister(null);
                // Disposing the registration keeps a later cancellation from reaching the finished
                // task.
                tokenRegistration.Dispose();
            }
        }

        public static Task<bool> WaitOneAsync(this WaitHandle handle, TimeSpan timeout, CancellationToken cancellationToken)
        {
            return handle.WaitOneAsync((int)timeout.TotalMilliseconds, cancellationToken);
        }

        public static Task<bool> WaitOneAsync(this WaitHandle handle, CancellationToken cancellationToken)
        {
            return handle.WaitOneAsync(Timeout.Infinite, cancellationToken);
        }
    }
}
