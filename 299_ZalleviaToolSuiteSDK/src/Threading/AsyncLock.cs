using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Threading
{
    /// <summary>
    ///     AsyncLock is a lock mechanism, that don't lock the calling thread.
    /// </summary>
    public sealed class AsyncLock : IDisposable
    {
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Holds the owning handle per async flow; the value flows into awaited continuations,
        /// which is what makes re-entry from the same logical context possible.
        /// </summary>
        private readonly AsyncLocal<LockHandle> _handle = new AsyncLocal<LockHandle>();
        private readonly object _syncRoot = new object();
        private volatile bool _disposed;

        /// <summary>
        ///     Gets the default timeout used for all locking operations.
        ///     Default is infinite.
        /// </summary>
        public TimeSpan DefaultTimeOut { get; } = Timeout.InfiniteTimeSpan;

        /// <summary>.
        ///     Creates a new instance of <see cref="AsyncLock"/>
        /// </summary>
        public AsyncLock()
        {
        }

        /// <summary>
        ///     Creates a new instance of <see cref="AsyncLock"/>
        /// </summary>
        /// <param name="defaultTimeout">Specifies the default timeout used for all locking operations.</param>
        public AsyncLock(TimeSpan defaultTimeout)
        {
            DefaultTimeOut = defaultTimeout;
        }

        #region Lock Methods

        /// <inheritdoc cref="LockAsync(System.Nullable{System.TimeSpan},System.Threading.CancellationToken)"/>
        public Task<IDisposable> LockAsync()
        {
            return LockAsync(null, default);
        }

        /// <inheritdoc cref="LockAsync(System.Nullable{System.TimeSpan},System.Threading.CancellationToken)"/>
        public Task<IDisposable> LockAsync(CancellationToken ct)
        {
            return LockAsync(null, ct);
        }

        /// <summary>
        ///     Enters the critical section asynchronously. This means the current thread will not be blocked
        ///     by this method. Only if the specified lock is in use, the calling thread will be paused asynchronously.
        /// </summary>
        /// <param name="timeout">Specifies the timeout of the critical section.</param>
        /// <param name="ct">Specifies the cancellation token.</param>
        /// <returns>An asynchronous task that represents the waiting for the lock.</returns>
        /// <exception cref="TimeoutException">The specified timeout has been reached</exception>
        /// <exception cref="OperationCanceledException">The <see cref="CancellationTokenSource"/> was canceled</exception>
        public Task<IDisposable> LockAsync(TimeSpan? timeout, CancellationToken ct)
        {
            // check if state is ok
            if (_disposed)
                throw new ObjectDisposedException(nameof(AsyncLock));

            // Serialises the check-and-create of the handle so the AsyncLocal read and the
            // re-entry count stay consistent.
            lock (_syncRoot)
            {
                // Check if we can re-enter the lock (the current execution context gets the lock from another scope)
                var handle = _handle.Value;
                // A handle marked failed never got the semaphore or has already released it, so a
                // new acquisition is started instead of re-entering.
                if (handle is not { IsFailed: false })
                {
                    // the past async local value is disposed (isFailed), or not initialized
                    handle = new LockHandle(this);
                    handle.Acquisition = InternalEnterAsync(timeout, handle, ct);
                    return handle.Acquisition;
                }

                // re-enter the lock and get the handle
                handle.IncReEntrant();
                if (handle.Acquisition is { IsCompleted: false })
                    return ReEnterAsync(handle);
                return Task.FromResult((IDisposable) handle);
            }
        }

        // waits until the pending acquisition of the re-entered handle has completed
        private static async Task<IDisposable> ReEnterAsync(LockHandle handle)
        {
            await handle.Acquisition;
            return handle;
        }

        // internal method to asynchronously acquire the lock. On Critical Errors the given lock handle will be disposed
        // and released;
        private async Task<IDisposable> InternalEnterAsync(TimeSpan? timeout, LockHandle handle, CancellationToken ct)
        {
            // Wait for the semaphore until we can enter the lock
            try
            {
                // A null timeout falls back to DefaultTimeOut; a false result from the wait is
                // turned into a TimeoutException.
                if (!await _semaphore.WaitAsync(timeout ?? DefaultTimeOut, ct))
                    throw new TimeoutException("Semaphore Timeout");

                return handle;
            }
            catch
            {
                // Marking the handle failed keeps a later call in this flow from treating the
                // never-acquired lock as held.
                handle.FailFast();
                throw;
            }
        }

        /// <inheritdoc cref="Lock(System.Nullable{System.TimeSpan},System.Threading.CancellationToken)"/>
        public IDisposable Lock()
        {
            return Lock(null, default);
        }

        /// <inheritdoc cref="Lock(System.Nullable{System.TimeSpan},System.Threading.CancellationToken)"/>
        public IDisposable Lock(CancellationToken ct)
        {
            return Lock(null, ct);
        }

        /// <summary>
        ///     Enters the critical section. This means the current thread will be blocked.
        /// </summary>
        /// <param name="timeout">Specifies the timeout of the critical section.</param>
        /// <param name="ct">Specifies the cancellation token.</param>
        /// <returns>A disposable reference representing the locked critical section</returns>
        /// <exception cref="TimeoutException">The specified timeout has been reached.</exception>
        /// <exception cref="OperationCanceledException">The specified cancellation token has been canceled.</exception>
        public IDisposable Lock(TimeSpan? timeout, CancellationToken ct)
        {
            // check state
            if (_disposed)
                throw new ObjectDisposedException(nameof(AsyncLock));

            // The blocking wait runs after _syncRoot is left, so other Lock and LockAsync callers
            // are not blocked on entry by this wait.
            LockHandle handle;
            lock (_syncRoot)
            {
                // Check if we can re-enter the lock (the current execution context gets the lock from another scope)
                handle = _handle.Value;
                if (handle is { IsFailed: false })
                {
                    // re-enter the lock and get the handle
                    handle.IncReEntrant();
                    return handle;
                }

                // the past async local value is disposed (isFailed), or not initialized
                // and the semaphore timeout is exceeded
                handle = new LockHandle(this);
            }

            try
            {
                if (!_semaphore.Wait(timeout ?? DefaultTimeOut, ct))
                    throw new TimeoutException("Semaphore Timeout");
            }
            catch
            {
                handle.FailFast();
                throw;
            }

            // The same handle is returned on re-entry, so each Lock or LockAsync call must be
            // matched by exactly one Dispose.
            return handle;
        }

        #endregion

        #region RunAsync Methods

        /// <inheritdoc cref="RunAsync(System.Action,System.Nullable{System.TimeSpan},System.Threading.CancellationToken)"/>
        public Task RunAsync(Action action, CancellationToken ct)
        {
            return RunAsync(action, null, ct);
        }

        /// <summary>
        ///     Runs the specified delegate within the locked critical section asynchronously.
        /// </summary>
        /// <param name="action">Specifies the delegate to be invoked while the lock is acquired.</param>
        /// <param name="timeout">Specifies the timeout of the lock operation.</param>
        /// <param name="ct">Specifies the cancellation token</param>
        /// <returns>An asynchronous task that represents the waiting for the lock</returns>
        /// <exception cref="TimeoutException">
        ///     The timeout has been reached while waiting for the async lock semaphore or because of the ct token.
        /// </exception>
        public async Task RunAsync(Action action, TimeSpan? timeout = default, CancellationToken ct = default)
        {
            using (await LockAsync(timeout, ct))
            {
                action();
            }
        }

        /// <inheritdoc cref="RunAsync{T}(Func{T},System.Nullable{TimeSpan},CancellationToken)"/>
        public Task<T> RunAsync<T>(Func<T> function, CancellationToken ct)
        {
            return RunAsync(function, null, ct);
        }
        
        /// <summary>
        ///     Runs the specified delegate within the locked critical section asynchronously.
        /// </summary>
        /// <param name="function">Specifies the delegate to be invoked while the lock is acquired.</param>
        /// <param name="timeout">Specifies the timeout of the lock operation.</param>
        /// <param name="ct">Specifies the cancellation token</param>
        /// <returns>An asynchronous task that represents the waiting for the lock</returns>
        /// <exception cref="TimeoutException">
        ///     The timeout has been reached while waiting for the async lock semaphore or because of the ct token.
        /// </exception>
        public async Task<T> RunAsync<T>(Func<T> function, TimeSpan? timeout = default,
            CancellationToken ct = default)
        {
            using (await LockAsync(timeout, ct))
            {
                return function();
            }
        }
        
        /// <inheritdoc cref="RunAsync(System.Func{System.Threading.Tasks.Task},System.Nullable{System.TimeSpan},System.Threading.CancellationToken)"/>
        public Task RunAsync(Func<Task> function, CancellationToken ct)
        {
            return RunAsync(function, null, ct);
        }

        /// <summary>
        ///     Runs the specified delegate within the locked critical section asynchronously.
        /// </summary>
        /// <param name="function">Specifies the delegate to be invoked while the lock is acquired.</param>
        /// <param name="timeout">Specifies the timeout of the lock operation.</param>
        /// <param name="ct">Specifies the cancellation token</param>
        /// <returns>An asynchronous task that represents the waiting for the lock</returns>
        /// <exception cref="TimeoutException">
        ///     The timeout has been reached while waiting for the async lock semaphore or because of the ct token.
        /// </exception>
        public async Task RunAsync(Func<Task> function, TimeSpan? timeout = default,
            CancellationToken ct = default)
        {
            using (await LockAsync(timeout, ct))
            {
                await function();
            }
        }

        /// <inheritdoc cref="RunAsync{T}(Func{Task{T}},System.Nullable{TimeSpan},CancellationToken)"/>
        public Task<T> RunAsync<T>(Func<Task<T>> function, CancellationToken ct = default)
        {
            return RunAsync(function, null, ct);
        }

        /// <summary>
        ///     Runs the specified delegate within the locked critical section asynchronously.
        /// </summary>
        /// <param name="function">Specifies the delegate to be invoked while the lock is acquired.</param>
        /// <param name="timeout">Specifies the timeout of the lock operation.</param>
        /// <param name="ct">Specifies the cancellation token</param>
        /// <returns>An asynchronous task that represents the waiting for the lock</returns>
        /// <exception cref="TimeoutException">
        ///     The timeout has been reached while waiting for the async lock semaphore or because of the ct token.
        /// </exception>
        public async Task<T> RunAsync<T>(Func<Task<T>> function, TimeSpan? timeout = default,
            CancellationToken ct = default)
        {
            using (await LockAsync(timeout, ct))
            {
                return await function();
            }
        }

        #endregion

        // dispose this async lock and release the semaphore
        public void Dispose()
        {
            _disposed = true;
            // Disposal does not wait for current holders; a handle disposed afterwards calls
            // Release on the disposed semaphore.
            _semaphore.Dispose();
        }

        // internal class to store some lock context information to workaround the missing AsyncLocal disposable
        private sealed class LockHandle : IDisposable
        {
            private readonly AsyncLock _source;

            /// <summary>
            /// Counts only the nested entries; zero means the next Dispose releases the semaphore.
            /// </summary>
            private int _reEntrantCount;

            public bool IsFailed { get; private set; }

            internal Task<IDisposable> Acquisition { get; set; }

            public LockHandle(AsyncLock source)
            {
                _source = source;
                // The AsyncLocal value set here is seen by this flow and by flows started after
                // this point, not by the caller of an async method that set it.
                _source._handle.Value = this;
            }

            internal void IncReEntrant()
            {
                // Guards the counter with the AsyncLock instance as monitor, separate from
                // _syncRoot.
                lock (_source)
                {
                    _reEntrantCount++;
                }
            }

            public void FailFast()
            {
                IsFailed = true;
            }

            public void Dispose()
            {
                lock (_source)
                {
                    var current = _source._handle.Value;
                    if (current is null)
                        throw new InvalidOperationException(
                            $"{nameof(AsyncLock)}: lock not held in this async context");

                    // Disposing from a flow whose current handle differs, for example after the
                    // lock was released and taken again, is rejected instead of releasing someone
                    // else's lock.
                    if (!ReferenceEquals(current, this))
                        throw new InvalidOperationException(
                            $"{nameof(AsyncLock)}: another lock held in this async context");

                    // Nested entries are unwound first; the semaphore is released only by the
                    // outermost Dispose.
                    if (_reEntrantCount > 0)
                    {
                        _reEntrantCount--;
                        return;
                    }

                    // release the lock
                    IsFailed = true;
                    _source._handle.Value = null;
                    _source._semaphore.Release();
                }
            }
        }
    }
}
