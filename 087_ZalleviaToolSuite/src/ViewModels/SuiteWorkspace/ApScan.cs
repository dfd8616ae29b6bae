/*
 * Scans the access-point sub-devices behind a host device and imports the host's topology into the
 * project. ScanAsync finds the host, either through the device services manager from a component
 * or as a device passed in directly. It returns an empty list when the host's SubDeviceScan
 * wrapper reports no sub-scan, and otherwise calls DoSubScanAsync, which connects when the wrapper
 * requires it, scans and then disconnects. AddDevicesToProjectAsync reads the host's topology
 * behind a progress dialog and offers to install missing device descriptions, dropping those
 * devices and their connections if the user declines. It refreshes the catalog when an
 * installation succeeds, then runs ImportTopologyWorkflow on a newly imported component or on the
 * existing host component.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.Model.Functions;
using Zallevia.DialogService;
using Zallevia.Suite.Design;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Exceptions;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.Graph;
using Zallevia.Common.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Tool.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using IDevice = Zallevia.Connection.Contract.Device.IDevice;
using SuiteCoreResources = Zallevia.ToolSuite.Core.Properties.Resources;
using DialogButtons = Zallevia.DialogService.DialogButtons;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    /// <summary>
    /// ApScanListViewModel builds one of these and passes it to its base list, which uses it for
    /// scanning and for creating row items.
    /// </summary>
    public class ApScan : ISubDeviceScan<Device>
    {
        /// <summary>
        /// Single source of the device services, dialog, telemetry, catalog and component managers;
        /// assigned once in the constructor.
        /// </summary>
        private readonly SystemInstances _systemInstances;

        public ApScan(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
        }

        public event EventHandler<string> ProgressUpdated;

        /// <summary>
        /// A host that cannot be found, or is not an IPDevice, raises SubScanException with the
        /// unreachable message. Any failure inside the sub-scan, cancellation included, is wrapped
        /// in the same exception type and message, so callers of this overload see only one error
        /// type.
        /// </summary>
        public async Task<IEnumerable<Device>> ScanAsync(SuiteComponent hostComponent, CancellationTokenSource cts)
        {
            var device = await _systemInstances.DeviceServicesManager.GetDeviceFromComponentAsync(hostComponent) as IPDevice;
            if (device == null)
            {
                throw new SubScanException(Resources.Suite_ApDeviceCannotBeReached);
            }

            var deive = device as Device;
            var subDeviceScanWrapper = deive.SubDeviceScan;
            // A host without sub-scan support gives an empty sequence rather than an error.
            if (!subDeviceScanWrapper.HasSubScan)
            {
                return Enumerable.Empty<Device>();
            }

            try
            {
                return await DoSubScanAsync(subDeviceScanWrapper, cts.Token);
            }
            catch (Exception ex)
            {
                throw new SubScanException(Resources.Suite_ApDeviceCannotBeReached);
            }
        }

        /// <summary>
        /// Overload for a device that is already resolved: there is no lookup, and unlike the
        /// component overload, exceptions from the scan reach the caller unwrapped.
        /// </summary>
        public async Task<IEnumerable<Device>> ScanAsync(Device hostDevice, CancellationTokenSource cts)
        {
            var subDeviceScanWrapper = hostDevice.SubDeviceScan;
            if (!subDeviceScanWrapper.HasSubScan)
            {
                return Enumerable.Empty<Device>();
            }

            return await DoSubScanAsync(subDeviceScanWrapper, cts.Token);
        }

        /// <summary>
        /// Runs connect, scan and disconnect in that order. Any exception is held until disconnect
        /// has run and is then thrown again. ToArray enumerates the whole result while the
        /// connection is still open.
        /// </summary>
        private async Task<IEnumerable<Device>> DoSubScanAsync(
            SubDeviceScanWrapper subDeviceScanFunction,
            CancellationToken token)
        {
            IEnumerable<Device> devices = null;
            Exception exception = null;
            // Set only after Connect returns, so a Connect that fails does not lead to a
            // Disconnect call.
            bool connected = false;

            try
            {
#pragma warning disable VSTHRD103
                if (subDeviceScanFunction.MustConnectBeforeScan())
                {
                    // Connect is synchronous and runs on the thread pool; the token only stops the
                    // work from starting if it is already cancelled and cannot interrupt Connect
                    // once it is running.
                    await Task.Run(() => subDeviceScanFunction.Connect(), token);
                    connected = true;
                }

                devices = (await subDeviceScanFunction.ScanDevicesAsync(
                    token,
                    TelemetryNames.SubScan,
                    _systemInstances.TelemetryManager.TrackEvent)).ToArray();
#pragma warning restore VSTHRD103
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            // Disconnect runs only if this method opened the connection itself. It does not use
            // the scan token, so a cancelled scan still closes the connection and the stored
            // error is kept.
            if (connected)
            {
                await Task.Run(() => subDeviceScanFunction.Disconnect());
            }

            if (exception != null)
            {
                throw exception;
            }

            // Not null here: whenever no exception was captured, devices was assigned the array
            // from ToArray.
            return devices;
        }

        /// <summary>
        /// Imports the host's topology; selectedDevices is used only for its count in telemetry. A
        /// given lastHost is used directly, otherwise the host is resolved from lastHostComponent.
        /// An unreachable host or a failed topology read shows an error dialog and returns with the
        /// project unchanged.
        /// </summary>
        public async Task AddDevicesToProjectAsync(
            List<ScanlistViewModelBase<Device>.DeviceItemBase> selectedDevices,
            SuiteComponent lastHostComponent,
            IPDevice lastHost = null)
        {
            ITopology topology = null;
            // The using block ends before the enrichment prompt, so this progress dialog is closed
            // before the later message dialogs appear.
            using (var progress = new LazyProgressDialog(_systemInstances.DialogService))
            {
                await progress.UpdateCaptionAsync(Resources.Suite_ConnectToApDevice);
                IPDevice hostDevice = lastHost;
                if (lastHost == null)
                {
                    using (var cts = new CancellationTokenSource())
                    {
                        hostDevice = await _systemInstances.DeviceServicesManager.GetDeviceFromComponentAsync(lastHostComponent) as IPDevice;
                        if (hostDevice == null)
                        {
                            // Progress is suspended before the error dialog is shown, and the
                            // topology failure path below keeps the same order.
                            await progress.SuspendAsync();
                            await _systemInstances.DialogService.ShowMessageDialogAsync(
                                Resources.Suite_ApDeviceCannotBeReached,
                                Resources.Suite_Error, DialogIcon.Exclamation, DialogButtons.Ok);
                            return;
                        }
                    }
                }

                // A host without ITopologyFunction leaves topology null, and everything after the
                // progress block is then skipped.
                var topologyFunc = hostDevice.GetDeviceFunction<ITopologyFunction>();
                if (topologyFunc != null)
                {
                    try
                    {
                        // Any exception while reading the topology is reported the same way as an
                        // unreachable host.
                        topology = await topologyFunc.GetTopologyAsync<ITopology>();
                    }
                    catch (Exception ex)
                    {
                        await progress.SuspendAsync();
                        await _systemInstances.DialogService.ShowMessageDialogAsync(
                            Resources.Suite_ApDeviceCannotBeReached,
                            Resources.Suite_Error, DialogIcon.Exclamation, DialogButtons.Ok);
                        return;
                    }
                }
            }

            if (topology != null)
            {
                // Only this graph data is edited below; the topology object goes to the import
                // workflow as it is.
                var toImportTopologyGraphData = topology.GetTopology<ComponentGraphData>();
                var topologyDevices = topology.GetTopologyDevices();
                var enrichFunctions = new List<(ITopologyDevice, EnrichDataSourceFunction<IDevice>)>();
                bool refreshCatalog = false;

                // Collects only devices that have an enrichment function and report that
                // enrichment is needed; each check is awaited one after another.
                foreach (var topologyDevice in topologyDevices)
                {
                    var enrichFunction = EnrichDataSourceFunction<IDevice>.FromDevice(topologyDevice.Device);
                    if (enrichFunction != null && await enrichFunction.IsEnrichmentNeededAsync())
                    {
                        enrichFunctions.Add((topologyDevice, enrichFunction));
                    }
                }

                if (enrichFunctions.Count > 0)
                {
                    // One prompt covers every device that needs a description: OK installs them,
                    // and any other result removes them from the import.
                    if (await _systemInstances.DialogService.ShowMessageDialogAsync(
                        SuiteCoreResources.SuiteCore_DeviceDescriptionMissingMessage,
                        SuiteCoreResources.SuiteCore_DeviceDescriptionMissingCaption,
                        DialogIcon.Warning,
                        DialogButtons.OkCancel) == (int)DialogResult.Ok)
                    {
                        using (var progress = new LazyProgressDialog(_systemInstances.DialogService))
                        {
                            await progress.UpdateCaptionAsync(Resources.Suite_InstallingDeviceDescriptionFiles);
                            foreach ((var topologyDevice, var enrichFunction) in enrichFunctions)
                            {
                                // Enrichment uses the cloud source and cannot be cancelled. A
                                // successful enrichment sets refreshCatalog and gives the device's
                                // name to the matching component, found by its own id or by one of
                                // its engineering component ids.
                                if (await enrichFunction.EnrichDataSourceAsync(System.Threading.CancellationToken.None, Zallevia.Connection.Contract.Device.DeviceFunctions.EnrichmentSource.Cloud))
                                {
                                    refreshCatalog = true;
                                    var cmp = toImportTopologyGraphData.Components.FirstOrDefault(c =>
                                    c.Id == topologyDevice.ComponentId ||
                                    c.EngineeringComponents.Any(ec => ec.Id == topologyDevice.ComponentId));
                                    if (cmp != null)
                                    {
                                        cmp.Name = topologyDevice.Device.Name;
                                    }
                                }
                            }

                            await progress.KeepVisibleFor(1000);
                        }
                    }
                    else
                    {
                        // For each declined device, the matching component is removed from the
                        // graph data together with every connection whose source or target
                        // connector belongs to any of its engineering components. Connections are
                        // removed first because they are found through that component's
                        // connectors.
                        foreach ((var topologyDevice, var enrichFunction) in enrichFunctions)
                        {
                            var removedComponent = toImportTopologyGraphData.Components.FirstOrDefault(c =>
                                    c.Id == topologyDevice.ComponentId ||
                                    c.EngineeringComponents.Any(ec => ec.Id == topologyDevice.ComponentId));

                            if (removedComponent != null)
                            {
                                toImportTopologyGraphData.Connections.RemoveAll(
                                    connection => removedComponent.EngineeringComponents.SelectMany(ec => ec.Connectors).Any(connector => connector.Id == connection.SourceConnector.Id ||
                                                                                                                                           connector.Id == connection.TargetConnector.Id));

                                toImportTopologyGraphData.Components.RemoveAll(c => c.Id == removedComponent.Id);
                            }
                        }
                    }
                }

                // The catalog is refreshed once, after all installs, and only if at least one
                // enrichment returned true.
                if (refreshCatalog)
                {
                    await _systemInstances.CatalogManager.RefreshCatalogAsync(false);
                }

                // With no host component, the device passed as lastHost is imported as a new
                // component marked Virgin, and the topology is imported onto it; this path records
                // no telemetry.
                if (lastHostComponent == null)
                {
                    var importedComponent = await _systemInstances.ComponentManager.ImportComponentFromDeviceAsync(lastHost,
                        (component, device1) =>
                        {
                            component.Virgin = true;
                        });
                    var importWorkflow = new ImportTopologyWorkflow(
                        _systemInstances,
                        importedComponent,
                        toImportTopologyGraphData,
                        topology);

                    await importWorkflow.ExecuteAsync();
                }
                else
                {
                    // Looks for any existing connection on the host's AP-type connectors; the loop
                    // stops at the first one found.
                    bool hasConnections = false;
                    var connectors = lastHostComponent.GetConnectors(null, ConnectionTypes.ApConnectionTypeId);
                    foreach (var connector in connectors)
                    {
                        if (_systemInstances.ComponentManager.GetConnections(connector).Any())
                        {
                            hasConnections = true;
                            break;
                        }
                    }

                    if (hasConnections)
                    {
                        // Yes removes every existing connection on those connectors before
                        // importing; No leaves the project unchanged and records nothing.
                        if (await _systemInstances.DialogService.ShowMessageDialogAsync(
                            Resources.Suite_ApSystemIsConfiguredText,
                            Resources.Suite_ApSystemIsConfiguredTitle,
                            DialogIcon.Warning,
                            DialogButtons.YesNo) == (int)DialogResult.Yes)
                        {
                            foreach (var connector in connectors)
                            {
                                foreach (var connection in _systemInstances.ComponentManager.GetConnections(connector))
                                {
                                    _systemInstances.ComponentManager.RemoveConnection(connection);
                                }
                            }

                            var importWorkflow = new ImportTopologyWorkflow(
                            _systemInstances,
                            lastHostComponent,
                            toImportTopologyGraphData,
                            topology);

                            await importWorkflow.ExecuteAsync();
                            TrackAddApDevices(lastHostComponent, selectedDevices.Count);
                        }
                    }
                    else
                    {
                        // The task always throws OperationCanceledException. The continuation
                        // runs regardless and completes normally, so awaiting it only yields once
                        // and does not throw.
                        await Task.Run(() =>
                        {
                            throw new OperationCanceledException();
                        }).ContinueWith(t =>
                        {
                        }, TaskContinuationOptions.None);

                        // Here telemetry is recorded before the import, while the reconfigure path
                        // above records it after the import.
                        TrackAddApDevices(lastHostComponent, selectedDevices.Count);
                        var importWorkflow = new ImportTopologyWorkflow(
                            _systemInstances,
                            lastHostComponent,
                            toImportTopologyGraphData,
                            topology);

                        await importWorkflow.ExecuteAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the row item for a scanned AP device. The systemInstances argument is passed
        /// through instead of the field.
        /// </summary>
        public ScanlistViewModelBase<Device>.DeviceItemBase CreateDeviceItem(
            Device device,
            IScanFunctionHost scanFunctionHost,
            SubDeviceScanListViewModel<Device> parent,
            SystemInstances systemInstances)
        {
            return new ApScanListViewModel.ApScannedDeviceItem(device, scanFunctionHost, parent, systemInstances);
        }

        /// <summary>
        /// Sends one event with the host's main product order code as MasterDeviceType and the
        /// device count as Amount; for example, three selected rows give Amount 3.0. The host's
        /// MainEngineeringComponent and its Product must be set.
        /// </summary>
        private void TrackAddApDevices(
            SuiteComponent lastComponent,
            int deviceCount)
        {
            _systemInstances.TelemetryManager.TrackEvent(
                TelemetryNames.TopologyEditorWorkspacePopupApDevicesAdd,
                properties: new Dictionary<string, string>
                {
                    { "MasterDeviceType", lastComponent.MainEngineeringComponent.Product.OrderCode },
                },
                metrics: new Dictionary<string, double>
                {
                    { "Amount", deviceCount },
                });
        }
    }
}
