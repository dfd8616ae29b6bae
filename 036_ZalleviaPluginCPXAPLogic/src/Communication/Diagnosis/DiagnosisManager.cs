/*
 * Polls every reachable AP device for its diagnosis entries about every 1.5 s while the system
 * reports itself online, and publishes each round of results as a DiagnosisChanged message.
 * Initialise registers for IsApSystemOnlineChanged and asks for the current online state, and both
 * answers go into EnableCyclicDiagnosisCheck. True resolves an online connection for each
 * configured device and enqueues a looping job that calls RefreshDiagnosisAsync; false drops the
 * job and clears the device map. A single-holder semaphore guards the device map and the result
 * list that the refresh and the disable path share. The Messenger, both manager requests and
 * GetCancellationToken are injected through properties and must be set before Initialise.
 */
using System.Collections.Generic;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Commissioning.Common.AsyncJobServer;
using Zallevia.Commissioning.Common.Interfaces.AsyncJobServer;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Logic.Helper;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis
{
    [SuppressMessage("Style", "IDE0032:Use auto property", Justification = "Legacy code")]
    internal class DiagnosisManager : DisposableBase, INeedMessenger, INeedOnlineDeviceManager, INeedDeviceComponentConfigurationManager, INeedDeviceCommunicationCancellationToken
    {
        /// <summary>
        /// Lazily resolved server that receives the polling job; because it is accessed
        /// null-conditionally at enqueue time, a missing server means the job is built but never
        /// runs.
        /// </summary>
        private readonly Interfaces.Common.ILazyRequest<AsyncJobServerImpl<object>> _asyncJobServer;
        /// <summary>
        /// Initial and maximum count 1, so at most one of refresh or disable touches the device map
        /// and result list at a time.
        /// </summary>
        private readonly SemaphoreSlim _diagnosisLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// One list instance is cleared and refilled by every refresh, and that same instance is
        /// both returned and passed into the DiagnosisChanged message.
        /// </summary>
        private readonly List<KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>> _lastRetrievedDiagnosis;
        /// <summary>
        /// Delay added after each answered run, so runs start 1500 ms after the previous answer
        /// rather than on a fixed clock.
        /// </summary>
        private readonly int _updateDiagnosisIntervalMillis = 1500;
        /// <summary>
        /// Set only at the end of Initialise; until then the Messenger setter does not register
        /// handlers, because Initialise does that itself.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// Non-null exactly while polling is enabled, and doubles as the "already enabled" guard.
        /// </summary>
        private AwaitableJob<object> _updateDiagnosisJob;
        private IMessenger _messenger;
        /// <summary>
        /// Rebuilt on each enable and holds only devices whose online lookup succeeded.
        /// </summary>
        private readonly Dictionary<IApDevice, IOnlineDevice> _devicesToDiagnose;

        public DiagnosisManager(Interfaces.Common.ILazyRequest<AsyncJobServerImpl<object>> asyncJobServer)
        {
            _asyncJobServer = asyncJobServer ?? throw new ArgumentNullException(nameof(asyncJobServer));
            _devicesToDiagnose = new Dictionary<IApDevice, IOnlineDevice>();
            _lastRetrievedDiagnosis = new List<KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>>();
        }

        /// <summary>
        /// A repeated true while a job exists returns at once, so devices configured later are
        /// picked up only after a false/true cycle.
        /// </summary>
        private void EnableCyclicDiagnosisCheck(bool enable)
        {
            if (!enable)
            {
                if (_updateDiagnosisJob != null)
                {
                    this.Messenger?.Logger?.Debug($"Cyclic diagnosis checks disabled.");
                }

                // The old job is invalidated and the reference dropped, so the next enable builds
                // a fresh job.
                _updateDiagnosisJob?.Invalidate();
                _updateDiagnosisJob = null;
                // Blocks until any running refresh releases the lock, so the map is never cleared
                // while a refresh iterates it.
                _diagnosisLock.Wait();
                try
                {
                    _devicesToDiagnose.Clear();
                }
                finally
                {
                    _diagnosisLock.SafeRelease();
                }

                return;
            }

            if (enable && _updateDiagnosisJob != null)
            {
                return;
            }

            _devicesToDiagnose.Clear();

            var ct = this.GetCancellationToken();

            // One lookup per configured device; a cancelled token throws
            // OperationCanceledException out of the enable call before any job is created.
            foreach (var apDevice in this.DeviceComponentConfigurationManager.Value.DeviceComponentMapping.Values)
            {
                ct.ThrowIfCancellationRequested();

                // Each lookup is waited on synchronously with the device communication timeout, so
                // enabling N devices can take up to N times that timeout.
                var onlineDeviceResult = this.OnlineDeviceManager.Value.GetOnlineDeviceAsync(apDevice, ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis);
                if (onlineDeviceResult.Value == null || !onlineDeviceResult.Value.Successful)
                {
                    this.Messenger?.Logger?.Info($"Failed to get online device for: {apDevice.DisplayName}. Skipping diagnosis check.");
                    continue;
                }

                // Dictionary.Add throws if the same device appears twice among the mapping values.
                _devicesToDiagnose.Add(apDevice, onlineDeviceResult.Value.Data);
            }

            ct.ThrowIfCancellationRequested();

            _updateDiagnosisJob = new AwaitableJob<object>()
            {
                Priority = QueuePriority.Normal,
                LoopJob = true,
                ExecuteMethod = j =>
                {
                    // The loop does nothing once the captured token is cancelled or the job has
                    // reached Succeeded or ExecutionError.
                    if (ct.IsCancellationRequested ||
                        j.State == AsyncJobState.Succeeded ||
                        j.State == AsyncJobState.ExecutionError)
                    {
                        return false;
                    }

                    // The captured token is the one obtained at enable time, so cancelling it ends
                    // both the refresh and further loop runs.
                    RefreshDiagnosisAsync(ct).WaitEx(OnlineModeManager.DeviceCommunicationTimeoutMillis);

                    return true;
                },
                AnswerMethod = (job, o) =>
                {
                    // For example, an answer at time t schedules the next run at t plus 1.5 s.
                    job.NextExecutionTime = DateTime.UtcNow + TimeSpan.FromMilliseconds(_updateDiagnosisIntervalMillis);
                },
                ExecuteExceptionMethod = (failedJob, exception) =>
                {
                    // Cancellation is not logged as an error; any other failure is logged with the
                    // full exception text.
                    if (!exception.IsOperationCanceledException())
                    {
                        this.Messenger?.Logger?.Error($"Retrieving diagnosis failed.\n{exception}");
                    }
                }
            };

            _asyncJobServer?.Value?.AsyncJobQueue.Enqueue(_updateDiagnosisJob.Priority, _updateDiagnosisJob);

            this.Messenger?.Logger?.Debug($"Cyclic diagnosis checks enabled.");
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            DeregisterMessengerEvents();
        }

        /// <summary>
        /// Clears the previous results, queries each mapped device, and keeps only successful
        /// replies, so a failed device is left out rather than listed as empty.
        /// </summary>
        private async Task<IEnumerable<KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>>> RefreshDiagnosisAsync(CancellationToken ct = default)
        {
            // Awaited before the try, so a cancellation here throws without releasing the lock and
            // without sending a message.
            await this._diagnosisLock.WaitAsync(ct);

            try
            {
                if (ct.IsCancellationRequested)
                {
                    // On cancellation the list is returned as it stands; a cancellation during the
                    // loop leaves only the devices queried so far.
                    return _lastRetrievedDiagnosis;
                }

                this._lastRetrievedDiagnosis.Clear();

                foreach (var devicesToDiagnose in _devicesToDiagnose)
                {
                    if (ct.IsCancellationRequested)
                    {
                        return _lastRetrievedDiagnosis;
                    }

                    var diagnosisResult = devicesToDiagnose.Value.GetDiagnosisAsync(ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis);
                    if (diagnosisResult.Value is IResult<IReadOnlyList<ApDiagnosis>> taskResult &&
                        taskResult.Successful)
                    {
                        _lastRetrievedDiagnosis.Add(new KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>(devicesToDiagnose.Key, taskResult.Data));
                    }
                }

                return _lastRetrievedDiagnosis;
            }
            finally
            {
                // The lock is released before Send, so message handlers run without holding it;
                // the finally also sends after an exception thrown by a device query.
                this._diagnosisLock.SafeRelease();

                if (!ct.IsCancellationRequested)
                {
                    this.Messenger?.Send(MessageTypes.DiagnosisChanged, this, new DataMessageArgs<IEnumerable<KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>>>(_lastRetrievedDiagnosis));
                }
            }
        }

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Assigning the same messenger again keeps its existing registration.
                if (_messenger == value)
                {
                    return;
                }

                // The handler is removed from the old messenger before the switch, so only one
                // messenger delivers online changes.
                if (_messenger != null)
                {
                    DeregisterMessengerEvents();
                }

                _messenger = value;

                if (_messenger != null)
                {
                    // Before Initialise no handler is registered; Initialise registers on whatever
                    // messenger is set by then.
                    if (_isInitialized)
                    {
                        RegisterMessengerEvents();
                    }
                }
            }
        }

        private void OnIsApSystemOnlineChanged(object sender, DataMessageArgs<bool> args)
        {
            EnableCyclicDiagnosisCheck(args.Data);
        }

        private void RegisterMessengerEvents()
        {
            // Deregistering first keeps repeated calls from stacking a second handler on the same
            // messenger.
            DeregisterMessengerEvents();
            // There is no null check here, so Initialise throws if Messenger is still null.
            Messenger.Register<DataMessageArgs<bool>>(MessageTypes.IsApSystemOnlineChanged, OnIsApSystemOnlineChanged);
        }

        private void DeregisterMessengerEvents()
        {
            Messenger?.Deregister<DataMessageArgs<bool>>(MessageTypes.IsApSystemOnlineChanged, OnIsApSystemOnlineChanged);
        }

        /// <summary>
        /// Registering happens before the state request, so a state change arriving in between is
        /// not missed.
        /// </summary>
        public void Initialise()
        {
            if (_isInitialized)
            {
                return;
            }

            RegisterMessengerEvents();

            // The current online state is answered through EnableCyclicDiagnosisCheck, so enabling
            // can run inside this call.
            this.Messenger?.SendRequest<bool>(MessageTypes.IsApSystemOnlineRequest, this, new RequestMessageArgs<bool>(EnableCyclicDiagnosisCheck));

            // Set last, so if registration or the request throws, a later Initialise retries the
            // whole sequence.
            _isInitialized = true;
        }

        public Interfaces.Common.ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }

        public Interfaces.Common.ILazyRequest<IOnlineDeviceManager> OnlineDeviceManager { get; set; }

        /// <summary>
        /// Called once per enable; the returned token is captured by that enable's job for its
        /// whole lifetime.
        /// </summary>
        public Func<CancellationToken> GetCancellationToken { get; set; }
    }
}
