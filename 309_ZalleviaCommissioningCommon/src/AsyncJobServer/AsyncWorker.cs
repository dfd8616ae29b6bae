/*
 * Runs one background loop that takes jobs from a shared priority queue, executes them with
 * retries, passes results to answer callbacks, and puts looping or not-yet-due jobs back on the
 * queue. Suspend, resume and shutdown requests from other threads are serialized by a lock. Each
 * request sets a pending flag that the loop reads at the top of its next pass. A manual-reset
 * event stays unset while a request is outstanding and is set again by the loop once it reaches
 * the new state, so a second request waits for the first. Each request's callback runs either on
 * the caller's thread, when no transition is needed, or on the loop's thread once the transition
 * completes.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces.AsyncJobServer;

namespace Zallevia.Commissioning.Common.AsyncJobServer
{
    /// <summary>
    /// T is the type that a job's ExecuteMethod returns and that is handed to its AnswerMethod.
    /// </summary>
    public class AsyncWorker<T> : IAsyncWorker, IDisposable
    {
        /// <summary>
        /// Milliseconds that each request, and the loop after waking from suspension, pause before
        /// going on.
        /// </summary>
        private const int TaskDelay = 10;
        /// <summary>
        /// Lets only one Suspend, Resume or Shutdown request be handled at a time.
        /// </summary>
        private readonly object _externalStateChangeLock = new object();
        private readonly object _suspendLock = new object();
        /// <summary>
        /// Auto-reset, so each Set from ResumeWorker or ShutdownWorker releases the suspended loop
        /// exactly once.
        /// </summary>
        private readonly AutoResetEvent _suspendResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set when no transition is outstanding; requests reset it and the loop sets it when the
        /// requested state is reached.
        /// </summary>
        private readonly ManualResetEvent _stateTransitionResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// The most recent request replaces any earlier callback; the loop invokes whichever is
        /// stored when it finishes the transition.
        /// </summary>
        private Action _suspendCallbackAction;
        private Action _resumeCallbackAction;
        private Action _shutdownCallbackAction;

        /// <summary>
        /// Set at the end of every loop pass, so an observer waiting on it can tell the loop is
        /// still cycling.
        /// </summary>
        public AutoResetEvent IsWorkerAliveResetEvent { get; } = new AutoResetEvent(false);

        public AsyncWorker(
            AsyncPriorityQueue<QueuePriority, IAsyncJob<T>> jobQueue,
            bool suspended
        )
        {
            SuspendPending = false;
            ResumePending = false;
            ShutdownPending = false;
            CleanupPending = false;

            // Starting as Suspended makes the loop enter its suspension branch on its first pass;
            // the event is set so the first request does not block.
            State = suspended ? AsyncWorkerState.Suspended : AsyncWorkerState.Idle;
            _stateTransitionResetEvent.Set();
            AsyncJobQueue = jobQueue;

            // Started last, after the queue is assigned, because the loop dequeues from it at
            // once.
            WorkerTask = Task.Run(StartWorker);
        }

        public AsyncWorkerState State { get; private set; }

        /// <summary>
        /// WaitOne(0) tests the event without blocking, so this is true only between a request
        /// resetting it and the loop setting it.
        /// </summary>
        public bool StateChangePending => !_stateTransitionResetEvent.WaitOne(0);

        public bool SuspendPending { get; private set; }

        public bool ResumePending { get; private set; }

        public bool ShutdownPending { get; private set; }

        public bool CleanupPending { get; private set; }

        public Task WorkerTask { get; private set; }

        public IAsyncJob<T> CurrentJob { get; private set; }

        public uint JobCounter { get; private set; }

        private AsyncPriorityQueue<QueuePriority, IAsyncJob<T>> AsyncJobQueue { get; set; }

        public void SuspendWorker(Action suspendCallback)
        {
            lock (_externalStateChangeLock)
            {
                _suspendCallbackAction = suspendCallback;

                switch (State)
                {
                    case AsyncWorkerState.Idle:
                    case AsyncWorkerState.Busy:
                        // Waits for any earlier transition to finish, then re-checks State because
                        // that transition may already have suspended or terminated the worker.
                        _stateTransitionResetEvent.WaitOne();
                        if (State == AsyncWorkerState.Suspended || State == AsyncWorkerState.Terminated)
                        {
                            _suspendCallbackAction?.Invoke();
                            break;
                        }
                        // Marked outstanding before the flag is raised, so any later request
                        // blocks until the loop reports Suspended.
                        _stateTransitionResetEvent.Reset();
                        Task.Delay(TaskDelay).Wait();
                        // Picked up only at the start of the next loop pass, after the current job
                        // has finished.
                        SuspendPending = true;
                        break;
                    case AsyncWorkerState.Suspended:
                    case AsyncWorkerState.Terminated:
                        // No transition is needed, so the callback runs at once on the caller's
                        // thread.
                        ResetPendingFlags();
                        _stateTransitionResetEvent.Set();
                        _suspendCallbackAction?.Invoke();

                        break;
                    default:
                        break;
                }
            }
        }

        public void ResumeWorker(Action resumeCallback)
        {
            lock (_externalStateChangeLock)
            {
                _resumeCallbackAction = resumeCallback;

                switch (State)
                {
                    case AsyncWorkerState.Idle:
                    case AsyncWorkerState.Busy:
                    case AsyncWorkerState.Terminated:
                        // A worker that is not suspended needs no resume, so the callback fires
                        // immediately.
                        ResetPendingFlags();
                        _stateTransitionResetEvent.Set();
                        _resumeCallbackAction?.Invoke();

                        break;
                    case AsyncWorkerState.Suspended:
                        _stateTransitionResetEvent.WaitOne();
                        // An earlier transition may have resumed or ended the worker while this
                        // call waited.
                        if (State != AsyncWorkerState.Suspended)
                        {
                            _resumeCallbackAction?.Invoke();
                            break;
                        }
                        _stateTransitionResetEvent.Reset();
                        Task.Delay(TaskDelay).Wait();
                        ResumePending = true;
                        // Wakes the loop, which is blocked on this event inside its suspension
                        // branch.
                        _suspendResetEvent.Set();

                        break;
                    default:
                        break;
                }
            }
        }

        public void ShutdownWorker(Action shutdownCallback)
        {
            lock (_externalStateChangeLock)
            {
                _shutdownCallbackAction = shutdownCallback;

                switch (State)
                {
                    case AsyncWorkerState.Idle:
                    case AsyncWorkerState.Busy:
                    case AsyncWorkerState.Suspended:
                        // Waits for any earlier transition, then raises the flag and signals the
                        // suspend event so that a suspended loop also wakes and exits.
                        _stateTransitionResetEvent.WaitOne();
                        _stateTransitionResetEvent.Reset();
                        Task.Delay(TaskDelay).Wait();
                        ShutdownPending = true;
                        _suspendResetEvent.Set();

                        break;
                    case AsyncWorkerState.Terminated:
                        // Already terminated: the callback runs at once on the caller's thread.
                        ResetPendingFlags();
                        _stateTransitionResetEvent.Set();
                        _shutdownCallbackAction?.Invoke();

                        break;
                    default:
                        break;
                }
            }
        }

        public void Dispose()
        {
            // While the loop still runs, cleanup is deferred until the loop terminates; the flag
            // is set before the shutdown request, and cleanup also runs here if the loop has
            // already terminated.
            if (State != AsyncWorkerState.Terminated)
            {
                CleanupPending = true;
                ShutdownWorker(null);
                if (State != AsyncWorkerState.Terminated)
                    return;
            }

            Cleanup();
        }

        /// <summary>
        /// Returns -1 if the loop never completes a pass and 0 otherwise; on exit it clears the
        /// flags, sets Terminated, runs any deferred cleanup and then releases waiting requests.
        /// </summary>
        private int StartWorker()
        {
            var returnValue = -1;

            while (!ShutdownPending && State != AsyncWorkerState.Terminated)
            {
                if (SuspendPending || State == AsyncWorkerState.Suspended)
                {
                    lock (_suspendLock)
                    {
                        SuspendPending = false;
                        State = AsyncWorkerState.Suspended;
                        _stateTransitionResetEvent.Set();
                        _suspendCallbackAction?.Invoke();

                        // Blocks until ResumeWorker or ShutdownWorker signals.
                        _suspendResetEvent.WaitOne();
                        Task.Delay(TaskDelay).Wait();

                        // After a shutdown wake, Idle is skipped and the outer while condition
                        // ends the loop.
                        if (!ShutdownPending && State != AsyncWorkerState.Terminated)
                        {
                            ResumePending = false;
                            State = AsyncWorkerState.Idle;
                            _stateTransitionResetEvent.Set();
                            _resumeCallbackAction?.Invoke();
                        }
                    }
                }
                else
                {
                    // A null dequeue result still goes through Busy and back to Idle without
                    // running anything.
                    var asyncJob = CurrentJob = AsyncJobQueue?.Dequeue();
                    State = AsyncWorkerState.Busy;

                    if (asyncJob != null)
                    {
                        // The retry count restarts on each dequeue. With MaxRetries 3, ActualRetry
                        // goes 1, 2, 3; after a third failure 3 - 3 = 0 gives ExecutionError, and
                        // MaxRetries 0 never runs.
                        asyncJob.ActualRetry = 0;
                        // Captured once, so a job whose NextExecutionTime is later than this
                        // instant is not run but requeued below.
                        var now = DateTime.UtcNow;

                        while (!asyncJob.Invalidated && asyncJob.State == AsyncJobState.Queued
                            && asyncJob.MaxRetries - asyncJob.ActualRetry > 0 && asyncJob.NextExecutionTime <= now)
                        {
                            if (!asyncJob.Invalidated)
                            {
                                if (asyncJob.State == AsyncJobState.Queued)
                                {
                                    var result = default(T);

                                    try
                                    {
                                        // State leaves Queued before the call, so the while
                                        // condition ends the inner loop unless ResetJob later
                                        // makes it Queued again.
                                        asyncJob.State = AsyncJobState.Executing;
                                        asyncJob.ActualRetry++;

                                        if (asyncJob.ExecuteMethod != null)
                                            result = asyncJob.ExecuteMethod(asyncJob);
                                    }
                                    catch (Exception e)
                                    {
//                                If an executeException occurred and retry is allowed, executeMethod and executeExceptionMethod get called again
                                        asyncJob.ExecuteExceptionMethod?.Invoke(asyncJob, e);

                                        if (asyncJob.MaxRetries - asyncJob.ActualRetry <= 0)
                                        {
                                            asyncJob.State = AsyncJobState.ExecutionError;
                                        }
                                        else
                                        {
                                            asyncJob?.ResetJob();
                                            // continue re-tests the loop condition, so the job
                                            // runs again only while it is still valid, queued and
                                            // due.
                                            continue;
                                        }
                                    }

                                    // ExecutionError comes from the catch above; Invalidated can
                                    // only have been set during ExecuteMethod; any other state
                                    // counts as a normal result.
                                    if (asyncJob.State == AsyncJobState.ExecutionError)
                                    {
                                        asyncJob?.ResetJob();
                                    }
                                    else if (asyncJob.State == AsyncJobState.Invalidated)
                                    {
                                        asyncJob.AnswerMethod?.Invoke(asyncJob, result);
                                        asyncJob?.ResetJob();
                                    }
                                    else
                                    {
                                        try
                                        {
                                            asyncJob.AnswerMethod?.Invoke(asyncJob, result);
                                            // Succeeded is set only after the answer callback
                                            // returns, and it ends the inner loop.
                                            asyncJob.State = AsyncJobState.Succeeded;
                                        }
                                        catch (Exception e)
                                        {
                                            asyncJob.AnswerExceptionMethod?.Invoke(asyncJob, e);

                                            // An answer failure uses the same retry count as
                                            // execution failures.
                                            if (asyncJob.MaxRetries - asyncJob.ActualRetry <= 0)
                                                asyncJob.State = AsyncJobState.ExecutionError;
                                            else
                                                asyncJob?.ResetJob();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                asyncJob.State = AsyncJobState.Invalidated;
                            }
                        }

                        // Requeues jobs flagged LoopJob that are not invalidated, and queued jobs
                        // that were not yet due. A job due 250 ms from now is enqueued by a
                        // background task after 250 ms; if the time has already passed, it is
                        // enqueued at once.
                        if ((asyncJob.LoopJob && !asyncJob.Invalidated)
                         || (asyncJob.State == AsyncJobState.Queued && asyncJob.NextExecutionTime > now))
                        {
                            var delay = (int)new TimeSpan(asyncJob.NextExecutionTime.Ticks - DateTime.UtcNow.Ticks)
                                .TotalMilliseconds;

                            if (asyncJob?.NextExecutionTime != null)
                            {
                                if (delay > 0)
                                    Task.Run(
                                        () =>
                                        {
                                            Task.Delay(TimeSpan.FromMilliseconds(delay)).Wait();
                                            AsyncJobQueue?.Enqueue(asyncJob.Priority, asyncJob);
                                        }
                                    );
                                else
                                    AsyncJobQueue?.Enqueue(asyncJob.Priority, asyncJob);
                            }
                            else if (asyncJob != null)
                            {
                                asyncJob.NextExecutionTime = DateTime.UtcNow;
                                AsyncJobQueue?.Enqueue(asyncJob.Priority, asyncJob);
                            }
                        }

                        // Counts every dequeued job, whatever its outcome.
                        JobCounter++;
                    }

                    CurrentJob = null;
                    State = AsyncWorkerState.Idle;
                    IsWorkerAliveResetEvent?.Set();
                }

                IsWorkerAliveResetEvent.Set();
                returnValue = 0;
            }

            // The event is set after cleanup and before the callback, so waiting requests see the
            // final Terminated state.
            SuspendPending = false;
            ResumePending = false;
            ShutdownPending = false;
            State = AsyncWorkerState.Terminated;

            if (CleanupPending)
                Cleanup();

            _stateTransitionResetEvent.Set();
            _shutdownCallbackAction?.Invoke();

            return returnValue;
        }

        /// <summary>
        /// Called either by Dispose after termination or by the loop when CleanupPending was set
        /// before it ended.
        /// </summary>
        private void Cleanup()
        {
            AsyncJobQueue = null;
            WorkerTask = null;
            CurrentJob = null;
            JobCounter = 0;
            CleanupPending = false;
        }

        private void ResetPendingFlags()
        {
            SuspendPending = false;
            ResumePending = false;
            ShutdownPending = false;
            CleanupPending = false;
        }
    }
}
