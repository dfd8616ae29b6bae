/*
 * Provides a per-thread reentrant lock built on a SemaphoreSlim that admits one holder. A thread
 * that acquires it records a LockHandle in a thread-local set. Further Lock or LockAsync calls on
 * that thread skip the semaphore while the set holds a handle that has not failed. Disposing
 * handles removes them from the set, and the semaphore is released once the set is empty or holds
 * only failed handles. A handle disposed on a thread other than its creator is marked failed and
 * reported through HandleFailed, whose subscriber may release the semaphore.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Threading
{
    /// <summary>
    /// Represents a ThreadLock mechanism for synchronizing threads
    /// </summary>
    public sealed class ThreadLock : IDisposable
    {
        /// <summary>
        /// Returned by Lock and LockAsync; disposing it gives up that acquisition. Failed and
        /// FailedReason are set when disposal ran on a thread whose set does not contain the
        /// handle.
        /// </summary>
        public interface ILockHandle : IDisposable
        {
            bool IsDisposed { get; }
            bool Failed { get; }
            string FailedReason { get; }
        }

        private sealed class LockHandle : ILockHandle
        {
            private readonly ThreadLock _source;

            private bool _isDisposed;
            private bool _failed;
            private string _failedReason;

            /// <summary>
            /// Adds itself to the creating thread's set, which is what lets later lock calls on
            /// that thread skip the semaphore.
            /// </summary>
            public LockHandle(ThreadLock source)
            {
                _source = source;

                _source.AddHandle(this);
            }

            public bool IsDisposed => _isDisposed;
            public bool Failed => _failed;
            public string FailedReason => _failedReason;

            public void Dispose()
            {
                // Repeated disposal does nothing, and a failed handle stays failed, so this method
                // releases the semaphore at most once per handle.
                if (_isDisposed || _failed)
                    return;

                // RemoveHandle looks only in the calling thread's set, so disposing on another
                // thread finds nothing and marks the handle failed; the handle then stays in its
                // creator's set.
                _failed = !_source.RemoveHandle(this);
                if (_failed)
                {
                    _failedReason = "ThreadSafeHandle: dispose not called on creation thread!";
                    _source.RaiseHandleFailed(this);
                    return;
                }

                _isDisposed = true;
                // Nesting example: an outer Lock takes the semaphore and adds handle A, and a
                // nested Lock adds B without waiting. Disposing B leaves A, so nothing is
                // released. Disposing A empties the set and releases the semaphore. A set holding
                // only failed handles counts as empty.
                if (!_source.AnyHandles() || _source.AllHandlesFailed())
                {
                    _source._semaphore.Release();
                }
            }
        }

        public class HandleFailedEventArgs : EventArgs
        {
            public HandleFailedEventArgs(ILockHandle handle)
            {
                Handle = handle;
            }

            public ILockHandle Handle { get; }
            public bool IsReleased { get; private set; }

            public void Release()
            {
                this.IsReleased = true;
            }
        }

        /// <summary>
        /// Raised on the disposing thread when a handle fails; the semaphore stays held unless a
        /// subscriber calls Release on the arguments.
        /// </summary>
        public event EventHandler<HandleFailedEventArgs> HandleFailed;
        private void RaiseHandleFailed(ILockHandle handle)
        {
            // With no subscribers nothing can call Release, so the semaphore is not released here.
            if (HandleFailed != null)
            {
                var args = new HandleFailedEventArgs(handle);
                HandleFailed?.Invoke(this, args);

                if (args.IsReleased)
                {
                    _semaphore.Release();
                }
            }
        }

        /// <summary>
        /// One slot, so only one thread holds the lock at a time; reentry on the holding thread is
        /// counted by _lockHandles, not by the semaphore.
        /// </summary>
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Each thread sees its own set of live handles. AddHandle creates the set lazily, so the
        /// helpers below treat a missing set as empty.
        /// </summary>
        [SuppressMessage("ReSharper", "ThreadStaticFieldHasInitializer")]
        private readonly ThreadLocal<HashSet<LockHandle>> _lockHandles = new ThreadLocal<HashSet<LockHandle>>();

        /// <summary>
        /// Used by Lock when no timeout is passed; infinite unless set through the constructor.
        /// </summary>
        public TimeSpan DefaultTimeOut { get; } = Timeout.InfiniteTimeSpan;

        public ThreadLock()
        {

        }

        public ThreadLock(TimeSpan defaultTimeout)
        {
            DefaultTimeOut = defaultTimeout;
        }

        private void AddHandle(LockHandle handle)
        {
            if (!_lockHandles.IsValueCreated)
            {
                _lockHandles.Value = new HashSet<LockHandle>();
            }

            _lockHandles.Value.Add(handle);
        }

        private bool RemoveHandle(LockHandle handle)
        {
            return _lockHandles.IsValueCreated && _lockHandles.Value.Remove(handle);
        }



        private bool AnyHandles()
        {
            return _lockHandles.IsValueCreated && _lockHandles.Value.Count > 0;
        }

        private bool AllHandlesFailed()
        {
            return _lockHandles.IsValueCreated && _lockHandles.Value.All(h => h.Failed);
        }

        /// <summary>
        /// Called before waiting, to drop leftover failed handles so that the handle about to be
        /// created starts a fresh set.
        /// </summary>
        private void ClearHandles()
        {
            if (_lockHandles.IsValueCreated)
            {
                _lockHandles.Value.Clear();
            }
        }


        public Task<ILockHandle> LockAsync(CancellationToken ct)
        {
            return LockAsync(null, ct);
        }


        public async Task<ILockHandle> LockAsync(TimeSpan? timeout = null, CancellationToken ct = default)
        {
            // A stopwatch runs only for an explicit timeout other than DefaultTimeOut. Otherwise
            // the loop retries every 100 ms until it gets the semaphore or ct is canceled, which
            // makes WaitAsync throw OperationCanceledException.
            Stopwatch stp = timeout == null || timeout == DefaultTimeOut ? null : Stopwatch.StartNew();

            int entryThreadId = Thread.CurrentThread.ManagedThreadId;

            // Skipped when this thread already holds a live handle, which makes the call
            // reentrant.
            while (!this.AnyHandles() || this.AllHandlesFailed())
            {
                this.ClearHandles();

                // The short waits let the elapsed time be checked between attempts. Example: with
                // a 250 ms timeout and the semaphore held elsewhere, attempts end near 100, 200
                // and 300 ms, and the check after the third one throws.
                bool wait = await _semaphore.WaitAsync(100, ct);

                // The handle set is thread-local, so the handle must be created on the thread that
                // started the call. If the await resumed elsewhere, a semaphore slot just taken is
                // given back before throwing.
                if (Thread.CurrentThread.ManagedThreadId != entryThreadId)
                {
                    if (wait)
                    {
                        _semaphore.Release();
                    }

                    throw new InvalidOperationException("ThreadLock: Invalid thread !!");
                }

                if (wait)
                {
                    break;
                }

                if (stp != null && stp.Elapsed > timeout)
                {
                    throw new TimeoutException("ThreadLock: Semaphore Timeout");
                }
            }

            return new LockHandle(this);
        }

        public Task RunAsync(Action action, CancellationToken ct)
        {
            return RunAsync(action, null, ct);
        }

        public async Task RunAsync(Action action, TimeSpan? timeout = null, CancellationToken ct = default)
        {
            // The handle is disposed after the action returns or throws, which releases the lock
            // unless an outer handle on this thread is still live.
            using (await this.LockAsync(timeout, ct))
            {
                action();
            }
        }

        public Task<T> RunAsync<T>(Func<T> function, CancellationToken ct)
        {
            return this.RunAsync(function, null, ct);
        }

        public async Task<T> RunAsync<T>(Func<T> function, TimeSpan? timeout = null, CancellationToken ct = default)
        {
            using (await this.LockAsync(timeout, ct))
            {
                return function();
            }
        }

        public Task RunAsync(Func<Task> function, CancellationToken ct)
        {
            return RunAsync(function, null, ct);
        }

        public async Task RunAsync(Func<Task> function, TimeSpan? timeout = null, CancellationToken ct = default)
        {
            using (await this.LockAsync(timeout, ct))
            {
                // Where this await resumes decides which thread disposes the handle. If it resumes
                // on another thread, disposal marks the handle failed and raises HandleFailed.
                await function();
            }
        }

        public Task<T> RunAsync<T>(Func<Task<T>> function, CancellationToken ct = default)
        {
            return this.RunAsync(function, null, ct);
        }

        public async Task<T> RunAsync<T>(Func<Task<T>> function, TimeSpan? timeout = null, CancellationToken ct = default)
        {
            using (await this.LockAsync(timeout, ct))
            {
                return await function();
            }
        }

        public ILockHandle Lock(CancellationToken ct)
        {
            return Lock(null, ct);
        }

        public ILockHandle Lock(TimeSpan? timeout = null, CancellationToken ct = default)
        {
            // Same reentry check as LockAsync, but with one blocking Wait using the timeout or
            // DefaultTimeOut; a false result means the timeout ran out.
            if (!this.AnyHandles() || this.AllHandlesFailed())
            {
                this.ClearHandles();
                if (!_semaphore.Wait(timeout ?? DefaultTimeOut, ct))
                {
                    throw new TimeoutException("Semaphore Timeout");
                }
            }


            return new LockHandle(this);
        }

        public void Run(Action action, CancellationToken ct)
        {
            Run(action, null, ct);
        }

        public void Run(Action action, TimeSpan? timeout = null, CancellationToken ct = default)
        {
            using (this.Lock(timeout, ct))
            {
                action();
            }
        }

        public T Run<T>(Func<T> function, CancellationToken ct)
        {
            return this.Run(function, null, ct);
        }

        public T Run<T>(Func<T> function, TimeSpan? timeout = null, CancellationToken ct = default)
        {
            using (this.Lock(timeout, ct))
            {
                return function();
            }
        }

        public void Run(Func<Task> function, CancellationToken ct)
        {
            Run(function, null, ct);
        }

        public void Run(Func<Task> function, TimeSpan? timeout = null, CancellationToken ct = default)
        {
            using (this.Lock(timeout, ct))
            {
                // Blocks the calling thread while the lock is held. A task failure surfaces as
                // AggregateException, and ct cancels only this wait, not the task.
                function().Wait(ct);
            }
        }

        public T Run<T>(Func<Task<T>> function, CancellationToken ct)
        {
            return this.Run(function, null, ct);
        }

        public T Run<T>(Func<Task<T>> function, TimeSpan? timeout = null, CancellationToken ct = default)
        {
            using (this.Lock(timeout, ct))
            {
                // Blocks on Result while the lock is held; a faulted task throws
                // AggregateException.
                return function().Result;
            }
        }

        public void Dispose()
        {
            _semaphore.Dispose();
            _lockHandles.Dispose();
        }
    }
}
