/*
 * Coordinates a pool of AsyncWorker instances that all take jobs from one shared
 * AsyncPriorityQueue, and moves the whole pool between running, suspended and shut-down states.
 * Each public transition runs on a thread-pool task under one lock. It waits on a manual-reset
 * event for any earlier transition to finish, resets that event, stores the caller's callback and
 * asks every worker to change state, handing each worker a check method as its callback. That
 * check method polls all worker states and, once they agree, sets State, sets the event again and
 * invokes the stored callback. Setting WorkerPoolSize creates or shuts down workers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.Tool.Sdk.AsyncJobServer
{
    /// <summary>
    /// Denotes the different states of an AsyncJobServer
    /// </summary>
    public enum AsyncJobServerState
    {
        Idle,
        Running,
        Suspended,
        Adjusting,
        Shutdown,
        // Name the drives client (061) reads a shut-down server under.
        Stopped = Shutdown,
    }

    public interface IAsyncJobServerStateMachine
    {
        AsyncJobServerState State { get; }
        bool SuspendPending { get; }
        bool ResumePending { get; }
        bool AdjustmentPending { get; }
        bool ShutdownPending { get; }
        bool CleanupPending { get; }
        /// <summary>
        /// Each returned task completes once the request has been passed to the workers, which can
        /// be before State changes; the callback argument is what signals that the transition has
        /// finished.
        /// </summary>
        Task SuspendAsync(Action suspendCallbackAction);
        Task ResumeAsync(Action resumeCallbackAction);
        Task ShutdownAsync(Action shutdownCallbackAction);
    }

    /// <summary>
    /// Implementation of the <see cref="IAsyncJobServerStateMachine"/>.
    /// </summary>
    public class AsyncJobServerImpl<T> : IAsyncJobServerStateMachine, IDisposable
    {
        private const int TaskDelay = 10;
        /// <summary>
        /// The check methods poll at most StateChangeRetries times, StateChangeDelay milliseconds
        /// apart, so they wait about 3 seconds (6 × 500 ms) for every worker to reach the target
        /// state.
        /// </summary>
        private const int StateChangeRetries = 6;
        private const int StateChangeDelay = 500;
        private const int InternalSuspendTimeout = 1500;
        private const int InternalResumeTimeout = 1500;
        private const int InternalShutdownTimeout = 1500;

        /// <summary>
        /// Set by the public transition method and invoked later by the matching check method,
        /// usually on a worker's thread; a newer transition overwrites the field.
        /// </summary>
        private Action _suspendCallbackAction;
        private Action _resumeCallbackAction;
        private Action _shutdownCallbackAction;

        /// <summary>
        /// Serializes SuspendAsync, ResumeAsync and ShutdownAsync against one another; it is
        /// released once the request has been handed to the workers, not when the transition ends.
        /// </summary>
        private readonly object _externalStateChangeLock = new object();
        /// <summary>
        /// Every worker calls CheckShutdownStateReached from its own thread; this lock lets only
        /// one of them switch State to Shutdown and invoke the callback.
        /// </summary>
        private readonly object _shutdownCheckLock = new object();
        /// <summary>
        /// Set while no transition is in progress and reset while one is in flight; each public
        /// transition waits on it first, so a new request queues behind an unfinished one.
        /// </summary>
        private readonly System.Threading.ManualResetEvent _stateTransitionResetEvent = new System.Threading.ManualResetEvent(false);
        public AsyncJobServerImpl(int workerPoolSize, bool suspended)
        {
            SuspendPending = false;
            ResumePending = false;
            AdjustmentPending = false;
            ShutdownPending = false;
            CleanupPending = false;

            State = AsyncJobServerState.Idle;
            AsyncWorkerDictionary = new Dictionary<AsyncWorker<T>, Guid>();
            AsyncWorkerShutdownDictionary = new Dictionary<AsyncWorker<T>, Guid>();
            AsyncJobQueue = new AsyncPriorityQueue<QueuePriority, IAsyncJob<T>>();
            // State is final before the pool is built, so the WorkerPoolSize setter below creates
            // suspended workers when suspended is true.
            State = suspended ? AsyncJobServerState.Suspended : AsyncJobServerState.Running;
            // Signals that no transition is in progress, so the first SuspendAsync, ResumeAsync or
            // ShutdownAsync does not block.
            _stateTransitionResetEvent.Set();
            // A value of zero or less leaves the pool empty: the setter only acts when the count
            // differs, and a shrink from zero removes nothing.
            WorkerPoolSize = workerPoolSize;
        }


        /// <summary>
        /// The state of the <see cref="AsyncJobServer{T}"/>.
        /// </summary>
        public AsyncJobServerState State { get; private set; }

        /// <summary>
        /// Returns if a state transition is progress (e.g. from <see cref="AsyncJobServerState.Idle"/> to <see cref="AsyncJobServerState.Suspended"/>)
        /// </summary>
        public bool StateTransitionPending => !_stateTransitionResetEvent.WaitOne(0);

        /// <summary>
        /// Denotes if a suspend operation is pending by the <see cref="AsyncJobServer{T}"/>.
        /// </summary>
        public bool SuspendPending { get; private set; }

        /// <summary>
        /// Denotes if a resume operation is pending by the <see cref="AsyncJobServer{T}"/>.
        /// </summary>
        public bool ResumePending { get; private set; }

        /// <summary>
        /// Denotes if a worker pool size modification operation is currently running by the <see cref="AsyncJobServer{T}"/>.
        /// </summary>
        public bool AdjustmentPending { get; private set; }

        /// <summary>
        /// Denotes if a shutdown operation is pending by the <see cref="AsyncJobServer{T}"/>.
        /// </summary>
        public bool ShutdownPending { get; private set; }

        /// <summary>
        /// Denotes if a cleanup operation is pending by the <see cref="AsyncJobServer{T}"/>.
        /// </summary>
        public bool CleanupPending { get; private set; }

        /// <summary>
        /// The hard real-time job PriorityQueue.
        /// </summary>
        public AsyncPriorityQueue<QueuePriority, IAsyncJob<T>> AsyncJobQueue { get; private set; }

        /// <summary>
        /// WorkerPoolSize can be modified while running (not while a shutdown is pending or done).
        /// New asynchronous workers are created or old ones are shut down as appropriate.
        /// </summary>
        public int WorkerPoolSize
        {
            get
            {
                // Counts only active workers; workers removed by a shrink and still shutting down
                // are held in AsyncWorkerShutdownDictionary and are not counted.
                return AsyncWorkerDictionary.Count;
            }

            set
            {
                // Equal values are ignored; ModifyWorkerPoolSize also ignores any change while a
                // shutdown is pending or done.
                if (AsyncWorkerDictionary.Count != value)
                {
                    ModifyWorkerPoolSize(value);
                }
            }

        }

        /// <summary>
        /// Active workers; when the pool shrinks, an entry moves with its Guid into
        /// AsyncWorkerShutdownDictionary.
        /// </summary>
        private Dictionary<AsyncWorker<T>, Guid> AsyncWorkerDictionary { get; set; }
        /// <summary>
        /// Workers removed by a shrink stay referenced here until CheckPoolModificationSuccess sees
        /// all of them in the Shutdown state.
        /// </summary>
        private Dictionary<AsyncWorker<T>, Guid> AsyncWorkerShutdownDictionary { get; set; }

        /// <summary>
        /// Transitions the <see cref="AsyncJobServer{T}"/> to the <see cref="AsyncJobServerState.Suspended"/> <see cref="State"/>
        /// </summary>
        /// <returns>The task performing the state transition</returns>
        public Task SuspendAsync(Action suspendCallbackAction)
        {
            // Runs on the thread pool because the body can block on the server's transition event
            // and on each worker's own transition event.
            return Task.Run(new Action(() =>
            {
                lock (_externalStateChangeLock)
                {
                    switch (State)
                    {
                        case AsyncJobServerState.Idle:
                        case AsyncJobServerState.Running:
                        case AsyncJobServerState.Adjusting:
                            SuspendPending = true;
                            // Blocks until the previous transition's check method has set the
                            // event; since the lock is held, later requests wait too.
                            _stateTransitionResetEvent.WaitOne();
                            _stateTransitionResetEvent.Reset();
                            // Stored only after the wait, so an earlier transition that is
                            // finishing has already copied its own callback and cannot invoke this
                            // one.
                            _suspendCallbackAction = suspendCallbackAction;
                            Task.Delay(TaskDelay).Wait();
                            foreach (KeyValuePair<AsyncWorker<T>, Guid> keyValuePair in AsyncWorkerDictionary)
                            {
                                // Each worker calls CheckSuspendStateReached from its own thread
                                // once it has suspended; a worker in the middle of a job finishes
                                // that job first.
                                keyValuePair.Key?.SuspendWorker(CheckSuspendStateReached);
                                // An idle worker is usually waiting inside Dequeue;
                                // PulseAndReleaseDequeue makes Dequeue return no job, so the
                                // worker loop reaches its suspend branch. One pulse is sent per
                                // idle worker.
                                if (keyValuePair.Key != null && keyValuePair.Key.State == AsyncWorkerState.Idle)
                                {
                                    AsyncJobQueue?.PulseAndReleaseDequeue();
                                }
                            }
                            // With no workers nobody would call back, so the check runs here; an
                            // empty pool counts as all suspended and State becomes Suspended at
                            // once.
                            if (AsyncWorkerDictionary.Count == 0) CheckSuspendStateReached();
                            break;
                        // Already suspended or shut down: no worker is asked, pending flags are
                        // cleared, the event is set and the callback runs immediately on this
                        // task's thread, with State left as it is.
                        case AsyncJobServerState.Suspended:
                        case AsyncJobServerState.Shutdown:
                            SuspendPending = false;
                            ResetPendingFlags();
                            _stateTransitionResetEvent.Set();
                            suspendCallbackAction?.Invoke();
                            break;
                    }
                }
            }));
        }

        /// <summary>
        /// Transitions the <see cref="AsyncJobServer{T}"/> to the <see cref="AsyncJobServerState.Running"/> <see cref="State"/>
        /// </summary>
        /// <returns>The task performing the state transition</returns>
        public Task ResumeAsync(Action resumeCallbackAction)
        {
            return Task.Run(new Action(() =>
            {
                lock (_externalStateChangeLock)
                {
                    switch (State)
                    {
                        // Only a suspended server is resumed; CheckWorkerResumed later sets State
                        // to Running.
                        case AsyncJobServerState.Suspended:
                            ResumePending = true;
                            _stateTransitionResetEvent.WaitOne();
                            _stateTransitionResetEvent.Reset();
                            _resumeCallbackAction = resumeCallbackAction;
                            Task.Delay(TaskDelay).Wait();
                            foreach (KeyValuePair<AsyncWorker<T>, Guid> keyValuePair in AsyncWorkerDictionary)
                            {
                                // Each worker wakes from its suspend wait and calls
                                // CheckWorkerResumed once it is Idle again.
                                keyValuePair.Key?.ResumeWorker(CheckWorkerResumed);
                            }
                            // An empty pool counts as resumed, so State becomes Running at once.
                            if (AsyncWorkerDictionary.Count == 0) CheckWorkerResumed();
                            break;
                        // Any other state, Shutdown included, completes at once: flags are
                        // cleared, the event is set and the callback is invoked without changing
                        // State.
                        case AsyncJobServerState.Idle:
                        case AsyncJobServerState.Running:
                        case AsyncJobServerState.Adjusting:
                        case AsyncJobServerState.Shutdown:
                            ResumePending = false;
                            ResetPendingFlags();
                            _stateTransitionResetEvent.Set();
                            resumeCallbackAction?.Invoke();
                            break;
                    }
                }
            }));
        }

        /// <summary>
        /// Transitions the <see cref="AsyncJobServer{T}"/> to the <see cref="AsyncJobServerState.Shutdown"/> <see cref="State"/>
        /// </summary>
        /// <returns>The task performing the state transition</returns>
        public Task ShutdownAsync(Action shutdownCallbackAction)
        {
            return Task.Run(new Action(() =>
            {
                lock (_externalStateChangeLock)
                {
                    switch (State)
                    {
                        // Every state except Shutdown starts a shutdown, Suspended included;
                        // workers waiting while suspended are woken by ShutdownWorker.
                        case AsyncJobServerState.Idle:
                        case AsyncJobServerState.Running:
                        case AsyncJobServerState.Suspended:
                        case AsyncJobServerState.Adjusting:
                            ShutdownPending = true;
                            _stateTransitionResetEvent.WaitOne();
                            _stateTransitionResetEvent.Reset();
                            _shutdownCallbackAction = shutdownCallbackAction;
                            Task.Delay(TaskDelay).Wait();
                            foreach (KeyValuePair<AsyncWorker<T>, Guid> keyValuePair in AsyncWorkerDictionary)
                            {
                                keyValuePair.Key?.ShutdownWorker(CheckShutdownStateReached);
                                // Pulsing lets an idle worker leave Dequeue so its loop can see
                                // the shutdown flag and exit.
                                if (keyValuePair.Key != null && keyValuePair.Key.State == AsyncWorkerState.Idle)
                                {
                                    AsyncJobQueue?.PulseAndReleaseDequeue();
                                }
                            }
                            // With no workers, the check finds all shut down and sets State to
                            // Shutdown at once.
                            if (AsyncWorkerDictionary.Count == 0) CheckShutdownStateReached();
                            break;
                        // A repeated shutdown invokes its callback immediately, so Dispose after a
                        // finished shutdown still runs Cleanup.
                        case AsyncJobServerState.Shutdown:
                            ShutdownPending = false;
                            ResetPendingFlags();
                            _stateTransitionResetEvent.Set();
                            shutdownCallbackAction?.Invoke();
                            break;
                    }
                }
            }));
        }

        /// <summary>
        /// Shuts down the <see cref="AsyncJobServer{T}"/>, sets the <see cref="WorkerPoolSize"/> to zero and makes the object useless for :application use.
        /// Internal threads NEED to be shut down gracefully in :application, otherwise the <see cref="AsyncJobServer{T}"/> might have some unreleased COM resources afterwards!
        /// </summary>
        public void Dispose()
        {
            // Does not wait: Cleanup is passed as the shutdown callback and runs once every worker
            // reports Shutdown, or immediately when the server is already shut down.
            ShutdownAsync(Cleanup);
        }

        /// <summary>
        /// Returns false while a shutdown is pending or done, otherwise true when the size changed.
        /// State reads Adjusting during the change and is then restored, with Idle turned into
        /// Running. Example: going from 2 workers to 5 creates 3 new workers; going from 5 to 2
        /// shuts down 3.
        /// </summary>
        private bool ModifyWorkerPoolSize(int value)
        {
            var modified = false;
            if (ShutdownPending || State == AsyncJobServerState.Shutdown) return false;

            var backup_State = State;
            State = AsyncJobServerState.Adjusting;
            var currentWorkerPoolSize = AsyncWorkerDictionary.Count;
            // Increase worker pool size
            if (value > currentWorkerPoolSize)
            {
                for (var index = 0; index < value - currentWorkerPoolSize; index++)
                {
                    // Workers added while the server is suspended start suspended, so they take no
                    // jobs before ResumeAsync.
                    var suspended = backup_State == AsyncJobServerState.Suspended;
                    var worker = new AsyncWorker<T>(AsyncJobQueue, suspended);
                    AsyncWorkerDictionary.Add(worker, Guid.NewGuid());
                }
                modified = true;
            }

            // Decrease worker pool size
            else if (value < currentWorkerPoolSize)
            {
                // Math.Max clamps a negative target to zero: going from 3 workers to -1 removes
                // all 3.
                for (var index = 0; index < currentWorkerPoolSize - Math.Max(value, 0); index++)
                {
                    // Removes whichever entry the dictionary enumerates first; ShutdownWorker only
                    // requests the shutdown, and the worker calls CheckPoolModificationSuccess
                    // when its loop has exited.
                    var entry = AsyncWorkerDictionary.First();
                    entry.Key.ShutdownWorker(CheckPoolModificationSuccess);
                    AsyncWorkerShutdownDictionary.Add(entry.Key, entry.Value);
                    AsyncWorkerDictionary.Remove(entry.Key);
                }
                modified = true;
            }

            State = backup_State == AsyncJobServerState.Idle ? AsyncJobServerState.Running : backup_State;
            return modified;
        }

        /// <summary>
        /// Called by each worker as it suspends. allSuspended is reset at the start of each retry,
        /// so every poll checks afresh.
        /// </summary>
        private void CheckSuspendStateReached()
        {
            // Runs on the calling worker's thread after that worker has set itself Suspended and
            // before it waits for a resume; it also runs directly when the pool is empty. If no
            // poll sees every worker suspended, it returns with State and the transition event
            // unchanged, and a check started by another worker can still complete the transition.
            for (int reset = 0; reset < StateChangeRetries; reset++)
            {
                var allSuspended = true;
                foreach (var workerDict in AsyncWorkerDictionary)
                {
                    allSuspended &= workerDict.Key.State == AsyncWorkerState.Suspended;
                }

                if (allSuspended)
                {
                    SuspendPending = false;
                    State = AsyncJobServerState.Suspended;
                    // Copied before the event is set because a waiting request may then pass its
                    // WaitOne and overwrite the field.
                    var suspendCallbackAction = _suspendCallbackAction;
                    _stateTransitionResetEvent.Set();
                    suspendCallbackAction?.Invoke();
                    return;
                }

                Task.Delay(TimeSpan.FromMilliseconds(StateChangeDelay)).Wait();
            }
        }

        private void CheckWorkerResumed()
        {
            for (int reset = 0; reset < StateChangeRetries; reset++)
            {
                var allResumed = true;
                foreach (var workerDict in AsyncWorkerDictionary)
                {
                    // Idle and Running both count as resumed; only Suspended or Shutdown workers
                    // hold the transition back.
                    allResumed &= (workerDict.Key.State != AsyncWorkerState.Shutdown && workerDict.Key.State != AsyncWorkerState.Suspended);
                }

                if (allResumed)
                {
                    ResumePending = false;
                    State = AsyncJobServerState.Running;
                    var resumeCallbackAction = _resumeCallbackAction;
                    _stateTransitionResetEvent.Set();
                    resumeCallbackAction?.Invoke();
                    return;
                }

                Task.Delay(TimeSpan.FromMilliseconds(StateChangeDelay)).Wait();
            }
        }

        private void CheckShutdownStateReached()
        {
            for (int reset = 0; reset < StateChangeRetries; reset++)
            {
                var allShutdown = true;
                lock (_shutdownCheckLock)
                {
                    // Another worker's check has already completed the shutdown, so this call
                    // neither changes State nor invokes the callback a second time.
                    if (State == AsyncJobServerState.Shutdown) return;
                    foreach (var workerDict in AsyncWorkerDictionary)
                    {
                        allShutdown &= workerDict.Key.State == AsyncWorkerState.Shutdown;
                    }

                    if (allShutdown)
                    {
                        ShutdownPending = false;
                        State = AsyncJobServerState.Shutdown;
                        var shutdownCallbackAction = _shutdownCallbackAction;
                        _stateTransitionResetEvent.Set();
                        shutdownCallbackAction?.Invoke();
                        return;
                    }
                }

                // Waits outside the lock so the checks called by other workers are not held up.
                Task.Delay(TimeSpan.FromMilliseconds(StateChangeDelay)).Wait();
            }
        }

        /// <summary>
        /// Called by each worker removed in a shrink once its loop has exited. It makes a single
        /// pass, so the last removed worker to shut down is the one whose call clears the holding
        /// dictionary.
        /// </summary>
        private void CheckPoolModificationSuccess()
        {
            var allShutdown = true;

            foreach (var workerDict in AsyncWorkerShutdownDictionary)
            {
                allShutdown &= workerDict.Key.State == AsyncWorkerState.Shutdown;
            }

            if (allShutdown) { AsyncWorkerShutdownDictionary.Clear(); }
        }

        private void Cleanup()
        {
            // Disposing the queue ends any Dequeue wait and drops its jobs.
            AsyncJobQueue?.Dispose();
            AsyncWorkerDictionary?.Clear();
            // After this, WorkerPoolSize reads a null dictionary, so the pool can no longer be
            // queried or resized.
            AsyncWorkerDictionary = null;

            CleanupPending = false;
        }

        private void ResetPendingFlags()
        {
            // Used on the paths that complete a request at once without involving workers.
            SuspendPending = false;
            ResumePending = false;
            AdjustmentPending = false;
            ShutdownPending = false;
            CleanupPending = false;
        }
    }
}
