/*
 * Keeps the components and connections of whichever project is current and manages the tool
 * instance attached to each component. SetCurrentProject wires the project's add, remove,
 * connection and clear events to handlers here. Those handlers log, re-raise the events from this
 * manager and, for connections, push network notifications down the affected connectors. Catalog
 * lookups, device import and clipboard paste build SuiteComponent objects and add them to the
 * project. CreateComponentToolAsync then resolves a tool token and creates, initializes, starts
 * and links the tool, and DestroyComponentToolAsync undoes that. The Can* methods validate edits
 * and return result codes, while data-model changes caused by connector removal or paste run on
 * the shared SynchronizedTaskRunner.
 */
namespace Zallevia.ToolSuite.Core.Managers.Component
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using Zallevia.Common.Contract;
    using Zallevia.Tool.Contract;
    using Zallevia.Tool.ToolToToolContractAgreements;
    using Zallevia.ToolManagement;
    using Zallevia.ToolSuite.Core.Clipboard;
    using Zallevia.ToolSuite.Core.Data;
    using Zallevia.ToolSuite.Core.Exceptions;
    using Zallevia.ToolSuite.Core.Managers.Catalog;
    using Zallevia.ToolSuite.Core.Managers.Connection;
    using Zallevia.ToolSuite.Core.Managers.Configuration;
    using Zallevia.ToolSuite.Core.Managers.Settings;
    using Zallevia.ToolSuite.Core.Managers.Web;
    using Zallevia.ToolSuite.Core.Properties;
    using Zallevia.ToolSuite.Core.Workflows;
    using Zallevia.ToolSuite.SDK;
    using Zallevia.ToolSuite.SDK.Data;
    using Zallevia.ToolSuite.SDK.Services.DataModel;
    using Zallevia.ToolSuite.SDK.Threading;
    using Zallevia.ComponentData;
    using Zallevia.ComponentData.Contract;
    using Zallevia.ComponentData.Contract.Device;
    using Zallevia.ComponentData.Properties;
    using Zallevia.Connection.Contract.Device;
    using Zallevia.Connection.Contract.DeviceConnection;
    using Zallevia.DeviceServices.Model;
    using Zallevia.Plugin.Contract.Metadata;
    using Zallevia.ToolSuite.Core.ProjectManagement;
    using Zallevia.ToolSuite.Graph;
    using Zallevia.ToolSuite.Manifest;
    using Zallevia.ToolSuite.SDK.Failable;
    using Component = Zallevia.ComponentData.Component;
    using ToolSuiteProject = Zallevia.ToolSuite.Core.ProjectManagement.ToolSuiteProject;
    using Connector = Zallevia.ComponentData.Connector;

    /// <summary>
    /// Most members need a current project. Components, Connections, ComponentGraph and
    /// GetComponent tolerate a null project, while Clear, the AddComponent overloads, the Can*
    /// checks and the removal methods use it directly.
    /// </summary>
    public class ComponentManager : IComponentManager
    {
        /// <summary>
        /// Runs data-model work one piece at a time. Connector-triggered connection removal and
        /// clipboard paste run through it, and it is passed to each ComponentDataService and to
        /// UpdateDatamodelWorkflow so all of them share one runner.
        /// </summary>
        private readonly SynchronizedTaskRunner _dataModelRunner;

        /// <summary>
        /// Returned by Components and Connections when no project is set, so callers can enumerate
        /// without null checks.
        /// </summary>
        private static readonly SuiteComponent[] DefaultComponents = Array.Empty<SuiteComponent>();

        private static readonly SuiteConnection[] DefaultConnections = Array.Empty<SuiteConnection>();


        private ToolSuiteProject _currentProject;
        private string _projectName;

        /// <summary>
        /// Holds one cached ComponentManagerEvents per UI context. GetEvents fills the synchronous
        /// dictionary and GetAsyncEvents the asynchronous one, so repeated calls for the same
        /// context return the same wrapper.
        /// </summary>
        private readonly Dictionary<UIContext, ComponentManagerEvents> _dispatchedEvents;
        private readonly Dictionary<UIContext, ComponentManagerEvents> _dispatchedAsyncEvents;

        private static readonly Log _logger = new Log(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly ICatalogManager _catalogManager;
        private readonly ISettingsManager _settingsManager;
        private readonly AddressResolver _addressResolver;
        /// <summary>
        /// Serializes the lookup of an existing tool monitor together with the creation of a new
        /// tool instance in CreateComponentToolAsync. It is also taken when a tool that failed to
        /// initialize is destroyed.
        /// </summary>
        private readonly MutexSlim _mutex;
        /// <summary>
        /// Seconds passed to ConnectAsync when a device import has no import service and falls back
        /// to a connect and disconnect round trip.
        /// </summary>
        private const int ConnectionTimeoutInSeconds = 60;

        /// <summary>
        /// Read from the DefaultValue attributes on ConnectorData. Pasted connectors whose Enabled,
        /// Visible or ToolTip is not marked to persist are reset to these values.
        /// </summary>
        private static readonly bool ConnectorEnabledDefaultValue;
        private static readonly bool ConnectorVisibleDefaultValue;
        private static readonly LocalizedString ConnectorToolTipDefaultValue;

        /// <summary>
        /// Runs once before the type is first used, so the reflection over ConnectorData happens a
        /// single time rather than on every paste.
        /// </summary>
        static ComponentManager()
        {
            ConnectorEnabledDefaultValue = GetDefaultValue<bool>(typeof(ConnectorData), nameof(ConnectorData.Enabled));
            ConnectorVisibleDefaultValue = GetDefaultValue<bool>(typeof(ConnectorData), nameof(ConnectorData.Visible));
            ConnectorToolTipDefaultValue = GetDefaultValue<LocalizedString>(typeof(ConnectorData), nameof(ConnectorData.ToolTip));
        }

        /// <summary>
        /// Only stores collaborators and creates per-instance helpers; the AddressResolver receives
        /// this manager itself. No project is attached until SetCurrentProject is called, so
        /// Components and Connections are empty until then.
        /// </summary>
        public ComponentManager(
            IToolManager toolManager,
            IToolOptionManager toolOptionManager,
            SynchronizedTaskRunner dataModelRunner,
            ICatalogManager catalogManager,
            ISettingsManager settingsManager)
        {
            _dataModelRunner = dataModelRunner;
            this.ToolManager = toolManager;
            this.ToolOptionManager = toolOptionManager;
            _catalogManager = catalogManager;
            _settingsManager = settingsManager;
            _addressResolver = new AddressResolver(this, toolManager);
            _mutex = new MutexSlim();

            _dispatchedEvents = new Dictionary<UIContext, ComponentManagerEvents>();
            _dispatchedAsyncEvents = new Dictionary<UIContext, ComponentManagerEvents>();
        }

        /// <summary>
        /// Returns the value of the DefaultValueAttribute on a public property when that value is
        /// of type T. A missing property, a missing attribute or a value of another type all yield
        /// default(T), for example false for bool or null for LocalizedString.
        /// </summary>
        private static T GetDefaultValue<T>(Type type, string propertyName)
        {
            return ((System.ComponentModel.DefaultValueAttribute)type.GetProperty(propertyName)?.GetCustomAttributes(typeof(System.ComponentModel.DefaultValueAttribute), false).FirstOrDefault())?.Value is T v ? v : default;
        }

        /// <summary>
        /// Detaches every handler from the previous project before attaching them to the new one,
        /// so a project never holds two subscriptions from this manager. Passing the same project
        /// again removes and re-adds the handlers, which leaves one of each. Refreshed fires only
        /// when the reference changes, and a null project leaves the manager detached.
        /// </summary>
        public void SetCurrentProject(ToolSuiteProject project)
        {
            var previousProject = this._currentProject;

            if (this._currentProject != null)
            {
                this._currentProject.ComponentAdding -= this._currentProject_ComponentAdding;
                this._currentProject.ComponentAdded -= this._currentProject_ComponentAdded;
                this._currentProject.ComponentRemoving -= this._currentProject_ComponentRemoving;
                this._currentProject.ComponentRemoved -= this._currentProject_ComponentRemoved;
                this._currentProject.ConnectionAdded -= this.CurrentProject_ConnectionAdded;
                this._currentProject.ConnectionRemoved -= this.CurrentProject_ConnectionRemoved;
                this._currentProject.Clearing -= this._currentProject_Clearing;
                this._currentProject.Cleared -= this._currentProject_Cleared;
            }

            this._currentProject = project;

            if (this._currentProject != null)
            {
                this._currentProject.ComponentAdding += this._currentProject_ComponentAdding;
                this._currentProject.ComponentAdded += this._currentProject_ComponentAdded;
                this._currentProject.ComponentRemoving += this._currentProject_ComponentRemoving;
                this._currentProject.ComponentRemoved += this._currentProject_ComponentRemoved;
                this._currentProject.ConnectionAdded += this.CurrentProject_ConnectionAdded;
                this._currentProject.ConnectionRemoved += this.CurrentProject_ConnectionRemoved;
                this._currentProject.Clearing += this._currentProject_Clearing;
                this._currentProject.Cleared += this._currentProject_Cleared;
            }

            if (this._currentProject != previousProject)
            {
                Refreshed?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler Refreshed;

        public event EventHandler<(SuiteComponent, ITool)> ToolInitialized;

        /// <summary>
        /// Null when no project is set. CanConnect, CanRemoveConnection and CheckRenameAllowed use
        /// it without a null check.
        /// </summary>
        public ComponentGraph ComponentGraph => this._currentProject?.ComponentGraph;

        /// <inheritdoc/>
        public event EventHandler<ToolCreationProgressEventArgs> ToolCreationProgress;

        /// <summary>
        /// Each public event below keeps its subscribers in a WeakMulticastDelegate field, updated
        /// by reference through Combine and Remove. The project handlers raise these events with
        /// this manager as sender.
        /// </summary>
        private WeakMulticastDelegate _componentToolCreating;

        public event EventHandler<SuiteComponent> ComponentToolCreating
        {
            add => WeakMulticastDelegate.Combine(ref this._componentToolCreating, value);
            remove => WeakMulticastDelegate.Remove(ref this._componentToolCreating, value);
        }

        private WeakMulticastDelegate _componentToolCreated;

        public event EventHandler<SuiteComponent> ComponentToolCreated
        {
            add => WeakMulticastDelegate.Combine(ref this._componentToolCreated, value);
            remove => WeakMulticastDelegate.Remove(ref this._componentToolCreated, value);
        }

        private WeakMulticastDelegate _componentToolDestroying;

        public event EventHandler<SuiteComponent> ComponentToolDestroying
        {
            add => WeakMulticastDelegate.Combine(ref this._componentToolDestroying, value);
            remove => WeakMulticastDelegate.Remove(ref this._componentToolDestroying, value);
        }

        private WeakMulticastDelegate _componentToolDisposed;

        public event EventHandler<SuiteComponent> ComponentToolDisposed
        {
            add => WeakMulticastDelegate.Combine(ref this._componentToolDisposed, value);
            remove => WeakMulticastDelegate.Remove(ref this._componentToolDisposed, value);
        }

        private WeakMulticastDelegate _componentToolDestroyed;

        public event EventHandler<SuiteComponent> ComponentToolDestroyed
        {
            add => WeakMulticastDelegate.Combine(ref this._componentToolDestroyed, value);
            remove => WeakMulticastDelegate.Remove(ref this._componentToolDestroyed, value);
        }

        private WeakMulticastDelegate _componentAdding;

        public event EventHandler<SuiteComponent> ComponentAdding
        {
            add => WeakMulticastDelegate.Combine(ref this._componentAdding, value);
            remove => WeakMulticastDelegate.Remove(ref this._componentAdding, value);
        }

        private WeakMulticastDelegate _componentAdded;

        public event EventHandler<SuiteComponent> ComponentAdded
        {
            add => WeakMulticastDelegate.Combine(ref this._componentAdded, value);
            remove => WeakMulticastDelegate.Remove(ref this._componentAdded, value);
        }

        private WeakMulticastDelegate _componentRemoving;

        public event EventHandler<SuiteComponent> ComponentRemoving
        {
            add => WeakMulticastDelegate.Combine(ref this._componentRemoving, value);
            remove => WeakMulticastDelegate.Remove(ref this._componentRemoving, value);
        }

        private WeakMulticastDelegate _componentRemoved;

        public event EventHandler<SuiteComponent> ComponentRemoved
        {
            add => WeakMulticastDelegate.Combine(ref this._componentRemoved, value);
            remove => WeakMulticastDelegate.Remove(ref this._componentRemoved, value);
        }

        private WeakMulticastDelegate _connectionAdded;

        public event EventHandler<SuiteConnection> ConnectionAdded
        {
            add => WeakMulticastDelegate.Combine(ref this._connectionAdded, value);
            remove => WeakMulticastDelegate.Remove(ref this._connectionAdded, value);
        }

        private WeakMulticastDelegate _connectionRemoved;

        public event EventHandler<SuiteConnection> ConnectionRemoved
        {
            add => WeakMulticastDelegate.Combine(ref this._connectionRemoved, value);
            remove => WeakMulticastDelegate.Remove(ref this._connectionRemoved, value);
        }

        private WeakMulticastDelegate _clearing;

        public event EventHandler Clearing
        {
            add => WeakMulticastDelegate.Combine(ref this._clearing, value);
            remove => WeakMulticastDelegate.Remove(ref this._clearing, value);
        }

        private WeakMulticastDelegate _cleared;

        public event EventHandler Cleared
        {
            add => WeakMulticastDelegate.Combine(ref this._cleared, value);
            remove => WeakMulticastDelegate.Remove(ref this._cleared, value);
        }

        /// <summary>
        /// Raised from Component_UnhandledException, and only when the failing tool can be matched
        /// to a component of the current project.
        /// </summary>
        public event EventHandler<(SuiteComponent component, ErrorReport error)> UnhandledException;


        /// <summary>
        /// Runs before the project empties itself. The component list is copied first, then every
        /// component is unhooked from RemovingConnector before any tool is destroyed. This way
        /// connector removal during the clear cannot start the tool initialization in
        /// Component_RemovingConnector. Subscribers to Clearing are called only after every tool
        /// has been destroyed.
        /// </summary>
        void _currentProject_Clearing(object sender, EventArgs e)
        {
            _logger.Info(() => $"Before Project ({this._projectName}) Clearing");

            var components = Components.ToArray();

            foreach (var component in components)
            {
                component.RemovingConnector -= this.Component_RemovingConnector;
            }

            foreach (var component in components)
            {
                this.DestroyComponentTool(component);
            }

            _clearing?.Invoke(this, e);

            _logger.Info(() => $"After Project ({this._projectName}) Clearing");
        }

        /// <summary>
        /// Only forwards Cleared with this manager as sender; the tools were already torn down in
        /// the Clearing handler.
        /// </summary>
        void _currentProject_Cleared(object sender, EventArgs e)
        {
            _logger.Info(() => $"Before Project ({this._projectName}) Cleared");

            _cleared?.Invoke(this, e);

            _logger.Info(() => $"After Project ({this._projectName}) Cleared");
        }

        /// <summary>
        /// Subscribers of ConnectionRemoved are told first. After that, the connectors in the
        /// affected networks receive Disconnected notifications through RaiseConnectorEvents.
        /// </summary>
        void CurrentProject_ConnectionRemoved(object sender, SuiteConnection connection)
        {
            _logger.Info(() => $"Before connection ({connection.SourceConnector.ConnectionType}) between {connection.SourceComponent.Name} and {connection.TargetComponent.Name} removed");

            _connectionRemoved?.Invoke(this, connection);

            RaiseConnectorEvents(NetworkChangeAction.Disconnected, this.ComponentGraph, connection);

            _logger.Info(() => $"After connection ({connection.SourceConnector.ConnectionType}) between {connection.SourceComponent.Name} and {connection.TargetComponent.Name} removed");
        }

        /// <summary>
        /// Same order as on removal: plain subscribers first, then the connector-level network,
        /// descendant and root-path notifications with the Connected action.
        /// </summary>
        void CurrentProject_ConnectionAdded(object sender, SuiteConnection connection)
        {
            _logger.Info(() => $"Before connection ({connection.SourceConnector.ConnectionType}) between {connection.SourceComponent.Name} and {connection.TargetComponent.Name} added");

            _connectionAdded?.Invoke(this, connection);
            this.RaiseConnectorEvents(NetworkChangeAction.Connected, this.ComponentGraph, connection);

            _logger.Info(() => $"After connection ({connection.SourceConnector.ConnectionType}) between {connection.SourceComponent.Name} and {connection.TargetComponent.Name} added");
        }

        /// <summary>
        /// The list from GetNetworkConnectors(source, true) is reversed and its first element is
        /// taken as root, so the list must hold at least one connector. Every connector in the
        /// root's network gets NetworkChanged. On disconnect, the separately gathered target-side
        /// connectors are added so they are notified even when they are not in the root's network.
        /// The reversed path gets DescendantChanged, and each target-side connector gets
        /// RootPathChanged.
        /// </summary>
        internal void RaiseConnectorEvents(NetworkChangeAction action, ComponentGraph componentGraph, SuiteConnection connection)
        {
            NetworkChangedEventArgs networkArgs = new NetworkChangedEventArgs(action, componentGraph, connection);
            List<Connector> pathConnectors = componentGraph.GetNetworkConnectors(connection.SourceConnector, true).Reverse().ToList();
            Connector root = pathConnectors[0];

            var leftConnectors = componentGraph.GetNetworkConnectors(connection.TargetConnector, false).ToList();

            // The sequence is copied with ToList before raising, so handlers that change the graph
            // do not disturb the enumeration.
            IEnumerable<Connector> nodes = action == NetworkChangeAction.Connected
                    ? componentGraph.GetNetworkConnectors(root, false)
                    : componentGraph.GetNetworkConnectors(root, false).Concat(leftConnectors);

            foreach (var node in nodes.ToList())
                node.RaiseNetworkChanged(networkArgs);

            foreach (var node in pathConnectors)
                node.RaiseDescendantChanged(networkArgs);

            // The two connectors go into RootChangedEventArgs in opposite order. Connect passes
            // the target connector and then root; disconnect passes root and then the target
            // connector.
            var pathChangedArgs = action == NetworkChangeAction.Connected
                ? new RootChangedEventArgs(componentGraph, connection.TargetConnector, root)
                : new RootChangedEventArgs(componentGraph, root, connection.TargetConnector);
    
            foreach (var leftNode in leftConnectors)
                leftNode.RaiseRootPathChanged(pathChangedArgs);
        }

        void _currentProject_ComponentRemoving(object sender, SuiteComponent component)
        {
            _logger.Debug(() => $"Before component ({component}) removing");

            _componentRemoving?.Invoke(this, component);

            _logger.Debug(() => $"After component ({component}) removing");
        }

        /// <summary>
        /// Unhooks RemovingConnector, mirroring the subscription made in the ComponentAdded
        /// handler, before subscribers hear that the component is gone.
        /// </summary>
        void _currentProject_ComponentRemoved(object sender, SuiteComponent component)
        {
            _logger.Debug(() => $"Before component ({component}) removed");

            component.RemovingConnector -= this.Component_RemovingConnector;

            _componentRemoved?.Invoke(this, component);

            _logger.Debug(() => $"After component ({component}) removed");
        }

        void _currentProject_ComponentAdding(object sender, SuiteComponent component)
        {
            _logger.Debug(() => $"Before component ({component}) adding");

            _componentAdding?.Invoke(this, component);

            _logger.Debug(() => $"After component ({component}) adding");
        }

        /// <summary>
        /// Every component added to the project is subscribed to RemovingConnector here. Its
        /// connector removals then go through Component_RemovingConnector until the component is
        /// removed or the project clears.
        /// </summary>
        void _currentProject_ComponentAdded(object sender, SuiteComponent component)
        {
            _logger.Debug(() => $"Before component ({component}) added");

            component.RemovingConnector += this.Component_RemovingConnector;

            _componentAdded?.Invoke(this, component);

            _logger.Debug(() => $"After component ({component}) added");
        }

        /// <summary>
        /// Handles a connector that is about to be removed from a component. The connector's
        /// connections are snapshotted, and the idle components they affect get their tools created
        /// one at a time. Only then are the connections removed on the data-model runner. Creation
        /// errors are swallowed per component so one failure does not stop the rest. WaitEx blocks
        /// the raising thread until the removal has finished.
        /// </summary>
        private void Component_RemovingConnector(object sender, Connector connector)
        {
            var connectionsToRemove = GetConnections(connector).ToArray();

            //get components within this subnet
            var toolsToInit = GetComponentToolsToInit(connectionsToRemove).ToArray();

            if (toolsToInit.Length != 0)
            {
                _logger.Info("Initialize components due to changes in datamodel");
                foreach (var comp in toolsToInit)
                {
                    _logger.Info("Working on Component " + comp.Name);
                    // Components that already have a tool are skipped, so only missing tools are
                    // created.
                    if (!IsComponentToolCreated(comp))
                    {
                        try
                        {
                            CreateComponentTool(comp, message =>
                        {
                            this.ToolCreationProgress?.Invoke(
                                    this,
                                    new ToolCreationProgressEventArgs(ProgressState.DoWork, comp, message));
                        });
                        }
                        catch
                        {
                            // suppress exception. Eg. it could be possible that some unsupported component is inside a subnet
                        }

                    }
                }

                // Sent once after the loop with no component and no message, closing the DoWork
                // events raised per message above.
                ToolCreationProgress?.Invoke(this, new ToolCreationProgressEventArgs(ProgressState.End, null, null));
            }

            // Inside the runner, the project's current connections are put in a hash set and only
            // snapshotted connections still present are removed. Connections that left the project
            // since the snapshot are therefore skipped.
            if (connectionsToRemove.Length > 0)
            {
                this._dataModelRunner.Run(() =>
                {
                    var connections = this._currentProject.Connections.ToHashSet();

                    foreach (var connection in connectionsToRemove.Where(c => connections.Contains(c)))
                    {
                        this.RemoveConnection(connection);
                    }
                }).WaitEx();
            }
        }

        /// <summary>
        /// Creates the synchronous event wrapper for a UI context on first request and caches it.
        /// The dictionary key is the UIContext, so that type's equality decides whether two callers
        /// share a wrapper.
        /// </summary>
        public IComponentManagerEvents GetEvents(UIContext uiContext)
        {
            return this._dispatchedEvents.TryGetValue(uiContext, out var evts)
                ? evts
                : this._dispatchedEvents[uiContext] = new ComponentManagerEvents(uiContext, this, EventInvokeMode.Sync);
        }

        /// <summary>
        /// Same caching as GetEvents, but in a separate dictionary and with EventInvokeMode.Async.
        /// One context can therefore hold both a synchronous and an asynchronous wrapper.
        /// </summary>
        public IComponentManagerEvents GetAsyncEvents(UIContext uiContext)
        {
            return this._dispatchedAsyncEvents.TryGetValue(uiContext, out var evt)
                ? evt
                : this._dispatchedAsyncEvents[uiContext] = new ComponentManagerEvents(uiContext, this, EventInvokeMode.Async);
        }

        #region Components

        public IEnumerable<SuiteComponent> Components => this._currentProject?.Components ?? DefaultComponents;

        /// <summary>
        /// With no project the whole left side is null, and comparing it with true gives false. An
        /// unknown id and a missing project both return null.
        /// </summary>
        public SuiteComponent GetComponent(Guid id)
        {
            return this._currentProject?.ComponentGraph.TryGetVertex(id, out var component) == true
                ? component
                : null;
        }
        #endregion

        #region Connections

        public IEnumerable<SuiteConnection> Connections => this._currentProject?.Connections ?? DefaultConnections;

        /// <summary>
        /// True while any component or connection reports IsBusy. With no project both sequences
        /// are empty and the result is false.
        /// </summary>
        public bool Busy => this.Components.Any(c => c.IsBusy) || this.Connections.Any(c => c.IsBusy);

        /// <summary>
        /// Collects one WaitNotBusyAsync task per component and connection and completes when all
        /// of them have. With no project, WhenAll receives no tasks and completes at once.
        /// </summary>
        public Task WaitForNotBusy()
        {
            var tasksComponents = this.Components.Select(c => c.BusyService.WaitNotBusyAsync());
            var taskConnection = this.Connections.Select(c => c.BusyService.WaitNotBusyAsync());

            return Task.WhenAll(tasksComponents.Concat(taskConnection));
        }
        #endregion

        internal IToolManager ToolManager { get; }
        internal IToolOptionManager ToolOptionManager { get; }


        /// <summary>
        /// Delegates to the project. Its Clearing and Cleared events then drive tool teardown and
        /// the forwarded events here.
        /// </summary>
        public void Clear()
        {
            this._currentProject.Clear();
        }

        /// <summary>
        /// Lookup order: the device identification first, then the part number when identification
        /// gives no single catalog item. Returns null when neither finds anything.
        /// </summary>
        /// <inheritdoc />
        public bool DeviceFoundInCatalog { get; private set; }

        /// <summary>
        /// Looks the device up in the catalog, adds a component for it and seeds it with the
        /// device's part number, order code and connection data. It then creates the tool and
        /// either imports from the device or connects and disconnects. It returns null when nothing
        /// matches in the catalog, when tool creation is not Ok, or on a timeout. It throws
        /// CatalogItemNotFoundException when several items match but none fits the order code.
        /// </summary>
        public async Task<SuiteComponent> ImportComponentFromDeviceAsync(Device device, Action<SuiteComponent, Device> initAction = null)
        {
            // Reset on every call and set to true only after one catalog item has been chosen, so
            // a null return or an exception before that point leaves it false.
            DeviceFoundInCatalog = false;

            IEnumerable<SuiteCatalogItem> catalogitems = null;
            var partNumber = device.AdditionalInformation.FirstOrDefault(o => o.Key == "Partnumber").Value;


            if (device.DeviceIdentification is DeviceIdentification di && !di.IsEmpty)
            {
                catalogitems = _catalogManager.GetCatalogItemsForDeviceIdentification(di);
            }

            // The part-number search replaces the identification result whenever identification
            // gave no list or a list not of exactly one item. For example, three items from
            // identification plus part number A1 lead to a fresh part-number search. Exactly one
            // item from identification is kept even when a part number exists, and an empty part
            // number keeps whatever identification gave.
            if (!string.IsNullOrEmpty(partNumber))
            {
                if (catalogitems is null || catalogitems.Count() != 1)
                {
                    // fallback to partnumber search if identification is not saved to the catalog
                    catalogitems = _catalogManager.GetCatalogItemsForPartNumber(partNumber);
                }
            }
            if (catalogitems is null || !catalogitems.Any())
            {
                return null;
            }


            // With several candidates, the first item whose OrderCode contains the device's
            // DeviceType is used, or its Type when DeviceType is null. A single candidate is taken
            // without checking its order code.
            var orderCode = device.DeviceType ?? device.Type;

            var deviceCatalogItem = catalogitems.Count() > 1
                ? catalogitems.FirstOrDefault(item => item.OrderCode.Contains(orderCode))
                : catalogitems.FirstOrDefault();

            if (deviceCatalogItem == null)
            {
                throw new CatalogItemNotFoundException($"Device with partnumber '{device.PartNumber}' and Order code: '{device.DeviceType}' not found in the Catalog");
            }
            DeviceFoundInCatalog = true;

            // The component is added to the project before any import. initAction receives the
            // device along with the component, and the import cache argument is not passed on.
            var component = this.AddComponent(deviceCatalogItem, device.Name, (suiteComponent, importCache) =>
            {
                initAction?.Invoke(suiteComponent, device);
            });


            // The busy scope covers data seeding, tool creation and the import, so Busy and
            // WaitForNotBusy report this component until the scope ends.
            using (component.BusyService.SetBusy())
            {
                // Seeds one engineering record with the part number and order code. Its parameter
                // set marks the source as a device scan and carries the device's connection
                // strings and its NocCode connection parameter.
                component.ImportComponents.ImportData(new[]
                {
                    new EngineeringComponentData
                    {
                        Product =
                            new EngineeringProductData
                            {
                                PartNumber = partNumber,
                                OrderCode = orderCode
                            },
                        ParameterSet = new ParameterSetData(new ParameterData[]
                        {
                            ParameterDataFactory.Create<string>(ParameterName.Source,ParameterValue.Source.DeviceScan,null),
                            ParameterDataFactory.Create<ConnectionString[]>(nameof(device.ConnectionStrings),device.ConnectionStrings,null),
                            ParameterDataFactory.Create<string>("NocCode",device.ConnectionString.Parameters.FirstOrDefault(p=> p.Key.Equals("NocCode")).Value,null)
                        })
                    }
                });
                component.DataService.SetProjectName(this._projectName);

                ComponentResult result;

                // A result other than Ok, or a TimeoutException, returns null with the component
                // still in the project. Any other exception propagates.
                try
                {
                    result = await this.CreateComponentToolAsync(component);

                    if (result != ComponentResult.Ok)
                    {
                        return null;
                    }
                }
                catch (TimeoutException)
                {
                    return null;
                }

                // An import service, when the tool offers one, is preferred. Otherwise the
                // connection service adapter connects with the 60 second timeout and, if the
                // connection is established, disconnects again. The adapter receives the first
                // connection string in either case.
                var importService = await component.GetServiceAsync<IImportService>();

                var connectionService = component.ConnectionServiceAdapter;
                var connectionString = device.ConnectionStrings.FirstOrDefault();

                if (connectionService != null)
                {
                    connectionService.ConnectionString = connectionString;
                }

                // Any exception from the import or the connect removes the component again, which
                // also destroys its tool. The original exception is then thrown on wrapped in
                // ImportConnectionException.
                try
                {
                    using var cancelSource = new CancellationTokenSource();

                    if (importService != null)
                    {
                        await importService.ImportAsync(connectionString, cancelSource);
                    }
                    else if (connectionService != null)
                    {
                        await connectionService.ConnectAsync(
                            ConflictResolution.Undefined,
                            cancelSource,
                            ConnectionTimeoutInSeconds);

                        if (connectionService.State2 == ConnectionState2.Connected)
                        {
                            _logger.Warn($"Connected, with state {connectionService.State2}");
                            await connectionService.DisconnectAsync();
                        }
                    }
                }
                catch (Exception x)
                {
                    // import failed, remove component
                    this.RemoveComponent(component);
                    throw new ImportConnectionException(x);
                }
            }

            _logger.Info($"Component ImportFromIDevice: {component.Name}");
            return component;
        }

        /// <summary>
        /// Pastes clipboard components and connections into the current project on the data-model
        /// runner and returns what was added. The token is handed only to the runner; the paste
        /// itself contains no cancellation checks.
        /// </summary>
        public Task<(IEnumerable<SuiteComponent> components, IEnumerable<SuiteConnection> connections)> ImportFromClipboardAsync(
            ClipboardComponentGraphData clipboardData,
            Action<string, string, SuiteComponent> progress,
            CancellationToken ct)
        {
            static async Task<(IEnumerable<SuiteComponent> components, IEnumerable<SuiteConnection> connections)> PasteFromClipboard(
                ClipboardComponentGraphData clipboardData,
                ComponentManager componentManager,
                Action<string, string, SuiteComponent> progress)
            {
                // One replace cache is passed to every SuiteComponent and SuiteConnection built
                // from the clipboard data, so the connection constructors see whatever the
                // component constructors recorded.
                var replaceCache = new Dictionary<object, object>();

                var components = new List<SuiteComponent>();
                var connections = new List<SuiteConnection>();

                // Ids are regenerated through GetId only when at least one pasted component's Id
                // already exists in the current graph, for example when pasting back into the
                // project it was copied from. When none of the ids exist, null is passed instead.
                var cem = clipboardData.Components.Any(c => c.Id.HasValue &&
                                                        componentManager._currentProject
                                                            .ComponentGraph.TryGetVertex(c.Id.Value, out _))
                    ? (Func<ItemData, Guid>) ComponentManager.GetId
                    : null;

                // First create and add all components to the project
                // New ids will be registered in replaceCache ...
                foreach (var componentData in clipboardData.Components)
                {
                    // Walks every engineering component and its children. Each connector whose
                    // Enabled, Visible or ToolTip is not marked to persist is reset to the
                    // ConnectorData default before the SuiteComponent is built from this data.
                    foreach (var connector in componentData.EngineeringComponents.Flatten(ec => ec.Children).SelectMany(c => c.Connectors.Safe()))
                    {
                        if (!connector.PersistEnabled)
                        {
                            connector.Enabled = ConnectorEnabledDefaultValue;
                        }

                        if (!connector.PersistVisible)
                        {
                            connector.Visible = ConnectorVisibleDefaultValue;
                        }

                        if (!connector.PersistToolTip)
                        {
                            connector.ToolTip = ConnectorToolTipDefaultValue;
                        }
                    }

                    // Pasted components start at the origin and uninitialized. Their data is then
                    // filled from clipboardData.ComponentData, looked up by the original Id, so
                    // every pasted component needs an Id with an entry there.
                    var pastedComponent = new SuiteComponent(componentData, replaceCache, cem)
                    {
                        Position = new Point(0, 0),
                        IsInitialized = false,
                    };

                    await pastedComponent.DataService.PasteFromAsync(clipboardData.ComponentData[componentData.Id.Value]);

                    // The name is made unique against the project's components, including those
                    // pasted earlier in this loop. Pasting Drive twice into a project that has
                    // Drive yields Drive_1 and then Drive_2.
                    pastedComponent.Name = componentManager.GetNextUniqueComponentName(componentData.Name.DefaultValue);

                    pastedComponent.DataService.SetProjectName(componentManager._projectName);
                    componentManager._currentProject.AddComponent(pastedComponent);
                    components.Add(pastedComponent);
                    // create tool for this component
                    try
                    {
                        // A tool is created for each component right after it is added. A
                        // TimeoutException is ignored and the paste continues, while any other
                        // exception ends the paste with the components added so far left in the
                        // project.
                        await componentManager.CreateComponentToolAsync(pastedComponent,
                            s => progress(
                                Resources.SuiteCore_CaptionInitiatingNamedComponent,
                                s,
                                pastedComponent));
                    }
                    catch (TimeoutException)
                    {
                    }
                }

                // Connections are built only after every component exists, so both of their ends
                // can be resolved against the components pasted above.
                foreach (var connectionData in clipboardData.Connections)
                {
                    var scd = new SuiteConnection(connectionData, replaceCache, cem);

                    componentManager._currentProject.AddConnection(scd);

                    connections.Add(scd);
                }

                return (components, connections);
            }

            // The local function is static and receives this manager as an argument, so it
            // captures nothing from the enclosing instance.
            return this._dataModelRunner.Run(() => PasteFromClipboard(clipboardData, this, progress), ct);
        }

        #region Components

        /// <summary>
        /// The project name is set before initAction runs, and the component joins the project only
        /// afterwards. ComponentAdding and ComponentAdded subscribers therefore see the initialized
        /// component. No unique name is generated here.
        /// </summary>
        public SuiteComponent AddComponent(Guid toolGuid, Action<SuiteComponent> initAction = null)
        {
            _logger.Debug($"Entering {nameof(this.AddComponent)}(Guid toolGuid, Action<Component> initAction = null)");

            var component = new SuiteComponent
            {
                ToolGuid = toolGuid
            };

            component.DataService.SetProjectName(this._projectName);

            initAction?.Invoke(component);

            this._currentProject.AddComponent(component);

            _logger.Info(() => $"{nameof(this.AddComponent)} with Id {component.Id}, ToolGuid {toolGuid} and Name {component.Name}");
            _logger.Debug(() => $"Leaving {nameof(this.AddComponent)}(Guid toolGuid, Action<Component> initAction = null)");

            return component;
        }

        /// <summary>
        /// Returns a fresh Guid for data without an Id and for every SuiteComponentData or
        /// SuiteConnectionData, whatever its Id. Any other item keeps its Id, so a nested item with
        /// Id X keeps X while its owning component data gets a new Guid.
        /// </summary>
        internal static Guid GetId(ItemData data)
        {
            // Ensure new Id to every component!
            return !data.Id.HasValue || data is SuiteComponentData || data is SuiteConnectionData
                ? Guid.NewGuid()
                : data.Id.Value;
        }

        /// <summary>
        /// Builds the component completely through CreateComponent before adding it, so the catalog
        /// data is in place before project events fire.
        /// </summary>
        public SuiteComponent AddComponent(
            SuiteCatalogItem catalogItem,
            string name = null,
            Action<SuiteComponent, Dictionary<object, object>> initAction = null)
        {
            var component = this.CreateComponent(catalogItem, name, initAction);

            this._currentProject.AddComponent(component);

            _logger.Info(() => $"{nameof(this.AddComponent)} with Id {component.Id}, {nameof(catalogItem.ToolGuid)} {catalogItem.ToolGuid} and Name {component.Name}");
            _logger.Debug(() => $"Leaving {nameof(this.AddComponent)}(IToolData toolData, string name = null, Action<Component> initAction = null)");

            return component;
        }

        /// <summary>
        /// Builds a component from a catalog item but does not add it to the project. Catalog data
        /// is imported through a fresh cache, which is then handed to initAction. Name, image,
        /// actions, Virgin and catalog path are assigned after initAction and override anything it
        /// set. With no name the order code is the base, so X-100 becomes X-100_1 when X-100
        /// already exists.
        /// </summary>
        private SuiteComponent CreateComponent(
            SuiteCatalogItem catalogItem,
            string name = null,
            Action<SuiteComponent, Dictionary<object, object>> initAction = null)
        {
            _logger.Debug($"Entering {nameof(this.AddComponent)}(IToolData toolData, string name = null, Action<Component> initAction = null)");

            var component = new SuiteComponent
            {
                ToolGuid = catalogItem.ToolGuid,
            };

            var cache = new Dictionary<object, object>();

            component.ImportData(catalogItem.GetData(), cache);

            initAction?.Invoke(component, cache);

            component.DataService?.SetProjectName(this._projectName);
            component.Name = name ?? GetNextUniqueComponentName(catalogItem.OrderCode);
            // The image key falls back to the part number when the catalog item has none.
            component.ImageKey = string.IsNullOrEmpty(catalogItem.ImageKey)
                ? catalogItem.PartNumber
                : catalogItem.ImageKey;
            component.Actions = catalogItem.Actions;
            component.Virgin = true;
            // Without a catalog path, the escaped order code is stored instead, so an order code A
            // B becomes A%20B.
            component.CatalogPath = catalogItem.CatalogPath?.ToEscapedString() ?? Uri.EscapeDataString(catalogItem.OrderCode);
            // The identification is stored as a string parameter only when the catalog item
            // carries a non-empty DeviceIdentification.
            if (catalogItem.DeviceIdentification is DeviceIdentification di && !di.IsEmpty)
            {
                component.ParameterSet.SetValue("DeviceIdentification", catalogItem.DeviceIdentification.ToString());
            }

            return component;
        }

        /// <summary>
        /// initAction runs first, and name, image key and Virgin are set after it, so those three
        /// always come from this method. A null name is stored as null, with no uniqueness check.
        /// </summary>
        public SuiteComponent AddComponent(string name = null, string imageKey = null, Action<SuiteComponent> initAction = null)
        {
            _logger.Debug($"Entering {nameof(this.AddComponent)}(string name = null, string imageKey = null, IEnumerable<Connector> connectors = null, Action<Component> initMetadataAction = null)");

            var component = new SuiteComponent();

            initAction?.Invoke(component);

            component.DataService.SetProjectName(this._projectName);
            component.Name = name;
            component.ImageKey = imageKey;
            component.Virgin = true;

            this._currentProject.AddComponent(component);

            _logger.Info(() => $"{nameof(this.AddComponent)} with Id {component.Id} and Name {component.Name}");
            _logger.Debug(() => $"Leaving {nameof(this.AddComponent)}(string name = null, string imageKey = null, IEnumerable<Connector> connectors = null, Action<Component> initMetadataAction = null)");

            return component;
        }

        /// <summary>
        /// Re-imports catalog data into an existing component while keeping its current name. Tool
        /// guid, image key and catalog path then come from the new item, while Virgin, actions and
        /// the identification parameter are left as they were.
        /// </summary>
        public void RefreshComponent(SuiteComponent component, SuiteCatalogItem catalogItem)
        {
            var persistedName = component.Name;

            component.ImportData(catalogItem.GetData());

            component.Name = persistedName;
            component.ToolGuid = catalogItem.ToolGuid;
            component.ImageKey = string.IsNullOrEmpty(catalogItem.ImageKey)
                ? catalogItem.PartNumber
                : catalogItem.ImageKey;

            component.CatalogPath = catalogItem.CatalogPath.ToEscapedString();
        }

        /// <summary>
        /// A component outside the current project fails first. Otherwise every connection that
        /// CanDisconnectAll checks must be removable; for example, an online master in its network
        /// yields UnableToDisconnect.
        /// </summary>
        public ComponentResult CanRemoveComponent(SuiteComponent component)
        {
            if (!this._currentProject.Contains(component))
            {
                return ComponentResult.ComponentNotInProject;
            }

            if (this.CanDisconnectAll(component) != ConnectionResult.Success)
            {
                return ComponentResult.UnableToDisconnect;
            }

            return ComponentResult.Ok;
        }

        /// <summary>
        /// Stops at the first component that is not Ok and returns its result. When every component
        /// passes, or the sequence is empty, FirstOrDefault returns the default value of
        /// ComponentResult.
        /// </summary>
        public ComponentResult CanRemoveComponents(IEnumerable<SuiteComponent> components)
        {
            return components.Select(this.CanRemoveComponent).FirstOrDefault(result => result != ComponentResult.Ok);
        }

        /// <summary>
        /// The order matters. The component is unhooked from RemovingConnector so its teardown
        /// cannot start tool initialization. Its tool is destroyed and its direct connections
        /// removed while it is still in the project, and only then is the component itself removed.
        /// </summary>
        public void RemoveComponent(SuiteComponent component)
        {
            _logger.Debug(() => "Before RemoveComponent(Component component) " + component.Name);
            _logger.Info(() => "RemoveComponent: " + component.Name);

            component.RemovingConnector -= Component_RemovingConnector;
            this.DestroyComponentTool(component);
            this.DisconnectAll(component);

            this._currentProject.RemoveComponent(component);

            _logger.Debug(() => "After RemoveComponent(Component component) " + component.Name);
        }

        /// <summary>
        /// Copies the sequence first because each removal changes the project, which may be what
        /// the caller is enumerating.
        /// </summary>
        public void RemoveComponents(IEnumerable<SuiteComponent> components)
        {
            foreach (var component in components.ToArray())
            {
                this.RemoveComponent(component);
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure is returned. The order is: disabled
        /// connector, source or target component missing, both ends on one component, an existing
        /// connection in either direction, differing connection types, incompatible roles,
        /// slave-first order, the MaxConnections limit on source then target, and finally an online
        /// master in either network.
        /// </summary>
        public ConnectionResult CanConnect(Connector sourceConnector, Connector targetConnector)
        {
            var sourceComponent = sourceConnector?.Component;
            var targetComponent = targetConnector?.Component;

            if (!sourceConnector.Enabled || !targetConnector.Enabled)
            {
                return ConnectionResult.ConnectorDisabled;
            }

            if (!this._currentProject.ContainsComponent((SuiteComponent)sourceConnector.Component))
            {
                return ConnectionResult.SourceComponentNotFound;
            }

            if (!this._currentProject.ContainsComponent((SuiteComponent)targetConnector.Component))
            {
                return ConnectionResult.TargetComponentNotFound;
            }

            if (sourceConnector.Component == targetConnector.Component)
            {
                return ConnectionResult.SameComponent;
            }

            if (this._currentProject.ContainsConnection(sourceConnector, targetConnector)
                || this._currentProject.ContainsConnection(targetConnector, sourceConnector))
            {
                return ConnectionResult.Exists;
            }

            if (sourceConnector.ConnectionType != targetConnector.ConnectionType)
            {
                // connector types must be the same
                return ConnectionResult.ConnectionTypeMismatch;
            }

            // Check masters / slaves
            switch (sourceConnector.Role)
            {
                // Each paired role accepts only its counterpart, for example MasterRtUDP only
                // SlaveRtUDP and IoLinkDevice only IoLinkMaster. Ethernet accepts only Ethernet,
                // and roles not listed pass without a role check.
                case ConnectorRole.MasterRtUDP:
                    if (targetConnector.Role != ConnectorRole.SlaveRtUDP)
                    {
                        return ConnectionResult.ConnectorTypeMismatch;
                    }

                    break;
                case ConnectorRole.SlaveRtUDP:
                    if (targetConnector.Role != ConnectorRole.MasterRtUDP)
                    {
                        return ConnectionResult.ConnectorTypeMismatch;
                    }

                    break;
                case ConnectorRole.MasterSimple:
                    if (targetConnector.Role != ConnectorRole.SlaveSimple)
                    {
                        return ConnectionResult.ConnectorTypeMismatch;
                    }

                    break;
                case ConnectorRole.SlaveSimple:
                    if (targetConnector.Role != ConnectorRole.MasterSimple)
                    {
                        return ConnectionResult.ConnectorTypeMismatch;
                    }

                    break;
                case ConnectorRole.MasterMutliDrop:
                    if (targetConnector.Role != ConnectorRole.SlaveMutliDrop)
                    {
                        return ConnectionResult.ConnectorTypeMismatch;
                    }

                    break;
                case ConnectorRole.SlaveMutliDrop:
                    if (targetConnector.Role != ConnectorRole.MasterMutliDrop)
                    {
                        return ConnectionResult.ConnectorTypeMismatch;
                    }

                    break;
                case ConnectorRole.Ethernet:
                    if (targetConnector.Role != ConnectorRole.Ethernet)
                    {
                        return ConnectionResult.ConnectorTypeMismatch;
                    }

                    break;
                case ConnectorRole.IoLinkDevice:
                    if (targetConnector.Role != ConnectorRole.IoLinkMaster)
                    {
                        return ConnectionResult.ConnectorTypeMismatch;
                    }

                    break;
                case ConnectorRole.IoLinkMaster:
                    if (targetConnector.Role != ConnectorRole.IoLinkDevice)
                    {
                        return ConnectionResult.ConnectorTypeMismatch;
                    }

                    break;
            }

            // A compatible pair given slave-first, such as SlaveRtUDP to MasterRtUDP, is reported
            // as SwapRequired instead of Success. Ethernet pairs never reach this result.
            if (this.SwapRequired(sourceConnector, targetConnector))
            {
                return ConnectionResult.SwapRequired;
            }

            // The limit counts both outgoing and incoming connections of the endpoint. A missing
            // constraint set makes the nullable comparison false, and a stored -1 is below zero,
            // so either means no limit. With a limit of 2 and one outgoing plus one incoming
            // connection, 2 >= 2 and the new connection is refused.
            var rightEndPoint = sourceConnector.ToEndpoint();
            var leftEndpoint = targetConnector.ToEndpoint();

            //Check max connections on source
            if (sourceConnector.Constraints?.GetValue(ConnectorConstraintType.MaxConnections, -1) >= 0 &&
                this._currentProject.GetOutConnections(rightEndPoint).Count() +
                this._currentProject.GetInConnections(rightEndPoint).Count() >=
                sourceConnector.Constraints.GetValue(ConnectorConstraintType.MaxConnections, -1))
            {
                return ConnectionResult.MaxConnectionsReached;
            }

            //Check max connections on target
            if (targetConnector.Constraints?.GetValue(ConnectorConstraintType.MaxConnections, -1) >= 0 &&
                this._currentProject.GetOutConnections(leftEndpoint).Count() +
                this._currentProject.GetInConnections(leftEndpoint).Count() >=
                targetConnector.Constraints.GetValue(ConnectorConstraintType.MaxConnections, -1))
            {
                return ConnectionResult.MaxTargetConnectionsReached;
            }

            // Connecting is refused while any master component in either end's network is not
            // offline.
            var rightMaster = this.ComponentGraph.GetNetworkComponents((SuiteComponent)sourceConnector.Component, sourceConnector.ConnectionType).Where(c => c.IsMaster()).ToArray();
            var leftMaster = this.ComponentGraph.GetNetworkComponents((SuiteComponent)targetConnector.Component, targetConnector.ConnectionType).Where(c => c.IsMaster()).ToArray();
            if (rightMaster.Any(c => !c.IsOffline) || leftMaster.Any(c => !c.IsOffline))
            {
                return ConnectionResult.AlreadyOnline;
            }


            return ConnectionResult.Success;
        }

        /// <summary>
        /// Validation is left to the caller; the connection is created as given and initAction may
        /// adjust it. Virgin is computed before the project adds the connection, so ConnectionAdded
        /// subscribers and the connector notifications see the final flag.
        /// </summary>
        public SuiteConnection Connect(Connector sourceConnector, Connector targetConnector, Action<SuiteConnection> initAction = null)
        {
            var connection = new SuiteConnection(sourceConnector, targetConnector);

            initAction?.Invoke(connection);

            RefreshVirgin(connection);

            this._currentProject.AddConnection(connection);

            return connection;
        }

        /// <summary>
        /// When either end is a MasterRtUDP connector, the connection is virgin exactly while that
        /// master has no tool; the source side is checked first. Otherwise it is virgin only while
        /// neither end has a tool. For example, a connection between two simple connectors stops
        /// being virgin once either tool exists. CreateComponentToolAsync applies this by calling
        /// RefreshVirgin for each of the component's connections.
        /// </summary>
        private void RefreshVirgin(SuiteConnection connection)
        {
            var toolComponent = connection.SourceConnector.Role == ConnectorRole.MasterRtUDP
                ? connection.SourceComponent
                : connection.TargetConnector.Role == ConnectorRole.MasterRtUDP
                    ? connection.TargetComponent
                    : null;

            if (toolComponent != null)
            {
                connection.Virgin = !this.IsComponentToolCreated(toolComponent);
            }
            else
            {
                connection.Virgin = !this.IsComponentToolCreated(connection.SourceComponent) && !this.IsComponentToolCreated(connection.TargetComponent);
            }
        }

        /// <summary>
        /// Checks in order: the connection is not in the project, a disabled connector at either
        /// end, then any online master in the network of either end.
        /// </summary>
        public ConnectionResult CanRemoveConnection(SuiteConnection connection)
        {
            if (!this._currentProject.Contains(connection))
            {
                return ConnectionResult.NotFound;
            }

            if (!connection.SourceConnector.Enabled || !connection.TargetConnector.Enabled)
            {
                return ConnectionResult.ConnectorDisabled;
            }

            var rightNetwork = this.ComponentGraph.GetNetworkComponents(connection.SourceComponent, connection.SourceConnector.ConnectionType).ToArray();
            var leftNetwork = this.ComponentGraph.GetNetworkComponents(connection.TargetComponent, connection.TargetConnector.ConnectionType).ToArray();
            var rightMaster = rightNetwork.Where(c => c.IsMaster()).ToArray();
            var leftMaster = leftNetwork.Where(c => c.IsMaster()).ToArray();
            if (rightMaster.Any(c => !c.IsOffline) || leftMaster.Any(c => !c.IsOffline))
            {
                return ConnectionResult.AlreadyOnline;
            }

            return ConnectionResult.Success;
        }

        /// <summary>
        /// Validates the connections GetNetworkConnections returns for the component.
        /// DisconnectAll(SuiteComponent), by contrast, iterates the project's GetOutConnections and
        /// GetInConnections.
        /// </summary>
        public ConnectionResult CanDisconnectAll(SuiteComponent component)
        {
            return this.CanRemoveConnections(this._currentProject.ComponentGraph.GetNetworkConnections(component));
        }

        /// <summary>
        /// Stops at the first connection that is not Success and returns its result. When all pass,
        /// or there are none, the default value of ConnectionResult is returned.
        /// </summary>
        public ConnectionResult CanRemoveConnections(IEnumerable<SuiteConnection> connections)
        {
            return connections.Select(this.CanRemoveConnection).FirstOrDefault(result => result != ConnectionResult.Success);
        }

        /// <summary>
        /// Removal goes straight to the project. The project's ConnectionRemoved event then reaches
        /// CurrentProject_ConnectionRemoved and the connector notifications.
        /// </summary>
        public void RemoveConnection(SuiteConnection connection)
        {
            this._currentProject.RemoveConnection(connection);
        }

        /// <summary>
        /// The out and in connections are snapshotted with ToArray because each RemoveConnection
        /// changes the project's connection set.
        /// </summary>
        public void DisconnectAll(SuiteComponent component)
        {
            foreach (var conn in this._currentProject.GetOutConnections(component).Concat(this._currentProject.GetInConnections(component)).ToArray())
            {
                this.RemoveConnection(conn);
            }
        }

        /// <summary>
        /// Validates the connections on the connector's endpoint with the same rules as
        /// CanRemoveConnection.
        /// </summary>
        public ConnectionResult CanDisconnectAll(Connector connector)
        {
            return this.CanRemoveConnections(this._currentProject.GetConnections(connector.ToEndpoint()));
        }

        /// <summary>
        /// Snapshots the endpoint's connections before removing them one by one, for the same
        /// reason as DisconnectAll(SuiteComponent).
        /// </summary>
        public void DisconnectAll(Endpoint connector)
        {
            foreach (var connection in this._currentProject.GetConnections(connector).ToArray())
            {
                this.RemoveConnection(connection);
            }
        }

        /// <summary>
        /// Matches both directions, so Disconnect(a, b) also removes a connection created as
        /// Connect(b, a).
        /// </summary>
        public void Disconnect(Connector sourceConnector, Connector targetConnector)
        {
            foreach (var conn in this.GetConnections(sourceConnector, targetConnector).ToArray())
            {
                this.RemoveConnection(conn);
            }
        }

        public IEnumerable<SuiteConnection> GetConnections(Connector sourceConnector, Connector targetConnector)
        {
            return this.Connections.Where(connection =>
                                        (connection.SourceConnector == sourceConnector &&
                                         connection.TargetConnector == targetConnector)
                                        || (connection.SourceConnector == targetConnector &&
                                            connection.TargetConnector == sourceConnector));
        }

        /// <summary>
        /// Matches on components in either direction, so two components linked through several
        /// connector pairs return all of those connections.
        /// </summary>
        public IEnumerable<SuiteConnection> GetConnections(SuiteComponent source, SuiteComponent target)
        {
            return this.Connections.Where(connection =>
                                        (connection.SourceComponent == source && connection.TargetComponent == target)
                                        || (connection.SourceComponent == target && connection.TargetComponent == source));
        }

        /// <summary>
        /// Uses the project's endpoint lookup instead of scanning Connections as the other
        /// overloads do.
        /// </summary>
        public IEnumerable<SuiteConnection> GetConnections(Connector connector)
        {
            return this._currentProject.GetConnections(connector.ToEndpoint());
        }

        public IEnumerable<SuiteConnection> GetConnections(SuiteComponent component)
        {
            return this.Connections.Where(connection =>
                                        connection.SourceComponent == component ||
                                        connection.TargetComponent == component);
        }

        /// <summary>
        /// Returns the components that sit on a MasterRtUDP connector in any of the given
        /// connections, whichever end it is on; the sequence named slave also holds masters, taken
        /// from the target side. An array is used as is and anything else is copied once, so both
        /// queries read the same items.
        /// </summary>
        public IEnumerable<SuiteComponent> GetMasterComponents(IEnumerable<SuiteConnection> connections)
        {
            var conns = (connections as SuiteConnection[]) ?? connections.ToArray();
            var master = conns.Where(c => c.SourceConnector.Role == ConnectorRole.MasterRtUDP).Select(c => c.SourceComponent);
            var slave = conns.Where(c => c.TargetConnector.Role == ConnectorRole.MasterRtUDP).Select(c => c.TargetComponent);

            return master.Concat(slave).Distinct();
        }

        /// <summary>
        /// Lists neighbours in both directions with duplicates removed, so a component that is both
        /// source and target of another appears once.
        /// </summary>
        public IEnumerable<SuiteComponent> GetConnectedComponents(SuiteComponent source)
        {
            return this.GetSourceComponents(source).Concat(this.GetTargetComponents(source)).Distinct();
        }

        public IEnumerable<SuiteComponent> GetTargetComponents(SuiteComponent source)
        {
            return this.Connections.Where(connection => connection.SourceComponent == source).Select(connection => connection.TargetComponent).Distinct();
        }

        public IEnumerable<SuiteComponent> GetSourceComponents(SuiteComponent target)
        {
            return this.Connections.Where(connection => connection.TargetComponent == target).Select(connection => connection.SourceComponent).Distinct();
        }

        /// <summary>
        /// Returns basename unchanged when no current component has exactly that name. Otherwise it
        /// finds the highest numeric suffix among names of the form basename_N, where N starts with
        /// 1 to 9, and adds one. With Drive, Drive_1 and Drive_3 present the result is Drive_4;
        /// with only Drive it is Drive_1. Drive_01 and suffixes too large for long are ignored, and
        /// each regex call has a 300 ms timeout.
        /// </summary>
        public string GetNextUniqueComponentName(string basename)
        {
            const string UnderscoreSpelt = "_";
            var newName = basename;
            var timeout = TimeSpan.FromMilliseconds(300);
            var sourceNames = this.Components?.Select(c => c.Name).ToArray();
            if (sourceNames is { } && sourceNames.Any() && sourceNames.Contains(basename))
            {
                bool successFinded;
                do
                {
                    successFinded = true;

                    var pattern = $"^{Regex.Escape(basename)}{UnderscoreSpelt}([1-9]{{1}}[0-9]*)$";
                    var max = sourceNames.Where(n => Regex.IsMatch(n, pattern, RegexOptions.None, timeout)).Select(n => Regex.Match(n, pattern, RegexOptions.None, timeout).Groups[1].Value)
                        .Where(sn => long.TryParse(sn, out _)).Select(long.Parse).DefaultIfEmpty().Max();
                    // Adding one to long.MaxValue would overflow, so the base is extended instead
                    // and the search repeats against the longer base. For Drive the next base is
                    // Drive_9223372036854775807, which gives Drive_9223372036854775807_1 when no
                    // further suffixed names exist.
                    if (max == long.MaxValue) // In some very weird case where we find the max nr is long max, add a separator between the basename and the pattern and use 1 as start index
                    {
                        basename = $"{basename}{UnderscoreSpelt}{max}";
                        successFinded = false;
                    }
                    else
                    {
                        newName = $"{basename}{UnderscoreSpelt}{max + 1}";
                    }
                }
                while (!successFinded);
            }

            return newName;
        }

        #endregion

        #region ComponentTool

        /// <inheritdoc/>
        public bool IsComponentToolCreated(SuiteComponent component)
        {
            // ComponentIsIdle, RefreshVirgin and the create and destroy paths all use this test of
            // LinkedTool.
            return component.LinkedTool != null;
        }

        /// <summary>
        /// Blocks the caller on the asynchronous version through ResultEx.
        /// </summary>
        public ComponentResult CreateComponentTool(SuiteComponent component, Action<string> messageHandler = null)
        {
            return this.CreateComponentToolAsync(component, messageHandler).ResultEx();
        }

        /// <summary>
        /// Resolves a tool for the component, creates and starts it and links it to the component,
        /// with the component busy and its lock held throughout. Early results, in order, are:
        /// NoToolAvailable for toolless components, ToolAlreadyCreated, ToolNotInstalled when no
        /// token is found, ToolIncompatible, and UnableToCreateTool when no instance is produced.
        /// Initialization failures stop and destroy the new instance, reset IsInitialized and
        /// rethrow.
        /// </summary>
        public async Task<ComponentResult> CreateComponentToolAsync(SuiteComponent component, Action<string> progressHandler = null)
        {
            await TaskContext.ToThreadPool();

            using (component.BusyService.SetBusy())
            using (await component.LockAsync())
            {
                var mdCopy = new MetaData();
                component.MetaData.CopyTo(mdCopy);

                if (component.IsToollessComponent)
                {
                    return ComponentResult.NoToolAvailable;
                }

                if (this.IsComponentToolCreated(component))
                {
                    return ComponentResult.ToolAlreadyCreated;
                }

                IToolToken token = null;

                // The stored ToolGuid is tried first; an empty Guid skips that lookup.
                if (!component.ToolGuid.Equals(Guid.Empty))
                {
                    token = this.ToolManager.GetToolToken(component.ToolGuid);
                }

                // When the main engineering component has no part number, the first imported
                // component's part number is used. The catalog is also refreshed so that an item
                // with the same order code can re-import its data into the component.
                var mainComponentPartNumber = component.MainEngineeringComponent?.Product?.PartNumber;

                if (mainComponentPartNumber == null)
                {
                    mainComponentPartNumber = component.ImportComponents?.FirstOrDefault()?.Product?.PartNumber;

                    var catalogItem = (await this._catalogManager.RefreshCatalogAsync()).Item2.FirstOrDefault(item => component.ImportComponents?.FirstOrDefault()?.Product?.OrderCode == item.OrderCode);

                    if (catalogItem != null)
                    {
                        component.ImportData(catalogItem.GetData());
                    }
                }

                // The part-number lookup runs only when the guid gave no token. A token found this
                // way also updates the component's ToolGuid to the manifest's guid.
                if (token == null && !string.IsNullOrEmpty(mainComponentPartNumber))
                {
                    token = this._catalogManager.GetTokenForPartNumber(mainComponentPartNumber);

                    if (token != null)
                    {
                        // Set the uptodate guid,
                        component.ToolGuid = token.Manifest.ToolGuid;
                    }
                }

                if (token == null)
                {
                    return ComponentResult.ToolNotInstalled;
                }

                var note = ToolHelper.GetIncompatibilityNote(token);
                if (note != null)
                {
                    _logger.Warn(() => $"Component '{component.Name}' not created because tool is incompatible: {note}");
                    return ComponentResult.ToolIncompatible;
                }


                _logger.Info(() => $"Before Component ({component.Name}) creating");

                _componentToolCreating?.Invoke(this, component);

                _logger.Info(() => $"After Component ({component.Name}) creating");


                // Progress messages go to progressHandler when one was given and otherwise become
                // DoWork ToolCreationProgress events. The handler is called once with null before
                // creation and cleared in finally, and the End event is raised only in the
                // event-based mode. That End event also follows the UnableToCreateTool return.
                var actionReporterService = new ActionReporterService
                {
                    Handler = message =>
                    {
                        if (progressHandler != null)
                        {
                            progressHandler(message);
                        }
                        else
                        {
                            ToolCreationProgress?.Invoke(
                                this,
                                new ToolCreationProgressEventArgs(ProgressState.DoWork, component, message));
                        }
                    }
                };

                try
                {
                    actionReporterService.Handler(null);

                    ITool toolInstance = null;
                    if (token.Manifest != null)
                    {
                        // Under the mutex, an existing monitor for the same manifest is searched.
                        // Its isolation context is reused when its instance is not a
                        // RemotingWrapper or its remoting context is still valid; otherwise the
                        // tool is created without a context argument. A null manifest skips
                        // creation entirely and leads to UnableToCreateTool.
                        await this._mutex.RunAsync(async () =>
                        {
                            var availableMonitor = this.ToolManager.DeviceToolMonitors.FirstOrDefault(m =>
                                m.Token.Manifest.Equals(token.Manifest) &&
                                (m.Instance is not RemotingWrapper ||
                                 ((RemotingWrapper)m.Instance).Context.IsValid));

                            toolInstance = availableMonitor == null
                                ? await this.ToolManager.CreateToolAsync(token.Manifest.ToolGuid)
                                : await this.ToolManager.CreateToolAsync(token.Manifest.ToolGuid, availableMonitor.IsolationContext);
                        });
                    }

                    if (toolInstance == null)
                    {
                        return ComponentResult.UnableToCreateTool;
                    }

                    // Services handed to the tool at initialization: a data service bound to this
                    // component and the data-model runner, the progress reporter, the address
                    // resolver and host info. The optional view provider, a tool option service
                    // registered for the tool guid, and the web browser control manager are added
                    // below.
                    var hostServices = new List<object>
                    {
                        new ComponentDataService(this, component, this._dataModelRunner),
                        actionReporterService,
                        _addressResolver,
                        HostInfoService.Instance
                    };

                    var viewProvider = this.CreateSuiteViewProviderService?.Invoke(component);
                    if (viewProvider != null)
                    {
                        hostServices.Add(viewProvider);
                    }

                    if (this.ToolOptionManager.TryGetToolOptionService(token.Manifest.ToolGuid, out var toolOptionService))
                    {
                        var toolService = toolOptionService.CreateToolService();

                        hostServices.Add(toolService);
                    }

                    var browserControlService = WebBrowserControlManager.Instance;

                    hostServices.Add(browserControlService);

                    // The monitor is tagged with the component Id and hooked to UnhandledException
                    // before initialization, so errors raised during startup already reach
                    // Component_UnhandledException.
                    var monitor = this.ToolManager.GetToolMonitor(toolInstance);
                    monitor.InstanceGuid = component.Id;

                    monitor.UnhandledException += this.Component_UnhandledException;

                    // IsInitialized is set between InitializeToolAsync and StartAsync. If any of
                    // the three steps throws, the instance is stopped and then destroyed through
                    // RemotingHelper, with the destruction under the same mutex as creation.
                    // IsInitialized returns to false before the exception propagates.
                    try
                    {
                        await this.ToolManager.InitializeToolAsync(toolInstance, hostServices, (t) =>
                        {
                            this.ToolInitialized?.Invoke(this, (component, t));
                        });

                        component.IsInitialized = true;
                        await toolInstance.StartAsync();
                        await component.LinkComponentAsync(toolInstance);
                    }
                    catch
                    {
                        await RemotingHelper.SafeInvokeAsync(() => toolInstance.StopAsync());
                        await this._mutex.RunAsync(() => RemotingHelper.SafeInvokeAsync(() => this.ToolManager.DestroyToolAsync(toolInstance)));
                        component.IsInitialized = false;
                        throw;
                    }

                    // After linking, ToolGuid follows the manifest the monitor actually runs.
                    // Every connection of the component then recomputes Virgin now that a tool
                    // exists.
                    component.ToolGuid = monitor.Token.Manifest.ToolGuid;

                    foreach (var connection in this.GetConnections(component))
                    {
                        RefreshVirgin(connection);
                    }
                }
                finally
                {
                    actionReporterService.Handler = null;
                    if (progressHandler == null)
                    {
                        ToolCreationProgress?.Invoke(this, new ToolCreationProgressEventArgs(ProgressState.End, component, null));
                    }
                }

                _logger.Info(() => $"Before Component ({component.Name}) created");
                _componentToolCreated?.Invoke(this, component);
                _logger.Info(() => $"After Component ({component.Name}) created");

                return ComponentResult.Ok;
            }
        }

        /// <summary>
        /// Optional factory called on each tool creation; a null property or a null result adds no
        /// view provider.
        /// </summary>
        public Func<SuiteComponent, object> CreateSuiteViewProviderService { get; set; }

        /// <summary>
        /// Returns null once DestroyComponentToolAsync has marked the component disposed, even
        /// before the link itself is removed.
        /// </summary>
        public ITool GetComponentTool(SuiteComponent component)
        {
            return component.IsDisposed ? null : component.LinkedTool;
        }

        /// <summary>
        /// Maps a tool monitor back to its component by reference equality between the component's
        /// linked tool and the monitor's instance. When no component matches, only the log lines
        /// are written.
        /// </summary>
        void Component_UnhandledException(object sender, ErrorReport e)
        {
            var monitor = (IToolMonitor)sender;
            if (monitor != null)
            {
                var component = this.Components.FirstOrDefault(c => ReferenceEquals(c.LinkedTool, monitor.Instance));

                _logger.Info(() => $"Before {nameof(Component)} ({component?.Name}) unhandled exception handler (PluginType: {monitor.Token.Manifest.Id})", e.Exception);

                if (component != null)
                {
                    this.UnhandledException?.Invoke(this, (component, e));
                }

                _logger.Info(() => $"After {nameof(Component)} ({component?.Name}) unhandled exception handler (PluginType: {monitor.Token.Manifest.Id})");
            }
        }

        /// <summary>
        /// The only reason to refuse destruction is that no tool exists.
        /// </summary>
        public ComponentResult CanDestroyComponentTool(SuiteComponent component)
        {
            if (!this.IsComponentToolCreated(component))
            {
                return ComponentResult.NotCreated;
            }

            return ComponentResult.Ok;
        }

        /// <summary>
        /// Blocks the caller until the asynchronous teardown has finished.
        /// </summary>
        public void DestroyComponentTool(SuiteComponent component)
        {
            this.DestroyComponentToolAsync(component).WaitEx();
        }

        /// <summary>
        /// IsDisposed is set before the tool check, so even a component without a tool is marked
        /// disposed and later excluded from GetComponentToolsToInit. With a tool, the method takes
        /// the component lock and disconnects unless the connection state is Undefined. It then
        /// raises Destroying, tears down link services and unhooks the monitor. Finally it stops
        /// and disposes the tool, removes the links and raises Destroyed.
        /// </summary>
        public async Task DestroyComponentToolAsync(SuiteComponent component)
        {
            component.IsDisposed = true;

            if (!this.IsComponentToolCreated(component))
            {
                return;
            }

            using (await component.LockAsync())
            {
                var connectionService = component.ConnectionServiceAdapter;
                if (connectionService is { State2: not ConnectionState2.Undefined })
                {
                    await connectionService.DisconnectAsync();
                }

                _logger.Info(() => $"Before {nameof(Component)} ({component.Name}) destroying");

                this._componentToolDestroying?.Invoke(this, component);

                _logger.Info(() => $"After {nameof(Component)} ({component.Name}) destroying");

                await component.DestroyComponentLinkToolServicesAsync();

                var monitor = this.ToolManager.GetToolMonitor(component.LinkedTool);

                if (monitor != null)
                {
                    monitor.UnhandledException -= this.Component_UnhandledException;
                }

                var toolInstance = component.LinkedTool;
                // Failures while stopping or disposing are logged and swallowed, so the links are
                // still removed and Destroyed is still raised. The Disposed event fires from the
                // callback given to StopAndDisposeToolAsync.
                try
                {
                    await this.ToolManager.StopAndDisposeToolAsync(toolInstance, () =>
                    {
                        _logger.Info(() => $"Before {nameof(Component)} ({component.Name}) disposed");

                        this._componentToolDisposed?.Invoke(this, component);

                        _logger.Info(() => $"After {nameof(Component)} ({component.Name}) disposed");
                    });
                }
                catch (Exception ex)
                {
                    _logger.Info("DestroyComponentTool: Exception '" + ex.Message + "' occurred");
                }

                component.DestroyComponentLinks();
                component.UnlinkComponent();

                _logger.Info(() => $"Before {nameof(Component)} ({component.Name}) destroyed");

                this._componentToolDestroyed?.Invoke(this, component);

                _logger.Info(() => $"After {nameof(Component)} ({component.Name}) destroyed");
            }
        }

        #endregion

        #region Flags
        /// <summary>
        /// True when the Gateway bit is set, whatever other attribute bits are present.
        /// </summary>
        public bool IsGatewayConnection(Zallevia.ComponentData.Connection connection)
            => (connection.Attributes & ConnectionAttributes.Gateway) == ConnectionAttributes.Gateway;

        public bool MustOpenToolOnDisconnect(Connector connector) => connector.Actions.HasFlag(ConnectorActions.OpenToolOnDisconnect);

        /// <summary>
        /// A component whose Actions equal Default counts as needing its tool on delete, as does
        /// any component with OpenToolOnDelete set.
        /// </summary>
        public bool MustOpenToolOnDelete(SuiteComponent component) => component.Actions == ComponentActions.Default || component.Actions.HasFlag(ComponentActions.OpenToolOnDelete);

        /// <summary>
        /// Mask test that needs every bit of OpenToolOnConnect to be set, the same condition
        /// HasFlag checks.
        /// </summary>
        public bool MustOpenToolOnConnect(Connector connector) => (connector.Actions & ConnectorActions.OpenToolOnConnect) == ConnectorActions.OpenToolOnConnect;

        /// <summary>
        /// Gets the idle components whose tool must be initialized after the given connections are removed.
        /// </summary>
        public IEnumerable<SuiteComponent> GetComponentToolsToInit(IEnumerable<SuiteConnection> connectionsToRemove)
        {
            // Gather all connectors which will be removed with the connections above.
            var connectorsToRemove = connectionsToRemove.Select(c => c.SourceConnector).Concat(connectionsToRemove.Select(c => c.TargetConnector)).Distinct().ToArray();

            // Symbolic update graph views after the connections are removed.
            var substractedGraphs = connectorsToRemove.Select(c => new ComponentGraphView(this.ComponentGraph, c.Component.Id, c.ConnectionType)).ToArray();

            // All components which will get another master and must instantiate the tool (part of the new masters list), if tool is available after...
            var masterToolsToInit = connectorsToRemove
                .Concat(substractedGraphs.SelectMany(gv => gv.Connections).Select(c => c.SourceConnector)
                .Concat(substractedGraphs.SelectMany(gv => gv.Connections).Select(c => c.TargetConnector)).Distinct())
                .Where(c => this.ComponentIsIdle((SuiteComponent)c.Component) && this.MustOpenToolOnDisconnect(c) && !((SuiteComponent)c.Component).IsDisposed).Select(c => c.Component).Cast<SuiteComponent>().ToArray();

            // Candidates are the removed connections' own connectors plus both ends of every
            // connection in the graph views built for them. A candidate's component qualifies when
            // it is idle, its connector has OpenToolOnDisconnect and it is not disposed. A
            // component reached through several connectors is returned once.
            return masterToolsToInit.Distinct();
        }

        /// <summary>
        /// Updates all stored project and component related data cross the system.
        /// </summary>
        public Task UpdateDatamodelAsync(IEnumerable<SuiteComponent> componentsToRemove, IEnumerable<(Connector sourceConnector, Connector targetConnector)> connectionsToAdd, IEnumerable<(Connector sourceConnector, Connector targetConnector)> connectionsToRemove, bool adjustRemovedConnections = false)
        {
            // Only packages the arguments into a new UpdateDatamodelWorkflow together with the
            // settings manager and the data-model runner. The changes themselves happen in its
            // ExecuteAsync.
            var updateDatamodelWorkflow = new UpdateDatamodelWorkflow(this, this._settingsManager, this._dataModelRunner)
            {
                ComponentsToRemove = componentsToRemove,
                ConnectionsToAdd = connectionsToAdd,
                ConnectionsToRemove = connectionsToRemove,
                AdjustRemovedConnections = adjustRemovedConnections,
            };

            return updateDatamodelWorkflow.ExecuteAsync();
        }

        /// <summary>
        /// True only for four slave-first or device-first orders: IoLinkDevice to IoLinkMaster,
        /// SlaveRtUDP to MasterRtUDP, SlaveSimple to MasterSimple and SlaveMutliDrop to
        /// MasterMutliDrop. Master-first orders and Ethernet pairs return false.
        /// </summary>
        public bool SwapRequired(Connector source, Connector target)
        {
            var rightRole = source.Role;
            var leftRole = target.Role;

            // swap inputs and outputs
            if (rightRole == ConnectorRole.IoLinkDevice && leftRole == ConnectorRole.IoLinkMaster)
            {
                return true;
            }

            if (rightRole == ConnectorRole.SlaveRtUDP && leftRole == ConnectorRole.MasterRtUDP)
            {
                return true;
            }

            if (rightRole == ConnectorRole.SlaveSimple && leftRole == ConnectorRole.MasterSimple)
            {
                return true;
            }

            if (rightRole == ConnectorRole.SlaveMutliDrop && leftRole == ConnectorRole.MasterMutliDrop)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Idle means not Virgin and without a tool. A component just made by CreateComponent or
        /// AddComponent(name, imageKey) has Virgin set and is not idle. A non-virgin component
        /// whose tool is not created is idle.
        /// </summary>
        public bool ComponentIsIdle(SuiteComponent component)
        {
            return !component.Virgin && !this.IsComponentToolCreated(component);
        }

        public bool CheckRenameAllowed(SuiteComponent component)
        {
            // check that the component is not busy and all network masters are offline
            var services = this.ComponentGraph.GetNetworkComponents(component).ToArray();
            // With no masters in the network, All over an empty set is true, so only the
            // component's own busy flag decides.
            return !component.IsBusy && services.Where(c => c.IsMaster()).All(c => c.IsOffline);
        }

        #endregion
    }
}
