/*
 * Scans a host device for the devices attached below it and adds the ones the user picks to the
 * project, connected to the host's IO-Link ports. The component-based ScanAsync resolves the
 * component to an IP device and passes it to the device-based ScanAsync, which runs the sub-scan
 * through DoSubScanAsync: connect if the scan requires it, scan, then always disconnect.
 * AddDevicesToProjectAsync first offers to install missing device descriptions from the cloud and
 * refreshes the catalog if any install succeeded. It then imports each device as a component and,
 * when the device reports an address, connects it to the host's producer connector at that
 * position, handling ports that are already in use. CreateDeviceItem wraps a scanned device in a
 * list item for the scan list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.Model.Functions;
using Zallevia.Suite.Design;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Exceptions;
using Zallevia.Tool.ToolToToolContractAgreements;
using ConnectionResult = Zallevia.ToolSuite.Core.Managers.Component.ConnectionResult;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    /// <summary>
    ///     Defines a child scan function that scans for IOLinkMaster
    /// </summary>
    public class IOLinkScan : ISubDeviceScan<Device>
    {
        /// <summary>
        /// Shared service container; every device lookup, dialog, catalog refresh, component change
        /// and telemetry event in this class goes through it.
        /// </summary>
        private readonly SystemInstances _systemInstances;

        /// <summary>
        ///     ctor
        /// </summary>
        public IOLinkScan(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
        }

        /// <summary>
        ///     Event which triggers if scan in progress
        /// </summary>
        public event EventHandler<string> ProgressUpdated;

        /// <summary>
        ///     Performs a network scan for devices in the next segment. see net
        /// </summary>
        /// <returns>List of device</returns>
        public async Task<IEnumerable<Device>> ScanAsync(
            SuiteComponent hostComponent, CancellationTokenSource cts
        )
        {
            // A null result also fails the `is not IPDevice` pattern, so an unresolved component
            // raises the same SubScanException as a non-IP device.
            if (await _systemInstances.DeviceServicesManager.GetDeviceFromComponentAsync(hostComponent) is not IPDevice ipDevice)
            {
                throw new SubScanException(Properties.Resources.Suite_IOLinkDeviceCannotBeReached);
            }

            // Hands the resolved device and the same token source to the device-level scan.
            return await ScanAsync(ipDevice, cts);
        }

        /// <summary>
        ///     Performs a network scan for devices in the next segment. see net
        /// </summary>
        /// <returns>List of device</returns>
        public async Task<IEnumerable<Device>> ScanAsync(
            Device hostDevice, CancellationTokenSource cts
        )
        {
            var subDeviceScan = hostDevice.SubDeviceScan;

            // Hosts without a sub-scan yield an empty sequence without connecting, so callers
            // never see an exception for this case.
            if (!subDeviceScan.HasSubScan)
            {
                return Enumerable.Empty<Device>();
            }

            // Every failure inside the sub-scan, cancellation included, comes back as a
            // SubScanException with the same "cannot be reached" message. The original exception
            // is not attached.
            try
            {
                return await DoSubScanAsync(subDeviceScan, cts.Token);
            }
            catch (Exception)
            {
                throw new SubScanException(Properties.Resources.Suite_IOLinkDeviceCannotBeReached);
            }
        }

        private async Task<IEnumerable<Device>> DoSubScanAsync(
            SubDeviceScanWrapper subDeviceScanFunction,
            CancellationToken token)
        {
            try
            {
                // Connect runs on the thread pool. The token only stops it from starting if
                // cancellation has already been requested.
                if (subDeviceScanFunction.MustConnectBeforeScan())
                {
                    await Task.Run(subDeviceScanFunction.Connect, token);
                }

                // ToArray forces the whole result to be read inside the try block, so enumeration
                // finishes before the finally block disconnects. The telemetry event name and the
                // TrackEvent callback are handed to the scan function.
                return (await subDeviceScanFunction.ScanDevicesAsync(
                    token,
                    TelemetryNames.SubScan,
                    _systemInstances.TelemetryManager.TrackEvent)).ToArray();
            }
            finally
            {
                // Runs on every exit path, including when Connect was never called or threw.
                subDeviceScanFunction?.Disconnect();
            }
        }

        /// <summary>
        ///     Adds devices to the project, also verifies that the user really wants to add the devices because
        ///     it can't be undone. If any of the devices does not have device description files
        ///     (it is not online or cannot be reached), then there is a message to download&install
        ///     the device descriptions. Since downloading&installing all device descriptions takes a long
        ///     time, a progress dialog is displayed.
        /// </summary>
        public async Task AddDevicesToProjectAsync(
            List<ScanlistViewModelBase<Device>.DeviceItemBase> selectedDevices,
            SuiteComponent lastHostComponent,
            IPDevice lastHost = default)
        {
            // Holds only the enrichment functions that report they still need data, so the dialog
            // and the installs cover just those devices.
            var enrichFunctions = new List<EnrichDataSourceFunction<Zallevia.Connection.Contract.Device.IDevice>>();
            // Becomes true only if at least one enrichment reports success. It gates the catalog
            // refresh below.
            var addEnrichFunctions = false;

            foreach (var device in selectedDevices.Select(d => d.Device))
            {
                var enrichFunction = EnrichDataSourceFunction<Zallevia.Connection.Contract.Device.IDevice>.FromDevice(device);

                // FromDevice can yield null; such devices are treated as needing no enrichment.
                var needsEnrichment =
                    enrichFunction is not null &&
                    await enrichFunction.IsEnrichmentNeededAsync();

                if (needsEnrichment)
                {
                    enrichFunctions.Add(enrichFunction);
                }
            }

            // The user is asked only when something is missing. Cancel returns before any device
            // is imported, so nothing is added at all.
            if (enrichFunctions.Count > 0)
            {
                if (await _systemInstances.DialogService.ShowMessageDialogAsync(
                            Core.Properties.Resources.SuiteCore_DeviceDescriptionMissingMessage,
                            Core.Properties.Resources.SuiteCore_DeviceDescriptionMissingCaption,
                            Zallevia.DialogService.DialogIcon.Information,
                            Zallevia.DialogService.DialogButtons.OkCancel) ==
                    (int)Zallevia.DialogService.DialogResult.Ok)
                {
                    // The using declaration disposes the progress dialog when this if-block ends.
                    using var progressDialog =
                        new LazyProgressDialog(_systemInstances.DialogService, 0);

                    await progressDialog.UpdateCaptionAsync(
                        Properties.Resources.Suite_InstallingDeviceDescriptionFiles
                    );

                    foreach (var enrichFunction in enrichFunctions)
                    {
                        // Enrichments run one after another from the cloud source and cannot be
                        // cancelled. A false result just leaves the flag unchanged.
                        if (await enrichFunction
                                .EnrichDataSourceAsync(
                                    System.Threading.CancellationToken.None,
                                    Zallevia.Connection.Contract.Device.DeviceFunctions.EnrichmentSource.Cloud))
                        {
                            addEnrichFunctions = true;
                        }
                    }

                    await progressDialog.KeepVisibleFor(1000);
                }
                else
                {
                    return;
                }
            }

            // One catalog refresh covers all successful installs, so the imports below can find
            // the newly installed descriptions.
            if (addEnrichFunctions)
            {
                var loaded = await _systemInstances.CatalogManager.RefreshCatalogAsync();
            }

            // Counts devices whose connection was accepted or replaced; it is reported as "Amount"
            // in the telemetry event at the end.
            var deviceAddressCount = 0;
            // IO-Link producer connectors of the host, in list order; a device's address is used
            // as an index into this list.
            var connectors = lastHostComponent.GetConnectors(ConnectorRole.Producer, ConnectionTypes.IoLinkWiredConnectionTypeId).ToList();

            foreach (var device in selectedDevices.Select(d => d.Device))
            {
                SuiteComponent deviceComponent = null;
                // The import runs through the data-model runner; the lambda stores the result in
                // the captured local.
                await _systemInstances.DataModelRunner.Run(
                    async () => deviceComponent = await _systemInstances.ComponentManager.ImportComponentFromDeviceAsync(device));

                // A device whose import produced no component or main component ends the whole
                // method here. Later devices are not processed and no telemetry is sent. First
                // throws if the main component has no connectors.
                var newDeviceConnector = deviceComponent?.MainEngineeringComponent?.Connectors.First();
                if (newDeviceConnector is null)
                {
                    return;
                }

                var devicesToMove = new List<ValueTuple<Zallevia.ComponentData.Connector, Zallevia.ComponentData.Connector>>();
                var deviceIOLinkSourcesToDelete = new List<SuiteConnection>();

                // Devices without a parseable "Address" parameter stay imported but are neither
                // connected nor counted, and no workflow runs for them.
                if (device.ConnectionParameters.TryGetValue("Address", out var tbmDeviceAddressString)
                    && int.TryParse(tbmDeviceAddressString, out var tbmDeviceAddress))
                {
                    // The address is a zero-based position: address 2 selects the third connector.
                    // An address beyond the list makes ElementAt throw.
                    var sourceConnector = connectors.ElementAt(tbmDeviceAddress);
                    var check = _systemInstances.ComponentManager.CanConnect(sourceConnector, newDeviceConnector);

                    switch (check)
                    {
                        case ConnectionResult.Success:
                            // Connections are queued only for an offline host; for an online host
                            // the device is just counted.
                            if (!lastHostComponent.IsOnline)
                            {
                                devicesToMove.Add(new(sourceConnector, newDeviceConnector));
                            }

                            deviceAddressCount++;
                            break;
                        case ConnectionResult.MaxConnectionsReached:
                        case ConnectionResult.Exists:
                        case ConnectionResult.MaxTargetConnectionsReached:
                            // Replacement is the default. The user is asked only when a connection
                            // from this port already exists in the component manager.
                            var replaceConnection = true;
                            if (_systemInstances.ComponentManager.Connections.Any(c => c.SourceConnector == sourceConnector))
                            {
                                replaceConnection = await _systemInstances.DialogService.ShowMessageDialogAsync(
                                        Properties.Resources.Suite_IOLinkDevicesAlreadyConfiguredMessage,
                                        Properties.Resources.Suite_IOLinkDevicesAlreadyConfiguredCaption,
                                        Zallevia.DialogService.DialogIcon.Information,
                                        Zallevia.DialogService.DialogButtons.YesNo) ==
                                    (int)Zallevia.DialogService.DialogResult.Yes;
                            }

                            if (replaceConnection)
                            {
                                if (!lastHostComponent.IsOnline)
                                {
                                    // remove all other connections of this port
                                    deviceIOLinkSourcesToDelete.AddRange(
                                        _systemInstances.ComponentManager.Connections.Where(c => c.SourceConnector == sourceConnector));
                                    // The replacement connection is queued together with the
                                    // removals gathered above, and the workflow applies both.
                                    devicesToMove.Add(new(sourceConnector, newDeviceConnector));
                                }

                                deviceAddressCount++;
                            }
                            else
                            {
                                // Declining removes the component that was just imported, so the
                                // project is left without it.
                                await _systemInstances.DataModelRunner.Run(async () => _systemInstances.ComponentManager.RemoveComponent(deviceComponent));
                            }

                            break;
                        // Any other result, such as a connection that is not allowed, returns at
                        // once. The current device stays imported but unconnected, later devices
                        // are skipped and no telemetry is sent.
                        default:
                            return;
                    }

                    // The workflow runs once per addressed device, even when both lists are empty,
                    // as happens for an online host.
                    await new UpdateDatamodelWorkflow(
                            _systemInstances.ComponentManager,
                            _systemInstances.SettingsManager,
                            _systemInstances.DataModelRunner)
                        {
                            ConnectionsToAdd = devicesToMove,
                            ConnectionsToRemove = deviceIOLinkSourcesToDelete.Select(c => (c.SourceConnector, c.TargetConnector))
                        }
                        .ExecuteAsync();
                }
            }

            // Reached only if the loop finished without an early return; it records the host
            // product's order code and the count of connected devices.
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TopologyEditorWorkspacePopupIOLinkDevicesAdd,
                new Dictionary<string, string>()
                {
                    {
                        "MasterDeviceType", lastHostComponent.MainEngineeringComponent.Product.OrderCode
                    }
                },
                new Dictionary<string, double>()
                {
                    {
                        "Amount", deviceAddressCount
                    }
                });
        }

        /// <summary>
        /// Returns the IO-Link specific list item so scan results appear with that item type in the
        /// sub-device scan list.
        /// </summary>
        public ScanlistViewModelBase<Device>.DeviceItemBase CreateDeviceItem(
            Device device,
            IScanFunctionHost scanFunctionHost,
            SubDeviceScanListViewModel<Device> parent,
            SystemInstances systemInstances)
        {
            return new IOLinkScanListViewModel.IOLinkScannedDeviceItem(device, scanFunctionHost, parent, systemInstances);
        }
    }
}
