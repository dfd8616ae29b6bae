/*
 * Runs a pool of AsyncWorker instances that share one AsyncPriorityQueue and moves the pool
 * between Available, Suspended and Shutdown. SuspendAsync, ResumeAsync and ShutdownAsync take a
 * shared lock, wait until no other transition is running, mark a transition as running by
 * resetting a ManualResetEvent, and tell each worker to change state. Each worker is handed a
 * Check method as its callback. That method polls the workers and, once all of them have reached
 * the target state, sets the server state, signals the event and calls the callback the caller
 * supplied. Setting WorkerPoolSize adds or retires workers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces.AsyncJobServer;

namespace Zallevia.Commissioning.Common.AsyncJobServer
{
    public class AsyncJobServerImpl<T> : IAsyncJobServer, IDisposable
    {
        /// <summary>
        /// Serializes the three public transition methods, so only one of them at a time can store
        /// its callback and start a transition.
        /// </summary>
        private readonly object _externalStateChangeLock = new object();
        private const int TaskDelay = 10;
        /// <summary>
        /// The Check methods test the workers up to this many times, StateChangeDelay milliseconds
        /// apart, which gives about three seconds in all.
        /// </summary>
        private const int StateChangeRetries = 6;
        private const int StateChangeDelay = 500;
        /// <summary>
        /// The stored callbacks let the Check methods, which run later as worker callbacks, notify
        /// the caller who requested the transition.
        /// </summary>
        private Action _suspendCallbackAction;
        private Action _resumeCallbackAction;
        private Action _shutdownCallbackAction;
        /// <summary>
        /// Set means no transition is running. The transition methods wait on it and reset it, and
        /// the Check methods set it again once the target state is reached.
        /// </summary>
        private readonly ManualResetEvent _stateTransitionResetEvent = new ManualResetEvent(false);

        public AsyncJobServerImpl(bool suspended, int workerPoolSize = 1)
        {
            this.SuspendPending = false;
            this.ResumePending = false;
            this.AdjustmentPending = false;
            this.ShutdownPending = false;
            this.CleanupPending = false;

            this.State = AsyncJobServerState.Initialized;

            this.AsyncWorkerDictionary = new Dictionary<AsyncWorker<T>, Guid>();
            this.AsyncWorkerShutdownDictionary = new Dictionary<AsyncWorker<T>, Guid>();

            this.AsyncJobQueue = new AsyncPriorityQueue<QueuePriority, IAsyncJob<T>>();

            // The state is set before the pool is sized so that ModifyWorkerPoolSize sees
            // Suspended and creates the first workers already suspended.
            this.State = suspended ? AsyncJobServerState.Suspended : AsyncJobServerState.Available;
            // Signals that no transition is pending, so the first Suspend, Resume or Shutdown call
            // does not block on WaitOne.
            this._stateTransitionResetEvent.Set();
            this.WorkerPoolSize = workerPoolSize;
        }

        /// <summary>
        /// Starts a shutdown with Cleanup as its callback and returns without waiting. The queue is
        /// disposed and the worker dictionary is cleared only after every worker reports
        /// Terminated.
        /// </summary>
        public void Dispose()
        {
            this.ShutdownAsync(this.Cleanup);
        }

        public AsyncJobServerState State { get; private set; }

        /// <summary>
        /// WaitOne(0) only tests the event without blocking; a reset event, meaning a transition is
        /// under way, reads as true.
        /// </summary>
        public bool StateTransitionPending => !this._stateTransitionResetEvent.WaitOne(0);

        public bool SuspendPending { get; private set; }

        public bool ResumePending { get; private set; }

        public bool AdjustmentPending { get; private set; }

        public bool ShutdownPending { get; private set; }

        public bool CleanupPending { get; private set; }

        private Dictionary<AsyncWorker<T>, Guid> AsyncWorkerDictionary { get; set; }

        private Dictionary<AsyncWorker<T>, Guid> AsyncWorkerShutdownDictionary { get; set; }

        public AsyncPriorityQueue<QueuePriority, IAsyncJob<T>> AsyncJobQueue { get; }

        /// <summary>
        /// The pool size is simply the number of registered workers. Setting the current size does
        /// nothing, and any other value resizes the pool.
        /// </summary>
        public int WorkerPoolSize
        {
            get => this.AsyncWorkerDictionary.Count;
            set
            {
                if (this.AsyncWorkerDictionary.Count != value)
                {
                    this.ModifyWorkerPoolSize(value);
                }
            }
        }

        public Task SuspendAsync(Action suspendCallbackAction)
        {
            return Task.Run(() =>
            {
                // The lock is held while waiting for an earlier transition, so a transition that
                // never completes blocks every later Suspend, Resume or Shutdown call.
                lock (this._externalStateChangeLock)
                {
                    this._suspendCallbackAction = suspendCallbackAction;

                    switch (this.State)
                    {
                        case AsyncJobServerState.Initialized:
                        case AsyncJobServerState.Transitional:
                        case AsyncJobServerState.Available:
                            this.SuspendPending = true;
                            // Waits for any running transition to finish, then resets the event to
                            // claim the transition for this call.
                            this._stateTransitionResetEvent.WaitOne();
                            this._stateTransitionResetEvent.Reset();

                            Task.Delay(TaskDelay).Wait();

                            foreach (var worker in this.AsyncWorkerDictionary)
                            {
                                // Each worker receives CheckSuspendStateReached as its callback;
                                // that method sets the Suspended state and calls
                                // _suspendCallbackAction.
                                worker.Key?.SuspendWorker(this.CheckSuspendStateReached);

                                if (worker.Key != null && worker.Key.State == AsyncWorkerState.Idle)
                                {
                                    // An idle worker may be blocked in Dequeue; the pulse
                                    // makes it return so it can see the suspend request.
                                    this.AsyncJobQueue?.PulseAndReleaseDequeue();
                                }
                            }

                            break;

                        // If the server is already suspended or shut down, nothing is sent to the
                        // workers, and the caller's callback runs right away on this task.
                        case AsyncJobServerState.Suspended:
                        case AsyncJobServerState.Shutdown:
                            this.SuspendPending = false;

                            this.ResetPendingFlags();
                            this._stateTransitionResetEvent.Set();
                            suspendCallbackAction?.Invoke();
                            break;

                        default:
                            break;
                    }
                }
            });
        }

        public Task ResumeAsync(Action resumeCallbackAction)
        {
            return Task.Run(() =>
            {
                lock (this._externalStateChangeLock)
                {
                    this._resumeCallbackAction = resumeCallbackAction;

                    switch (this.State)
                    {
                        // Only a suspended server is resumed; in every other listed state the
                        // callback is invoked at once without contacting the workers.
                        case AsyncJobServerState.Suspended:
                            this.ResumePending = true;
                            this._stateTransitionResetEvent.WaitOne();
                            this._stateTransitionResetEvent.Reset();

                            Task.Delay(TaskDelay).Wait();

                            foreach (var worker in this.AsyncWorkerDictionary)
                            {
                                // Each worker receives CheckWorkerResumed as its callback; that
                                // method sets the server back to Available once no worker is
                                // Suspended or Terminated.
                                worker.Key?.ResumeWorker(this.CheckWorkerResumed);
                            }

                            break;

                        case AsyncJobServerState.Initialized:
                        case AsyncJobServerState.Available:
                        case AsyncJobServerState.Transitional:
                        case AsyncJobServerState.Shutdown:
                            this.ResumePending = false;

                            this.ResetPendingFlags();
                            this._stateTransitionResetEvent.Set();
                            resumeCallbackAction?.Invoke();
                            break;

                        default:
                            break;
                    }
                }
            });
        }

        public Task ShutdownAsync(Action shutdownCallbackAction)
        {
            return Task.Run(() =>
            {
                lock (this._externalStateChangeLock)
                {
                    this._shutdownCallbackAction = shutdownCallbackAction;

                    // Every state except Shutdown starts a shutdown, including Suspended. A state
                    // not listed in this switch falls through without storing a transition or
                    // calling the callback.
                    switch (this.State)
                    {
                        case AsyncJobServerState.Initialized:
                        case AsyncJobServerState.Available:
                        case AsyncJobServerState.Transitional:
                        case AsyncJobServerState.Suspended:
                            this.ShutdownPending = true;
                            this._stateTransitionResetEvent.WaitOne();
                            this._stateTransitionResetEvent.Reset();

                            Task.Delay(TaskDelay).Wait();

                            foreach (var worker in this.AsyncWorkerDictionary)
                            {
                                worker.Key?.ShutdownWorker(this.CheckShutdownStateReached);

                                // An idle worker may be waiting in Dequeue, so the queue is pulsed
                                // to let it return and see the shutdown request.
                                if (worker.Key != null && worker.Key.State == AsyncWorkerState.Idle)
                                {
                                    this.AsyncJobQueue?.PulseAndReleaseDequeue();
                                }
                            }

                            break;

                        case AsyncJobServerState.Shutdown:
                            this.ShutdownPending = false;

                            this.ResetPendingFlags();
                            this._stateTransitionResetEvent.Set();
                            shutdownCallbackAction?.Invoke();
                            break;
                    }
                }
            });
        }

        /// <summary>
        /// Returns false without changes while a shutdown is pending or done. Otherwise the server
        /// is marked Transitional during the change and then gets back its previous state, except
        /// that Initialized becomes Available.
        /// </summary>
        private bool ModifyWorkerPoolSize(int value)
        {
            var retVal = false;

            if (this.ShutdownPending || this.State == AsyncJobServerState.Shutdown)
            {
                return false;
            }

            var serverPrevState = this.State;
            this.State = AsyncJobServerState.Transitional;

            var actualPoolSize = this.AsyncWorkerDictionary.Count;

            if (value > actualPoolSize)
            {
                var newWorkersNeeded = value - actualPoolSize;

                for (var i = 0; i < newWorkersNeeded; i++)
                {
                    // New workers copy the pool's suspension. Growing a suspended pool from 2 to 4
                    // adds two workers that start suspended.
                    var isPoolSuspended = serverPrevState == AsyncJobServerState.Suspended;
                    var worker = new AsyncWorker<T>(this.AsyncJobQueue, isPoolSuspended);
                    this.AsyncWorkerDictionary.Add(worker, Guid.NewGuid());
                }

                retVal = true;
            }

            else if (value < actualPoolSize)
            {
                var obsoleteWorkers = actualPoolSize - value;

                for (var i = 0; i < obsoleteWorkers; i++)
                {
                    // Retired workers are taken from the front of the dictionary's enumeration.
                    // Shrinking from 3 to 1 repeats this twice, each time asking that worker to
                    // shut down.
                    var obsoleteWorker = this.AsyncWorkerDictionary.First();
                    obsoleteWorker.Key.ShutdownWorker(this.CheckPoolModificationSuccess);

                    // The worker is moved to the shutdown dictionary at once, so WorkerPoolSize
                    // already reports the new size while the worker may still be stopping.
                    this.AsyncWorkerShutdownDictionary.Add(obsoleteWorker.Key, obsoleteWorker.Value);
                    this.AsyncWorkerDictionary.Remove(obsoleteWorker.Key);
                }

                retVal = true;
            }

            this.State = serverPrevState == AsyncJobServerState.Initialized
                ? AsyncJobServerState.Available
                : serverPrevState;
            return retVal;
        }

        /// <summary>
        /// Runs as a worker callback. When all registered workers are Suspended, it clears the
        /// pending flag, sets Suspended, signals the event and calls the stored callback. If that
        /// does not happen within the retries, the state is left as it was and the event stays
        /// reset.
        /// </summary>
        private void CheckSuspendStateReached()
        {
            var allWorkerSuspended = true;

            for (var i = 0; i < StateChangeRetries; i++)
            {
                foreach (var worker in this.AsyncWorkerDictionary)
                {
                    // allWorkerSuspended is not reset between retries; it starts true only once,
                    // before the first pass.
                    allWorkerSuspended = allWorkerSuspended && (worker.Key.State == AsyncWorkerState.Suspended);
                }

                if (allWorkerSuspended)
                {
                    this.SuspendPending = false;

                    this.State = AsyncJobServerState.Suspended;
                    this._stateTransitionResetEvent.Set();
                    this._suspendCallbackAction?.Invoke();

                    break;
                }

                Task.Delay(TimeSpan.FromMilliseconds(StateChangeDelay)).Wait();
            }
        }

        private void CheckWorkerResumed()
        {
            var allWorkerRunning = true;

            for (var i = 0; i < StateChangeRetries; i++)
            {
                foreach (var worker in this.AsyncWorkerDictionary)
                {
                    // A worker counts as running if it is neither Terminated nor Suspended, so
                    // Idle and busy workers both qualify.
                    allWorkerRunning = allWorkerRunning && (worker.Key.State != AsyncWorkerState.Terminated) &&
                                       !(worker.Key.State == AsyncWorkerState.Suspended);
                }

                if (allWorkerRunning)
                {
                    this.ResumePending = false;

                    this.State = AsyncJobServerState.Available;
                    this._stateTransitionResetEvent.Set();
                    this._resumeCallbackAction?.Invoke();

                    break;
                }

                Task.Delay(TimeSpan.FromMilliseconds(StateChangeDelay)).Wait();
            }
        }

        /// <summary>
        /// Runs as a worker callback. When all registered workers are Terminated, it sets Shutdown,
        /// signals the event and calls the stored callback, which for Dispose is Cleanup.
        /// </summary>
        private void CheckShutdownStateReached()
        {
            var allWorkerShutdown = true;

            for (var i = 0; i < StateChangeRetries; i++)
            {
                foreach (var worker in this.AsyncWorkerDictionary)
                {
                    allWorkerShutdown = allWorkerShutdown && (worker.Key.State == AsyncWorkerState.Terminated);
                }

                if (allWorkerShutdown)
                {
                    this.ShutdownPending = false;

                    this.State = AsyncJobServerState.Shutdown;
                    this._stateTransitionResetEvent.Set();
                    this._shutdownCallbackAction?.Invoke();

                    break;
                }

                Task.Delay(TimeSpan.FromMilliseconds(StateChangeDelay)).Wait();
            }
        }

        /// <summary>
        /// Runs after each retired worker is asked to shut down. The shutdown dictionary is cleared
        /// only when every worker in it reports Terminated, so a worker that is still running keeps
        /// the whole batch listed.
        /// </summary>
        private void CheckPoolModificationSuccess()
        {
            var allObsoleteWorkersSuspended = true;

            foreach (var worker in this.AsyncWorkerShutdownDictionary)
            {
                allObsoleteWorkersSuspended =
                    allObsoleteWorkersSuspended && (worker.Key.State == AsyncWorkerState.Terminated);
            }

            if (allObsoleteWorkersSuspended)
            {
                this.AsyncWorkerShutdownDictionary.Clear();
            }
        }

        /// <summary>
        /// Disposing the queue also pulses any worker waiting in Dequeue. The worker dictionary is
        /// set to null afterwards, so it must not be used after this runs.
        /// </summary>
        private void Cleanup()
        {
            this.AsyncJobQueue?.Dispose();
            this.AsyncWorkerDictionary?.Clear();
            this.AsyncWorkerDictionary = null;
            this.CleanupPending = false;
        }

        private void ResetPendingFlags()
        {
            this.SuspendPending = false;
            this.ResumePending = false;
            this.AdjustmentPending = false;
            this.ShutdownPending = false;
            this.CleanupPending = false;
        }
    }
}
