/*
 * Turns EtherCAT slave devices from the CODESYS device repository into suite catalog items.
 * RefreshAsync runs through a shared task runner and lists repository devices newest first. It
 * keeps those that have a parent EtherCAT connector and no existing product in the generic device
 * plugin catalog, and builds one item for each by cloning a template item that is found lazily in
 * that plugin's catalog. The set of device ids is kept between refreshes, so the catalog manager
 * is refreshed only when that set changes. A refresh that finds CODESYS subscribes to repository
 * install, update and uninstall events, each of which starts another refresh;
 * DetachFromCodesysAsync removes those handlers.
 */
using System;
using Zallevia.Common;
using Zallevia.Common.Contract;
using Zallevia.Common.Utilities;
using Zallevia.ComponentData.Contract;
using Zallevia.CoDeSys.Contract;
using Zallevia.ParameterObserver.Contract;
using Zallevia.Tool.ToolToToolContractAgreements.EtherCat;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.Data;
using CatalogPath = Zallevia.ToolSuite.Core.Data.CatalogPath;

namespace Zallevia.ToolSuite.Core.Managers.Catalog
{
    /// <summary>
    /// Provides EtherCAT slave catalog items from the CODESYS inbuilt device repository ("CODESYS Store")
    /// </summary>
    public class CoDeSysCatalogItemProvider : CatalogItemProvider
    {
        private readonly SystemInstancesBase _systemInstances;
        private readonly ICodesysManager _codesysManager;
        private readonly Log _log = new Log(typeof(CoDeSysCatalogItemProvider));
        private readonly SynchronizedTaskRunner _taskRunner = new SynchronizedTaskRunner();
        private CatalogData2 _genericCodesysDevicecatalog;
        private CatalogItemData2 _ethercatSlaveItem;
        /// <summary>
        /// Device ids from the last refresh that changed the item list, compared with each new scan
        /// to decide whether the catalog manager needs refreshing; it also holds ids that were
        /// skipped because a matching product already existed.
        /// </summary>
        private HashSet<string> _currentIds = new HashSet<string>();
        /// <summary>
        /// Guards against registering the repository handlers twice, since
        /// AttachDeviceRepositoryChangeEvents is called on every refresh that finds CODESYS.
        /// </summary>
        private bool _deviceRepositoryEventsAttached;

        public CoDeSysCatalogItemProvider(SystemInstancesBase systemInstances)
        {
            _systemInstances = systemInstances;
            _codesysManager = systemInstances.CodesysManager;
        }

        /// <summary>
        /// Returns the generic device plugin's tool token; when it is null, LoadEtherCatSlaveItem
        /// returns without finding a template.
        /// </summary>
        private IToolToken GetToken()
        {
            return _systemInstances.ToolManager.GetToolToken(ToolSuiteConstants.ToolGuid.GenericDevicePlugin);
        }

        /// <summary>
        /// Searches the generic plugin's catalog for an item whose first engineering component has
        /// a GenericCodesysDeviceType parameter equal to GenericCodesysEtherCatSlave, and stores it
        /// as the template. Every catalog item must have at least one engineering component, or
        /// indexing [0] throws.
        /// </summary>
        private void LoadEtherCatSlaveItem()
        {
            //GenericCodesysDevice.plugin will always be the token
            var genericCodesysDevicecatalog = GetToken();
            if (genericCodesysDevicecatalog == null)
                return;
            _genericCodesysDevicecatalog = _systemInstances.CatalogManager.GetDeviceToolCatalog(genericCodesysDevicecatalog, true);
            if (_genericCodesysDevicecatalog != null
                && _genericCodesysDevicecatalog.CatalogItems != null
                )
            {
                foreach (var item in _genericCodesysDevicecatalog.CatalogItems)
                {
                    foreach (var parameter in item.EngineeringComponents[0].ParameterSet)
                    {
                        if (parameter.Name == "GenericCodesysDeviceType")
                        {
                            if (parameter.GetValue<string>() == "GenericCodesysEtherCatSlave")
                            {
                                EthercatSlaveItem = item;
                                // The break leaves only the parameter loop while the outer loop
                                // keeps going, so when several items match, the last one is kept.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Template item for generated slaves. The getter loads it on first use and retries the
        /// load on every read while it is still null; the setter skips the search.
        /// </summary>
        public CatalogItemData2 EthercatSlaveItem
        {
            get
            {
                if (_ethercatSlaveItem == null)
                    LoadEtherCatSlaveItem();
                return _ethercatSlaveItem;
            }
            set { _ethercatSlaveItem = value; }
        }

        /// <summary>
        /// Subscribes one handler to the three repository events of the generic CODESYS instance.
        /// It does nothing when already attached, and when the events interface is unavailable it
        /// leaves the flag false so a later refresh tries again.
        /// </summary>
        private void AttachDeviceRepositoryChangeEvents()
        {
            if (_deviceRepositoryEventsAttached)
                return;
            var genericCoDeSys = _codesysManager.GetGenericCoDeSys();
            var events = genericCoDeSys?.GetInstance<ICdsDeviceRepositoryEvents>();
            if (events == null)
                return;
            events.DescriptionInstalled.AddHandler(DeviceRepoChangedEventHandler);
            events.DescriptionUpdated.AddHandler(DeviceRepoChangedEventHandler);
            events.DescriptionUninstalled.AddHandler(DeviceRepoChangedEventHandler);
            _deviceRepositoryEventsAttached = true;
        }

        private void DetachDeviceRepositoryChangeEvents()
        {
            if (!_deviceRepositoryEventsAttached)
                return;
            var genericCoDeSys = _codesysManager.GetGenericCoDeSys();
            var events = genericCoDeSys?.GetInstance<ICdsDeviceRepositoryEvents>();
            // If the events instance is gone, the flag is cleared so a later attach runs again.
            if (events == null)
            {
                _deviceRepositoryEventsAttached = false;
                return;
            }
            events.DescriptionInstalled.RemoveHandler(DeviceRepoChangedEventHandler);
            events.DescriptionUpdated.RemoveHandler(DeviceRepoChangedEventHandler);
            events.DescriptionUninstalled.RemoveHandler(DeviceRepoChangedEventHandler);
            _deviceRepositoryEventsAttached = false;
        }

        /// <summary>
        /// Any install, update or uninstall starts a full refresh; the returned task is not
        /// awaited, and RefreshAsync logs its own errors.
        /// </summary>
        private void DeviceRepoChangedEventHandler(object sender, ICdsDeviceRepositoryEventArgs e)
        {
            RefreshAsync();
        }

        /// <summary>
        /// Runs the detach on the same _taskRunner instance that RefreshAsync uses; the exception
        /// predicate passed to SafeInvokeAsync returns true for every exception.
        /// </summary>
        public Task DetachFromCodesysAsync()
        {
            return RemotingHelper.SafeInvokeAsync(() =>
            {
                return _taskRunner.Run(DetachDeviceRepositoryChangeEvents);
            }, ex => true);
        }

        /// <summary>
        /// Rebuilds CatalogItems from the CODESYS repository inside _taskRunner. Any exception is
        /// logged and swallowed, so the returned task does not fault.
        /// </summary>
        public async Task RefreshAsync()
        {
            try
            {
                await _taskRunner.Run(async () =>
                {

                    var codesys = _codesysManager.GetCoDeSys();
                    // With no CODESYS instance or no template item the provider offers nothing,
                    // and the catalog manager is refreshed only if items were offered before.
                    if (codesys == null || EthercatSlaveItem == null)
                    {
                        CatalogItems = null;
                        if (_currentIds.Count == 0)
                            return;
                        _currentIds = new HashSet<string>();
                        await _systemInstances.CatalogManager.RefreshCatalogAsync(true);
                        return;
                    }
                    _log.Info(() => "CODESYS: Refreshing catalog");
                    // Calling this on every refresh is harmless because the attached flag makes
                    // repeat calls return early.
                    AttachDeviceRepositoryChangeEvents();
                    //Reverse order to get the higher versions first in case of multiple versions of the same device
                    var devices = codesys.DeviceRepository.GetAllDevices(true, 65).Reverse().ToArray();
                    var catalogManager = _systemInstances.CatalogManager;
                    var catalogItems = new List<SuiteCatalogItem>();
                    var currentIds = new HashSet<string>();
                    var usedNames = new HashSet<string>();
                    _log.Info(() => "CODESYS: Refreshing catalog - processing devices");
                    foreach (var device in devices)
                    {
                        // Only ICdsDeviceDescription2 devices offer the connector query and the
                        // hidden flag, so other descriptions are skipped.
                        var device2 = device as ICdsDeviceDescription2;
                        if (device2 == null)
                            continue;
                        // Keeps only devices that have a connector with role Parent matching the
                        // Common.Ethercat pattern.
                        if (!device2.HasConnector("^Common.Ethercat$", CdsConnectorRole.Parent))
                            continue;
                        var deviceIdentification = device.DeviceIdentification;
                        // Every id is deduplicated by its full text and recorded in the id set.
                        // Devices come newest first, so a repeated id keeps the first, highest
                        // version seen.
                        if (currentIds.Contains(deviceIdentification.Id))
                        {
                            continue;
                        }
                        // The id is recorded before the product check below, so devices skipped
                        // there still count in the change comparison.
                        currentIds.Add(deviceIdentification.Id);

                        // A device that already has a product in the generic plugin catalog gets
                        // no generated item, so it is not listed twice.
                        var catalogProductDatas = catalogManager.GetMatchingProducts(deviceIdentification,
                            ToolSuiteConstants.ToolGuid.GenericDevicePlugin);
                        if (catalogProductDatas != null && catalogProductDatas.Any())
                        {
                            continue;
                        }

                        var deviceInfo = device.DeviceInfo;

                        // Names must be unique within one refresh: three devices called Drive
                        // become Drive, Drive(1) and Drive(2). A null name starts as empty text,
                        // and its repeats become (1), (2) because Format prints null as nothing.
                        var name = deviceInfo.Name ?? "";
                        var i = 0;
                        while (usedNames.Contains(name))
                            name = string.Format("{0}({1})", deviceInfo.Name, ++i);
                        usedNames.Add(name);
                        var item = GetNewEthercatSlaveItem(name, deviceInfo, deviceIdentification, device2.HideInCatalogue);
                        catalogItems.Add(item);
                    }
                    // Ids are compared element by element in enumeration order. When they match,
                    // CatalogItems and the catalog manager are left as they were, even if names or
                    // other device data changed.
                    if (_currentIds.SequenceEqual(currentIds))
                    {
                        return;
                    }
                    // _currentIds is replaced only when the scan differs, so the next refresh
                    // compares against this scan.
                    _currentIds = currentIds;
                    CatalogItems = catalogItems;
                    _log.Info(() => "CODESYS: Refreshing catalog - catalog manager");
                    await _systemInstances.CatalogManager.RefreshCatalogAsync(true);
                    _log.Info(() => "CODESYS: Refreshing catalog completed");
                });
            }
            catch (Exception e)
            {
                _log.Error(e);
            }
        }


        /// <summary>
        /// Clones the template EthercatSlaveItem into a new item for one device. The order code is
        /// the unique name, part number and vendor come from DeviceInfo, and the icon and parameter
        /// set come from the template's first engineering component. The device identification
        /// carries the type as an integer string plus the id and version.
        /// </summary>
        private SuiteCatalogItem GetNewEthercatSlaveItem(string name, DeviceInfo deviceInfo,
            DeviceIdentification deviceIdentification, bool isHiddenItem = false)
        {
            CatalogItemData2 newCatalogItem = new CatalogItemData2
            {
                ToolGuid = ToolSuiteConstants.ToolGuid.GenericDevicePlugin,
                DeviceTypes = new[] { (LocalizedIdentifier) "EtherCAT Slave" },
                Subcategories = new[] { (LocalizedIdentifier) "CODESYS" },
                MainEngineeringComponent = new EngineeringComponentData
                {
                    ParameterSet = new ParameterSetData(EthercatSlaveItem.EngineeringComponents[0].ParameterSet),
                    Product = new EngineeringProductData
                    {
                        OrderCode = name,
                        PartNumber = deviceInfo.OrderNumber,
                        Vendor = deviceInfo.Vendor,
                        IconMarkup = EthercatSlaveItem.EngineeringComponents[0].Product.IconMarkup,
                        Connectors = new List<ConnectorData>()
                    },
                },
                #pragma warning disable 618
                DeviceIdentification = new Zallevia.ComponentData.Contract.Device.DeviceIdentification((int)deviceIdentification.Type + "", deviceIdentification.Id, deviceIdentification.Version),
            };
            var newItem = new CodesysCatalogItem(newCatalogItem, deviceInfo);
            newItem.Description = deviceInfo.Description;
            newItem.IsLocal = true;
            // The catalog path has a single level, the unique name.
            newItem.CatalogPath = new CatalogPath(new[] {(LocalizedIdentifier) name});
            newItem.IsHidden = isHiddenItem;

            // Maps each template connector to its new copy so the connections below are rewired to
            // the new connectors instead of pointing at the template's.
            var connectorMapping = new Dictionary<ConnectorData, ConnectorData>();
            foreach (var connectorData in EthercatSlaveItem.EngineeringComponents[0].Product.Connectors)
            {
                var newConnector = new ConnectorData(connectorData.Name.Value, connectorData.Role, connectorData.ConnectionType)
                {
                    Constraints = connectorData.Constraints,
                    Actions = connectorData.Actions
                };
                // Only the Master connector gets the identification parameter, written as type, id
                // and version joined by semicolons.
                if (connectorData.Role == ConnectorRole.Master)
                {
                    // store deviceIdentification in parameter set of Master connector because other plugins (f.e. GenericCodesysCamera.plugin) need to access and store it
                    newConnector.ParameterSet = new ParameterSetData(connectorData.ParameterSet)
                    {
                        ParameterDataFactory.Create(EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveDeviceIdentificationParameter, string.Join(";", deviceIdentification.Type, deviceIdentification.Id, deviceIdentification.Version))
                    };
                }
                newItem.MainEngineeringComponent.Product.Connectors.Add(newConnector);
                // Add throws if the template lists the same connector object twice.
                connectorMapping.Add(connectorData, newConnector);
            }

            newItem.MainEngineeringComponent.Product.Connections = new List<ConnectionData>();
            // Every connection's source and target must be among the template's connectors, or the
            // dictionary lookup throws KeyNotFoundException.
            foreach (var connectionData in EthercatSlaveItem.EngineeringComponents[0].Product.Connections)
            {
                var newConnection = new ConnectionData
                {
                    Id = connectionData.Id,
                    Attributes = connectionData.Attributes,
                    OrderId = connectionData.OrderId,
                    ParameterSet = connectionData.ParameterSet,
                    PersistToolTip = connectionData.PersistToolTip,
                    SourceConnector = connectorMapping[connectionData.SourceConnector],
                    StorageType = connectionData.StorageType,
                    StorageVersion = connectionData.StorageVersion,
                    TargetConnector = connectorMapping[connectionData.TargetConnector],
                    ToolTip = connectionData.ToolTip
                };
                newItem.MainEngineeringComponent.Product.Connections.Add(newConnection);
            }

            // IMPORTANT: Connectors and connections must be stored in the main engineering component, otherwise they won't show up in editor
            newItem.MainEngineeringComponent.Connectors = new List<ConnectorData>();
            newItem.MainEngineeringComponent.Connections = new List<ConnectionData>();
            // The main component's lists receive the same connector and connection objects as the
            // product's lists, not further copies.
            foreach (var connectorData in newItem.MainEngineeringComponent.Product.Connectors)
            {
                newItem.MainEngineeringComponent.Connectors.Add(connectorData);
            }
            foreach (var connectionData in newItem.MainEngineeringComponent.Product.Connections)
            {
                newItem.MainEngineeringComponent.Connections.Add(connectionData);
            }

            // Yes, this is a bit of a hack, we're basically replacing the order code of the original slave device item with our name,
            // and filling it with EthercatConnectors derived from it
            newItem.GetData().EngineeringComponents = new List<EngineeringComponentData> { newItem.MainEngineeringComponent };

            return newItem;
        }
    }
}
