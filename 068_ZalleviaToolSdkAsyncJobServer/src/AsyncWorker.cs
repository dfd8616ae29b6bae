/*
 * Runs one job-processing loop on a thread-pool task. The loop takes jobs from a shared priority
 * queue, executes them with retries and re-enqueues looping or not-yet-due jobs. SuspendWorker,
 * ResumeWorker and ShutdownWorker only set pending flags. The loop notices those flags between
 * jobs, switches State, sets a manual-reset transition event and calls the stored callback. A
 * suspended loop blocks on an auto-reset event that the resume and shutdown requests signal. Each
 * request first waits on the transition event and then resets it, so only one transition is in
 * flight at a time.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Tool.Sdk.AsyncJobServer
{
    public enum AsyncWorkerState
    {
        Idle,
        Running,
        Suspended,
        Shutdown
    }

    public interface IAsyncWorkerStateMachine
    {
        AsyncWorkerState State { get; }
        bool SuspendPending { get; }
        bool ResumePending { get; }
        bool ShutdownPending { get; }
        bool CleanupPending { get; }
        void SuspendWorker(Action suspendCallback);
        void ResumeWorker(Action resumeCallback);
        void ShutdownWorker(Action shutdownCallback);
    }
    
    public class AsyncWorker<T> : IAsyncWorkerStateMachine, IDisposable
    {
        /// <summary>
        /// Short pause, in milliseconds, taken after a transition request resets the event and
        /// after the suspended loop wakes.
        /// </summary>
        private const int TaskDelay = 10;

        /// <summary>
        /// Stored by each request and invoked from the worker thread when the loop reaches the
        /// requested state; a later request overwrites the stored callback.
        /// </summary>
        private Action _suspendCallbackAction;
        private Action _resumeCallbackAction;
        private Action _shutdownCallbackAction;

        /// <summary>
        /// Serializes SuspendWorker, ResumeWorker and ShutdownWorker.
        /// </summary>
        private readonly object _externalStateChangeLock = new object();
        /// <summary>
        /// Held by the loop for the whole time it sits in the suspended state.
        /// </summary>
        private readonly object _suspendLock = new object();
        /// <summary>
        /// Auto-reset, so each Set releases one suspended wait; ResumeWorker and ShutdownWorker
        /// signal it.
        /// </summary>
        private readonly AutoResetEvent _suspendResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set while no transition is in progress; each request waits on it and resets it, and the
        /// loop sets it again when it reaches the new state.
        /// </summary>
        private readonly ManualResetEvent _stateTransitionResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// Set after each loop iteration, so a waiter can tell that the loop is still cycling.
        /// </summary>
        private readonly AutoResetEvent _isWorkerAliveResetEvent = new AutoResetEvent(false);

        public AsyncWorker(AsyncPriorityQueue<QueuePriority, IAsyncJob<T>> jobQueue, bool suspended)
        {
            SuspendPending = false;
            ResumePending = false;
            ShutdownPending = false;
            CleanupPending = false;
            // All flags and State are set before Task.Run starts the loop; with suspended true the
            // loop goes straight to its suspend branch and waits for ResumeWorker.
            State = suspended ? AsyncWorkerState.Suspended : AsyncWorkerState.Idle;
            // Signals that no transition is in progress, so the first request does not block.
            _stateTransitionResetEvent.Set();
            AsyncJobQueue = jobQueue;
            WorkerTask = Task.Run(() => StartWorker());
        }

        #region PublicGettersSetters

        /// <summary>
        /// The state of the <see cref="AsyncWorker{T}"/>.
        /// </summary>
        public AsyncWorkerState State { get; private set; }

        /// <summary>
        /// Returns if a state transition is progress (e.g. from <see cref="AsyncWorkerState.Idle"/> to <see cref="AsyncWorkerState.Suspended"/>)
        /// </summary>
        public bool StateChangePending => !_stateTransitionResetEvent.WaitOne(0);


        /// <summary>
        /// Denotes if a suspend operation is pending for the <see cref="AsyncWorker{T}"/>.
        /// </summary>
        public bool SuspendPending { get; private set; }

        /// <summary>
        /// Denotes if a resume operation is pending for the <see cref="AsyncWorker{T}"/>.
        /// </summary>
        public bool ResumePending { get; private set; }

        /// <summary>
        /// Denotes if a shutdown operation is pending for the <see cref="AsyncWorker{T}"/>.
        /// </summary>
        public bool ShutdownPending { get; private set; }

        /// <summary>
        /// Denotes if a cleanup operation is pending for the <see cref="AsyncWorker{T}"/>.
        /// </summary>
        public bool CleanupPending { get; private set; }

        /// <summary>
        /// The task executing the async worker
        /// </summary>
        public Task WorkerTask { get; private set; }

        /// <summary>
        /// The job which gets currently processed - could be null
        /// </summary>
        public IAsyncJob<T> CurrentJob { get; internal set; }

        /// <summary>
        /// The job counter of the worker instance. It can be reset by the :application
        /// </summary>
        public uint JobCounter { get; private set; }

        /// <summary>
        /// A worker instance signals with this AutoResetEvent that it were still there
        /// </summary>
        public AutoResetEvent IsWorkerAliveResetEvent => _isWorkerAliveResetEvent;
        #endregion

        #region PrivateGettersSetters

        private AsyncPriorityQueue<QueuePriority, IAsyncJob<T>> AsyncJobQueue { get; set; }

        #endregion

        /// <summary>
        /// Transitions the <see cref="AsyncWorker{T}"/> to the <see cref="AsyncWorkerState.Suspended"/> <see cref="State"/>
        /// </summary>
        public void SuspendWorker(Action suspendCallback)
        {
            lock (_externalStateChangeLock)
            {
                // Stored before the switch so the callback is also invoked when the worker is
                // already suspended or shut down.
                _suspendCallbackAction = suspendCallback;
                switch (State)
                {
                    case AsyncWorkerState.Idle:
                    case AsyncWorkerState.Running:
                        // Waits for any earlier transition to finish while holding the lock, then
                        // marks this one in flight.
                        _stateTransitionResetEvent.WaitOne();
                        _stateTransitionResetEvent.Reset();
                        Task.Delay(TaskDelay).Wait();
                        // Only a flag: the loop sees it at the top of its next iteration, after
                        // the current job or after Dequeue returns, then switches to Suspended and
                        // calls the callback.
                        SuspendPending = true;
                        break;
                    // Nothing to do: flags are cleared, the event is set and the callback runs on
                    // the caller's thread.
                    case AsyncWorkerState.Suspended:
                    case AsyncWorkerState.Shutdown:
                        ResetPendingFlags();
                        _stateTransitionResetEvent.Set();
                        _suspendCallbackAction?.Invoke();
                        break;
                }
            }
        }

        /// <summary>
        /// Transitions the <see cref="AsyncWorker{T}"/> to the <see cref="AsyncWorkerState.Idle"/> <see cref="State"/>
        /// </summary>
        public void ResumeWorker(Action resumeCallback)
        {
            lock (_externalStateChangeLock)
            {
                _resumeCallbackAction = resumeCallback;
                switch (State)
                {
                    // Only a suspended worker needs waking; ResumePending is set before the signal
                    // that releases the loop's wait, and the loop calls the callback once it is
                    // Idle.
                    case AsyncWorkerState.Suspended:
                        _stateTransitionResetEvent.WaitOne();
                        _stateTransitionResetEvent.Reset();
                        Task.Delay(TaskDelay).Wait();
                        ResumePending = true;
                        _suspendResetEvent.Set();
                        break;
                    case AsyncWorkerState.Idle:
                    case AsyncWorkerState.Running:
                    case AsyncWorkerState.Shutdown:
                        // While a shutdown is pending the event stays reset and the flags are
                        // kept, so the shutdown still completes; the resume callback runs at once
                        // either way.
                        if (!ShutdownPending)
                        {
                            ResetPendingFlags();
                            _stateTransitionResetEvent.Set();
                        }
                        _resumeCallbackAction?.Invoke();
                        break;
                }
            }
        }

        /// <summary>
        /// Transitions the <see cref="AsyncWorker{T}"/> to the <see cref="AsyncWorkerState.Shutdown"/> <see cref="State"/>
        /// </summary> 
        public void ShutdownWorker(Action shutdownCallback)
        {
            lock (_externalStateChangeLock)
            {
                _shutdownCallbackAction = shutdownCallback;
                switch (State)
                {
                    // Any live state, Suspended included, is shut down: the flag ends the loop at
                    // its next check.
                    case AsyncWorkerState.Idle:
                    case AsyncWorkerState.Running:
                    case AsyncWorkerState.Suspended:
                        _stateTransitionResetEvent.WaitOne();
                        _stateTransitionResetEvent.Reset();
                        Task.Delay(TaskDelay).Wait();
                        ShutdownPending = true;
                        // Wakes a suspended loop so it can see ShutdownPending and exit. A loop
                        // waiting in Dequeue exits only after Dequeue returns, which the server
                        // brings about with PulseAndReleaseDequeue.
                        _suspendResetEvent.Set();
                        break;
                    // Already shut down: flags are cleared, the event is set and the callback runs
                    // at once.
                    case AsyncWorkerState.Shutdown:
                        ResetPendingFlags();
                        _stateTransitionResetEvent.Set();
                        _shutdownCallbackAction?.Invoke();
                        break;
                }
            }
        }

        /// <summary>
        /// Shuts down the <see cref="AsyncWorker{T}"/> and makes the object useless for :application use.
        /// Internal threads NEED to be shut down gracefully in :application, otherwise the <see cref="AsyncWorker{T}"/> might have some unreleased COM resources afterwards!
        /// </summary>
        public void Dispose()
        {
            // Graceful shutdown
            if (State != AsyncWorkerState.Shutdown)
            {
                // ShutdownWorker only flags the loop, so CleanupPending asks the loop to run
                // Cleanup when it exits; if the loop has already ended, Cleanup runs here.
                ShutdownWorker(null);
                CleanupPending = true;
                if (State == AsyncWorkerState.Shutdown) Cleanup();
            }
            else
            {
                Cleanup();
            }
        }

        /// <summary>
        /// Internal method used to start the worker task in parallel. 
        /// </summary>
        private int StartWorker()
        {
            // Returns -1 if the loop body never runs and 0 once it has run at least once.
            var retVal = -1;
            // Checked only between iterations, so a shutdown never interrupts a running job.
            while (!ShutdownPending && State != AsyncWorkerState.Shutdown)
            {
                // The suspend branch is taken when a suspend is requested or the worker was
                // created suspended.
                if (!SuspendPending && State != AsyncWorkerState.Suspended)
                {
                    // Blocks until a job arrives or the queue is pulsed or disposed; it may return
                    // null, or a job that is no longer Pending.
                    CurrentJob = AsyncJobQueue?.Dequeue(this);

                    // Set to Running even when no job came back; it is reset to Idle below.
                    State = AsyncWorkerState.Running;

                    // Only AsyncJob<T> instances are run; anything else returned by Dequeue is
                    // dropped.
                    if (CurrentJob is AsyncJob<T> asyncJob)
                    {
                        var actualRetry = 0;
                        // Each dequeue starts a fresh attempt count, so a re-enqueued job gets
                        // MaxRetries attempts again.
                        asyncJob.ActualRetry = actualRetry;

                        // Captured once: the due-time test here and the re-enqueue decision below
                        // both use this moment.
                        var now = DateTime.UtcNow;
                        // Runs while the job is valid, Pending, has attempts left and is due.
                        // Example: MaxRetries 1 and ActualRetry 0 allow one attempt; a job due
                        // later skips the loop and is re-enqueued below.
                        while (!asyncJob.Invalidated && asyncJob.State == AsyncJobState.Pending && (asyncJob.MaxRetries - asyncJob.ActualRetry) > 0 && asyncJob.NextExecutionTime <= now)
                        {
                            if (!asyncJob.Invalidated)
                            {
                                if (asyncJob.State == AsyncJobState.Pending)
                                {
                                    // Execute method for the AsyncJob
                                    var result = default(T);

                                    try
                                    {
                                        asyncJob.State = AsyncJobState.Running;
                                        // Counted before the call, so an attempt that throws still
                                        // uses up one retry.
                                        asyncJob.ActualRetry++;
                                        if (asyncJob.ExecuteMethod != null) result = asyncJob.ExecuteMethod(asyncJob);
                                    }
                                    catch (Exception ex)
                                    {
                                        asyncJob.ExecuteExceptionMethod?.Invoke(asyncJob, ex);
                                        // If retry maximum not reached, try again
                                        if ((asyncJob.MaxRetries - asyncJob.ActualRetry) > 0)
                                        {
                                            // Retries at once within this loop: ResetJob, then
                                            // Pending, then the loop condition is tested again.
                                            // Example: with MaxRetries 3, failures on attempts 1
                                            // and 2 retry, and a third failure sets Failed.
                                            asyncJob?.ResetJob();
                                            asyncJob.State = AsyncJobState.Pending;
                                            continue;
                                        }
                                        // Giving up
                                        asyncJob.State = AsyncJobState.Failed;
                                    }

                                    // Callback method for the AsyncJob
                                    if (asyncJob.State == AsyncJobState.Failed || asyncJob.State == AsyncJobState.Aborted)
                                    {
                                        // Failed, or Aborted through Abort from another thread
                                        // while ExecuteMethod ran: ResetJob is called and
                                        // AnswerMethod is skipped.
                                        asyncJob?.ResetJob();
                                    }
                                    else
                                    {
                                        try
                                        {
                                            asyncJob.AnswerMethod?.Invoke(asyncJob, result);
                                            // Processed ends the loop because the job is no longer
                                            // Pending.
                                            asyncJob.State = AsyncJobState.Processed;
                                            // In case we had a recovery situation, ensure we will not go there again.
                                            asyncJob.RecoveryCounter = 0;
                                        }
                                        catch (Exception ex)
                                        {
                                            asyncJob.AnswerExceptionMethod?.Invoke(asyncJob, ex);
                                            // A failing answer also retries, and the retry runs
                                            // ExecuteMethod again before answering.
                                            if ((asyncJob.MaxRetries - asyncJob.ActualRetry) > 0)
                                            {
                                                asyncJob?.ResetJob();
                                                asyncJob.State = AsyncJobState.Pending;
                                            }
                                            else
                                            {
                                                asyncJob.State = AsyncJobState.Failed;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Covers an Invalidate that arrives from another thread after the
                                // loop condition was tested.
                                asyncJob.State = AsyncJobState.Aborted;
                            }
                        }

                        // Re-enqueued when it is a valid loop job, whatever its state, or when it
                        // is still Pending because it was not yet due; Enqueue sets State back to
                        // Pending.
                        if ((asyncJob.LoopJob && !asyncJob.Invalidated) || (asyncJob.State == AsyncJobState.Pending && asyncJob.NextExecutionTime > now))
                        {
                            // Milliseconds until NextExecutionTime, capped at int.MaxValue.
                            // Example: a job due 2 s from now gives about 2000 and is enqueued by
                            // a delayed task; a loop job whose time is not moved forward gives
                            // zero or less and is enqueued at once.
                            var delay = (int)Math.Min(new TimeSpan(asyncJob.NextExecutionTime.Ticks - DateTime.UtcNow.Ticks).TotalMilliseconds, int.MaxValue);
                            
                            // Enqueue the job again, delayed until its next execution time
                            if (asyncJob?.NextExecutionTime != null)
                            {
                                if (delay > 0)
                                {
                                    // The delayed enqueue runs on its own task so this worker
                                    // moves on; it reads AsyncJobQueue only when it fires, so
                                    // after Cleanup the enqueue is skipped.
                                    Task.Run(() =>
                                    {
                                        Task.Delay(TimeSpan.FromMilliseconds(delay)).Wait();
                                        AsyncJobQueue?.Enqueue(asyncJob.Priority, asyncJob);
                                    });
                                }
                                else
                                {
                                    AsyncJobQueue?.Enqueue(asyncJob.Priority, asyncJob);
                                }
                            }
                            else
                            {
                                asyncJob.NextExecutionTime = DateTime.UtcNow;
                                AsyncJobQueue?.Enqueue(asyncJob.Priority, asyncJob);
                            }
                        }

                        // Increase counter only if a real job got processed.
                        JobCounter++;
                    }

                    CurrentJob = null;

                    // Idle and the alive signal mark the end of one job iteration.
                    State = AsyncWorkerState.Idle;
                    IsWorkerAliveResetEvent?.Set();
                }
                else
                {
                    lock (_suspendLock)
                    {
                        // The worker announces itself Suspended and calls the suspend callback,
                        // where the server's check method runs, before it starts waiting.
                        SuspendPending = false;
                        State = AsyncWorkerState.Suspended;
                        _stateTransitionResetEvent.Set();
                        _suspendCallbackAction?.Invoke();
                        // Blocks until ResumeWorker or ShutdownWorker signals.
                        _suspendResetEvent.WaitOne();
                        Task.Delay(TaskDelay).Wait();
                        // Woken for a shutdown: the resume steps are skipped and the loop
                        // condition then ends the loop.
                        if (!ShutdownPending && State != AsyncWorkerState.Shutdown)
                        {
                            ResumePending = false;
                            State = AsyncWorkerState.Idle;
                            _stateTransitionResetEvent.Set();
                            _resumeCallbackAction?.Invoke();
                        }
                    }
                }

                IsWorkerAliveResetEvent.Set();
                retVal = 0;
            }
            // Exit path: State becomes Shutdown, and any requested cleanup runs before the event
            // is set and the shutdown callback, such as the server's check method, is invoked.
            SuspendPending = false;
            ResumePending = false;
            ShutdownPending = false;
            State = AsyncWorkerState.Shutdown;
            if (CleanupPending) Cleanup();
            _stateTransitionResetEvent.Set();
            _shutdownCallbackAction?.Invoke();
            return retVal;
        }

        /// <summary>
        /// Drops references only; the shared queue is not disposed here and the events stay open.
        /// </summary>
        private void Cleanup()
        {
            AsyncJobQueue = null;
            WorkerTask = null;
            CurrentJob = null;
            JobCounter = 0;
            CleanupPending = false;
        }

        /// <summary>
        /// Used on the request paths that complete at once.
        /// </summary>
        private void ResetPendingFlags()
        {
            SuspendPending = false;
            ResumePending = false;
            ShutdownPending = false;
            CleanupPending = false;
        }
    }
}
