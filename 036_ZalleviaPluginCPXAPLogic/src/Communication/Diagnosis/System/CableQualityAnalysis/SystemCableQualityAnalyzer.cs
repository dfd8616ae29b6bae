/*
 * Builds a per-module cable quality model of the AP system under the AP master and, while enabled,
 * polls every module's cable quality parameters from a looping job on the async job server.
 * SetupCableQualityAnalyzer walks the filtered component graph. For each new AP address it
 * resolves an online device, creates a parameter reader and queues the device, and it records
 * which neighbour sits on each in, out and T port. Each poll reads the master's diagnosis status
 * once and then reads nine parameters per connected module. The readings go into
 * ModuleCableQualityDataAnalyzer as snapshots and events are raised. A communication failure stops
 * the job and raises AnalysisInterrupted. Messenger subscriptions follow the operating mode, and
 * Initialize must run before the Messenger setter registers anything.
 */
using EngineeringComponent = Zallevia.ComponentData.EngineeringComponent;
using Connector = Zallevia.ComponentData.Connector;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.AsyncJobServer;
using Zallevia.Commissioning.Common.Interfaces.AsyncJobServer;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Engp.Workflows;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Events;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Logic.Helper;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System.CableQualityAnalysis;

/// <summary>
/// Dependencies arrive through the settable properties after construction and are read through
/// .Value directly, so they must all be set before Initialize or any analysis call.
/// </summary>
internal class SystemCableQualityAnalyzer : DisposableBase, ISystemCableQualityProvider, Commissioning.Common.Interfaces.Messenger.INeedMessenger, INeedOnlineDeviceManager, INeedDeviceCommunicationCancellationToken,
                                   INeedDeviceComponentConfigurationManager, INeedApMasterComponentManager, INeedComponentManager, INeedOperatingModeManager
{

    /// <summary>
    /// Re-raises the analyzer's updates, and is also raised directly with every module when all
    /// ports are switched to or reset from Analysing.
    /// </summary>
    public event EventHandler<CableQualityUpdateArgs> CableQualityChanged;
    /// <summary>
    /// Raised once for each module read that succeeds, before its snapshot is added to the
    /// analyzer.
    /// </summary>
    public event EventHandler<NewCableQualityDataEventArgs> NewCableQualityData;
    /// <summary>
    /// Carries a break reason, the AP master name and a callback; only the CollectionNotPossible
    /// case after a communication error gets a callback that restarts the AP master.
    /// </summary>
    public event EventHandler<CableQualityAnalysisInterruptedEventArgs> AnalysisInterrupted;
    public event EventHandler<AnalysisStateChangedEventArgs> AnalysisStateChanged;

    /// <summary>
    /// Shared by all instances; every failure path here logs and continues or returns rather than
    /// rethrowing, except the per-device wrapping into EngpCommunicationException.
    /// </summary>
    private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(SystemCableQualityAnalyzer));
    /// <summary>
    /// Each job execution sets its next run this many milliseconds after it started, so a read that
    /// takes longer than this leaves no idle gap before the next cycle.
    /// </summary>
    private static readonly int CheckCableQualityIntervalMillis = 5000;

    /// <summary>
    /// Resolved only when the polling job is enqueued.
    /// </summary>
    private readonly ILazyRequest<AsyncJobServerImpl<object>> _asyncJobServer;
    /// <summary>
    /// Null until a setup succeeds, and set back to null when the AP system goes offline so the
    /// next evaluation request or enable rebuilds it from the current graph.
    /// </summary>
    private ModuleCableQualityDataAnalyzer _cableQualityAnalyzer;
    /// <summary>
    /// Non-null exactly while cyclic analysis runs; enabling checks it to avoid starting a second
    /// job.
    /// </summary>
    private AwaitableJob<object> _checkCableQualityJob;
    private Commissioning.Common.Interfaces.Messenger.IMessenger _messenger;

    /// <summary>
    /// Set by Initialize; until then the Messenger setter stores the messenger without subscribing.
    /// </summary>
    private bool _isInitialized;
    /// <summary>
    /// Cleared on every enable or disable call and set only when the analyzer reports a completed
    /// result for a snapshot.
    /// </summary>
    private bool _analysisCompleted;
    /// <summary>
    /// One entry per distinct AP address, recreated on every setup and disposed on disable. A
    /// foreach over a BlockingCollection enumerates without removing items, so each cycle sees
    /// every device.
    /// </summary>
    private BlockingCollection<(ushort ApAddress, IEngpDevice devInfo, IDeviceParameterReader parameterReader)> _devicesToCheck;
    /// <summary>
    /// Reader of the AP master itself, used for the module count and the per-cycle diagnosis
    /// status.
    /// </summary>
    private IDeviceParameterReader _masterParameterReader;
    /// <summary>
    /// Module count reported by the master, 0 until read; the diagnosis status is accepted only
    /// when its length is this count plus one.
    /// </summary>
    private ushort _apModuleCount;

    private const uint ParameterId_ModuleCount = 20001;
    private const uint ParameterId_ChannelQuality = 20089;
    private const uint ParameterId_CrcErrorCounter = 20069;
    private const uint ParameterId_Uelsen = 20087;
    private const uint ParameterId_Uload = 20088;
    private const uint ParameterId_Temperature = 20085;
    private const uint ParameterId_DiagnosisStatus = 20196;

    /// <summary>
    /// Read in one multi-read; positions 0 to 2 are the CRC counters and 3 to 5 the channel quality
    /// values for the in, out and T ports, then 6 is Uelsen, 7 Uload and 8 Temperature. The update
    /// code picks results by these positions, so the order must not change.
    /// </summary>
    private static readonly IParameterAddress[] CableQualityParameterDataToRead =
    {
        new APDDParameterAddress(ParameterId_CrcErrorCounter, 0, 0),
        new APDDParameterAddress(ParameterId_CrcErrorCounter, 1, 0),
        new APDDParameterAddress(ParameterId_CrcErrorCounter, 2, 0),
        new APDDParameterAddress(ParameterId_ChannelQuality, 0, 0),
        new APDDParameterAddress(ParameterId_ChannelQuality, 1, 0),
        new APDDParameterAddress(ParameterId_ChannelQuality, 2, 0),
        new APDDParameterAddress(ParameterId_Uelsen, 0, 0),
        new APDDParameterAddress(ParameterId_Uload, 0, 0),
        new APDDParameterAddress(ParameterId_Temperature, 0, 0)
    };



    public SystemCableQualityAnalyzer(ILazyRequest<AsyncJobServerImpl<object>> asyncJobServer)
    {
        // Only the job server comes through the constructor; everything else is injected through
        // properties.
        _asyncJobServer = asyncJobServer ?? throw new ArgumentNullException(nameof(asyncJobServer));
    }
    /// <summary>
    /// Used to create one reader for each device resolved during setup.
    /// </summary>
    public IDeviceParameterReaderFactory? ParameterReaderFactory { private get; set; }
    public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }
    public ILazyRequest<IComponentManager> ComponentManager { get; set; }
    public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }

    /// <summary>
    /// Called for a fresh token at setup and for each queued device. The token taken when analysis
    /// is enabled is reused by every cycle of that job.
    /// </summary>
    public Func<CancellationToken> GetCancellationToken { get; set; }
    public ILazyRequest<IOnlineDeviceManager> OnlineDeviceManager { get; set; }
    public ILazyRequest<IOperatingModeManager> OperatingModeManager { get; set; }

    /// <summary>
    /// Swapping the messenger moves both subscriptions. The old one loses the operating-mode and
    /// online-state handlers. The new one gets them only after Initialize, and it gets the
    /// online-state handler only in APMaster mode.
    /// </summary>
    public Commissioning.Common.Interfaces.Messenger.IMessenger? Messenger
    {
        get => _messenger;
        set
        {
            // The same instance is ignored, so assigning it again does not register the handlers a
            // second time.
            if (_messenger == value)
            {
                return;
            }

            if (_messenger != null)
            {
                DeregisterMessengerEvents();
                _messenger.Deregister<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);
            }

            _messenger = value;

            if (_messenger != null && _isInitialized)
            {
                _messenger.Register<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);
                if (OperatingModeManager.Value.Mode == OperatingMode.APMaster)
                {
                    RegisterMessengerEvents();
                }
            }
        }
    }


    /// <summary>
    /// Reflects only the current run, since each enable or disable call clears it.
    /// </summary>
    public bool IsAnalysisCompleted()
    {
        return _analysisCompleted;
    }

    /// <summary>
    /// Returns true only when at least one device was queued. Any exception, cancellation included,
    /// is logged, raises Interrupted with a no-op callback, clears IsAnalysing and returns false.
    /// The device list is replaced on every call, even when setup fails.
    /// </summary>
    private bool SetupCableQualityAnalyzer(CancellationToken ct)
    {
        var apMasterEngComp = ApMasterComponentManager.Value.ApMasterEngineeringComponent;
        var apMasterGuid = apMasterEngComp.Component.Id;
        // Only components reached from the AP master through AP connection types are considered.
        var componentGraph = ComponentManager.Value.ComponentDataService.ComponentGraph.GetFilteredGraph(apMasterGuid, ConnectionTypes.ApConnectionTypeId).ExportData();
        var graph = new SimpleComponentGraph(componentGraph);
        var moduleCableQualityEvaluationData = new List<ModuleCableQualityEvaluation>();
        _devicesToCheck = new BlockingCollection<(ushort, IEngpDevice, IDeviceParameterReader)>();

        try
        {
            // Search for AP internal connections
            foreach (var connection in graph.Connections)
            {
                // A cancellation thrown here is caught below and reported like any other setup
                // failure, as CollectionNotPossible.
                ct.ThrowIfCancellationRequested();

                // Both ends need an AP address; otherwise the connection is skipped, though either
                // module can still be added through another connection.
                if (!(connection.SourceEngineeringComponent.ExportData().TryGetApAddress(out var sourceModuleApAddress) && sourceModuleApAddress.HasValue &&
                      connection.TargetEngineeringComponent.ExportData().TryGetApAddress(out var targetModuleApAddress) && targetModuleApAddress.HasValue))
                {
                    Logger.Error($"Failed to setup cable quality evaluation data for connection: {connection}");
                    continue;
                }

                // process source component
                ProcessConnection(connection.SourceConnector, connection.SourceEngineeringComponent, apMasterEngComp, sourceModuleApAddress.Value,
                    targetModuleApAddress.Value, moduleCableQualityEvaluationData, ct);

                // process terminal component
                ProcessConnection(connection.TargetConnector, connection.TargetEngineeringComponent, apMasterEngComp, targetModuleApAddress.Value,
                    sourceModuleApAddress.Value, moduleCableQualityEvaluationData, ct);
            }

            // Search for modules in linking components
            foreach (var component in graph.Components.Where(r => r.EngineeringComponents.Count > 1))
            {
                foreach (var engComp in component.EngineeringComponents)
                {
                    ct.ThrowIfCancellationRequested();

                    if (!engComp.TryGetApAddress(out var terminalEngineeringComponentApAddress) || !terminalEngineeringComponentApAddress.HasValue)
                    {
                        Logger.Error($"Failed to setup cable quality evaluation data for module: {engComp.Name}");
                        continue;
                    }

                    // Fails only when a neighbour exists but has no AP address; a module at either
                    // end of the list gets a null neighbour instead.
                    if (!TryGetNeighboringTerminalModuleApAddresses(engComp.Index, component.EngineeringComponents, out var leftNeighbourApAddress, out var rightNeighbourApAddress))
                    {
                        Logger.Error($"Failed to setup cable quality evaluation data for module: {engComp.Name}");
                        continue;
                    }

                    ProcessTerminalModule(engComp, terminalEngineeringComponentApAddress, leftNeighbourApAddress, rightNeighbourApAddress, moduleCableQualityEvaluationData, apMasterEngComp, ct);
                }
            }
        }
        catch (Exception exception)
        {
            Logger.Error("Exception during setup of cable quality analyzer.", exception);
            AnalysisInterrupted?.Invoke(this, new CableQualityAnalysisInterruptedEventArgs(ApAnalysisBreak.CollectionNotPossible,
                                                                apMasterEngComp.Name.Value, () => Task.CompletedTask));
            AnalysisStateChanged?.Invoke(this, new AnalysisStateChangedEventArgs { State = AnalysisState.Interrupted });
            IsAnalysing = false;
            return false;
        }

        // Without any reachable device no analyzer is created, and the caller returns empty
        // snapshot lists.
        if (_devicesToCheck.Count <= 0)
        {
            return false;
        }

        // Replaces any previous analyzer; its change events reach subscribers through
        // ForwardCableChanged.
        _cableQualityAnalyzer = new ModuleCableQualityDataAnalyzer(moduleCableQualityEvaluationData);
        _cableQualityAnalyzer.CableQualityChanged += ForwardCableChanged;

        return true;
    }

    /// <summary>
    /// The sender passed on is the inner analyzer, not this object.
    /// </summary>
    private void ForwardCableChanged(object sender, CableQualityUpdateArgs args)
    {
        CableQualityChanged?.Invoke(sender, args);
    }

    /// <summary>
    /// The first time an AP address appears, its device is resolved, a reader created and the
    /// device queued; later appearances only add links. If the device lookup fails, nothing is
    /// recorded for that module, links included.
    /// </summary>
    private void ProcessTerminalModule(EngineeringComponent engComp, ushort? terminalEngineeringComponentApAddress,
        ushort? leftNeighbourApAddress, ushort? rightNeighbourApAddress, List<ModuleCableQualityEvaluation> moduleCableQualityDataCollection, IEngineeringComponent apMasterEngComp, CancellationToken ct)
    {
        // A module with no AP address is mapped to -1, which never matches, so it is always
        // treated as a new entry. The caller skips such modules before they reach this point.
        var moduleCableQualityEvaluation = moduleCableQualityDataCollection.FirstOrDefault(x => x.ApAddress == (terminalEngineeringComponentApAddress ?? -1));

        if (moduleCableQualityEvaluation == null)
        {
            // Waits on the lookup through ResultEx with the device communication timeout, so setup
            // blocks the calling thread for each new module.
            var devInfoResult = OnlineDeviceManager.Value.GetEngpDeviceAsync(engComp, ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis);

            if (devInfoResult.Value == null || !devInfoResult.Value.Successful)
            {
                Logger.Error($"Failed to get ENGP device for device with AP address: {terminalEngineeringComponentApAddress}");
                return;
            }

            moduleCableQualityEvaluation = new ModuleCableQualityEvaluation(terminalEngineeringComponentApAddress.Value);
            moduleCableQualityDataCollection.Add(moduleCableQualityEvaluation);
            var paramReader = ParameterReaderFactory.CreateDeviceParameterReader(devInfoResult.Value.Data);

            // The master is also a module in the graph; its reader is kept for diagnosis status,
            // and the module count is read at once, blocking.
            if (engComp.Id.Equals(apMasterEngComp.Id))
            {
                _masterParameterReader = paramReader;
                UpdateApModuleCount();
            }

            _devicesToCheck.Add((terminalEngineeringComponentApAddress.Value, devInfoResult.Value.Data, paramReader), GetCancellationToken());
        }

        // A null neighbour leaves that port unset.
        if (leftNeighbourApAddress != null)
        {
            moduleCableQualityEvaluation.SetInConnection(leftNeighbourApAddress.Value);
        }
        if (rightNeighbourApAddress != null)
        {
            moduleCableQualityEvaluation.SetOutConnection(rightNeighbourApAddress.Value);
        }
    }

    /// <summary>
    /// Records one end of a connection: an In connector sets the in link. An Out connector sets the
    /// out link if it is the component's first AP out connector and the T link if it is the second.
    /// Other roles add no link.
    /// </summary>
    private void ProcessConnection(Connector connector, EngineeringComponent engComp, IEngineeringComponent apMasterEngComp, ushort apAddress,
        ushort linkedApAddress, List<ModuleCableQualityEvaluation> moduleCableQualityEvaluationData, CancellationToken ct)
    {
        // Matched by AP address, so a module touched by several connections shares one evaluation
        // and one queued device.
        var moduleCableQualityEvaluation = moduleCableQualityEvaluationData.FirstOrDefault(x => x.ApAddress == apAddress);

        if (moduleCableQualityEvaluation == null)
        {
            var devInfoResult = OnlineDeviceManager.Value.GetEngpDeviceAsync(engComp, ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis);

            if (devInfoResult.Value == null || !devInfoResult.Value.Successful)
            {
                Logger.Error($"Failed to get ENGP device for device with AP address: {apAddress}");
                return;
            }

            moduleCableQualityEvaluation = new ModuleCableQualityEvaluation(apAddress);
            moduleCableQualityEvaluationData.Add(moduleCableQualityEvaluation);
            var paramReader = ParameterReaderFactory.CreateDeviceParameterReader(devInfoResult.Value.Data);

            if (engComp.Id.Equals(apMasterEngComp.Id))
            {
                _masterParameterReader = paramReader;
                UpdateApModuleCount();
            }

            _devicesToCheck.Add((apAddress, devInfoResult.Value.Data, paramReader), GetCancellationToken());
        }

        if (connector.Role == ConnectorRole.In)
        {
            moduleCableQualityEvaluation.SetInConnection(linkedApAddress);
        }
        else if (connector.Role == ConnectorRole.Out)
        {
            var outConnectors = engComp.GetApOutConnectors();
            if (connector == outConnectors[0])
            {
                moduleCableQualityEvaluation.SetOutConnection(linkedApAddress);
            }
            else if (connector == outConnectors[1])
            {
                moduleCableQualityEvaluation.SetTConnection(linkedApAddress);
            }
        }
    }

    /// <summary>
    /// Returns current snapshots when disabling or when already running, empty lists when setup
    /// fails, and default (all three null) when the job was just started or the mode is not
    /// APMaster.
    /// </summary>
    private (IReadOnlyList<IModuleCableQualityDataSnapshots<ushort>> crcDataRead,
        IReadOnlyList<IModuleCableQualityDataSnapshots<byte>> evmDataRead, IReadOnlyList<List<ApModuleData>> apModuleDataRead) EnableCyclicCableQualityAnalysis(bool enable)
    {
        if (OperatingModeManager.Value.Mode != OperatingMode.APMaster)
        {
            // Outside APMaster mode nothing changes, and the recording action then receives three
            // nulls.
            return default;
        }

        _analysisCompleted = false;

        if (!enable)
        {
            // Order matters: the job is invalidated first so no new cycle starts. The device list
            // is then dropped, and snapshots are taken before ports still marked Analysing are
            // reset.
            if (_checkCableQualityJob != null)
            {
                Logger.Debug("Cyclic cable quality check disabled.");
                _checkCableQualityJob.Invalidate();
                _checkCableQualityJob = null;
            }

            _devicesToCheck?.Dispose();
            _devicesToCheck = null;
            var retVal = GetDataSnapshots();
            ResetAllCableStatusFromAnalyzing();
            AnalysisStateChanged?.Invoke(this, new AnalysisStateChangedEventArgs { State = AnalysisState.Stopped });

            return (retVal.crcDataRead, retVal.evmDataRead, retVal.apModuleDataRead);
        }

        // Enabling while already running returns the current snapshots and leaves the existing job
        // as it is.
        if (_checkCableQualityJob != null)
        {
            var snapshots = GetDataSnapshots();
            return (snapshots.crcDataRead, snapshots.evmDataRead, snapshots.apModuleDataRead);
        }

        // Captured once; every cycle of this job checks this same token.
        var ct = GetCancellationToken();

        if (!SetupCableQualityAnalyzer(ct))
        {
            // Started is raised even though setup failed, and setup may already have raised
            // Interrupted.
            AnalysisStateChanged?.Invoke(this, new AnalysisStateChangedEventArgs { State = AnalysisState.Started });
            return (new List<IModuleCableQualityDataSnapshots<ushort>>(), new List<IModuleCableQualityDataSnapshots<byte>>(), new List<List<ApModuleData>>());
        }

        _checkCableQualityJob = new AwaitableJob<object>
        {
            Priority = QueuePriority.Normal,
            LoopJob = true,
            ExecuteMethod = job =>
            {
                // Scheduled at the start of each execution, 5000 ms after it began.
                job.NextExecutionTime = DateTime.UtcNow + TimeSpan.FromMilliseconds(CheckCableQualityIntervalMillis);

                if (job.State is AsyncJobState.Abort or AsyncJobState.Abort)
                {
                    // Abort current execution.
                    return false;
                }

                // The cycle returns false when the analyzer is missing or the token is cancelled.
                // It returns true otherwise, including after a communication error was handled.
                return UpdateCableQualityDataAsync(ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis);
            },
            ExecuteExceptionMethod = (failedJob, exception) =>
            {
                // Cancellation is logged at info level; any other error at error level.
                if (exception.IsOperationCanceledException())
                {
                    Logger.Info($"Data recording cancelled.", exception);
                    return;
                }

                Logger.Error($"Checking cable quality failed.\n{exception}");
            }
        };

        // Ports are marked Analysing and Started is raised before the job is queued, so listeners
        // see that state before the first data arrives.
        SetAllCableStatus2Analyzing();
        AnalysisStateChanged?.Invoke(this, new AnalysisStateChangedEventArgs { State = AnalysisState.Started });
        // If the job server or its value is null, the job is not queued although Started was
        // already raised.
        _asyncJobServer?.Value?.AsyncJobQueue.Enqueue(_checkCableQualityJob.Priority, _checkCableQualityJob);
        Logger.Debug("Cyclic cable quality check enabled.");

        return default;
    }

    /// <summary>
    /// Resets only ports still marked Analysing to NotAnalysed; ports that already have a result
    /// keep it. A full update is then raised, and nothing is raised without an analyzer.
    /// </summary>
    private void ResetAllCableStatusFromAnalyzing()
    {
        if(_cableQualityAnalyzer == null)
            return;

        foreach (var moduleData in _cableQualityAnalyzer?.ModuleCableQualityEvaluationData.Values)
        {
            if (moduleData.InPortCableQualityAnalysis?.CableQuality == CableQuality.Analysing)
            {
                moduleData.InPortCableQualityAnalysis.CableQuality = CableQuality.NotAnalysed;
            }
            if (moduleData.OutPortCableQualityAnalysis?.CableQuality == CableQuality.Analysing)
            {
                moduleData.OutPortCableQualityAnalysis.CableQuality = CableQuality.NotAnalysed;
            }
            if (moduleData.TPortCableQualityAnalysis?.CableQuality == CableQuality.Analysing)
            {
                moduleData.TPortCableQualityAnalysis.CableQuality = CableQuality.NotAnalysed;
            }
        }

        CableQualityChanged?.Invoke(this, new CableQualityUpdateArgs(_cableQualityAnalyzer.ModuleCableQualityEvaluationData.Values.Cast<IModuleCableQualityEvaluation>().ToList()));
    }

    /// <summary>
    /// Each list has one entry per module known to the analyzer; with no analyzer all three are
    /// empty.
    /// </summary>
    public (List<IModuleCableQualityDataSnapshots<ushort>> crcDataRead,
        List<IModuleCableQualityDataSnapshots<byte>> evmDataRead,
        List<List<ApModuleData>> apModuleDataRead) GetDataSnapshots()
    {
        var crcDataRead = _cableQualityAnalyzer?.ModuleCableQualityEvaluationData.Values.Select(x => x.ModuleCableQualityData.CrcErrorDataSnapshots).ToList()
                          ?? new List<IModuleCableQualityDataSnapshots<ushort>>();
        var evmDataRead = _cableQualityAnalyzer?.ModuleCableQualityEvaluationData.Values.Select(x => x.ModuleCableQualityData.EvmDataSnapshots).ToList()
                          ?? new List<IModuleCableQualityDataSnapshots<byte>>();
        var apModuleDataRead = _cableQualityAnalyzer?.ModuleCableQualityEvaluationData.Values.Select(x => x.ModuleCableQualityData.ApModuleDataSnapshots).ToList()
                               ?? new List<List<ApModuleData>>();
        return (crcDataRead, evmDataRead, apModuleDataRead);
    }

    /// <summary>
    /// Marks every port that exists as Analysing and skips null ports, then raises one update with
    /// all modules.
    /// </summary>
    private void SetAllCableStatus2Analyzing()
    {
        if(_cableQualityAnalyzer == null)
            return;

        foreach (var moduleData in _cableQualityAnalyzer.ModuleCableQualityEvaluationData.Values)
        {
            if(moduleData.InPortCableQualityAnalysis != null)
                moduleData.InPortCableQualityAnalysis.CableQuality = CableQuality.Analysing;
            if(moduleData.OutPortCableQualityAnalysis != null)
                moduleData.OutPortCableQualityAnalysis.CableQuality = CableQuality.Analysing;
            if(moduleData.TPortCableQualityAnalysis != null)
                moduleData.TPortCableQualityAnalysis.CableQuality = CableQuality.Analysing;
        }

        CableQualityChanged?.Invoke(this, new CableQualityUpdateArgs(_cableQualityAnalyzer.ModuleCableQualityEvaluationData.Values.Cast<IModuleCableQualityEvaluation>().ToList()));
    }

    /// <summary>
    /// Runs one poll cycle synchronously despite returning a Task. The first
    /// EngpCommunicationException, from the status check or any device, stops the cycle and hands
    /// over to ProcessCommunicationError, which shuts the analysis down.
    /// </summary>
    private Task<bool> UpdateCableQualityDataAsync(CancellationToken ct)
    {
        if (_cableQualityAnalyzer == null)
        {
            return Task.FromResult(false);
        }

        if (ct.IsCancellationRequested)
        {
            return Task.FromResult(false);
        }

        try
        {
            // Check diagnosis status here, to keep the update of the codesys copy list atomic
            var diagnosticResult = CheckDiagnosisStatus();

            foreach (var item in _devicesToCheck)
            {
                UpdateCableQualityDataAsync(diagnosticResult, item, ct);
            }
        }
        catch (EngpCommunicationException exception)
        {
            ProcessCommunicationError(exception);
        }

        return Task.FromResult(true);
    }
    
    /// <summary>
    /// Every queued address is a key in the status map, since the map is built from the same device
    /// list. Failures other than cancellation are wrapped into EngpCommunicationException so the
    /// cycle stops.
    /// </summary>
    private void UpdateCableQualityDataAsync(Dictionary<ushort, bool> diagnosticResult, 
        (ushort apAddress, IEngpDevice devInfo, IDeviceParameterReader parameterReader) item, CancellationToken ct)
    {
        try
        {
            // check if module has diagnosis active, if not return empty readings
            if(!diagnosticResult[item.apAddress])
            {
                // Update cable quality data for module
                _cableQualityAnalyzer?.AddModuleCableQualityDataSnapshot(item.apAddress, new ModulePortCableQualityDataSnapshot<ushort>(0, 0, Array.Empty<byte>()),
                    new ModulePortCableQualityDataSnapshot<ushort>(0, 0, Array.Empty<byte>()),
                    new ModulePortCableQualityDataSnapshot<ushort>(0, 0, Array.Empty<byte>()), new ModulePortCableQualityDataSnapshot<byte>(0, 0, Array.Empty<byte>()),
                    new ModulePortCableQualityDataSnapshot<byte>(0, 0, Array.Empty<byte>()),
                    new ModulePortCableQualityDataSnapshot<byte>(0, 0, Array.Empty<byte>()),new ApModuleData());

                return;
            }

            var readResult = item.parameterReader.MultiReadDeviceParameterValuesAsync(CableQualityParameterDataToRead, ct)
                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;

            // A missing, short or partly failed read is logged and skips this module only; it does
            // not interrupt the analysis.
            if (readResult == null || readResult.Count != CableQualityParameterDataToRead.Length || readResult.Any(x => !x.Successful))
            {
                Logger.Error($"Failed to read cable quality relevant parameters for device with AP address: {item.apAddress}");
                return;
            }

            foreach (var engpWorkflowResult in readResult)
            {
                Logger.Debug("Quality data from device:  { " +
                                  string.Join(", ", engpWorkflowResult.Data.Item2) + " }");
            }

            var crcValues = GetCrcValues(readResult, item.apAddress);
            var evmValues = GetEvmValues(readResult, item.apAddress);
            // Builds the module data from Uelsen, Uload and Temperature (positions 6 to 8) and the
            // three channel quality readings (3 to 5), stamped with the end time of the in-port
            // channel quality read.
            var apModuleDataRead = new List<ApModuleData>()
            {
                ApModuleDataCollector.FromDeviceData(item.apAddress, readResult[6].Data.Item2, readResult[7].Data.Item2,
                    readResult[8].Data.Item2,
                    readResult[3].Data.Item2, readResult[4].Data.Item2, readResult[5].Data.Item2, true,
                    readResult[3].EndOfExecutionTime.Ticks)
            };

            var moduleCableQualityData = new ModuleCableQualityData(item.apAddress, evmValues, crcValues, apModuleDataRead);

            // Listeners get the raw readings before the analyzer evaluates them.
            NewCableQualityData?.Invoke(this, new NewCableQualityDataEventArgs { ModuleCableQualityData = moduleCableQualityData });

            // Update cable quality data for module
            var result = _cableQualityAnalyzer?.AddModuleCableQualityDataSnapshot(item.apAddress, crcValues, evmValues, apModuleDataRead);

            // The result is null when the analyzer is gone; only true sets completion, and nothing
            // here clears it again.
            if (result == true)
            {
                _analysisCompleted = true;
            }
        }
        catch (Exception exception)
        {
            // Cancellation leaves as OperationCanceledException instead of being wrapped, so it is
            // not handled as a communication error.
            ct.ThrowIfCancellationRequested();
            throw new EngpCommunicationException(item.apAddress, $"Exception while generating cable diagnosis snapshot for device {item.apAddress}", exception);
        }
    }

    /// <summary>
    /// Builds one snapshot for each of the in, out and T ports from the channel quality results at
    /// positions 3, 4 and 5.
    /// </summary>
    private static ModuleCableQualityDataSnapshots<byte> GetEvmValues(
        IReadOnlyList<IEngpWorkflowResult<(IParameterAddress, byte[])>> readResult,
        ushort apAddress)
    {
        var inEvm = GetEvmValue(readResult, 3);
        var outEvm = GetEvmValue(readResult, 4);
        var tEvm = GetEvmValue(readResult, 5);

        var evmValues =
            new ModuleCableQualityDataSnapshots<byte>(apAddress)
            {
                InPortSnapshots = { inEvm },
                OutPortSnapshots = { outEvm },
                TPortSnapshots = { tEvm }
            };

        return evmValues;
    }

    /// <summary>
    /// Builds one snapshot for each of the in, out and T ports from the CRC counter results at
    /// positions 0, 1 and 2.
    /// </summary>
    private static ModuleCableQualityDataSnapshots<ushort> GetCrcValues(
        IReadOnlyList<IEngpWorkflowResult<(IParameterAddress, byte[])>> readResult, ushort apAddress)
    {
        var crc0 = GetCrcValue(readResult, 0);
        var crc1 = GetCrcValue(readResult, 1);
        var crc2 = GetCrcValue(readResult, 2);

        var crcErrorCounterValues =
            new ModuleCableQualityDataSnapshots<ushort>(apAddress)
            {
                InPortSnapshots = { crc0 },
                OutPortSnapshots = { crc1 },
                TPortSnapshots = { crc2 }
            };

        return crcErrorCounterValues;
    }

    private static ModulePortCableQualityDataSnapshot<byte> GetEvmValue(IReadOnlyList<IEngpWorkflowResult<(IParameterAddress, byte[])>> readResult, int index)
    {
        // The value is the byte at index 1 of the raw data, which is kept whole. For example, raw
        // {a, b, c} gives value b. Raw data shorter than two bytes throws, and the caller wraps
        // that.
        return new ModulePortCableQualityDataSnapshot<byte>(readResult[index].EndOfExecutionTime.Ticks, readResult[index].Data.Item2[1], readResult[index].Data.Item2);
    }

    private static ModulePortCableQualityDataSnapshot<ushort> GetCrcValue(IReadOnlyList<IEngpWorkflowResult<(IParameterAddress, byte[])>> readResult, int index)
    {
        // BitConverter uses the platform byte order; on little-endian hardware the bytes {0x05,
        // 0x01} give 0x0105 = 261. Fewer than two bytes makes ToUInt16 throw.
        var crcValue = BitConverter.ToUInt16(readResult[index].Data.Item2.Take(2).ToArray(), 0);
        return new ModulePortCableQualityDataSnapshot<ushort>(readResult[index].EndOfExecutionTime.Ticks, crcValue, readResult[index].Data.Item2);
    }

    /// <summary>
    /// Checks diagnosis status of AP master
    /// If status of a module is false, diagnosis of this module should be ignored for this cycle
    /// </summary>
    /// <returns>Diagnosis status</returns>
    private Dictionary<ushort, bool> CheckDiagnosisStatus()
    {
        try
        {
            var result = _masterParameterReader?.ReadDeviceParameterValueAsync(ParameterId_DiagnosisStatus, 0, GetCancellationToken()).Result;
            if (result is { Successful: true })
            {
                // Check if number of connected modules match the ap module count of the master and number servable modules. If not, most likely AP Master is not in freeze mode.
                // In this case we should not use the diagnosis status since it might not be up to date.
                if (result.Data.Length == _apModuleCount + 1)
                {
                    // Keys are unique because setup queues each AP address once; ToDictionary
                    // would throw on a duplicate.
                    return _devicesToCheck.ToDictionary(device => device.ApAddress, device => IsModuleConnected(device.ApAddress, result.Data));
                }

                Logger.Warn("Number of connected modules changed. Most likely AP Master is not in Freeze mode. Diagnosis Status will be ignored.");
            }
            else
            {
                Logger.Error("Unable to read diagnosis status from AP Master.");
            }
        }
        catch (Exception exception)
        {
            Logger.Error($"Exception reading cable diagnosis status.", exception);
        }

        this.ApMasterComponentManager.Value.ApMasterEngineeringComponent.ExportData().TryGetApAddress(out var apMasterApAddress);
        throw new EngpCommunicationException(apMasterApAddress.GetValueOrDefault());
    }

    /// <summary>
    /// Disabling runs on a pool thread, so it may finish after the events below are raised.
    /// </summary>
    private void ProcessCommunicationError(EngpCommunicationException e)
    {
        Logger.Error($"Engp communication exception occurred, Ap Address: {e.GetApAddress()}", e);

        var apMasterEngComp = ApMasterComponentManager.Value.ApMasterEngineeringComponent;
        Task.Run(() => EnableCyclicCableQualityAnalysis(false));
        IsAnalysing = false;
        AnalysisStateChanged?.Invoke(this, new AnalysisStateChangedEventArgs { State = AnalysisState.Interrupted });

        // The reason depends on whether the first module has any module data snapshot yet. With
        // none, collection never worked and the callback restarts the AP master; with some, the
        // cable is reported lost and the callback does nothing.
        if (_cableQualityAnalyzer.ModuleCableQualityEvaluationData.Values.First().ModuleCableQualityData.ApModuleDataSnapshots.Count == 0)
        {
            AnalysisInterrupted?.Invoke(this, new CableQualityAnalysisInterruptedEventArgs(ApAnalysisBreak.CollectionNotPossible,
                                                                apMasterEngComp.Name.Value, async () => await RestartApMaster()));
        }
        else
        {
            AnalysisInterrupted?.Invoke(this, new CableQualityAnalysisInterruptedEventArgs(ApAnalysisBreak.CableLost,
                                                                apMasterEngComp.Name.Value, () => Task.CompletedTask));
        }
    }

    private async Task RestartApMaster()
    {
        // Looks up the master's configured device by the master engineering component's id.
        var apMasterDevice = DeviceComponentConfigurationManager?.Value?.GetDevice(ApMasterComponentManager.Value.ApMasterEngineeringComponent.Id);
        var onlineDeviceResult = await OnlineDeviceManager.Value.GetOnlineDeviceAsync(apMasterDevice);
        if (onlineDeviceResult != null && onlineDeviceResult.Successful)
        {
            // Restart needs the concrete online device type, so the result is cast; failures are
            // only logged.
            var restartSystemResult = await ((EngpOnlineDevice)onlineDeviceResult.Data).RestartSystemAsync();
            if (!restartSystemResult.Successful)
            {
                Logger.Error($"Restart of the device was unsuccessful. Message: {restartSystemResult.Message}");
            }
        }
        else
        {
            Logger.Error("Error getting online device for AP Master");
        }
    }

    /// <summary>
    /// Tests bit 0x40 of the status byte at the module's AP address; an address past the end of the
    /// data counts as not connected. Example: address 3 with data[3]=0x41 is connected, and with
    /// 0x01 it is not.
    /// </summary>
    private bool IsModuleConnected(ushort apAddress, byte[] data)
    {
        return (data.Length > apAddress) && ((data[apAddress] & 0x40) > 0);
    }

    /// <summary>
    /// Only the first byte of the reply is used. On failure the previous count stays, starting at
    /// 0, which then expects exactly one status byte.
    /// </summary>
    private void UpdateApModuleCount()
    {
        var moduleCount = _masterParameterReader.ReadDeviceParameterValueAsync(ParameterId_ModuleCount, 0, GetCancellationToken()).Result;

        if (moduleCount.Successful)
        {
            _apModuleCount = moduleCount.Data[0];
        }
        else
        {
            Logger.Error($"Error reading ApModuleCount from Ap Master {moduleCount.Message}");
        }
    }

    /// <summary>
    /// Stops the job and removes both messenger subscriptions after the base cleanup.
    /// </summary>
    protected override void DisposeManaged()
    {
        base.DisposeManaged();
        _checkCableQualityJob?.Invalidate();
        _checkCableQualityJob = null;
        Messenger?.Deregister<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);
        DeregisterMessengerEvents();
    }

    /// <summary>
    /// Only a change to offline is handled: running analysis is stopped and the analyzer is dropped
    /// so the model is rebuilt later. Coming online does nothing here.
    /// </summary>
    private void OnIsApSystemOnlineChanged(object sender, Commissioning.Common.Interfaces.Messenger.DataMessageArgs<bool> args)
    {
        if (!args.Data)
        {
            if (_checkCableQualityJob != null)
            {
                EnableCyclicCableQualityAnalysis(false);
            }

            _cableQualityAnalyzer = null;
        }
    }

    private void DeregisterMessengerEvents()
    {
        Messenger?.Deregister<Commissioning.Common.Interfaces.Messenger.DataMessageArgs<bool>>(MessageTypes.IsApSystemOnlineChanged, OnIsApSystemOnlineChanged);
    }

    /// <summary>
    /// Deregisters first so a repeated call, from a mode change or a messenger swap, does not stack
    /// a second handler.
    /// </summary>
    private void RegisterMessengerEvents()
    {
        DeregisterMessengerEvents();

        Messenger?.Register<Commissioning.Common.Interfaces.Messenger.DataMessageArgs<bool>>(MessageTypes.IsApSystemOnlineChanged, OnIsApSystemOnlineChanged);
    }

    /// <summary>
    /// Runs once. Without a messenger nothing is registered now, but a messenger set afterwards
    /// subscribes because the initialized flag is then set.
    /// </summary>
    public void Initialize()
    {
        if (_isInitialized) return;
        Messenger?.Register<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);

        if (OperatingModeManager.Value.Mode == OperatingMode.APMaster)
        {
            RegisterMessengerEvents();
        }

        _isInitialized = true;
    }
    /// <summary>
    /// Leaving APMaster removes the online-state handler and entering it adds the handler, so only
    /// APMaster mode reacts to the AP system going offline.
    /// </summary>
    private void OnOperatingModeChanged(object sender, DataChangedMessageArgs<OperatingMode> args)
    {
        if (args.OldData == OperatingMode.APMaster)
        {
            DeregisterMessengerEvents();
        }

        if (args.Data == OperatingMode.APMaster)
        {
            RegisterMessengerEvents();
        }
    }

    /// <summary>
    /// Set by EnableCableQualityAnalysisRecording to the requested flag, and cleared when setup
    /// fails or a communication error occurs.
    /// </summary>
    public bool IsAnalysing { get; private set; }

    /// <summary>
    /// The action gets whatever EnableCyclicCableQualityAnalysis returned: snapshots when stopping
    /// or already running, empty lists after a failed setup, or nulls when just started or not in
    /// APMaster mode.
    /// </summary>
    public void EnableCableQualityAnalysisRecording(bool enable, Action<IReadOnlyList<IModuleCableQualityDataSnapshots<ushort>>,
        IReadOnlyList<IModuleCableQualityDataSnapshots<byte>>, IReadOnlyList<List<ApModuleData>>> action)
    {
        var results = EnableCyclicCableQualityAnalysis(enable);
        IsAnalysing = enable;
        action?.Invoke(results.crcDataRead, results.evmDataRead, results.apModuleDataRead);
    }

    /// <summary>
    /// Builds the model on first request without starting polling, and returns null if that setup
    /// fails.
    /// </summary>
    public IReadOnlyList<IModuleCableQualityEvaluation> GetCableQualityEvaluation()
    {
        if (_cableQualityAnalyzer == null)
        {
            SetupCableQualityAnalyzer(GetCancellationToken.Invoke());
        }

        return _cableQualityAnalyzer?.ModuleCableQualityEvaluationData?.Values?.ToList();
    }

    /// <summary>
    /// Neighbours are the items at positions one below and one above. Example: index 0 in a
    /// three-item list has no left neighbour and takes item 1's address as right. The result is
    /// false only when an existing neighbour has no AP address.
    /// </summary>
    private static bool TryGetNeighboringTerminalModuleApAddresses(int baseIndex, EngineeringComponentList engineeringComponents, 
        out ushort? leftNeighborApAddress, out ushort? rightNeighborApAddress)
    {
        rightNeighborApAddress = leftNeighborApAddress = null;
        engineeringComponents.TryGetItemAt(baseIndex - 1, out var leftNeighbor);
        if (leftNeighbor != null && !leftNeighbor.TryGetApAddress(out leftNeighborApAddress))
        {
            return false;
        }

        engineeringComponents.TryGetItemAt(baseIndex + 1, out var rightNeighbor);
        if (rightNeighbor != null && !rightNeighbor.TryGetApAddress(out rightNeighborApAddress))
        {
            return false;
        }

        return true;
    }

}
