/*
 * Runs a looping background job that reads input and output process data from each configured AP
 * device while the AP system is online and supports process data. It applies each reading to its
 * device and caches the latest set so it can answer process-data requests. Initialise hooks
 * messenger handlers and configuration events. Each online or support change, and each device add,
 * remove or move, re-runs the enable decision, which stops any existing job, rebuilds the
 * device-to-online-device map and queues a new job. Reads try the online device's own ReadIOAsync
 * first, then separate input and output workflows sent through the AP master ENGP device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.AsyncJobServer;
using Zallevia.Commissioning.Common.Interfaces.AsyncJobServer;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ComponentData.Contract;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.AP.ProcessData;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Data;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Logic.Helper;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData;

/// <summary>
/// Collaborators arrive through the settable properties in the Dependencies region and must be set
/// before Initialise, because the configuration and online-device managers are dereferenced there
/// without null checks.
/// </summary>
internal class ProcessDataManager : DisposableBase, INeedMessenger, INeedOnlineDeviceManager,
    INeedDeviceComponentConfigurationManager, INeedDeviceCommunicationCancellationToken, INeedApMasterComponentManager,
    INeedEngpPackageIdProvider
{
    private readonly ILazyRequest<AsyncJobServerImpl<object>> _asyncJobServer;
    /// <summary>
    /// Latest successful reads, rebuilt on every refresh; devices whose read returned no data are
    /// absent, so this can hold fewer entries than the device map.
    /// </summary>
    private readonly List<KeyValuePair<IApDevice, IOData>> _lastRetrievedProcessData;
    /// <summary>
    /// Count of one, so a refresh and DisableCyclicProcessDataUpdate never touch the device map and
    /// the cached list at the same time.
    /// </summary>
    private readonly SemaphoreSlim _processDataLock = new(1, 1);
    /// <summary>
    /// The pause is counted from when a run is answered: a run answered at time t is scheduled
    /// again for t + 1500 ms.
    /// </summary>
    private readonly int _updateProcessDataIntervalMillis = 1500;
    private bool _isInitialized;
    private AwaitableJob<object> _updateProcessDataJob;
    private IMessenger _messenger;
    private bool _apSystemSupportsProcessData;
    /// <summary>
    /// Filled by PrepareDevicesToUpdate; devices whose online lookup failed are left out and get no
    /// updates until the next rebuild.
    /// </summary>
    private readonly Dictionary<IApDevice, IOnlineDevice> _devicesToUpdateProcessData;
    /// <summary>
    /// Keeps its previous value when a lookup fails; while null, every fallback read returns null.
    /// </summary>
    private IEngpDevice _apMasterEngpDevice;

    public ProcessDataManager(ILazyRequest<AsyncJobServerImpl<object>> asyncJobServer)
    {
        _asyncJobServer = asyncJobServer ?? throw new ArgumentNullException(nameof(asyncJobServer));
        _lastRetrievedProcessData = new List<KeyValuePair<IApDevice, IOData>>();
        _devicesToUpdateProcessData = new Dictionary<IApDevice, IOnlineDevice>();
    }

    /// <summary>
    /// Passing false only stops the job; passing true always stops, rebuilds and requeues it.
    /// </summary>
    private void EnableCyclicProcessDataUpdate(bool enable)
    {
        if (!enable)
        {
            DisableCyclicProcessDataUpdate();
            return;
        }

        // Only one cyclic job may exist; a repeated enable while one is queued stops it first so
        // the device list is rebuilt.
        if (_updateProcessDataJob is not null) DisableCyclicProcessDataUpdate();

        // The map is rebuilt from the current configuration on every enable, which is how device
        // add, remove and move events reach the job.
        _devicesToUpdateProcessData.Clear();
        // The token is taken once and captured by the job closure, so cancelling it makes every
        // later run return early.
        var ct = GetCancellationToken();
        // False only when the configuration has no devices, in which case no job is queued; a
        // cancelled token throws out of here instead.
        if (!PrepareDevicesToUpdate(ct))
            return;

        InitializeMasterEngpDevice();

        _updateProcessDataJob = new AwaitableJob<object>
        {
            Priority = QueuePriority.Normal,
            LoopJob = true,
            ExecuteMethod = job =>
            {
                // An aborted, failed or cancelled job returns false without touching any device.
                if (ct.IsCancellationRequested || job.State == AsyncJobState.Abort ||
                    job.State == AsyncJobState.ExecutionError)
                    return false;
                // Blocks the job thread for at most the device communication timeout while the
                // whole refresh runs inside the lock.
                RefreshProcessDataAsync(ct).WaitEx(OnlineModeManager.DeviceCommunicationTimeoutMillis);
                return true;
            },
            AnswerMethod = (job, o) =>
            {
                job.NextExecutionTime = DateTime.UtcNow + TimeSpan.FromMilliseconds(_updateProcessDataIntervalMillis);
            },
            ExecuteExceptionMethod = (failedJob, exception) =>
            {
                // Cancellations are expected when online mode ends and are not logged; any other
                // exception is logged with its details.
                if (exception.IsOperationCanceledException()) return;
                Messenger?.Logger?.Error($"Retrieving process data failed.\n{exception}");
            }
        };

        // If the lazy job server or its value is null, the job is built but never queued.
        _asyncJobServer?.Value?.AsyncJobQueue.Enqueue(_updateProcessDataJob.Priority, _updateProcessDataJob);

        Messenger?.Logger?.Debug($"Cyclic process data update enabled.");
    }

    /// <summary>
    /// Invalidates the job first, then waits for the lock so a running refresh finishes before each
    /// device's process data is cleared. Without that wait, a refresh could apply new data right
    /// after the clearing.
    /// </summary>
    private void DisableCyclicProcessDataUpdate()
    {
        if (_updateProcessDataJob is not null) Messenger?.Logger?.Debug($"Cyclic process data update disabled.");
        _updateProcessDataJob?.Invalidate();
        _updateProcessDataJob = null;
        _processDataLock.Wait();
        try
        {
            foreach (var device in _devicesToUpdateProcessData) device.Key.ClearProcessData();
            _devicesToUpdateProcessData.Clear();
        }
        finally
        {
            _processDataLock.SafeRelease();
        }
    }

    /// <summary>
    /// Prepares the devices which process data
    /// should be updated cyclically
    /// </summary>
    /// <returns> True if the configuration contains devices else False</returns>
    private bool PrepareDevicesToUpdate(CancellationToken ct)
    {
        var devices = DeviceComponentConfigurationManager.Value.DeviceComponentMapping.Values.ToList();
        if (devices.Count == 0)
            return false;

        foreach (var apDevice in devices)
        {
            // Throws OperationCanceledException, which propagates out of
            // EnableCyclicProcessDataUpdate.
            ct.ThrowIfCancellationRequested();

            // Each lookup blocks up to the device communication timeout, so enabling takes at
            // worst one timeout per device.
            var onlineDeviceResult = OnlineDeviceManager.Value
                .GetOnlineDeviceAsync(apDevice, ct)
                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                .Value;
            if (onlineDeviceResult is null || !onlineDeviceResult.Successful)
            {
                Messenger?.Logger?.Info("Failed to get online device for: " + apDevice.DisplayName +
                                        ". Skipping process data update.");
                continue;
            }

            _devicesToUpdateProcessData.Add(apDevice, onlineDeviceResult.Data);
        }

        // Also true when every lookup failed, so a job is still queued over an empty map; each run
        // then only empties the cached list.
        return true;
    }

    /// <summary>
    ///     Initializes the master ENGP device for readIoFallback operations
    /// </summary>
    private void InitializeMasterEngpDevice()
    {
        var masterEngineeringComponent = ApMasterComponentManager.Value.ApMasterEngineeringComponent;
        // With no token provider set, the lookup runs with a default, never-cancelled token.
        var deviceResult = OnlineDeviceManager.Value
            .GetEngpDeviceAsync(masterEngineeringComponent, GetCancellationToken?.Invoke() ?? default)
            .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
            .Value;
        if (deviceResult is not null && deviceResult.Successful)
            _apMasterEngpDevice = deviceResult.Data;
        else
            Messenger?.Logger?.Warn("Failed to get ENGP device for AP master component");
    }

    /// <summary>
    /// Configuration events are unsubscribed only when Initialise ran, because that is the only
    /// place they are subscribed.
    /// </summary>
    protected override void DisposeManaged()
    {
        base.DisposeManaged();
        DeregisterMessengerEvents();
        if (_isInitialized)
        {
            DeviceComponentConfigurationManager.Value.DeviceAdded -= OnDeviceAdded;
            DeviceComponentConfigurationManager.Value.DeviceRemoved -= OnDeviceRemoved;
            DeviceComponentConfigurationManager.Value.DeviceMoved -= OnDeviceMoved;
        }
        DisableCyclicProcessDataUpdate();
    }

    /// <summary>
    /// Refreshes the current process data from the online devices
    /// </summary>
    private async Task<IEnumerable<KeyValuePair<IApDevice, IOData>>> RefreshProcessDataAsync(
        CancellationToken ct = default)
    {
        // Throws OperationCanceledException if ct is cancelled while waiting for the lock.
        await _processDataLock.WaitAsync(ct);
        try
        {
            if (ct.IsCancellationRequested) return _lastRetrievedProcessData;
            RefreshProcessData(ct);

            return _lastRetrievedProcessData;
        }
        finally
        {
            _processDataLock.SafeRelease();
        }
    }

    private void RefreshProcessData(CancellationToken ct)
    {
        // Cleared up front so devices that fail this round drop out of the cache; a cancellation
        // midway leaves it partly filled.
        _lastRetrievedProcessData.Clear();
        foreach (var kvp in _devicesToUpdateProcessData)
        {
            if (ct.IsCancellationRequested) return;
            // Assumes each stored online device implements IIODevice; any other type makes this
            // cast throw InvalidCastException.
            RefreshProcessData(kvp.Key, (IIODevice)kvp.Value, ct);
        }
    }

    private void RefreshProcessData(IApDevice apDevice, IIODevice onlineDevice, CancellationToken ct)
    {
        var processData = ReadProcessData(apDevice, onlineDevice, ct);
        if (processData is not null)
        {
            // Data read after cancellation is discarded rather than applied.
            if (ct.IsCancellationRequested) return;
            apDevice.ApplyProcessData(processData);
            _lastRetrievedProcessData.Add(new KeyValuePair<IApDevice, IOData>(apDevice, processData));
        }
    }

    /// <summary>
    /// Reads the process data from the provided online device
    /// </summary>
    /// <param name="apDevice">The AP device whose data are read</param>
    /// <param name="onlineDevice">The online device to read the process data from</param>
    /// <param name="ct">A cancellation token to cancel the task</param>
    /// <returns>The process data read, or null if it could not be read</returns>
    private IOData ReadProcessData(IApDevice apDevice, IIODevice onlineDevice, CancellationToken ct)
    {
        var readIoResult = onlineDevice.ReadIOAsync(ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis);
        // The result counts only when the wait completed and the read reported success; otherwise
        // the fallback is considered.
        if (readIoResult is { Completed: true, Value.Successful: true }) return readIoResult.Value.Data;

        // The fallback is tried only for devices that report CanReadIO; others yield null and are
        // skipped this round.
        if (onlineDevice.CanReadIO) return ReadProcessDataFallback(apDevice, onlineDevice, ct);

        return null;
    }

    /// <summary>
    /// Reads the IO data in a fallback way when onlineDevice.ReadIOAsync fails
    ///
    /// Reads the input and the output data independently when the online device
    /// supports each.
    /// </summary>
    private IOData ReadProcessDataFallback(IApDevice apDevice, IIODevice onlineDevice, CancellationToken ct)
    {
        // Both the master ENGP device and the device's AP address are needed to address the
        // workflows.
        if (_apMasterEngpDevice is null || !apDevice.ApAddress.HasValue)
        {
            Messenger?.Logger?.Error("Failed to read IO using fallback routine.");
            return null;
        }

        byte[] input = null;

        if (onlineDevice.CanReadInputs)
        {
            var inputResult = new GetApProcessDataInputFallbackWorkflow(EngpPackageIdProvider.Value, apDevice.ApAddress.Value)
                .ExecuteAsync(_apMasterEngpDevice, null, ct)
                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis);

            if (inputResult is { Completed: true, Value.Successful: true }) input = inputResult.Value.Data;
        }

        byte[] output = null;

        if (onlineDevice.CanReadOutputs)
        {
            var outputResult = new GetApProcessDataOutputFallbackWorkflow(EngpPackageIdProvider.Value, apDevice.ApAddress.Value)
                .ExecuteAsync(_apMasterEngpDevice, null, ct)
                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis);

            if (outputResult is { Completed: true, Value.Successful: true }) output = outputResult.Value.Data;
        }

        // Partial results are kept: if inputs were read and outputs failed, the result is
        // IOData(input, null).
        if (input is null && output is null) return null;

        return new IOData(input, output);
    }

    #region Messaging

    public IMessenger Messenger
    {
        get => _messenger;
        // Handlers are attached here only after initialisation; before that, Initialise attaches
        // them.
        set
        {
            if (_messenger == value) return;
            if (_messenger is not null) DeregisterMessengerEvents();
            _messenger = value;
            if (_messenger is not null && _isInitialized) RegisterMessengerEvents();
        }
    }

    /// <summary>
    /// Re-queries the support flag before deciding. If the callback is not invoked, the previous
    /// flag is used, so going offline always disables the job.
    /// </summary>
    private void OnIsApSystemOnlineChanged(object sender, DataMessageArgs<bool> args)
    {
        Messenger?.SendRequest(MessageTypes.ApSystemSupportsProcessDataRequest, this,
            new RequestMessageArgs<bool>(supports => _apSystemSupportsProcessData = supports));
        EnableCyclicProcessDataUpdate(args.Data && _apSystemSupportsProcessData);
    }

    private void RegisterMessengerEvents()
    {
        // Deregistering first prevents duplicate handlers when this runs again.
        DeregisterMessengerEvents();
        Messenger.Register<DataMessageArgs<bool>>(MessageTypes.IsApSystemOnlineChanged, OnIsApSystemOnlineChanged);
        Messenger.RegisterRequest<IEnumerable<KeyValuePair<IApDevice, IOData>>>(MessageTypes.ProcessDataRequest,
            OnProcessDataRequest);
        Messenger?.Register<DataMessageArgs<bool>>(MessageTypes.ApSystemSupportsProcessDataChanged,
            OnApSystemSupportsProcessDataChanged);
    }

    private void OnApSystemSupportsProcessDataChanged(object sender, DataMessageArgs<bool> args)
    {
        _apSystemSupportsProcessData = args.Data;
        // A true value only records support; the job starts on the next online change or device
        // event.
        if (!_apSystemSupportsProcessData) EnableCyclicProcessDataUpdate(false);
    }

    private void OnProcessDataRequest(object sender, RequestMessageArgs<IEnumerable<KeyValuePair<IApDevice, IOData>>> args)
    {
        // ToList hands the requester a snapshot that later refreshes do not change.
        args?.AnswerMethod?.Invoke(_lastRetrievedProcessData.ToList());
    }

    private void DeregisterMessengerEvents()
    {
        Messenger?.Deregister<DataMessageArgs<bool>>(MessageTypes.IsApSystemOnlineChanged,
            OnIsApSystemOnlineChanged);
        Messenger?.DeregisterRequest<IEnumerable<KeyValuePair<IApDevice, IOData>>>(MessageTypes.ProcessDataRequest,
            OnProcessDataRequest);
        Messenger?.Deregister<DataMessageArgs<bool>>(MessageTypes.ApSystemSupportsProcessDataChanged,
            OnApSystemSupportsProcessDataChanged);
    }

    #endregion

    #region Initialization

    /// <summary>
    /// Handlers are registered before the first enable decision so its requests can be answered.
    /// _isInitialized is set last, which lets the Messenger setter and dispose tell whether
    /// registration happened.
    /// </summary>
    public void Initialise()
    {
        if (_isInitialized) return;
        RegisterMessengerEvents();
        EnableOrDisableCyclicProcessDataUpdate();

        DeviceComponentConfigurationManager.Value.DeviceAdded += OnDeviceAdded;
        DeviceComponentConfigurationManager.Value.DeviceRemoved += OnDeviceRemoved;
        DeviceComponentConfigurationManager.Value.DeviceMoved += OnDeviceMoved;

        _isInitialized = true;
    }

    private void EnableOrDisableCyclicProcessDataUpdate()
    {
        var isOnline = false;
        // isOnline stays false when nobody answers, which leads to disabling.
        Messenger?.SendRequest(MessageTypes.IsApSystemOnlineRequest, this, new RequestMessageArgs<bool>(b => isOnline = b));
        if (isOnline)
        {
            // Reset so that a missing answer means no support rather than a stale value.
            _apSystemSupportsProcessData = false;
            Messenger?.SendRequest(MessageTypes.ApSystemSupportsProcessDataRequest, this,
                new RequestMessageArgs<bool>(supports => _apSystemSupportsProcessData = supports));
        }

        EnableCyclicProcessDataUpdate(isOnline && _apSystemSupportsProcessData);
    }

    /// <summary>
    /// Add, remove and move all trigger a full re-evaluation and map rebuild.
    /// </summary>
    private void OnDeviceMoved(IEngineeringComponent arg1, IApDevice arg2)
    {
        EnableOrDisableCyclicProcessDataUpdate();
    }

    private void OnDeviceRemoved(IEngineeringComponent arg1, IApDevice arg2)
    {
        EnableOrDisableCyclicProcessDataUpdate();
    }

    private void OnDeviceAdded(IEngineeringComponent arg1, IApDevice arg2)
    {
        EnableOrDisableCyclicProcessDataUpdate();
    }

    #endregion

    #region Dependencies

    public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }
    public ILazyRequest<IOnlineDeviceManager> OnlineDeviceManager { get; set; }
    /// <summary>
    /// Called once per enable and by InitializeMasterEngpDevice; the token it returns cancels
    /// device lookups and refreshes.
    /// </summary>
    public Func<CancellationToken> GetCancellationToken { get; set; }
    public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }
    public ILazyRequest<Engp.Contract.IEngpPackageIdProvider> EngpPackageIdProvider { get; set; }

    #endregion
}
