using IComponent = Zallevia.ComponentData.Contract.IComponent;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Models;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Logic.Helper;
using Zallevia.Plugin.CPX_AP.Logic.TopologyComparison;
// ReSharper disable RedundantUsingDirective
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
// ReSharper restore RedundantUsingDirective
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication;

/// <summary>
/// This class provides methods for going online
/// </summary>
public partial class OnlineModeManager : DisposableBase, IOnlineModeManager
{
    #region IOnlineModeManager

    #region Internal methods

    /// <summary>
    /// Disconnects every initialized sub-device and returns one result per component. Disconnects
    /// run in parallel, so results arrive in completion order, not input order. Uninitialized or
    /// already disconnected components count as successful without a disconnect call.
    /// </summary>
    private async Task<IReadOnlyList<IResult<IComponent>>> DisconnectSlaveDevicesAsync(
        IReadOnlyList<IComponent> apNetworkComponents,
        Func<IComponent, bool> isComponentInitialized,
        IProgress<ProgressData>? disconnectSlaveDevicesProgress)
    {
        List<IResult<IComponent>> disconnectResult = new();
        List<Task> disconnectTasks = new();

        for (int i = 0; i < apNetworkComponents.Count; i++)
        {
            var apNetworkComponent = apNetworkComponents[i];
            // The percentage is taken at the start of item i, so with 4 components the steps are
            // 0, 25, 50 and 75. The final 100 is reported only after all tasks finish.
            var progressUpdateData = new ProgressData(
                (int)(100 / (double)apNetworkComponents.Count * i),
                string.Format("Disconnecting device: {0}", apNetworkComponent.Name));

            if (!isComponentInitialized(apNetworkComponent))
            {
                // if the component is not initialized, we cannot disconnect it, but we can still report progress
                lock (disconnectResult)
                {
                    disconnectResult.Add(new Result<IComponent> { Successful = true, Data = apNetworkComponent });
                }
                disconnectSlaveDevicesProgress?.Report(progressUpdateData);
                continue;
            }

            if (await ServiceProvider.Value.GetServiceAsync<IDeviceConnectionService>(
                    apNetworkComponent.Id) is not IDeviceConnectionService3 deviceConnectionService)
            {
                Messenger?.Logger?.Error(
                    $"Component: {apNetworkComponent.Name} must provide {nameof(IDeviceConnectionService3)}");
                lock (disconnectResult)
                {
                    disconnectResult.Add(new Result<IComponent> { Successful = false, Data = apNetworkComponent });
                }
                disconnectSlaveDevicesProgress?.Report(progressUpdateData);
                continue;
            }

            if (deviceConnectionService.State2 == ConnectionState2.Disconnected)
            {
                lock (disconnectResult)
                {
                    disconnectResult.Add(new Result<IComponent> { Successful = true, Data = apNetworkComponent });
                }
                disconnectSlaveDevicesProgress?.Report(progressUpdateData);
                continue;
            }

            // The continuation runs whether DisconnectAsync completes, faults or is cancelled, and
            // it records success only if the disconnect ran to completion. A faulted disconnect
            // therefore surfaces as a failed result rather than through WhenAll.
            disconnectTasks.Add(
                deviceConnectionService.DisconnectAsync().ContinueWith(t =>
                {
                    disconnectSlaveDevicesProgress?.Report(progressUpdateData);
                    // The lock is needed because continuations run on pool threads and can add
                    // results at the same time as each other.
                    lock (disconnectResult)
                    {
                        disconnectResult.Add(new Result<IComponent> { Successful = t.Status == TaskStatus.RanToCompletion, Data = apNetworkComponent });
                    }
                }));
        }

        await Task.WhenAll(disconnectTasks);

        // With no components, no completion report is sent. The caller then gets an empty list and
        // no progress at all.
        if (apNetworkComponents.Any())
        {
            disconnectSlaveDevicesProgress?.Report(
                new ProgressData(100, (LocalizedString)"Slave devices disconnected"));
        }

        return disconnectResult;
    }

    /// <summary>
    /// Opens the parameter comparison dialog. If at least one parameter is different, the dialog is shown.
    /// </summary>
    /// <param name="parameterComparisonData">The data that will be shown in the window</param>
    /// <returns>The result of the <see cref="ParametersComparisonDialog"/>. <see cref="IResult{TData}.Successful"/>
    ///  is <c>false</c>, if it could not be opened. Otherwise it depends on the <see cref="ParametersComparisonDialogResult.Value"/>:
    /// <list type="bullet">
    /// <item><description><c>Ok</c>: Use page values</description></item>
    /// <item><description><c>Abort</c>: Device read</description></item>
    /// <item><description><c>Cancel</c>: Go cancelled</description></item>
    /// </list></returns>
    private IResult<ConflictResolution> ShowParameterComparisonDialog(
        IReadOnlyList<IParameterComparisonEntry> parameterComparisonData)
    {
        // Open window
        var conflictResolution = ConflictResolution.Interactive;
        // The callback sets conflictResolution synchronously inside SendRequest, so the value read
        // below is the one the user chose. If no handler invokes the callback, the value stays
        // AskUser.
        if (Messenger == null || !Messenger.SendRequest(MessageTypes.ShowParameterComparisonDialog, this,
                new RequestMessageWithDataArgs<ParametersComparisonDialogResultValue,
                    IEnumerable<IParameterComparisonEntry>>(dialogResultValue =>
                {
                    if (dialogResultValue == ParametersComparisonDialogResultValue.Write)
                    {
                        conflictResolution = ConflictResolution.WriteToDevice;
                    }
                    else if (dialogResultValue == ParametersComparisonDialogResultValue.Read)
                    {
                        conflictResolution = ConflictResolution.ReadFromDevice;
                    }
                    else
                    {
                        // Cancel and any other dialog value fall back to AskUser. The caller
                        // treats AskUser after the dialog as cancellation.
                        conflictResolution = ConflictResolution.Interactive;
                    }
                }, LoggingLevel.Info, "Ask User",
                    parameterComparisonData)))
        {
            // Data still carries AskUser here, but callers must check Successful before using it.
            return new Result<ConflictResolution>
            {
                Successful = false,
                Data = conflictResolution,
                Message = (LocalizedString)"ParameterComparisonDialog cannot be opened"
            };
        }

        return new Result<ConflictResolution>
        {
            Successful = true,
            Data = conflictResolution
        };
    }

    /// <summary>Get a filter for used parameters</summary>
    /// <param name="device">The device</param>
    /// <returns>The filter or <c>null</c>, if none is required</returns>
    private static Func<Commissioning.DataModel.Interfaces.Parameters.Parameter.IParameter, bool>?
        GetParameterWriteDiffFilter(Interfaces.Data.IApDevice device)
    {
        // Get used parameters
        const bool excludeWriteOnly = true; // Do not show write-only or device-dependent parameters
        // Write-only entries are excluded so the filter never matches parameters that cannot be
        // read back for comparison.
        var usedParameters = ParameterComparisonEntryFactory.CreateParameterComparisonEntries(
            device.DeviceDataModel, null, (System.Func<Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition.IPhysicalQuantityDefinition, Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition.IPhysicalUnitDefinition>)null,
            parameter => !excludeWriteOnly || parameter.IsReadable).ToList();
        if (!usedParameters.Any())
        {
            // Returning null means no filtering at all, not "filter everything out". Callers must
            // treat null as "accept all".
            return null;
        }

        // Create filter
        var usedParameterAddresses = usedParameters.Select(entry => entry.Address);
        // usedParameterAddresses is a deferred query over the materialized list. Each call to the
        // filter scans the list linearly.
        return parameter => usedParameterAddresses.Contains(parameter.ParameterAddress);
    }

    private void OnApMasterSupportsProcessDataChanged(object? sender, string[] e)
    {
        // ParametersChanged fires for any parameter on the master. Only a change of
        // SupportsReadingOfProcessData is relayed.
        if (!e.Contains("SupportsReadingOfProcessData"))
        {
            return;
        }

        SendApSystemSupportsProcessDataChangedMessage(ApMasterComponentManager.Value.ApMasterEngineeringComponent);
    }

    /// <summary>
    /// Get topology mismatch of the selected component
    /// </summary>
    /// <param name="engComp">engComp</param>
    /// <param name="allMismatches">allMismatches</param>
    /// <returns>Returns the topology mismatch of the selected component</returns>
    private static ComparisonMismatch? GetComponentMismatch(IEngineeringComponent? engComp,
        IEnumerable<ComparisonMismatch> allMismatches)
    {
        if (engComp == null)
        {
            return null;
        }

        var engCompId = engComp.Id;
        // Returns the first mismatch where the component appears on either side of the comparison.
        // Any other mismatches for the same component are ignored.
        return allMismatches.FirstOrDefault(x =>
            Equals(x.SourceGraphNode?.Component?.Id, engCompId) || Equals(x.TargetGraphNode?.Component?.Id, engCompId));
    }

    /// <summary>
    /// Get topology mismatch of the selected component and child components
    /// </summary>
    /// <param name="component">Component</param>
    /// <param name="allMismatches">List of all mismatches</param>
    /// <returns>Returns the topology mismatch of the selected component and child components</returns>
    private static IReadOnlyList<ComparisonMismatch> GetComponentMismatches(IComponent? component,
        IReadOnlyList<ComparisonMismatch> allMismatches)
    {
        var mismatches = new List<ComparisonMismatch>();
        if (component == null || !allMismatches.Any())
        {
            return mismatches;
        }

        // Filter for engineering components in child nodes that contain mismatches
        mismatches.AddRange(component.EngineeringComponents.Items.Select(item => item.Id).Select(
            engCompId => allMismatches.FirstOrDefault(
                x => Equals(x.SourceGraphNode?.Component?.Id, engCompId) ||
                     Equals(x.TargetGraphNode?.Component?.Id, engCompId))).Where(mismatch => mismatch != null));

        // Return component mismatch
        return mismatches;
    }

    private static bool ParameterNotHidden(IParameterComparisonEntry p)
    {
        // This is the same hide rule applied inline in GoOnlineAsSlaveAsync. Both must stay in
        // sync.
        uint paramId = p.Address.GetSegmentAs<uint>("Id");
        return !ParameterIdConstants.ParametersToHide.Contains(paramId);
    }

    /// <summary>
    /// Sets the flag that determines whether the AP master supports the process data read and writing feature
    /// </summary>
    private void SetSupportsProcessDataFlag()
    {
        // The null-forgiving operator assumes the master engineering component already exists. If
        // it does not, an exception is thrown at the ParameterSet access.
        var apMasterEngineeringComponent = ApMasterComponentManager.Value.ApMasterEngineeringComponent!;
        bool supportsProcessDataValue = ApSystemSupportsProcessDataQuery.GetSupportsProcessData(
            apMasterEngineeringComponent);
        apMasterEngineeringComponent.ParameterSet.SetSupportsReadingOfProcessData(supportsProcessDataValue);

        // The message carries the value read back from the parameter set, not
        // supportsProcessDataValue. Listeners therefore see what was actually stored.
        SendApSystemSupportsProcessDataChangedMessage(apMasterEngineeringComponent);
    }

    private void SendApSystemSupportsProcessDataChangedMessage(
        IEngineeringComponent apMasterEngineeringComponent)
    {
        Messenger?.Send(MessageTypes.ApSystemSupportsProcessDataChanged,
            this,
            new DataMessageArgs<bool>(
                apMasterEngineeringComponent.ParameterSet.GetSupportsReadingOfProcessData(),
                LoggingLevel.Debug));
    }

    private async Task<IResult<ConflictResolution>> GoOnlineAsSlaveAsync(bool isSubsequentConnect,
        ConflictResolution conflictResolution, IProgress<ProgressData>? progress, CancellationToken ct)
    {
        var apMasterEngineeringComponent = ApMasterComponentManager.Value.ApMasterEngineeringComponent;
        // This subscribes on every call without unsubscribing first. Repeated calls add the
        // handler again, and each change then sends one message per subscription.
        apMasterEngineeringComponent?.ParameterSet.ParametersChanged.AddHandler(OnApMasterSupportsProcessDataChanged);

        // Only reads parameters of subsequent connections
        if (!isSubsequentConnect)
        {
            // On a first connect, no parameters are compared, and the incoming resolution is
            // passed through unchanged.
            return new Result<ConflictResolution> { Successful = true, Data = conflictResolution };
        }

        // Collect page values of subsequent connections
        var pageValues = await GetOnlineParameterComparisonDataAsync(
            progress.CreateLinkedSubProgress(), ct);
        // If any component fails to collect its page values, the whole step fails. No partial
        // comparison is shown.
        if (pageValues.Select(x => x.Key).ToList().Any(x => !pageValues[x].Successful))
        {
            return new Result<ConflictResolution>
                { Successful = false, Message = "Failed to collect parameter comparison data" };
        }

        var comparisonData = pageValues.Values.SelectMany(y => y.Data).Where(
                // Do not show parameters in parameter comparison dialog, when the value is a mismatch but the parameter is an ignored parameter
                // Do not show parameters on AP slaves in parameter comparison dialog, when the value is a mismatch but the parameter is not required for plugin
                x => x.HasMismatch() && !ParameterIdConstants.ParametersToHide.Contains(
                    x.Address.GetSegmentAs<uint>("Id")))
            .ToList();

        // If "Ask user" is set in configuration or is set by the calling plugin, open the parameter comparison dialog
        if (conflictResolution == ConflictResolution.Interactive && comparisonData.Any())
        {
            // This checks for cancellation before blocking on the modal dialog, so a connection
            // already cancelled does not prompt the user.
            DeviceCommunicationCancellationTokenSource.Token.ThrowIfCancellationRequested();

            var dialogResult = ShowParameterComparisonDialog(comparisonData);
            if (!dialogResult.Successful)
            {
                return dialogResult;
            }

            conflictResolution = dialogResult.Data;
        }

        // If the message manager is not set, force the values to be taken from the page and not from device.
        if (Messenger == null || !comparisonData.Any())
        {
            // This runs after the dialog, so it can override a DeviceRead choice when Messenger is
            // null. With no mismatches there is nothing to resolve, and page values are used.
            conflictResolution = ConflictResolution.WriteToDevice;
        }

        // Cancel everything standing still
        if (conflictResolution == ConflictResolution.Interactive)
        {
            DeviceCommunicationCancellationTokenSource.Cancel();
        }

        DeviceCommunicationCancellationTokenSource.Token.ThrowIfCancellationRequested();
        return new Result<ConflictResolution> { Successful = true, Data = conflictResolution };
    }

    #endregion
    #endregion
}
