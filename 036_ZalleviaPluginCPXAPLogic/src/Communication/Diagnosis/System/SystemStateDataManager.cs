/*
 * Keeps a snapshot of diagnosis status plus sensor and load supply voltage for each device on the
 * AP network of the AP master, and refreshes it with a background loop job while the system
 * reports online in APMaster mode. Initialize subscribes to operating mode changes. In APMaster
 * mode it registers for online-state changes and snapshot requests, then asks for the current
 * online state, which drives EnableCyclicSystemDiagnosisDataUpdate. Enabling builds the device map
 * and one placeholder entry per device, then queues a job that calls
 * RefreshSystemDiagnosisDataAsync. Each refresh writes new values into the snapshot entries under
 * a semaphore and broadcasts the snapshot; disabling invalidates the job and drops the device map
 * and snapshot data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces.AsyncJobServer;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.ComponentData.Contract;
using Zallevia.Engp.Methods.AP.Diagnosis;
using Zallevia.Engp.Workflows.AP;
using Zallevia.Engp.Workflows.AP.Diagnosis;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization;
using Zallevia.Plugin.CPX_AP.Logic.Helper;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System
{
    /// <summary>
    /// Collaborators are assigned through the public properties below. OperatingModeManager must be
    /// set before Initialize, which reads its Value without a null check.
    /// </summary>
    internal class SystemStateDataManager : DisposableBase, INeedMessenger,
        INeedOnlineDeviceManager, INeedDeviceComponentConfigurationManager, INeedDeviceCommunicationCancellationToken, INeedApMasterComponentManager, INeedComponentManager, INeedEngpPackageIdProvider, INeedOperatingModeManager
    {
        /// <summary>
        /// Only the wrapper is checked for null in the constructor; its Value is accessed with a
        /// null-conditional when enqueuing, so a null Value silently skips queuing the job.
        /// </summary>
        private readonly ILazyRequest<Commissioning.Common.AsyncJobServer.AsyncJobServerImpl<object>> _asyncJobServer;
        /// <summary>
        /// Initial and maximum count 1, so only one refresh at a time writes into the entries of
        /// _systemState.Data.
        /// </summary>
        private readonly SemaphoreSlim _systemStateLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Non-null exactly while the cyclic update is enabled; enabling returns early when it is
        /// set, so a second online notification never queues a second job.
        /// </summary>
        private AwaitableJob<object> _updateSystemDiagnosisDataJob;
        private IMessenger _messenger;
        /// <summary>
        /// The same instance is returned to requesters and sent with every update message;
        /// refreshes change the entries looked up from its Data rather than building a new
        /// snapshot.
        /// </summary>
        private SystemState _systemState;
        /// <summary>
        /// Keyed by component, so each component maps to one diagnosis specification and one AP
        /// address.
        /// </summary>
        private IDictionary<IComponent, ApDiagnosisDeviceSpecification> _devicesToDiagnose;
        private IOnlineDevice _apMasterOnlineDevice;
        /// <summary>
        /// Set at the end of Initialize; the Messenger setter registers handlers on a new messenger
        /// only once this is true.
        /// </summary>
        private bool _isInitialized;

        /// <summary>
        /// Delay added to the time AnswerMethod runs to get the next execution time of the loop
        /// job.
        /// </summary>
        private const int UpdateSystemDiagnosisDataUpdateIntervalMillis = 1500;
        /// <summary>
        /// Both parameter values are decoded as a UInt16 by ConvertSupplyVoltageValueBytes.
        /// </summary>
        private const uint ParameterId_SensorSupply = 20087;
        private const uint ParameterId_LoadSupply = 20088; 

        public SystemStateDataManager(ILazyRequest<Commissioning.Common.AsyncJobServer.AsyncJobServerImpl<object>> asyncJobServer)
        {
            _asyncJobServer = asyncJobServer ?? throw new ArgumentNullException(nameof(asyncJobServer));
            // Starts with an empty data dictionary, so a snapshot request before the first enable
            // gets empty Data rather than null.
            _systemState = new SystemState(new Dictionary<IComponent, IReadOnlyDictionary<ushort, SystemStateDeviceData>>());
        }

        private void EnableCyclicSystemDiagnosisDataUpdate(bool enable)
        {
            // Enabling does nothing unless the operating mode is Online. Disabling works in any
            // mode, so leaving Online can still stop the job and clear the device map and snapshot
            // data.
            if (enable && OperatingModeManager.Value.Mode !=  Interfaces.Common.OperatingMode.APMaster)
            {
                return;
            }
            
            if (!enable)
            {
                // Logging only when a job exists keeps repeated disable notifications quiet.
                if (_updateSystemDiagnosisDataJob != null)
                {
                    Messenger?.Logger?.Debug("Cyclic system diagnosis data update disabled.");
                }
                
                // The job's ExecuteMethod returns false once its state is Invalidated, which ends
                // the loop.
                _updateSystemDiagnosisDataJob?.Invalidate();
                _updateSystemDiagnosisDataJob = null;
                _devicesToDiagnose?.Clear();
                _devicesToDiagnose = null;
                _apMasterOnlineDevice = null;
                _systemState.Data?.Clear();
                // With Data null and _devicesToDiagnose null, a refresh still running returns
                // early, and requesters get a snapshot whose Data is null until the next enable.
                _systemState.Data = null;
                return;
            }

            if (_updateSystemDiagnosisDataJob != null)
            {
                return;
            }

            var apMasterComponent = ApMasterComponentManager.Value.ApMasterEngineeringComponent;
            var apMasterComponentId = apMasterComponent.Id;
            // Collects the engineering components connected to the AP master through the AP
            // connection type.
            var engineeringComponentsToDiagnose = ComponentManager.Value.GetNetworkEngineeringComponents(apMasterComponent.Component.Id, apMasterComponentId, ConnectionTypes.ApConnectionTypeId, true).ToList();
            var apMasterDevice = DeviceComponentConfigurationManager.Value.GetDevice(apMasterComponentId);
            // Blocks the caller, usually a message handler, until the online device lookup
            // finishes.
            var apMasterOnlineDeviceResult = OnlineDeviceManager.Value.GetOnlineDeviceAsync(apMasterDevice).ResultEx();

            // The job stays null on failure, so a later enable notification tries again from the
            // start.
            if (apMasterOnlineDeviceResult == null || !apMasterOnlineDeviceResult.Successful)
            {
                Messenger?.Logger?.Error("Failed to get AP master online device.");
                return;
            }

            _apMasterOnlineDevice = apMasterOnlineDeviceResult.Data;
            // The token is read once here and captured by the job, so every refresh of this enable
            // cycle uses it.
            var ct = GetCancellationToken();
            // Components without an ENGP device or AP address are logged and left out, so they
            // never appear in the snapshot.
            _devicesToDiagnose = GetDevicesToDiagnoseAsync(engineeringComponentsToDiagnose, ct).ResultEx();

            // Each component key appears once in the device map, so each inner dictionary holds
            // exactly one entry keyed by that device's AP address; a refresh can then index
            // Data[component][address] directly.
            var systemStateData = new Dictionary<IComponent, Dictionary<ushort, SystemStateDeviceData>>();
            foreach (var itemToDiagnose in _devicesToDiagnose)
            {
                if (!systemStateData.TryGetValue(itemToDiagnose.Key, out var deviceSystemStateData))
                {
                    deviceSystemStateData = new Dictionary<ushort, SystemStateDeviceData>();
                    systemStateData.Add(itemToDiagnose.Key, deviceSystemStateData);
                }

                var apAddress = itemToDiagnose.Value.ApAddress;
                // Placeholders carry voltage 0, unlike the 0xFFFF a refresh writes after a failed
                // read.
                deviceSystemStateData.Add(apAddress,
                    new SystemStateDeviceData(apAddress, ApDiagnosisStatus.Undefined, 0, 0));
            }

            _systemState.Data = systemStateData.ToDictionary(x => x.Key, y => (IReadOnlyDictionary<ushort, SystemStateDeviceData>)y.Value);

            _updateSystemDiagnosisDataJob = new AwaitableJob<object>
            {
                Priority = QueuePriority.Normal,
                LoopJob = true,
                ExecuteMethod = j =>
                {
                    // Returning false stops the loop once the job is aborted or invalidated.
                    if (j.State == AsyncJobState.Abort || j.State == AsyncJobState.Invalidated)
                    {
                        return false;
                    }

                    // The same timeout value is passed here for the whole refresh and, inside the
                    // refresh, for each device call.
                    var timeout = OnlineModeManager.DeviceCommunicationTimeoutMillis;
                    RefreshSystemDiagnosisDataAsync(ct).WaitEx(timeout);

                    return true;
                },
                AnswerMethod = (job, o) => { job.NextExecutionTime = DateTime.UtcNow + TimeSpan.FromMilliseconds(UpdateSystemDiagnosisDataUpdateIntervalMillis); },
                ExecuteExceptionMethod = (failedJob, exception) =>
                {
                    // Cancellation is expected when communication stops and is not logged.
                    if (!exception.IsOperationCanceledException())
                    {
                        Messenger?.Logger?.Error($"Retrieving system diagnosis data failed.\n{exception}");
                    }
                }
            };

            _asyncJobServer?.Value?.AsyncJobQueue.Enqueue(_updateSystemDiagnosisDataJob.Priority,
                _updateSystemDiagnosisDataJob);
            Messenger?.Logger?.Debug("Cyclic system diagnosis data update enabled.");
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            DeregisterMessengerEvents();
        }

        /// <summary>
        /// Returns the shared snapshot unchanged when the update is disabled or the token is
        /// already cancelled.
        /// </summary>
        private async Task<SystemState> RefreshSystemDiagnosisDataAsync(CancellationToken ct = new CancellationToken())
        {
            if (_devicesToDiagnose == null)
            {
                return _systemState;
            }

            if (ct.IsCancellationRequested)
            {
                return _systemState;
            }

            // One system diagnosis call covers all devices. If it did not complete or failed,
            // deviceStatusDict stays empty and every device gets Undefined this round.
            var diagnosisResult = _apMasterOnlineDevice.GetApSystemDiagnosisAsync(_devicesToDiagnose.Values.ToList(), ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis);
            var  deviceStatusDict = new Dictionary<ushort, ApDiagnosisStatus>();
            if (diagnosisResult.Completed && diagnosisResult.Value != null && diagnosisResult.Value.Successful)
            {
                foreach (var deviceDiagnosis in diagnosisResult.Value.Data.DeviceDiagnoses)
                {
                    // Add throws if the reply lists the same AP address twice.
                    deviceStatusDict.Add(deviceDiagnosis.ApAddress, GetDiagnosisStatus(deviceDiagnosis));
                }
            }

            // All values are gathered before taking the lock, so the semaphore is held only for
            // the assignments below.
            var deviceStatusData = new Dictionary<IComponent, (ushort apAddress, ApDiagnosisStatus diagnosisStatus, ushort sensorSupplyVoltage, ushort loadSupplyVoltage)>();
            foreach (var itemToDiagnose in _devicesToDiagnose)
            {
                // Cancelling mid-loop discards the values read so far and skips both the write and
                // the broadcast.
                if (ct.IsCancellationRequested)
                {
                    return _systemState;
                }
                AddDeviceDiagnosisData(deviceStatusData, itemToDiagnose, deviceStatusDict, ct);
            }

            // WaitAsync throws OperationCanceledException on cancellation, which the job's
            // exception handler does not log.
            await _systemStateLock.WaitAsync(ct);
            try
            {
                foreach (var deviceStateDataItem in deviceStatusData)
                {
                    // Data was built from the same _devicesToDiagnose, so both keys are present
                    // here while the update stays enabled.
                    var deviceSystemData = _systemState.Data[deviceStateDataItem.Key][deviceStateDataItem.Value.apAddress];

                    deviceSystemData.Status = deviceStateDataItem.Value.diagnosisStatus;
                    deviceSystemData.SensorSupplyVoltage = deviceStateDataItem.Value.sensorSupplyVoltage;
                    deviceSystemData.LoadSupplyVoltage = deviceStateDataItem.Value.loadSupplyVoltage;
                }

                return _systemState;
            }
            finally
            {
                // The return value is already taken; the semaphore is released before the message
                // is sent, so receivers that trigger another refresh do not wait on it.
                _systemStateLock.SafeRelease();

                if (!ct.IsCancellationRequested)
                {
                    Messenger?.Send(MessageTypes.SystemStateDataUpdated, this, new DataMessageArgs<ISystemState>(_systemState));
                }
            }
        }

        /// <summary>
        /// Reads sensor supply and then load supply voltage from the device's parameters, each read
        /// waiting up to the communication timeout, and looks up the device's status by AP address.
        /// It then adds one tuple per component; keys come from a dictionary, so Add never sees a
        /// duplicate.
        /// </summary>
        private void AddDeviceDiagnosisData(Dictionary<IComponent, (ushort apAddress, ApDiagnosisStatus diagnosisStatus, ushort sensorSupplyVoltage, ushort loadSupplyVoltage)> deviceStatusData, KeyValuePair<IComponent, ApDiagnosisDeviceSpecification> itemToDiagnose, Dictionary<ushort, ApDiagnosisStatus> deviceStateMap, CancellationToken ct)
        {
            var paramReader = ParameterReaderFactory.CreateDeviceParameterReader(itemToDiagnose.Value.EngpDevice);
            byte[] valueBytes = null;

            //Sensor voltage
            var readSensorVoltageResult = paramReader.ReadDeviceParameterValueAsync(ParameterId_SensorSupply, 0, ct);
            var readSensorVoltageResultValue = readSensorVoltageResult.ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis);

            if (readSensorVoltageResultValue.Completed && readSensorVoltageResultValue.Value != null && readSensorVoltageResultValue.Value.Successful)
            {
                valueBytes = readSensorVoltageResultValue.Value.Data;
            }

            ushort sensorVoltage = ConvertSupplyVoltageValueBytes(valueBytes);

            //Load voltage
            valueBytes = null;
            // valueBytes was reset just above, so a failed load read yields 0xFFFF instead of
            // reusing the sensor bytes.
            var readLoadVoltageResult = paramReader.ReadDeviceParameterValueAsync(ParameterId_LoadSupply, 0, ct);
            var readLoadVoltageResultValue = readLoadVoltageResult.ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis);

            if (readLoadVoltageResultValue.Completed && readLoadVoltageResultValue.Value != null && readLoadVoltageResultValue.Value.Successful)
            {
                valueBytes = readLoadVoltageResultValue.Value.Data;
            }

            ushort loadVoltage = ConvertSupplyVoltageValueBytes(valueBytes);

            //Diagnosis status
            var diagnosisStatus = ApDiagnosisStatus.Undefined;
            var apAddress = itemToDiagnose.Value.ApAddress;

            // A device missing from the diagnosis reply, or a failed diagnosis call, leaves the
            // status Undefined.
            if (deviceStateMap.TryGetValue(apAddress, out var temp))
            {
                diagnosisStatus = temp;
            }

            deviceStatusData.Add(itemToDiagnose.Key, (apAddress, diagnosisStatus, sensorVoltage, loadVoltage));
        }

        /// <summary>
        /// Picks the most severe flag in the order Error, Warning, Maintenance, Info; for example
        /// HasWarning and HasInfo both set gives Warning, and no flag gives Undefined.
        /// </summary>
        private ApDiagnosisStatus GetDiagnosisStatus(ApDeviceDiagnosis deviceDiagnosis)
        {
            if (deviceDiagnosis.HasError)
            {
                return ApDiagnosisStatus.Error;
            }
            if (deviceDiagnosis.HasWarning)
            {
                return ApDiagnosisStatus.Warning;
            }
            if (deviceDiagnosis.HasMaintenance)
            {
                return ApDiagnosisStatus.Maintenance;
            }
            if (deviceDiagnosis.HasInfo)
            {
                return ApDiagnosisStatus.Info;
            }

            return ApDiagnosisStatus.Undefined;
        }

        /// <summary>
        /// Null bytes give the 0xFFFF marker; otherwise the first two bytes are read in the
        /// machine's byte order, so on little-endian bytes 0x10, 0x27 give 0x2710, which is 10000.
        /// Fewer than two bytes make BitConverter throw, and a real reading of 0xFFFF looks the
        /// same as the marker.
        /// </summary>
        private ushort ConvertSupplyVoltageValueBytes(byte[] valueBytes)
        {
            ushort unknownVoltage = 0xFFFF;
            if (valueBytes != null)
            {
                unknownVoltage = BitConverter.ToUInt16(valueBytes, 0);
            }
            return unknownVoltage;
        }
        /// <summary>
        /// Throws OperationCanceledException between components when cancelled; each ENGP device
        /// lookup waits up to the communication timeout.
        /// </summary>
        private async Task<IDictionary<IComponent, ApDiagnosisDeviceSpecification>> GetDevicesToDiagnoseAsync(
            IReadOnlyList<IEngineeringComponent> engineeringComponentsToDiagnose,
            CancellationToken ct = new CancellationToken())
        {
            var devicesToDiagnose = new Dictionary<IComponent, ApDiagnosisDeviceSpecification>();
            foreach (var engineeringComponent in engineeringComponentsToDiagnose)
            {
                ct.ThrowIfCancellationRequested();

                var engpDeviceResult = OnlineDeviceManager.Value.GetEngpDeviceAsync(engineeringComponent, ct)
                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis);
                if (engpDeviceResult.Value == null || !engpDeviceResult.Value.Successful)
                {
                    Messenger?.Logger?.Error("Failed to get ENGP device to create device to diagnose.");
                    continue;
                }

                if (engineeringComponent.ExportData().TryGetApAddress(out var apAddress) && apAddress.HasValue)
                {
                    // Add throws if two engineering components share the same Component.
                    devicesToDiagnose.Add(engineeringComponent.Component, new ApDiagnosisDeviceSpecification(apAddress.Value, engpDeviceResult.Value.Data));
                }
                else
                {
                    Messenger?.Logger?.Error("Failed to get AP address to create device to diagnose.");
                }
            }

            return devicesToDiagnose;
        }

        public ILazyRequest<IOnlineDeviceManager> OnlineDeviceManager { get; set; }
        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }
        /// <summary>
        /// Invoked once per enable, when the cyclic job is created.
        /// </summary>
        public Func<CancellationToken> GetCancellationToken { get; set; }
        public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }
        public ILazyRequest<IComponentManager> ComponentManager { get; set; }
        public ILazyRequest<Engp.Contract.IEngpPackageIdProvider> EngpPackageIdProvider { get; set; }
        public ILazyRequest<IOperatingModeManager> OperatingModeManager { get; set; }
        public IDeviceParameterReaderFactory ParameterReaderFactory { private get; set; }

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                if (_messenger == value)
                {
                    return;
                }

                // Runs before _messenger is replaced, so the handler is removed from the old
                // messenger.
                if (_messenger != null)
                {
                    DeregisterMessengerEvents();
                }

                _messenger = value;

                // Re-registers on the new messenger regardless of operating mode, but only after
                // Initialize has run.
                if (_messenger != null && _isInitialized)
                {
                    RegisterMessengerEvents();
                }
            }
        }

        private void OnIsApSystemOnlineChanged(object sender, DataMessageArgs<bool> args)
        {
            // True enables the cyclic update and false disables it, with the mode checks of
            // EnableCyclicSystemDiagnosisDataUpdate applied.
            EnableCyclicSystemDiagnosisDataUpdate(args.Data);
        }

        private void RegisterMessengerEvents()
        {
            // Deregistering first keeps the online-state handler from being added twice when
            // entering APMaster mode again.
            DeregisterMessengerEvents();

            Messenger.Register<DataMessageArgs<bool>>(MessageTypes.IsApSystemOnlineChanged, OnIsApSystemOnlineChanged);
            Messenger.RegisterRequest<ISystemState>(MessageTypes.SystemStateDataRequest, OnSystemStateDataRequest);
        }

        private void OnSystemStateDataRequest(object sender, RequestMessageArgs<ISystemState> args)
        {
            // Answers with the current shared snapshot, whose Data may be null after a disable.
            args?.AnswerMethod?.Invoke(_systemState);
        }

        private void DeregisterMessengerEvents()
        {
            Messenger.Deregister<DataMessageArgs<bool>>(MessageTypes.IsApSystemOnlineChanged, OnIsApSystemOnlineChanged);
        }

        /// <summary>
        /// Calling this more than once has no effect, so OperatingModeChanged is registered only
        /// once.
        /// </summary>
        public void Initialize()
        {
            if (_isInitialized)
            {
                return;
            }

            Messenger?.Register<Interfaces.Messenger.MessageArgs.DataChangedMessageArgs<Interfaces.Common.OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);

            if (OperatingModeManager.Value.Mode == Interfaces.Common.OperatingMode.APMaster)
            {
                RegisterMessengerEvents();

                // The answer callback receives the current online state, so the update starts at
                // once if the system is already online.
                Messenger?.SendRequest(MessageTypes.IsApSystemOnlineRequest, this,
                    new RequestMessageArgs<bool>(EnableCyclicSystemDiagnosisDataUpdate));
            }

            _isInitialized = true;
        }

        /// <summary>
        /// Both branches run when old and new mode are APMaster, stopping and then restarting the
        /// update; a change from APMaster to another mode runs only the first.
        /// </summary>
        private void OnOperatingModeChanged(object sender, Interfaces.Messenger.MessageArgs.DataChangedMessageArgs<Interfaces.Common.OperatingMode> args)
        {
            // Leaving Online stops listening for connection changes and stops polling. Entering
            // Online registers again and requests the current connection state.
            if (args.OldData == Interfaces.Common.OperatingMode.APMaster)
            {
                DeregisterMessengerEvents();
                EnableCyclicSystemDiagnosisDataUpdate(false);
            }

            if (args.Data == Interfaces.Common.OperatingMode.APMaster)
            {
                RegisterMessengerEvents();

                Messenger?.SendRequest(MessageTypes.IsApSystemOnlineRequest, this,
                    new RequestMessageArgs<bool>(EnableCyclicSystemDiagnosisDataUpdate));
            }
        }
    }
}
