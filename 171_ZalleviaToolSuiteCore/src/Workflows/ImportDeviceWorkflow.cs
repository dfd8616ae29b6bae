/*
 * Imports one or more scanned devices into the project as suite components and, when enabled, also
 * brings in each device's bus topology. PreExecuteAsync refreshes the catalog and enriches device
 * descriptions, asking the user once whether the cloud may be used. It also rescans devices whose
 * enrichment asks for it, reads and prunes each topology into _topologyCache, and collects missing
 * catalog entries so HandleToolsForNotInstalledComponentsAsync can offer to install them.
 * MainExecuteAsync then imports each device through the component manager, passes the cached
 * topology to ImportTopologyWorkflow and shows a summary of imported and not-imported names. The
 * catalog items and topology cache are only filled by PreExecuteAsync, so it must run before
 * MainExecuteAsync; FinalizeAsync releases the busy handles taken on new components.
 */
using Zallevia.Common;
using Zallevia.Common.ExtensionMethods;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.Model.Functions;
using Zallevia.MyProjects.Facade;
using Zallevia.ToolSuite.Core.Busy;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Exceptions;
using Zallevia.ToolSuite.Core.Logging;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Busy;
using Zallevia.ToolSuite.SDK.Data;
using static Zallevia.ToolSuite.SDK.Extensions;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Subclasses can override ChooseCodesysDevice to act on imported devices that hold a CoDeSys
    /// device; the two protected name lists build the closing report.
    /// </summary>
    public class ImportDeviceWorkflow : Workflow
    {
        private readonly ProductInstallationHelper _productInstallationHelper;
        private readonly IComponentManager _componentManager;
        private readonly IMediator _mediator;
        private readonly IBusyService _busyService;
        /// <summary>
        /// Copied onto each new root component together with _importPoint; both are only applied
        /// when an import point is given.
        /// </summary>
        private readonly bool _isPositionSetIntentionally;
        private readonly Point? _importPoint;
        /// <summary>
        /// Called to rescan a root device, replacing it in _devices, or one of its topology
        /// sub-devices after enrichment asks for a rescan; when null, no rescan happens.
        /// </summary>
        private readonly RescanSubDeviceHandler _rescanDeviceHandler;
        /// <summary>
        /// A mutable copy of the constructor's devices, so a rescanned root device can replace its
        /// entry by index.
        /// </summary>
        private readonly IList<Device> _devices;
        /// <summary>
        /// Keyed by root device, it holds the pruned topology and component graph built in
        /// PreExecuteAsync for ImportTopologyWorkflow. Root devices without a readable topology
        /// have no entry and fall back to the CoDeSys check in AddTopologyAsync.
        /// </summary>
        private readonly Dictionary<Device, (ITopology topology, ComponentGraphData graphData)> _topologyCache;
        private readonly Log _log = new Log(nameof(ImportDeviceWorkflow));
        /// <summary>
        /// Busy handles of every imported component, which keep those components blocked until
        /// FinalizeAsync disposes them.
        /// </summary>
        private readonly List<IDisposable> _busyHandles = new List<IDisposable>();
        /// <summary>
        /// Three states: false skips topology reading, null asks the user at the first device that
        /// supports ITopology, and true reads without asking. The answer then holds for all later
        /// devices.
        /// </summary>
        private bool? _isTopologyImportEnabled;
        /// <summary>
        /// Null until the user has been asked; EnrichDevicesAsync sets it at most once, so root
        /// devices and all topology sub-devices share one answer.
        /// </summary>
        private bool? _isEnrichFromCloudEnabled;
        /// <summary>
        /// Holds only the handle of the most recently imported component; every handle is also kept
        /// in _busyHandles.
        /// </summary>
        private IDisposable _newComponentBusyHandle;
        /// <summary>
        /// Set at the start of PreExecuteAsync and refreshed after any successful enrichment; both
        /// FindCatalogItem overloads read it, so they cannot run before PreExecuteAsync has set it.
        /// </summary>
        private SuiteCatalogItem[] _catalogItems;
        /// <summary>
        /// Collects the missing components of every device with a topology, so the filter passed to
        /// ImportTopologyWorkflow sees them for all such devices.
        /// </summary>
        private List<ComponentData.Contract.ComponentData> _missingComponents;

        /// <summary>
        /// Wraps a single device in a one-item list. With the default isTopologyImportEnabled of
        /// false no topology is read; passing null lets the user decide.
        /// </summary>
        public ImportDeviceWorkflow(SystemInstancesBase systemInstances, Device device,
                bool isPositionSetIntentionally, Point? importPoint, RescanSubDeviceHandler rescanDeviceHandler, bool? isTopologyImportEnabled = false)
                : this(systemInstances, new List<Device> { device },
                        isPositionSetIntentionally, importPoint, rescanDeviceHandler, isTopologyImportEnabled)
        {
        }

        /// <summary>
        /// Takes its services from systemInstances and copies the devices into a list; no work
        /// happens until the workflow runs.
        /// </summary>
        public ImportDeviceWorkflow(SystemInstancesBase systemInstances, IEnumerable<Device> devices,
                bool isPositionSetIntentionally, Point? importPoint, RescanSubDeviceHandler rescanDeviceHandler, bool? isTopologyImportEnabled = false)
        {
            SystemInstances = systemInstances;
            _productInstallationHelper = systemInstances.ProductInstallationHelper;
            _componentManager = systemInstances.ComponentManager;
            _mediator = systemInstances.Mediator;
            _busyService = systemInstances.BusyService;
            _devices = devices.ToList();
            _isPositionSetIntentionally = isPositionSetIntentionally;
            _importPoint = importPoint;
            _rescanDeviceHandler = rescanDeviceHandler;
            _isTopologyImportEnabled = isTopologyImportEnabled;
            _topologyCache = new Dictionary<Device, (ITopology Topology, ComponentGraphData ComponentGraphData)>();
        }

        /// <summary>
        /// Display names of root components and of topology components that were imported, used for
        /// the summary in MainExecuteAsync.
        /// </summary>
        protected List<string> ImportedComponentNames { get; } = new List<string>();

        /// <summary>
        /// Names of devices or topology components whose import failed; if this list has entries
        /// while ImportedComponentNames is empty, the summary becomes a warning.
        /// </summary>
        protected List<string> NotImportedComponentNames { get; } = new List<string>();

        protected SystemInstancesBase SystemInstances { get; }

        /// <summary>
        /// Enriches each function's device and returns two arrays: the functions whose enrichment
        /// succeeded, and the cloud-only functions skipped because the user declined the cloud. A
        /// function that needed no enrichment or whose enrichment returned false is in neither
        /// array. doRescan is awaited for each successful function that reports IsRescanNeeded.
        /// </summary>
        async Task<(EnrichDataSourceFunction<TDevice>[] EnrichedDevices, EnrichDataSourceFunction<TDevice>[] ExcludedDevices)> EnrichDevicesAsync<TDevice>(
            IReadOnlyList<EnrichDataSourceFunction<TDevice>> enrichFunctions, CancellationToken ct,
            Func<TDevice, Task> doRescan = null)
                    where TDevice : class, IDevice
        {
            var enriched = new List<EnrichDataSourceFunction<TDevice>>();
            var excluded = new List<EnrichDataSourceFunction<TDevice>>();
            var refreshCatalog = false;

            // Asks only while no answer exists, and only when some function could use the cloud
            // and still needs enrichment; if none does, the question stays open and a later call
            // may ask it.
            if (_isEnrichFromCloudEnabled == null)
            {
                foreach (var function in enrichFunctions)
                {
                    if ((function.SupportedSources & EnrichmentSource.Cloud) != 0 &&
                            await function.IsEnrichmentNeededAsync())
                    {
                        var result = await MessageHandler.ShowMessageAsync(
                                Resources.SuiteCore_DeviceDescriptionMissingMessage,
                                Resources.SuiteCore_DeviceDescriptionMissingCaption,
                                SeverityLevel.Info,
                                MessageOptions.OkCancel, MessageOption.Ok);

                        // Cancel stores false, which excludes cloud-only functions below and
                        // limits mixed ones to the local source.
                        _isEnrichFromCloudEnabled = result == MessageOption.Ok;
                        break; // no need to ask for each function
                    }
                }
            }

            foreach (var function in enrichFunctions)
            {
                var supportedSources = function.SupportedSources;

                // all but cloud only
                if (function.SupportedSources == EnrichmentSource.Cloud
                        && _isEnrichFromCloudEnabled == false)
                {
                    // Excluded without checking whether enrichment is needed. While no answer
                    // exists (null), a cloud-only function is not excluded; it is tried with no
                    // source flags.
                    excluded.Add(function);
                    continue;
                }

                if (await function.IsEnrichmentNeededAsync())
                {
                    // Example: a Local|Cloud function passes both flags when the cloud is allowed
                    // and only Local after the user declined; a cloud-only function with no answer
                    // passes no flags.
                    EnrichmentSource flags;

                    if (supportedSources.HasFlag(EnrichmentSource.Cloud) &&
                            _isEnrichFromCloudEnabled == true)
                    {
                        flags = supportedSources;      // use all available sources
                    }
                    else if (supportedSources.HasFlag(EnrichmentSource.Local))
                    {
                        flags = EnrichmentSource.Local;
                    }
                    else
                    {
                        flags = default;
                    }

                    var result = await function.EnrichDataSourceAsync(ct, flags);

                    // The device cache is invalidated after every enrichment attempt, whatever its
                    // result.
                    if (function.Device is ICacheControl cacheControl)
                    {
                        cacheControl.Invalidate();
                    }

                    if (result)
                    {
                        enriched.Add(function);
                        // A single success is enough to refresh the catalog once after the loop.
                        refreshCatalog = true;

                        // The rescan runs right after this function's enrichment, before the next
                        // function is handled.
                        if (function.IsRescanNeeded && doRescan != null)
                        {
                            await doRescan(function.Device);
                        }
                    }
                }
            }

            // The catalog is refreshed without force, and only its second tuple element, the
            // catalog items, is kept.
            if (refreshCatalog)
            {
                // the ControllerDeviceDatabase of a CoDeSys installation also contains ZALLEVIA devices
                // ImportDeviceWorkflow uses the SuiteCatalogItem that is provided by CatalogManager
                // -> we have to refresh SuiteCatalogItem if CoDeSys installation is changed
                _catalogItems = (await SystemInstances.CatalogManager
                        .RefreshCatalogAsync(force: false))
                        .Item2.ToArray();
            }

            return (enriched.ToArray(), excluded.ToArray());
        }

        /// <summary>
        /// Returns false to stop the workflow when installing missing items fails. The steps are:
        /// refresh the catalog, enrich and rescan the root devices, record devices with no catalog
        /// item, read and prune each topology, then offer to install what is missing before
        /// deferring to the base class.
        /// </summary>
        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            _log.Info("ImportDeviceWorkflow: starting import");

            // Continues on the thread pool, so the enrichment, rescans and topology reads below do
            // not run on the calling thread.
            await TaskContext.ToThreadPool();

            await ProgressHandler.BeginProgressAsync(Resources.SuiteCore_EnrichDataSource, default);

            // update catalog if not done before
            _catalogItems = (await SystemInstances.CatalogManager
                    .RefreshCatalogAsync(force: false))
                    .Item2.ToArray();

            // Install requests for root devices and topology components with no catalog item,
            // collected for one combined installation offer.
            var missingInstallItems = new List<InstallItem>();

            // first enrich all devices regardless if a rescan is needed
            await EnrichDevicesAsync(EnrichDataSourceFunction<Device>.FromDevices(_devices),
                    ct, async device =>
                    {
                        // The enrichment result itself is discarded for root devices. When a
                        // rescan handler exists, the rescanned device replaces the old one in
                        // _devices, so the catalog lookup and topology read below use it; a null
                        // result or an unknown index keeps the old entry.
                        if (_rescanDeviceHandler != null)
                        {
                            await ProgressHandler.UpdateProgressAsync(Resources.SuiteCore_UpdateScannedDevice, "");
                            var index = _devices.IndexOf(device);
                            device = await _rescanDeviceHandler(device, null, 0,
                                    0, RescanReason.LoadDevicesFromProject);

                            if (index != -1 && device != null)
                            {
                                _devices[index] = device;
                            }
                        }
                    });

            // Each root device is checked against the catalog and, unless topology import is
            // disabled, its topology is read and pruned.
            foreach (var device in _devices)
            {
                // device to install information
                var catalogItem = FindCatalogItem(device);

                if (catalogItem == null)
                {
                    var device_identification = device.DeviceIdentification;

                    // A device with an identification is requested by it; otherwise its DeviceType
                    // as order code and its part number are used. Example: two uncatalogued
                    // devices with the same identification yield one install item.
                    if (!device_identification.IsEmpty)
                    {
                        if (missingInstallItems.All(item => item.DeviceIdentification != device_identification))
                        {
                            var item = new InstallItem
                            {
                                DeviceIdentification = device_identification
                            };

                            missingInstallItems.Add(item);
                        }
                    }
                    else
                    {
                        // In this branch a duplicate is a device with the same order code and part
                        // number.
                        if (missingInstallItems.All(item => item.OrderCode != device.DeviceType
                                || item.PartNumber != device.PartNumber))
                        {
                            var item = new InstallItem
                            {
                                OrderCode = device.DeviceType,
                                PartNumber = device.PartNumber
                            };

                            missingInstallItems.Add(item);
                        }
                    }
                }

                if (_isTopologyImportEnabled != false)
                {
                    // Declared outside the try so the topology can be read again after sub-device
                    // rescans.
                    ITopologyFunction topologyFunction = null;
                    ITopology topology = null;

                    // Any failure while reading the topology is only logged; topology stays null
                    // and the device is imported without one.
                    try
                    {
                        topologyFunction = device.GetDeviceFunction<ITopologyFunction>();

                        if (topologyFunction != null)
                        {
                            // Only devices whose topology function lists the ITopology type get a
                            // topology.
                            if (topologyFunction.GetSupportedTopologyTypes().Contains(nameof(ITopology)))
                            {
                                if (_isTopologyImportEnabled == null)
                                {
                                    var result = await MessageHandler.ShowMessageAsync(
                                            Resources.SuiteCore_ScanImportTopologyText,
                                            Resources.SuiteCore_ScanImportTopology,
                                            SeverityLevel.Info,
                                            MessageOptions.YesNo, MessageOption.Yes);

                                    if (result == MessageOption.No)
                                    {
                                        _isTopologyImportEnabled = false;
                                        // A No skips the rest of this device's loop body, and the
                                        // stored false stops topology reading for all later
                                        // devices too.
                                        continue;           // skip topology import
                                    }

                                    _isTopologyImportEnabled = true;
                                }

                                topology = await topologyFunction.GetTopologyAsync<ITopology>();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error(ex);
                    }

                    if (topology != null)
                    {
                        // Sub-devices are enriched with the same cloud answer as the root devices;
                        // the ones skipped as cloud-only come back in ExcludedDevices.
                        var subDevices = EnrichDataSourceFunction<IDevice>.FromDevices(
                                topology.GetTopologyDevices().Safe().Select(td => td.Device).ToArray());
                        var rescanned = false;
                        var enrichResult = await EnrichDevicesAsync(subDevices, ct, async subDevice =>
                                {
                                    // only slots must be rescanned to get module names, OrderCode and PartNumber
                                    if (_rescanDeviceHandler != null)
                                    {
                                        await ProgressHandler.UpdateProgressAsync(Resources.SuiteCore_UpdateScannedDevice, "");
                                        var subScanDevice = new SubScanDevice(subDevice);
                                        // The rescan runs on the root device with the sub-device
                                        // wrapped in a SubScanDevice. Its return value is not
                                        // used; the changes are picked up by reading the topology
                                        // again.
                                        await _rescanDeviceHandler(device, subScanDevice, 0,
                                                0, RescanReason.LoadDevicesFromProject);
                                        rescanned = true;
                                    }
                                });

                        // if device was rescanned to enrich information, get topology again to get enriched names
                        if (rescanned)
                        {
                            // topologyFunction is not null here, because a non-null topology can
                            // only come from it.
                            topology = await topologyFunction.GetTopologyAsync<ITopology>();
                        }

                        // get topology data coming from scan
                        var componentGraph = topology.GetTopology<ComponentGraphData>();

                        var topologyDevices = topology.GetTopologyDevices();

                        // remove devices which we could not enrich with additional data
                        // -> convert the scanned device to unknown device
                        foreach (var function in enrichResult.ExcludedDevices)
                        {
                            // Excluded sub-devices are matched to topology devices by the value of
                            // their first connection string.
                            var address = function.Device.ConnectionStrings[0].Value;

                            foreach (var topologyDevice in topologyDevices)
                            {
                                if (topologyDevice.Device.ConnectionStrings[0].Value == address)
                                {
                                    // The component is found either by its own Id or by the Id of
                                    // one of its engineering components, since a topology device's
                                    // ComponentId may refer to either.
                                    var componentToRemove = componentGraph.Components
                                            .FirstOrDefault(c => c.Id == topologyDevice.ComponentId ||
                                                    c.EngineeringComponents.Any(ec => ec.Id == topologyDevice.ComponentId));

                                    if (componentToRemove != null)
                                    {
                                        // it is easier to remove the connections by figuring out which connectors are now obsolete
                                        var removedConnectors = componentToRemove.EngineeringComponents
                                                .SelectMany(ec => ec.Connectors).ToHashSet();

                                        // Connections are removed first, while the component's
                                        // connectors are still known; a connection goes if either
                                        // end is one of them.
                                        componentGraph.Connections.RemoveAll(connection =>
                                                removedConnectors.Contains(connection.SourceConnector) ||
                                                        removedConnectors.Contains(connection.TargetConnector));
                                        componentGraph.Components.RemoveAll(c => c.Id == componentToRemove.Id);
                                    }

                                    // Only the first topology device with that address is handled
                                    // for each excluded function.
                                    break;
                                }
                            }
                        }

                        // The pruned graph is stored even when nothing was removed;
                        // AddTopologyAsync uses this entry when the device is imported.
                        _topologyCache[device] = (topology, componentGraph);

                        // missing components
                        var missingComponents = componentGraph.Components
                                .Where(c => FindCatalogItem(c) == null).ToList();

                        if (_missingComponents == null)
                        {
                            _missingComponents = new List<ComponentData.Contract.ComponentData>();
                        }

                        _missingComponents.AddRange(missingComponents);

                        foreach (var component in missingComponents)
                        {
                            // A component without an identification takes it from the matching
                            // topology device, and a duplicate identification is not added again.
                            // An item whose identification stays empty is still added.
                            var ii = new InstallItem(component);
                            if (ii.DeviceIdentification.IsEmpty)
                            {
                                var sd = topologyDevices.FirstOrDefault(td =>
                                        td.ComponentId == component.Id ||
                                                component.EngineeringComponents.Any(ec => ec.Id == td.ComponentId)).Device;

                                ii.DeviceIdentification = DeviceParamHelper.GetDeviceIdentification(sd);

                                // add install item if product is not already in missing components
                                if (ii.DeviceIdentification.IsEmpty ||
                                        missingInstallItems.All(item => item.DeviceIdentification != ii.DeviceIdentification))
                                {
                                    missingInstallItems.Add(ii);
                                }
                            }
                            else
                            {
                                // Items that already carry an identification are added without a
                                // duplicate check.
                                missingInstallItems.Add(ii);
                            }
                        }
                    }
                }
            }

            // are there any items to resolve
            var installComponents = await HandleToolsForNotInstalledComponentsAsync(missingInstallItems);

            // Only an explicit false stops the workflow; null, returned when nothing is missing or
            // the user declines installation, lets it continue.
            if (installComponents == false)
            {
                return false;
            }

            return await base.PreExecuteAsync(ct);
        }

        /// <summary>
        /// Imports every root device in order and returns true only when each one imported; a
        /// failed device does not stop the others.
        /// </summary>
        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            await TaskContext.ToThreadPool();

            var result = true;

            foreach (var device in _devices)
            {
                var before = result;
                var current = await ImportDeviceAsync(device);

                // Since before equals result, this works as result && current: after any failure,
                // result stays false.
                result &= before & current;
            }

            // When no name was recorded, no report is shown and false is returned. This happens,
            // for example, when every device was rejected by the running-import check, which
            // records no name.
            if (ImportedComponentNames.Count == 0 && NotImportedComponentNames.Count == 0)
            {
                return false;
            }

            // if all device and its subdevices could not be imported, then warning occurs otherwise success
            var reportTitle = ImportedComponentNames.Count == 0
                    ? Resources.SuiteCore_MainDiagramViewModelDeviceImportFailedCaption
                    : Resources.SuiteCore_ImportedComponentSuccessfulCaption;
            // Example: one root imported and two topology components not imported gives a Success
            // report listing both groups; none imported gives a Warning.
            var reportSeverityLevel = ImportedComponentNames.Count == 0 ? SeverityLevel.Warning : SeverityLevel.Success;

            // show summary report
            await MessageHandler.ShowMessageAsync(ImportWorkflowBase.CreateImportReport(ImportedComponentNames, NotImportedComponentNames),
                    reportTitle, reportSeverityLevel);

            return result;
        }

        /// <summary>
        /// Matches a topology component to a catalog item by the product order code or part number
        /// of its main engineering component; one matching field is enough, and the first matching
        /// item is used.
        /// </summary>
        SuiteCatalogItem FindCatalogItem(ComponentData.Contract.ComponentData suiteComponent)
        {
            return _catalogItems.FirstOrDefault(item =>
                    (suiteComponent.MainEngineeringComponent?.Product?.OrderCode == item.OrderCode ||
                            suiteComponent.MainEngineeringComponent?.Product?.PartNumber == item.PartNumber));
        }

        /// <summary>
        /// The same lookup for a device, with DeviceType compared as the order code.
        /// </summary>
        SuiteCatalogItem FindCatalogItem(Device device)
        {
            return _catalogItems.FirstOrDefault(item =>
                    (device.DeviceType == item.OrderCode ||
                            device.PartNumber == item.PartNumber));
        }

        /// <summary>
        /// Imports one root device as a new component, then its cached topology. Returns false on
        /// any failure and records the device as not imported, except when the running-import check
        /// rejects it.
        /// </summary>
        async Task<bool> ImportDeviceAsync(Device device)
        {
            SuiteComponent newComponent = null;

            // if there is a running import for the same device, exit loop
            if (_busyService.GetReasons().OfType<NetworkReason>()
                    .Any(nr => (nr.Constraints & AppConstraints.ConnectionModification) != 0 &&
                            nr.ConnectionString.Value == device.ConnectionString.Value))
            {
                // A device rejected here is not added to NotImportedComponentNames.
                await MessageHandler.ShowMessageAsync(Resources.SuiteCore_AddingDeviceFailedText,
                        Resources.SuiteCore_AddingDeviceFailedCaption, SeverityLevel.Warning);
                return false;
            }

            // Marks the device's connection busy only while the component is imported; the reason
            // is released before the topology import starts.
            using (_busyService.SetBusy(new NetworkReason(device.ConnectionString)))
            {
                try
                {
                    newComponent = await _componentManager.ImportComponentFromDeviceAsync(
                            device, (component, device1) =>
                            {
                                // Inside the initialisation callback, the progress update is
                                // started without being awaited.
                                if (!SystemInstances.SettingsManager.KeepUIResponsiveOnComponentInit)
                                {
                                    ProgressHandler.UpdateProgressAsync(Resources.SuiteCore_InitiatingComponent,
                                            Resources.SuiteCore_PleaseWait);
                                }

                                if (_importPoint.HasValue)
                                {
                                    component.Position = _importPoint.Value;
                                    component.IsPositionSetIntentionally = _isPositionSetIntentionally;
                                }

                                // this component is a new component (whole bus)
                                component.Virgin = true;
                            });
                }
                catch (CatalogItemNotFoundException ex)
                {
                    // Each handler logs, shows a warning naming the device, records it as not
                    // imported and returns false; the using block still releases the busy reason.
                    _log.Info(ex);
                    var message = string.Format(Resources.SuiteCore_DeviceNotFoundText, device.PartNumber, device.DeviceType);
                    _log.Error(message);
                    await MessageHandler.ShowMessageAsync(message, Resources.SuiteCore_DeviceNotFoundCaption,
                        SeverityLevel.Warning);
                    NotImportedComponentNames.Add(device.Name);
                    return false;
                }
                catch (ImportConnectionException ex)
                {
                    _log.Info(ex);
                    var message = string.Format(Resources.SuiteCore_MainDiagramViewModelDeviceImportFailedMessage, device.Name);
                    _log.Error(message);
                    await MessageHandler.ShowMessageAsync(message,
                        Resources.SuiteCore_MainDiagramViewModelDeviceImportFailedCaption, SeverityLevel.Warning);
                    NotImportedComponentNames.Add(device.Name);
                    return false;
                }
                catch (Exception ex)
                {
                    _log.Error(ex);
                    await MessageHandler.ShowMessageAsync(
                            string.Format(Resources.SuiteCore_MainDiagramViewModelDeviceImportFailedGenericMessage, device.Name),
                            Resources.SuiteCore_MainDiagramViewModelDeviceImportFailedCaption, SeverityLevel.Warning);
                    NotImportedComponentNames.Add(device.Name);
                    return false;
                }
            }

            // A null component without an exception is also counted as not imported.
            if (newComponent == null)
            {
                NotImportedComponentNames.Add(device.Name);
                return false;
            }

            // for whole bus, block UI for new component - will be unblocked after add and deploy.
            _newComponentBusyHandle = newComponent.BusyService.SetBusy();
            _busyHandles.Add(_newComponentBusyHandle);

            ImportedComponentNames.Add(newComponent.Name);

            // Runs only after the root component exists, because the topology import is given that
            // component.
            await AddTopologyAsync(device, newComponent, _isPositionSetIntentionally, _importPoint);

            return true;
        }

        /// <summary>
        /// Uses the topology cached for rootDevice when there is one. Otherwise, if the device
        /// holds a CoDeSys device and a CoDeSys installation is found, ChooseCodesysDevice handles
        /// it.
        /// </summary>
        async Task AddTopologyAsync(Device rootDevice, SuiteComponent rootComponent,
                bool isPositionSetIntentionally, Point? importPoint = null)
        {
            if (_topologyCache.TryGetValue(rootDevice, out var value))
            {
                // import topology
                try
                {
                    // The filter passes a component Id only if it is not among the missing
                    // components collected across all root devices; with no missing components,
                    // every Id passes.
                    var wf = new ImportTopologyWorkflow(SystemInstances, rootComponent,
                            value.graphData, value.topology, componentId =>
                                    _missingComponents?.Any(c => c.Id == componentId) != true)
                    {
                        ImportPoint = importPoint
                    };

                    await wf.ExecuteAsync();

                    // Both name lists receive the nested workflow's components by display name, so
                    // the summary covers the whole bus.
                    ImportedComponentNames.AddRange(wf.ImportedComponents.Select(c => c.ResolveDisplayName()));
                    NotImportedComponentNames.AddRange(wf.NotImportedComponents.Select(c => c.ResolveDisplayName()));
                }
                catch (TaskCanceledException)
                {
                }
                catch (Exception ex)
                {
                    // Cancellation is ignored silently and any other failure is shown as an error;
                    // neither changes the true returned by ImportDeviceAsync.
                    await MessageHandler.ShowMessageAsync(ex.Message, Resources.SuiteCore_ErrorOnTopologyImport,
                            SeverityLevel.Error);
                }
            }
            else if (DeviceHelper.HasCoDeSysDevice(
                    rootDevice, 64, SystemInstances.CatalogManager) &&
                    SystemInstances.CodesysManager.GetCoDeSys() != null)
            {
                // determine if codesys device should be automatically added to topology
                await ChooseCodesysDevice(isPositionSetIntentionally, rootComponent, importPoint);
            }
        }

        protected virtual Task ChooseCodesysDevice(bool isPositionSetIntentionally,
                SuiteComponent newComponent, Point? importPoint)
        {
            // By default this does nothing.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Disposes every component busy handle taken during import, then asks the mediator to
        /// focus the right sidebar, whatever the result.
        /// </summary>
        protected override Task FinalizeAsync(bool result)
        {
            _busyHandles?.DisposeMany();

            _busyHandles?.Clear();
            _mediator.NotifyColleagues("FocusRightSidebar", true);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns null when nothing is to be installed or the user declines; otherwise it returns
        /// the install workflow's result, and PreExecuteAsync stops only on false.
        /// </summary>
        async Task<bool?> HandleToolsForNotInstalledComponentsAsync(IReadOnlyCollection<InstallItem> itemsToInstall)
        {
            if (itemsToInstall.Count == 0)
            {
                return default;
            }

            await ProgressHandler.UpdateProgressAsync(Resources.SuiteCore_EnrichDataSource, default);

            // missing components
            foreach (var item in itemsToInstall)
            {
                _log.Info($"ImportDeviceWorkflow: trying to resolve not installed item '{item.OrderCode}'");
            }

            // Uses CancellationToken.None, so the workflow's token does not cancel the
            // availability check, the item processing or the installation.
            var availability = await _productInstallationHelper.CheckAvailabilityAsync(CancellationToken.None);

            // A failed check is reported but does not stop the import; processing continues with
            // an empty list of available updates.
            if (availability.Conclusion != AvailabilityResult.AvailabilityConclusion.Success)
            {
                await MessageHandler.ShowMessageAsync(
                        String.Format(Resources.SuiteCore_ErrorWhileDownloadingUpdates, availability.Conclusion.ToDisplayString()),
                        Resources.SuiteCore_DownloadFailedCaption,
                        SeverityLevel.Warning);
            }

            var availableItems = availability.Conclusion ==
                    AvailabilityResult.AvailabilityConclusion.Success ?
                            availability.AvailableItems : new List<Cloud.Interfaces.UpdateInfo>();

            (var toolsToInstall, var devicesToInstall) = await _productInstallationHelper.ProcessInstallItems(itemsToInstall,
                    availableItems, CancellationToken.None);
            // The user is asked only when something is to be installed; the message lists tool
            // names, then device display strings.
            if (toolsToInstall.Any() || devicesToInstall.Any())
            {
                var sb = new StringBuilder();

                foreach (var tool in toolsToInstall)
                {
                    sb.AppendLine(tool.Name);
                }

                foreach (var device in devicesToInstall)
                {
                    sb.AppendLine(device.ToDisplayString());
                }

                var toolsInstallResult = await MessageHandler.ShowMessageAsync(
                        string.Format(Resources.SuiteCore_ToolsForImportNotInstalledMessage, sb),
                        Resources.SuiteCore_ScanImport,
                        SeverityLevel.Info,
                        new[] { new MessageOption(MessageOption.Yes.Label, MessageOption.Yes.Id, true, false), MessageOption.No },
                        null);

                if (toolsInstallResult == MessageOption.No)
                {
                    return default;
                }
            }

            // Also runs when both lists are empty, in which case no question was asked.
            var wf = new InstallProductsWorkflow(devicesToInstall, toolsToInstall,
                    _productInstallationHelper, SystemInstances.CatalogManager, null, true);

            var result = await wf.ExecuteAsync(CancellationToken.None);

            if (!result && wf.IsPackageCreating)
            {
                return false;
            }

            return result;
        }
    }
}
