/*
 * Moves the AP plugin's devices between the project and online data states, and compares a scanned
 * AP topology with the project. GoOnlineAsync first prepares each mapped device, unless the AP
 * system is already online. It then runs a master- or slave-specific connect step chosen by the
 * operating mode. When the resolution is WriteToDevice, it writes project parameters to each
 * device, and it marks every device data model Online. GoOffline resets every data model to
 * Project, copies online values back only after a successful connection, and in master mode clears
 * connection-dashboard notifications and offers to lift force mode. The scanned topology lives in
 * _apTopologyScanData, which the comparison fills and both the offline path and a failed connect
 * clear.
 */
using ApTopologyHelper = Zallevia.Plugin.CPX_AP.Logic.TopologyComparison.ApTopologyHelper;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using DisposableBase = Zallevia.Plugin.CPX_AP.Common.DisposableBase;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.Logic.TopologyComparison;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using SharpCompress;
using ConnectionTypes = Zallevia.Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    public partial class OnlineModeManager : DisposableBase, IOnlineModeManager
    {
        /// <summary>
        /// Dialog result value of the "Yes" button
        /// </summary>
        private const int DialogResultYes = 4;

        /// <summary>
        /// Invokes the HostDialogService delegate on every read, so callers get whatever service it
        /// currently returns; the result is null when the delegate itself is null.
        /// </summary>
        private IToolHostDialogService ToolHostDialogService => HostDialogService?.Invoke();

        /// <summary>
        /// Performs a topology comparison between the offline/project and online topology.
        /// The comparison results are output via results out parameter.
        /// </summary>
        /// <returns>The result of the comparison.</returns>
        private async Task<IResult<ApTopologyComparisonResult>> CompareOfflineAndOnlineTopologyAsync(IProgress<ProgressData> progress, CancellationToken ct)
        {
            // First throws an InvalidOperationException when no mapped device is an AP master
            // type, so the comparison requires exactly such a device in the mapping.
            var apMasterDevice = DeviceComponentConfigurationManager.Value.DeviceComponentMapping.First(x => x.Value.IsApMasterDeviceType);
            var apDevice = apMasterDevice.Value;
            var apMasterComponent = apMasterDevice.Key;

            // The online device is requested with the device communication timeout; a null Value
            // is treated like an unsuccessful result by the null-conditional check below.
            var getOnlineDeviceResult = OnlineDeviceManager.Value.GetOnlineDeviceAsync(apDevice, ct).ResultEx(DeviceCommunicationTimeoutMillis).Value;

            if (getOnlineDeviceResult?.Successful != true)
            {
                // The component name fills the placeholder of the localized text through
                // string.Format in ShowWarning.
                await ShowWarning(LocalizedTexts.ConnectToDeviceFailedDueToUnspecificReasonDialogText, apMasterComponent.Name);
                return new Result<ApTopologyComparisonResult>()
                {
                    Successful = false,
                    Message = getOnlineDeviceResult?.Message ?? String.Empty
                };
            }

            var apConnectedDevice = getOnlineDeviceResult.Data;

            // Progress for the comparison runs in three steps: 0 before the scan, 50 before graph
            // building and 100 once both graphs exist.
            progress?.Report(new ProgressData(0, $"Scanning AP topology of device: {apDevice.DisplayName}"));
            var scanDeviceResult = apConnectedDevice.ScanDeviceAsync<(ApTopology, byte[])>(ct).ResultEx(DeviceCommunicationTimeoutMillis).Value;
            if (scanDeviceResult?.Successful != true)
            {
                // Any message from the scan is logged at debug level before the user sees the
                // generic warning, so the underlying reason is kept only in the log.
                if (scanDeviceResult != null && !scanDeviceResult.Message.IsDefaultOrEmpty)
                {
                    Messenger?.Logger?.Debug($"{scanDeviceResult.Message}");
                }

                // A scan that failed because the caller cancelled gets no dialog, but it still
                // returns a failed result.
                if (!ct.IsCancellationRequested)
                {
                    await ShowWarning(LocalizedTexts.ConnectToDeviceApTopologyScanNotSupportedDialogText, apMasterComponent.Name);
                }

                return new Result<ApTopologyComparisonResult>()
                {
                    Successful = false,
                    Message = scanDeviceResult?.Message ?? String.Empty
                };
            }

            // Stored in a field shared with GoOffline and GoOnlineAsync, which both set it back to
            // null; the graph built below reads the topology from this field.
            _apTopologyScanData = scanDeviceResult.Data;

            progress?.Report(new ProgressData(50, $"Comparing topology to project configuration"));
            // Both graphs are built before the plugin type is checked, so the scan and the graph
            // building happen for every plugin type even when no comparison follows.
            var componentGraphBuilder = new ComponentGraphBuilder(ComponentManager.Value.ComponentDataService, EngineeringProductDataProvider.Value);
            var projectGraph = componentGraphBuilder.CreateGraphFromProject();
            var topologyGraph = componentGraphBuilder.CreateGraphFromApTopology(_apTopologyScanData.Value.Topology);
            progress?.Report(new ProgressData(100));

            try
            {
                // Only the AP_I and AP_A plugin types are compared; any other type gets a
                // successful result with an empty mismatch list.
                if (PluginTypeManager.Value.Type != ApPluginType.AP_I &&
                    PluginTypeManager.Value.Type != ApPluginType.AP_A)
                {
                    //No comparison for other plugin types. Return a successful result with zero mismatches.
                    return new Result<ApTopologyComparisonResult>()
                    {
                        Successful = true,
                        Data = new ApTopologyComparisonResult(new List<ComparisonMismatch>())
                    };
                }

                var comparisonResult = new Result<ApTopologyComparisonResult>()
                {
                    Successful = true, 
                    Data = ApTopologyHelper.CompareApTopology(projectGraph, topologyGraph)
                };
                
                return comparisonResult;
            }
            catch (Exception)
            {
            }
            
            // Reached only when building the comparison result throws, because each path through
            // the try block returns.
            return new Result<ApTopologyComparisonResult>()
            {
                Successful = false,
                Message = "Topology comparison failed"
            };
        }

        /// <summary>
        /// Show warning/information as dialog.
        /// </summary>
        /// <param name="message">Message to be shown.</param>
        /// <param name="arguments">Additional arguments for the message.</param>
        private async Task ShowWarning(string message, params object[] arguments)
        {
            // The message acts as a composite format string, so placeholders such as {0} are
            // filled from arguments in order.
            var text = string.Format(message, arguments);
            var dialogService = ToolHostDialogService;
            // Without a dialog service the warning is dropped and the task completes normally.
            if (dialogService != null)
            {
                await dialogService.ShowMessageDialogAsync(text, LocalizedTexts.ConnectToDeviceDialogTitle, DialogIcon.Warning, DialogButtons.Ok);
            }
        }


        /// <summary>
        /// wasConnectedSuccessfully decides whether online values are kept in the project before
        /// every data model returns to the Project state.
        /// </summary>
        public IResult GoOffline(bool wasConnectedSuccessfully)
        {
            // Master mode owns the dashboard notifications, the process-data support flag and the
            // scan data, so only this mode resets them.
            if (OperatingModeManager.Value.Mode == OperatingMode.APMaster)
            {
                var apComponent = ComponentManager.Value.ComponentDataService.Component;
                NotifyApNetworkComponent(apComponent);

                // Resets the master's process-data reading support by passing null.
                ApMasterComponentManager.Value.ApMasterEngineeringComponent.ParameterSet.SetSupportsReadingOfProcessData(null);

                _apTopologyScanData = null;

                var isForceModeActive = false;

                // The flag changes only if the handler runs the callback before SendRequest
                // returns; if no handler answers, or Messenger is null, it stays false and no
                // dialog appears.
                Messenger?.SendRequest<bool>(MessageTypes.IsForceModeActiveInApSystemRequest,
                    this, new RequestMessageArgs<bool>(isActive => isForceModeActive = isActive));
                if (isForceModeActive)
                {
                    ShowUnForceModeActiveDialog();
                }
            }
            else
            {
                // In non-master modes the handler on the AP master's ParametersChanged event is
                // removed, and only when a master engineering component exists.
                var apMasterComponent = ApMasterComponentManager.Value.ApMasterEngineeringComponent;
                if (apMasterComponent != null)
                {
                    EventHelper.RemoveHandler<IParameterSet, string[]>(apMasterComponent.ParameterSet.ParametersChanged,
                        OnApMasterSupportsProcessDataChanged);
                }
            }

            // Runs in every mode, so each device data model ends in the Project state.
            DeviceComponentConfigurationManager.Value.DeviceComponentMapping.Values.ForEach(apDevice =>
            {
                var deviceDataModel = _dataModelManager.Value.GetDeviceDataModel(apDevice.Index);
                if (wasConnectedSuccessfully)
                {
                    // Online values reach the project only after a successful connection; after a
                    // failed one the project values stay untouched.
                    deviceDataModel.CopyOnlineToProjectParameters(false);
                }
                deviceDataModel.SetDataState(DataState.Project);
            });
            return new Result() { Successful = true };
        }

        private void ShowUnForceModeActiveDialog()
        {
            // If the delegate or the service is null, the null-conditional chain yields null,
            // which never equals DialogResultYes, so nothing is unforced.
            var result = HostDialogService?.Invoke()
                ?.ShowMessageDialogAsync(
                    LocalizedTexts.CPX_AP_ForceModeActiveOnDisconnect_DlgText,
                    LocalizedTexts.CPX_AP_ForceModeActive_ConnectionDashboardPopup_Title,
                    DialogIcon.Warning,
                    DialogButtons.YesNo)
                .ResultEx();

            if (result == DialogResultYes)
            {
                List<IResult> unforceResults = null;

                // The callback collects the unforce results into a list that stays null when no
                // handler answers the request.
                Messenger?.SendRequest<IEnumerable<IResult>>(
                    MessageTypes.UnforceApSystemRequest,
                    this, 
                    new RequestMessageArgs<IEnumerable<IResult>>(
                        results =>
                        {
                            unforceResults = results.ToList();
                        }));

                CheckUnForceResult(unforceResults);
            }
        }

        private void CheckUnForceResult(List<IResult> unforceResults)
        {
            // A null list counts as failure as well as any single unsuccessful result, so the user
            // is warned whenever the unforce can't be confirmed.
            if (unforceResults == null || unforceResults.Any(x => x.Successful == false))
            {
                HostDialogService?.Invoke()
                    ?.ShowMessageDialogAsync(
                        LocalizedTexts.CPX_AP_ForceModeActiveOnDisconnect_UnforceFailed_DlgText,
                        LocalizedTexts.CPX_AP_ForceModeActive_ConnectionDashboardPopup_Title,
                        DialogIcon.Warning,
                        DialogButtons.Ok)
                    .ResultEx();
            }
        }

        private void NotifyApNetworkComponent(IComponent apMasterComponent)
        {
            // Collects only the network components joined to the master through the AP connection
            // type; the false argument is passed on as given.
            var apMasterProtocolComponents = ComponentManager.Value.GetNetworkComponents(
                    apMasterComponent.Id,
                    ConnectionTypes.ApConnectionTypeId,
                    false)
                .ToList();

            // Each protocol component gets the same steps: the dashboard state is set to Active,
            // the two error notifications are removed and its status override is cleared.
            foreach (var apMasterProtocolComponent in apMasterProtocolComponents)
            {
                apMasterProtocolComponent.RaiseNotify(
                    "SetConnectionDashboardState",
                    Component.Notification.Request.ConnectionDashboard.SetConnectionDashboardState.Arguments.Active);

                apMasterProtocolComponent.RaiseNotify(
                    "RemoveExplicitDeviceNotification",
                    LocalizedTexts.ConnectionDashboardDeviceNotification_Error_ModuleNotFound);

                apMasterProtocolComponent.RaiseNotify(
                    "RemoveExplicitDeviceNotification",
                    LocalizedTexts.ConnectionDashboardDeviceNotification_Error_FailedToConnect);

                // A status override with a null code and a null description is sent for the
                // component.
                Messenger?.Send(MessageTypes.RequestSetStatusOverride, this,
                    new DataMessageArgs<(IComponent component, int? statusCode, string description)>(
                        (apMasterProtocolComponent, null, null)));
            }
        }

        public async Task<IResult> PrepareToGoOnlineAsync(IProgress<IProgressData> progress, CancellationToken ct)
        {
            // When the AP system is already online, no device is prepared and only the final 100
            // percent is reported.
            if (!_isApSystemOnline) 
            { 
                // Devices are prepared one after another and the loop stops at the first failure,
                // so later devices are left unprepared.
                for (int i = 0; i < DeviceComponentConfigurationManager.Value.DeviceComponentMapping.Count; i++)
                {
                    ct.ThrowIfCancellationRequested();
                    var device = DeviceComponentConfigurationManager.Value.DeviceComponentMapping.ElementAt(i);
                    // Progress is the share of devices already handled; with four devices, i = 2
                    // gives (int)(100.0 / 4 * 2) = 50.
                    var currentProgress = new ProgressData((int)(100.0 / DeviceComponentConfigurationManager.Value.DeviceComponentMapping.Count * i), 
                        $"Preparing device: {device.Value.DisplayName}");
                    progress?.Report(currentProgress);
                    
                    // The device's own progress is linked with both bounds set to 0.
                    var apDevicePrepareResult = await InitializeOnlineDeviceAsync(device.Value, device.Key, ct,
                        ProgressHelper.CreateLinkedSubProgress(progress, false, true, 0, 0));

                    if (apDevicePrepareResult.Successful == false)
                    {
                        return apDevicePrepareResult;
                    }
                }
            }
            
            progress?.Report(new ProgressData(100));
            return new Result() { Successful = true };
        }

        public async Task<IResult> GoOnlineAsync(bool isSubsequentConnect, ConflictResolution conflictResolution, IProgress<IProgressData> progress, CancellationToken ct)
        {
            // The overall progress is split into three stages with bounds 0–20 for preparation,
            // 20–70 for the mode-specific connect and 70–100 for writing parameters.
            var previousProgressGoal = 0;
            var currentProgressGoal = 20;
            var preparingResult = await PrepareToGoOnlineAsync(ProgressHelper.CreateLinkedSubProgress(progress, false, false, currentProgressGoal, previousProgressGoal), ct);

            if (preparingResult.Successful == false)
            {
                // Preparation failures are passed to HandlePrepareFailureAsync together with
                // isSubsequentConnect, and that method's result is returned.
                return await HandlePrepareFailureAsync(isSubsequentConnect, preparingResult);
            }
            
            previousProgressGoal = currentProgressGoal;
            currentProgressGoal = 70;

            IResult<ConflictResolution> goOnlineResult = null;
            // Cancellation is checked once before the mode-specific step starts.
            ct.ThrowIfCancellationRequested();
            
            // Both modes register the caller's token to cancel
            // DeviceCommunicationCancellationTokenSource; the master step receives no token
            // directly, so the registration is its only cancellation link.
            if (OperatingModeManager.Value.Mode == OperatingMode.APMaster)
            {
                //Cancel communication when connecting as Master (one time on connecting)
                ct.Register(() => DeviceCommunicationCancellationTokenSource.Cancel());
                goOnlineResult = await GoOnlineAsMasterAsync(conflictResolution, 
                    ProgressHelper.CreateLinkedSubProgress(progress, false, false, currentProgressGoal, previousProgressGoal));
            }
            else if (OperatingModeManager.Value.Mode == OperatingMode.APSlave)
            {
                //Cancel communication when connecting as Slave
                ct.Register(() => DeviceCommunicationCancellationTokenSource.Cancel());
                goOnlineResult = await GoOnlineAsSlaveAsync(isSubsequentConnect, conflictResolution, 
                    ProgressHelper.CreateLinkedSubProgress(progress, false, false, currentProgressGoal, previousProgressGoal), ct);
            }
            else
            {
                // Only the APMaster and APSlave modes are supported; any other mode throws instead
                // of returning a result.
                throw new InvalidOperationException($"Operating Mode is in invalid state. Operating mode: {OperatingModeManager.Value.Mode} is not implemented");
            }

            if (goOnlineResult != null)
            {
                // The mode-specific step can change the conflict resolution, and the returned
                // value decides below whether parameters are written.
                conflictResolution = goOnlineResult.Data;
            }

            if (!goOnlineResult.Successful)
            {
                // The failure dialog is awaited before the scan data is cleared and the failed
                // result returned.
                await ShowConnectToDeviceFailedDialogAsync();
            }
            if (!goOnlineResult.Successful)
            {
                _apTopologyScanData = null;

                return goOnlineResult;
            }

            previousProgressGoal = currentProgressGoal;
            currentProgressGoal = 100;

            var parameterWriteResults = new Dictionary<IApDevice, IReadOnlyList<IResult<IParameterAddress>>>();

            // Each device is handled in mapping order; cancellation is checked before each one.
            for (var i = 0; i < DeviceComponentConfigurationManager.Value.DeviceComponentMapping.Count; i++)
            {
                ct.ThrowIfCancellationRequested();
                var apDevice = DeviceComponentConfigurationManager.Value.DeviceComponentMapping.ElementAt(i).Value;
                LocalizedString parametrizeDeviceLabel = default(LocalizedString);

                // Only WriteToDevice writes parameters; any other resolution just switches the
                // device to Online with an empty progress label.
                if (conflictResolution == ConflictResolution.WriteToDevice)
                {
                    parametrizeDeviceLabel = $"Writing parameters to device: {apDevice.DisplayName}";
                    // The online device is fetched with the shared device communication token, so
                    // cancelling the caller's token reaches it through the registration above.
                    var getOnlineDeviceResult = OnlineDeviceManager.Value
                        .GetOnlineDeviceAsync(apDevice, DeviceCommunicationCancellationTokenSource.Token).ResultEx(DeviceCommunicationTimeoutMillis);
                    // A missing or failed online device aborts the whole method, so devices later
                    // in the mapping stay in their current data state.
                    if (getOnlineDeviceResult.Value?.Successful != true)
                    {
                        return new Result() { Successful = false, Message = getOnlineDeviceResult.Value?.Message ?? String.Empty };
                    }
                    var onlineDevice = getOnlineDeviceResult.Value.Data;

                    // The filter from GetParameterWriteDiffFilter is passed to the write and
                    // limits which parameters are written.
                    Func<IParameter, bool> parameterWriteDiffFilter = GetParameterWriteDiffFilter(apDevice);

                    //Parameters that are changed while connecting shouldn't be overwritten
                    RegisterForDeviceParameterOnlineValueChanges(false);

                    // Project values are copied into the online model while change handlers are
                    // unregistered, so the copy itself doesn't look like a device-side change.
                    apDevice.DeviceDataModel.CopyProjectToOnlineParameters();

                    await onlineDevice.WriteDeviceParameterValuesAsync(parameterWriteDiffFilter, ct);
                    // This call blocks until its reads are finished, so they are done before the
                    // handlers are re-registered and GetDevicesStatus evaluates parameterWriteResults.
                    ReadAndStoreReadonlyDeviceParametersAsync(ct, apDevice, onlineDevice, parameterWriteResults);

                    // Handlers are registered again only after the write and the read-back, so
                    // only later device changes are observed.
                    RegisterForDeviceParameterOnlineValueChanges(true);
                }

                // The inner percentage is the share of devices done; with four devices, i = 1
                // gives 25 within the 70–100 stage.
                progress?.Report(new ProgressData(ProgressHelper.CalculateProgress(currentProgressGoal,
                    (int)(100.0 / DeviceComponentConfigurationManager.Value.DeviceComponentMapping.Count * i), previousProgressGoal), 
                    parametrizeDeviceLabel));

                apDevice.DeviceDataModel.SetDataState(DataState.Online);

                parametrizeDeviceLabel = default(LocalizedString);
            }

            // GetDevicesStatus evaluates the read-back results collected per device; a failure
            // there is returned after every device has already been set Online.
            var result = GetDevicesStatus(parameterWriteResults);
            if (!result.Successful)
            {
                return result;
            }

            progress?.Report(new ProgressData(100));
            return new Result() { Successful = true };
        }
    }
}
