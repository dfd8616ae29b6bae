/*
 * Uses a SemaphoreSlim with a count and maximum of 1 as a mutex, adding Run and RunAsync helpers
 * that acquire it, run a delegate and release it in finally. Each helper waits with a timeout in
 * milliseconds, where -1 means forever, and throws TimeoutException when the wait gives up;
 * cancelling ct makes the wait throw OperationCanceledException. The overloads that take only a
 * CancellationToken forward with -1. Run blocks the calling thread, even for delegates that return
 * tasks, while RunAsync awaits both the semaphore and the delegate.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Threading
{
    public class MutexSlim : SemaphoreSlim
    {
        /// <summary>
        /// With a maximum count of 1, a Release beyond the single permit throws
        /// SemaphoreFullException.
        /// </summary>
        public MutexSlim() : base(1, 1)
        {
        }


        public void Run(Action action, CancellationToken ct)
        {
            Run(action, -1, ct);
        }
        
        public void Run(Action action, int timeoutMs = -1, CancellationToken ct = default)
        {
            // Release is reached only after Wait returned true, so a timeout never gives back a
            // permit it did not take.
            if(!Wait(timeoutMs, ct))
            {
                throw new TimeoutException();
            }

            try
            {
                action();
            }
            finally
            {
                Release();
            }
        }
        
        public T Run<T>(Func<T> function, CancellationToken ct) 
        {
            return Run(function, -1, ct);
        }
        
        public T Run<T>(Func<T> function, int timeoutMs = -1, CancellationToken ct = default)
        {
            if (!Wait(timeoutMs, ct))
            {
                throw new TimeoutException();
            }

            try
            {
                return function();
            }
            finally
            {
                Release();
            }
        }
        
        public void Run(Func<Task> asyncFunction, CancellationToken ct)
        {
            Run(asyncFunction, -1, ct);
        }

        public void Run(Func<Task> asyncFunction, int timeoutMs = -1, CancellationToken ct = default)
        {
            if (!Wait(timeoutMs, ct))
            {
                throw new TimeoutException();
            }

            try
            {
               // Blocks until the returned task finishes; a fault in the task surfaces wrapped in
               // AggregateException, and cancelling ct ends the blocking wait with
               // OperationCanceledException.
               asyncFunction().Wait(ct);
            }
            finally
            {
                Release();
            }

        }

        public T Run<T>(Func<Task<T>> asyncFunction, CancellationToken ct)
        {
            return Run(asyncFunction, -1, ct);
        }
        
        public T Run<T>(Func<Task<T>> asyncFunction, int timeoutMs = -1, CancellationToken ct = default)
        {
            if (!Wait(timeoutMs, ct))
            {
                throw new TimeoutException();
            }

            try
            {
                // Result blocks on the task, so its faults arrive wrapped in AggregateException
                // rather than as the original exception.
                return asyncFunction().Result;
            }
            finally
            {
                Release();
            }
        }

        public Task RunAsync(Action action, CancellationToken ct)
        {
            return RunAsync(action, -1, ct);
        }

        /// <summary>
        /// The semaphore is awaited rather than blocked on, but the delegate itself runs
        /// synchronously on whichever thread resumes after WaitAsync.
        /// </summary>
        public async Task RunAsync(Action action, int timeoutMs = -1, CancellationToken ct = default)
        {
            if (!await WaitAsync(timeoutMs, ct))
            {
                throw new TimeoutException();
            }

            try
            {
                action();
            }
            finally
            {
                Release();
            }
        }

        public Task<T> RunAsync<T>(Func<T> function, CancellationToken ct)
        {
            return RunAsync(function, -1, ct);
        }
        
        public async Task<T> RunAsync<T>(Func<T> function, int timeoutMs = -1, CancellationToken ct = default)
        {
            if (!await WaitAsync(timeoutMs, ct))
            {
                throw new TimeoutException();
            }

            try
            {
                return function();
            }
            finally
            {
                Release();
            }
        }

        public Task RunAsync(Func<Task> asyncFunction, CancellationToken ct)
        {
            return RunAsync(asyncFunction, -1, ct);
        }

        public async Task RunAsync(Func<Task> asyncFunction, int timeoutMs = -1, CancellationToken ct = default)
        {
            if (!await WaitAsync(timeoutMs, ct))
            {
                throw new TimeoutException();
            }

            try
            {
                // Awaiting keeps the mutex held until the returned task completes, and await
                // rethrows the task's own exception without wrapping it.
                await asyncFunction();
            }
            finally
            {
                Release();
            }
        }

        public Task<T> RunAsync<T>(Func<Task<T>> asyncFunction, CancellationToken ct)
        {
            return RunAsync(asyncFunction, -1, ct);
        }
        
        public async Task<T> RunAsync<T>(Func<Task<T>> asyncFunction, int timeoutMs = -1, CancellationToken ct = default)
        {
            if (!await WaitAsync(timeoutMs, ct))
            {
                throw new TimeoutException();
            }
                
            try
            {
                return await asyncFunction();
            }
            finally
            {
                Release();
            }
        }
    }
}
