/*
 * Brings a master device and its slave components online. The topology comparison decides which
 * slaves match, and parameter comparison data decides whether a conflict resolution is needed.
 * Matching slaves are then connected, and the rest are disconnected and flagged on the connection
 * dashboard. All steps share DeviceCommunicationCancellationTokenSource: cancelling it, either
 * from the mismatch dialog or because the resolution stays undefined, makes the next
 * ThrowIfCancellationRequested throw instead of returning a result. Progress is split into
 * sub-ranges: 0–20, 20–50, 50–70, 70–80 and 80–90, then a final 100.
 */
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using static Zallevia.Commissioning.PlugIn.ComponentData.Shared.ParameterValue;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Logic.Helper;
using Zallevia.Plugin.CPX_AP.Logic.TopologyComparison;
using Zallevia.Plugin.CPX_AP.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using SetConnectionDashboardStateArguments = Zallevia.Commissioning.PlugIn.ComponentData.Shared.Component.Notification.Request.ConnectionDashboard.SetConnectionDashboardState.Arguments;
using SetExplicitDeviceNotificationArguments = Zallevia.Commissioning.PlugIn.ComponentData.Shared.Component.Notification.Request.ConnectionDashboard.ExplicitDeviceNotification.SetExplicitDeviceNotification.Arguments;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    public partial class OnlineModeManager
    {
        /// <summary>
        /// Returns a failed result carrying the caller's conflictResolution unchanged when a step
        /// cannot proceed, and a successful result carrying the resolution that was actually
        /// applied; cancellation surfaces as an exception, not a result.
        /// </summary>
        public async Task<Zallevia.Common.Contract.IResult<ConflictResolution>> GoOnlineAsMasterAsync(
            ConflictResolution conflictResolution,
            System.IProgress<IProgressData> progress = null)
        {
            var comparisonResult = await CompareOfflineAndOnlineTopologyAsync(
                ProgressHelper.CreateLinkedSubProgress(progress, false, false, 20, 0),
                DeviceCommunicationCancellationTokenSource.Token);

            if (!comparisonResult.Successful)
            {
                return new Zallevia.Common.Contract.Result<ConflictResolution>
                {
                    Successful = false,
                    Message = comparisonResult.Message,
                    Data = conflictResolution
                };
            }

            // The mismatch dialog is shown only when the comparison found mismatches and
            // communication has not already been cancelled.
            if (comparisonResult.Data.Mismatches.Any() &&
                DeviceCommunicationCancellationTokenSource.Token.IsCancellationRequested is false)
            {
                var result = await (HostDialogService?.Invoke()?.ShowMessageDialogAsync(
                    LocalizedTexts.SystemConfigurationMismatchDialogText,
                    LocalizedTexts.SystemConfigurationMismatchDialogTitle,
                    DialogIcon.Exclamation,
                    new[]
                    {
                        new DialogButton(LocalizedTexts.CPX_AP_DialogButton_Ok, 3, true, false),
                        new DialogButton(LocalizedTexts.CPX_AP_DialogButton_Cancel, 1, false, true)
                    }));

                // The dialog result is the id of the pressed button, so 1 is Cancel. Cancel stops
                // communication, while Ok (id 3) continues despite the mismatch.
                if (result == 1)
                {
                    DeviceCommunicationCancellationTokenSource.Cancel();
                }
            }

            // Throws here if the user chose Cancel above or the token was cancelled elsewhere.
            DeviceCommunicationCancellationTokenSource.Token.ThrowIfCancellationRequested();
            var masterComponent = ComponentManager.Value.ComponentDataService.Component;
            var cpxComponents = ComponentManager.Value.GetNetworkComponents(
                    masterComponent.Id!, ConnectionTypes.ApConnectionTypeId, false)
                .ToList();

            // A mismatch on the master aborts the whole operation, whereas mismatches on slaves
            // only exclude those slaves below.
            if (GetComponentMismatches(masterComponent, comparisonResult.Data.Mismatches).Any())
            {
                return new Zallevia.Common.Contract.Result<ConflictResolution>
                {
                    Successful = false,
                    Message = "AP master component needs to match",
                    Data = conflictResolution
                };
            }
            
            var validComponents = new List<IComponent>();
            var invalidComponents = new List<IComponent>();
            foreach (var cpxComponent in cpxComponents)
            {
                DeviceCommunicationCancellationTokenSource.Token.ThrowIfCancellationRequested();
                // A slave is invalid as soon as any one of its engineering components has a
                // mismatch; the loop breaks at the first hit, so hasAnyMismatch keeps its true
                // value.
                var hasAnyMismatch = false;
                foreach (var x in cpxComponent.EngineeringComponents.Items)
                {
                    hasAnyMismatch = GetComponentMismatch(x, comparisonResult.Data.Mismatches) is not null;
                    if (hasAnyMismatch)
                    {
                        break;
                    }
                }

                if (hasAnyMismatch is false)
                {
                    validComponents.Add(cpxComponent);
                }
                else
                {
                    invalidComponents.Add(cpxComponent);
                }
            }

            DeviceCommunicationCancellationTokenSource.Token.ThrowIfCancellationRequested();
            var currentComponentParameterComparisonDataResult =
                await GetOnlineParameterComparisonDataAsync(
                    ProgressHelper.CreateLinkedSubProgress(progress, false, false, 50, 20),
                    DeviceCommunicationCancellationTokenSource.Token);
            
            // A single failed entry in the master's parameter comparison data aborts, even if the
            // others succeeded.
            if (currentComponentParameterComparisonDataResult.Any(
                    x => x.Value.Successful is false))
            {
                return new Zallevia.Common.Contract.Result<ConflictResolution>
                {
                    Successful = false,
                    Message = "Failed to collect parameter comparison data of AP master component",
                    Data = conflictResolution
                };
            }

            // Each engineering component of the valid slaves is fetched from the online device one
            // at a time; the returned values are not used here. Components that are not
            // initialized afterwards are dropped by the IsInitialized filter below.
            foreach (var engineeringComponent in validComponents
                         .SelectMany(x => x.EngineeringComponents.Items))
            {
                DeviceCommunicationCancellationTokenSource.Token.ThrowIfCancellationRequested();
                await OnlineDeviceManager.Value.GetEngpDeviceAsync(engineeringComponent,
                    DeviceCommunicationCancellationTokenSource.Token);
            }

            var initializedComponents = validComponents
                .Where(x => x.IsInitialized()).ToList();
            var parameterComparisonDataResults =
                await CollectComponentsParameterComparisonDataAsync(
                    initializedComponents,
                    ProgressHelper.CreateLinkedSubProgress(progress, false, false, 70, 50),
                    DeviceCommunicationCancellationTokenSource.Token);
            
            var successfulParameterComparisonDataResults = new Dictionary<IComponent,
                IReadOnlyList<Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel.IParameterComparisonEntry>>();
            var failedParameterComparisonDataResults = new List<IComponent>();
            // A slave counts as successful only when the outer result and every inner result
            // succeeded. For example, an outer success with one failed inner result sends Item1 to
            // the failed list.
            foreach (var parameterComparisonDataResult in parameterComparisonDataResults)
            {
                DeviceCommunicationCancellationTokenSource.Token.ThrowIfCancellationRequested();
                if (parameterComparisonDataResult.Successful)
                {
                    // On success, the entries of all inner results are flattened into one list per
                    // component, and continue skips the failed-list add.
                    if (parameterComparisonDataResult.Data.Item2.Data
                        .All(x => x.Successful))
                    {
                        successfulParameterComparisonDataResults.Add(
                            parameterComparisonDataResult.Data.Item1,
                            parameterComparisonDataResult.Data.Item2.Data
                                .SelectMany(x => x.Data.ParameterComparisonData)
                                .ToList());
                        continue;
                    }
                }

                failedParameterComparisonDataResults.Add(
                    parameterComparisonDataResult.Data.Item1);
            }

            var differingParameters =
                new List<Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel
                    .IParameterComparisonEntry>();
            // Only mismatching entries are collected, from the master's successful results and
            // from the slaves that passed the check above.
            differingParameters.AddRange(
                currentComponentParameterComparisonDataResult.Values
                    .Where(x => x.Successful)
                    .SelectMany(y => y.Data)
                    .Where(a => a.HasMismatch()));
            differingParameters.AddRange(
                successfulParameterComparisonDataResults.Values
                    .SelectMany(x => x)
                    .Where(a => a.HasMismatch()));

            // Hidden parameters still count as differing but never cause the conflict dialog to
            // appear.
            var conflictingParameters = differingParameters
                .Where(ParameterNotHidden).ToList();
            // The dialog is shown only when the caller passed Undefined and there is something to
            // resolve. A failed dialog result is returned as is.
            if (conflictResolution == ConflictResolution.Undefined &&
                conflictingParameters.Any())
            {
                var conflictResolutionResult =
                    ShowParameterComparisonDialog(conflictingParameters);
                if (conflictResolutionResult.Successful is false)
                {
                    return conflictResolutionResult;
                }

                conflictResolution = conflictResolutionResult.Data;
            }

            // Without a messenger, or without conflicts, the resolution is forced to
            // WriteToDevice, overriding whatever the caller passed or the dialog chose.
            if (Messenger is null || conflictingParameters.Any() is false)
            {
                conflictResolution = ConflictResolution.WriteToDevice;
            }

            // Undefined can still remain here if the dialog succeeded without a choice; cancelling
            // makes the next line throw rather than connect.
            if (conflictResolution == ConflictResolution.Undefined)
            {
                DeviceCommunicationCancellationTokenSource.Cancel();
            }

            DeviceCommunicationCancellationTokenSource.Token.ThrowIfCancellationRequested();
            // Failed slaves are removed from the initialized ones and the successful ones are
            // added back; Distinct drops components that appear in both sequences.
            var componentsToConnect = initializedComponents.Except(failedParameterComparisonDataResults)
                .Concat(successfulParameterComparisonDataResults.Keys)
                .Distinct().ToList();
            // The token source itself is passed on, so the connect step can cancel communication,
            // not just observe it.
            var connectResults = await ConnectSlaveDevicesAsync(
                componentsToConnect,
                conflictResolution,
                DeviceCommunicationCancellationTokenSource,
                ProgressHelper.CreateLinkedSubProgress(progress, false, false, 80, 70));
            // For a failed connect result, Data holds the component that could not be connected.
            var errorComponents = connectResults
                .Where(x => x.Successful is false)
                .Select(y => y.Data).ToList();

            // Runs before disconnecting, once the connect attempts are done.
            SetSupportsProcessDataFlag();

            // Slaves with a topology mismatch and slaves whose parameter comparison failed are
            // disconnected; a slave in both sets is listed once.
            var slaveComponentsToDisconnect = invalidComponents
                .Concat(failedParameterComparisonDataResults)
                .Distinct().ToList();
            await DisconnectSlaveDevicesAsync(
                slaveComponentsToDisconnect,
                ProgressHelper.CreateLinkedSubProgress(progress, false, false, 90, 80));

            // Every disconnected or failed-to-connect slave is shown as passive on the dashboard.
            // The failed-comparison check comes first, so a slave in both sets gets only the
            // ModuleNotFound notification. Slaves that only failed to connect get no explicit
            // notification.
            foreach (var slaveComponent in slaveComponentsToDisconnect.Concat(errorComponents))
            {
                slaveComponent.RaiseNotify("SetConnectionDashboardState",
                    SetConnectionDashboardStateArguments.Passive);

                if (failedParameterComparisonDataResults.Contains(slaveComponent))
                {
                    slaveComponent.RaiseNotify("SetExplicitDeviceNotification",
                        SetExplicitDeviceNotificationArguments.Error,
                        LocalizedTexts.ConnectionDashboardDeviceNotification_Error_ModuleNotFound);
                }
                else if (invalidComponents.Contains(slaveComponent))
                {
                    // Mismatched slaves get the FailedToConnect notification on the dashboard,
                    // while the status override sent through the messenger carries the
                    // ModuleNotFound text.
                    slaveComponent.RaiseNotify("SetExplicitDeviceNotification",
                        SetExplicitDeviceNotificationArguments.Error,
                        LocalizedTexts.ConnectionDashboardDeviceNotification_Error_FailedToConnect);
                    Messenger?.Send(MessageTypes.RequestSetStatusOverride,
                        this,
                        new DataMessageArgs<(IComponent, int?, string)>(
                            (slaveComponent, OverrideNotificationStatus.Error,
                                LocalizedTexts.ConnectionDashboardDeviceNotification_Error_ModuleNotFound),
                            LoggingLevel.Info,
                            string.Empty));
                }
            }

            // The error dialog lists the failed components' names separated by commas, such as "A,
            // B". It is not awaited, so the method returns without waiting for the user.
            if (errorComponents.Any())
            {
                var errorComponentsMessage =
                    string.Join(", ", errorComponents.Select(x => x.Name));
                HostDialogService?.Invoke()?.ShowMessageDialogAsync(
                    string.Format(LocalizedTexts.ErrorWhileConnectingDialogText,
                        errorComponentsMessage),
                    LocalizedTexts.ErrorWhileConnectingDialogTitle,
                    DialogIcon.Error,
                    DialogButtons.Ok);
            }

            // Completes progress after the last sub-range, which ends at 90.
            progress?.Report(new ProgressData(100));
            return new Zallevia.Common.Contract.Result<ConflictResolution>
            {
                Successful = true,
                Data = conflictResolution
            };
        }
    }
}
