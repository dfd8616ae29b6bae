/*
 * Manages a CPX-AP component's graph: it queries the components and engineering components on a
 * bus network, edits the root's engineering component list, adds catalog components, and turns
 * graph connect and disconnect callbacks into network-level events. Initialize subscribes the two
 * graph handlers and DisposeManaged unsubscribes them. Each handler computes the network reachable
 * from the root, which is the component data service's own component, and reacts only when the
 * connection touches that network. Events are raised through one SynchronizedTaskRunner, not
 * inline in the graph callback. Joining two AP networks that each hold an AP master removes the
 * connection again and shows a dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.Data.ComponentData
{
    /// <summary>
    /// Only the component data service comes through the constructor; the product data, catalog and
    /// dialog services arrive through the INeed interfaces' settable properties and must be set
    /// before the members that use them run.
    /// </summary>
    public class ComponentManager : DisposableBase, IComponentManager, INeedEngineeringProductDataProvider, INeedHostCatalogService, INeedHostDialogService
    {
        public ILazyRequest<IEngineeringProductDataProvider> EngineeringProductDataProvider { get; set; }

        public ILazyRequest<ICatalogService> HostCatalogService { get; set; }

        /// <summary>
        /// A factory, invoked on each use; a null result is tolerated in OnComponentConnected.
        /// </summary>
        public Func<IToolHostDialogService> HostDialogService { get; set; }

        public event EventHandler<ComponentConnectedToNetworkArgs> ComponentConnectedToNetwork;
        public event EventHandler<ComponentDisconnectedFromNetworkArgs> ComponentDisconnectedFromNetwork;

        /// <summary>
        /// Shared by both network events, so their handlers run through the same runner rather than
        /// in the graph callback.
        /// </summary>
        private readonly SynchronizedTaskRunner _componentGraphSynchronizedTaskRunner = new SynchronizedTaskRunner(defaultContinuationOptions: TaskContinuationOptions.DenyChildAttach | TaskContinuationOptions.PreferFairness);
        private readonly ILazyRequest<IComponentDataService> _componentDataService;
        /// <summary>
        /// Set once by Initialize and never reset, so handlers are added at most once.
        /// </summary>
        private bool _isInitialized;

        #region ctor

        public ComponentManager(ILazyRequest<IComponentDataService> componentDataService)
        {
            _componentDataService = componentDataService ?? throw new ArgumentNullException(nameof(componentDataService));
        }

        #endregion

        #region INeedMessenger

        /// <summary>
        /// Optional; it is only used, null-conditionally, for logging.
        /// </summary>
        public IMessenger Messenger { get; set; }
        
        #endregion

        #region IComponentManager

        /// <summary>
        /// Resolves the lazy request on every access.
        /// </summary>
        public IComponentDataService ComponentDataService => _componentDataService.Value;

        /// <summary>
        /// Finds the start component by id and takes its first connector of the bus type. From
        /// there it goes to the network's root connector and returns every component reachable from
        /// that root. An unknown id throws. A start component with no such connector, or one that
        /// is not IConnector2, gives an empty sequence.
        /// </summary>
        public IEnumerable<IComponent> GetNetworkComponents(Guid startComponentId, Guid busConnectionTypeId, Boolean includeStartComponent)
        {
            var componentGraph = (IComponentGraph2)_componentDataService.Value.ComponentGraph;

            var startComponent = componentGraph.Components.FirstOrDefault(x => x.Id == startComponentId);
            if (startComponent is null)
            {
                throw new Exception($"Failed to retrieve IComponent for id: {startComponentId}");
            }

            if (!(startComponent.GetConnectors(connectionType: busConnectionTypeId).FirstOrDefault() is IConnector2 startConnector))
            {
                return Enumerable.Empty<IComponent>();
            }

            var networkRootConnector = (IConnector2)componentGraph.GetNetworkRootConnector(startConnector.EndpointRef);
            var networkComponents = componentGraph.GetNetworkComponents(networkRootConnector.EndpointRef);

            // The exclusion filter is deferred, so it runs each time the result is enumerated.
            return includeStartComponent ? networkComponents : networkComponents.Where(x => x.Id != startComponentId);
        }

        /// <summary>
        /// Works like GetNetworkComponents but returns engineering components. Note that
        /// includeRootComponent = false drops the item whose id equals startEngineeringComponentId,
        /// not startComponentId.
        /// </summary>
        public IEnumerable<IEngineeringComponent> GetNetworkEngineeringComponents(Guid startComponentId, Guid startEngineeringComponentId, Guid busConnectionTypeId, Boolean includeRootComponent)
        {
            var componentGraph = (IComponentGraph2)_componentDataService.Value.ComponentGraph;

            var startComponent = componentGraph.Components.FirstOrDefault(x => x.Id == startComponentId);
            if (startComponent is null)
            {
                throw new Exception($"Failed to retrieve IComponent for id: {startComponentId}");
            }

            if (!(startComponent.GetConnectors(connectionType: busConnectionTypeId).FirstOrDefault() is IConnector2 startConnector))
            {
                return Enumerable.Empty<IEngineeringComponent>();
            }

            var networkRootConnector = (IConnector2)componentGraph.GetNetworkRootConnector(startConnector.EndpointRef);
            var networkComponents = componentGraph.GetNetworkEngineeringComponents(networkRootConnector.EndpointRef);

            return includeRootComponent ? networkComponents : networkComponents.Where(x => x.Id != startEngineeringComponentId);
        }

        /// <summary>
        /// Looks up engineering product data by order code and converts it. A null index appends it
        /// to the root's engineering components; a value inserts it at that position.
        /// </summary>
        public IEngineeringComponent AddEngineeringComponent(String orderCode, Int32? index = null)
        {
            EngineeringComponentData engineeringComponentData = EngineeringProductDataProvider.Value.GetEngineeringProductData(orderCode).ToEngineeringComponentData();
            return index is null
                    ? ComponentDataService.Component.EngineeringComponents.Add(engineeringComponentData)
                    : ComponentDataService.Component.EngineeringComponents.Insert(index.Value, engineeringComponentData);
        }

        /// <summary>
        /// Resolves the catalog item first, then adds the component through IComponentDataService2
        /// with the optional name and init action.
        /// </summary>
        public async Task<IComponent> AddComponentAsync(String partNumber, String orderCode, String name = null, Action<IComponent> initAction = null)
        {
            var commandProcessor = (IComponentDataService2)ComponentDataService;
            var catalogItem = await GetCatalogItemAsync(partNumber, orderCode);
            return await commandProcessor.AddComponentAsync(catalogItem.CatalogItemData, name, initAction);
        }
        
        /// <summary>
        /// The order code only decides when the part number yields more than one item. In that case
        /// the result is the first item whose OrderCode equals orderCode exactly, or null if none
        /// does, with no fallback to the first item. Otherwise, for example with two items and a
        /// blank order code, the first item is returned, or null for no items.
        /// </summary>
        private async Task<HostCatalogItem> GetCatalogItemAsync(String partNumber, String orderCode)
        {
            HostCatalogItems catalogItems = new HostCatalogItems(await HostCatalogService.Value.GetCatalogItemsAsync(partNumber));

            if (catalogItems.CatalogItems.Count > 1 && !String.IsNullOrWhiteSpace(orderCode))
            {
                return catalogItems.CatalogItems.FirstOrDefault(x => Object.Equals(x.CatalogItem.OrderCode, orderCode));
            }
            return catalogItems.CatalogItems.FirstOrDefault();
        }

        /// <summary>
        /// Returns what the collection's Remove reports.
        /// </summary>
        public Boolean RemoveEngineeringComponent(Guid engineeringComponentId)
        {
            return ComponentDataService.Component.EngineeringComponents.Remove(engineeringComponentId);
        }

        public Boolean MoveEngineeringComponent(Int32 oldIndex, Int32 newIndex)
        {
            return ComponentDataService.Component.EngineeringComponents.Move(oldIndex, newIndex);
        }

        #endregion

        #region IManager
        
        /// <summary>
        /// Repeated calls return early, so each handler is subscribed once.
        /// </summary>
        public void Initialize()
        {
            if (_isInitialized)
            {
                return;
            }

            _componentDataService.Value.ComponentGraph.Connected.AddHandler(OnComponentConnected);
            _componentDataService.Value.ComponentGraph.Disconnected.AddHandler(OnComponentDisconnected);

            _isInitialized = true;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Computes the root's network for the removed connection's bus type. If neither end lies
        /// on it, no event is raised. The end not found on it becomes the disconnected side. When
        /// the source is found, the target side is taken, even if both ends are found. That side's
        /// network is snapshotted with each component's engineering components.
        /// </summary>
        private void OnComponentDisconnected(object sender, IConnection connection)
        {
            Guid busConnectionTypeId = connection.SourceConnector.ConnectionType;
            Guid rootId = _componentDataService.Value.Component.Id;

            var previousConnectedComponents = GetNetworkComponents(rootId, busConnectionTypeId, true).ToList();
            var previousConnectedComponentsIds = previousConnectedComponents.Select(x => x.Id).ToList();

            // if none of the connected components is connected directly to the master, we don't need to do anything, as before it also wasn't connected
            Boolean isSourceComponentConnectedToMaster = previousConnectedComponentsIds.Contains(connection.SourceComponent.Id);
            Boolean isTargetComponentConnectedToMaster = previousConnectedComponentsIds.Contains(connection.TargetComponent.Id);
            if (!(isSourceComponentConnectedToMaster || isTargetComponentConnectedToMaster))
            {
                return;
            }


            // Create maps with existing components and their engineering components (before and after connection removal)

            // With connection
            var currentNetworkComponentsMap = previousConnectedComponents.ToDictionary(x => x, x => (IReadOnlyList<IEngineeringComponent>)x.EngineeringComponents.Items.ToList());

            // Without connection
            Dictionary<IComponent, IReadOnlyList<IEngineeringComponent>> disconnectedComponentsMap = null;
            IComponent disconnectedComponent;
            if (!isSourceComponentConnectedToMaster)
            {
                if (connection.SourceConnector is IConnector2 connector)
                {
                    var disconnectedComponents = ((IComponentGraph2)_componentDataService.Value.ComponentGraph).GetNetworkComponents(connector.EndpointRef).ToList();
                    disconnectedComponentsMap = disconnectedComponents.ToDictionary(x => x, x => (IReadOnlyList<IEngineeringComponent>)x.EngineeringComponents.Items.ToList());
                }

                disconnectedComponent = connection.SourceComponent;
            }
            else
            {
                if (connection.TargetConnector is IConnector2 connector)
                {
                    var disconnectedComponents = ((IComponentGraph2)_componentDataService.Value.ComponentGraph).GetNetworkComponents(connector.EndpointRef).ToList();
                    disconnectedComponentsMap = disconnectedComponents.ToDictionary(x => x, x => (IReadOnlyList<IEngineeringComponent>)x.EngineeringComponents.Items.ToList());
                }

                disconnectedComponent = connection.TargetComponent;
            }

            // The lambda captures the snapshots built above, so handlers see the state from the
            // time of the callback.
            _componentGraphSynchronizedTaskRunner.Run(() =>
                                                      {
                                                          var args = new ComponentDisconnectedFromNetworkArgs(connection, currentNetworkComponentsMap, disconnectedComponent, disconnectedComponentsMap);
                                                          ComponentDisconnectedFromNetwork?.Invoke(this, args);
                                                      });
        }

        /// <summary>
        /// Computes the root's network for the new connection's bus type and ignores connections
        /// with neither end on it. The components reachable from the target connector are taken as
        /// newly connected, whichever end touched the root network. A target connector that is not
        /// IConnector2 ends the handler without an event.
        /// </summary>
        private void OnComponentConnected(object sender, IConnection connection)
        {
            Guid busConnectionTypeId = connection.SourceConnector.ConnectionType;
            Guid rootId = _componentDataService.Value.Component.Id;

            var currentNetworkComponents = GetNetworkComponents(rootId, busConnectionTypeId, true).ToList();
            var currentNetworkComponentsIds = currentNetworkComponents.Select(x => x.Id).ToList();

            // if none of the connected components are connected directly to the master, we don't need to do anything, as before it also wasn't connected
            if (!(currentNetworkComponentsIds.Contains(connection.SourceComponent.Id)
                || currentNetworkComponentsIds.Contains(connection.TargetComponent.Id)))
            {
                return;
            }

            // detection of newly connected components
            IConnector2 connector2 = connection.TargetConnector as IConnector2;
            if (connector2 is null)
            {
                return;
            }

            List<IComponent> newlyConnectedNetworkComponents = ((IComponentGraph2)_componentDataService.Value.ComponentGraph).GetNetworkComponents(connector2.EndpointRef).ToList();

            // Both connectors must be of the AP type. The AP master engineering components are
            // counted across the whole root network, so a count above one means two AP systems
            // were joined.
            if (IsApConnection(connection))
            {
                // check if two AP networks have been wrongly connected
                Int32 amountOfDevicesWithEsMaster = currentNetworkComponents.SelectMany(x => x.EngineeringComponents.Items).Count(y => y.IsApMasterComponent());
                if (amountOfDevicesWithEsMaster > 1)
                {
                    Messenger?.Logger?.Info("Connected two AP systems, each containing an AP master device -> deleting connection...");
                    var commandProcessor = (IComponentDataService2)ComponentDataService;

                    // Prefers the source if it is initialized, then the target, else Guid.Empty.
                    // Only when this id equals the root id is the connection removed. In every
                    // other case the method returns without removing it and without raising an
                    // event.
                    Guid initializedComponentId = Guid.Empty;
                    if (connection.SourceComponent.IsInitialized())
                    {
                        initializedComponentId = connection.SourceComponent.Id;
                    }
                    else if (connection.TargetComponent.IsInitialized())
                    {
                        initializedComponentId = connection.TargetComponent.Id;
                    }

                    if (!Object.Equals(initializedComponentId, rootId))
                    {
                        return;
                    }

                    // Removes the connection only if the graph still holds it and removal is
                    // allowed. Neither the removal nor the dialog is awaited, so the dialog is
                    // requested without waiting for removal to finish.
                    if (commandProcessor.ComponentGraph.ContainsConnection(connection.Id) && commandProcessor.CanRemoveConnection(connection.Id) == ConnectionResult.Ok)
                    {
                        commandProcessor.RemoveConnectionAsync(connection.Id);
                        var hostDialogService = HostDialogService.Invoke();
                        hostDialogService?.ShowMessageDialogAsync(LocalizedTexts.CPX_AP_TopologyEditor_ConnectionNotPossible_DialogText, LocalizedTexts.CPX_AP_TopologyEditor_ConnectionNotPossible_DialogTitle);
                    }

                    // With two masters the connected event is never raised, whether or not the
                    // connection was removed.
                    return;
                }
            }

            // Handlers receive the connection, the newly connected components and the root network
            // as computed above.
            _componentGraphSynchronizedTaskRunner.Run(() =>
                                                      {
                                                          var args = new ComponentConnectedToNetworkArgs(connection, newlyConnectedNetworkComponents, currentNetworkComponents);
                                                          ComponentConnectedToNetwork?.Invoke(this, args);
                                                      });
        }

        /// <summary>
        /// Both ends must carry the AP connection type; a mixed connection is not treated as AP.
        /// </summary>
        private static Boolean IsApConnection(IConnection connection)
        {
            return connection.SourceConnector.ConnectionType == ConnectionTypes.ApConnectionTypeId
                    && connection.TargetConnector.ConnectionType == ConnectionTypes.ApConnectionTypeId;
        }

        #endregion

        #region Disposable

        /// <summary>
        /// Disposes the base first and then unsubscribes the handlers that Initialize added;
        /// _isInitialized is left unchanged.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            _componentDataService.Value.ComponentGraph.Connected.RemoveHandler(OnComponentConnected);
            _componentDataService.Value.ComponentGraph.Disconnected.RemoveHandler(OnComponentDisconnected);
        }

        #endregion
    }

}
