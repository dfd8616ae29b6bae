using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Tool.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolManagement;
using Zallevia.ToolToTool.Contract;
using Zallevia.ToolSuite.Core.Clipboard;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Managers.Configuration;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Core
{
    using Connection = Zallevia.ToolSuite.Core.Data.Connection;

    public class ComponentManager
    {
        private ToolSuiteProject _currentProject;
        private string _projectName;
        private readonly Dictionary<IDispatcherService, ComponentManagerEvents> _dispatchedEvents;
        private static readonly Component[] DefaultComponents = new Component[0];
        private readonly object _syncRoot = new object();
        private static readonly Connection[] DefaultConnections = new Connection[0];
        private readonly ILogWrapper _logger;

        public ComponentManager(ToolManager toolManager, IConfigurationManager configurationManager, ILogWrapper logger)
        {
            ToolManager = toolManager;
            ConfigurationManager = configurationManager;
            _logger = logger;
            _dispatchedEvents = new Dictionary<IDispatcherService, ComponentManagerEvents>();
        }

        internal void SetProjectName(string projectName)
        {
            _projectName = projectName;
            foreach (var component in Components)
            {
                component.DataService.SetProjectName(_projectName);
            }
        }

        internal void SetCurrentProject(ToolSuiteProject project)
        {
            // Handlers are moved from the old project to the new one, so the old project no longer
            // drives this manager or its events.
            if (_currentProject != null)
            {
                _currentProject.ComponentAdded -= _currentProject_ComponentAdded;
                _currentProject.ComponentRemoved -= _currentProject_ComponentRemoved;
                _currentProject.ConnectionAdded -= CurrentProject_ConnectionAdded;
                _currentProject.ConnectionRemoved -= CurrentProject_ConnectionRemoved;
                _currentProject.Clearing -= _currentProject_Clearing;
                _currentProject.Cleared -= _currentProject_Cleared;
            }
            _currentProject = project;
            if (_currentProject != null)
            {
                _currentProject.ComponentAdded += _currentProject_ComponentAdded;
                _currentProject.ComponentRemoved += _currentProject_ComponentRemoved;
                _currentProject.ConnectionAdded += CurrentProject_ConnectionAdded;
                _currentProject.ConnectionRemoved += CurrentProject_ConnectionRemoved;
                _currentProject.Clearing += _currentProject_Clearing;
                _currentProject.Cleared += _currentProject_Cleared;
            }
        }

        #region Events

        /// <summary>
        /// An event that is raised after a tool instance has been created for a component, before the
        /// component is linked to it.
        /// </summary>
        public event EventHandler<Component> ComponentToolCreating;

        /// <summary>
        /// An event that is raised when a component tool has been created for a component.
        /// </summary>
        public event EventHandler<Component> ComponentToolCreated;

        /// <summary>
        /// An event that is raised before the tool will be destroyed.
        /// </summary>
        public event EventHandler<Component> ComponentToolDestroying;

        /// <summary>
        /// An event that is raised when a component tool has been destroyed for a component.
        /// </summary>
        public event EventHandler<Component> ComponentToolDestroyed;

        /// <summary>
        /// The event that is raised when a tool component is added to the project.
        /// </summary>
        public event EventHandler<Component> ComponentAdded;

        /// <summary>
        /// The event thet is raised when a tool component is removed from the project.
        /// </summary>
        public event EventHandler<Component> ComponentRemoved;

        /// <summary>
        /// The event that is raised when a connection is establish between two tool components.
        /// </summary>
        public event EventHandler<Connection> ConnectionAdded;

        /// <summary>
        /// The event that is raised when the connection between two tool components is removed.
        /// </summary>
        public event EventHandler<Connection> ConnectionRemoved;

        /// <summary>
        /// The event that is raised before all components and connections are cleared.
        /// </summary>
        public event EventHandler Clearing;

        /// <summary>
        /// The event that is raised after all components and connections have been cleared.
        /// </summary>
        public event EventHandler Cleared;

        /// <summary>
        /// The event that is raised, when a tool instance created by <see cref="CreateComponentTool"/> notifies an
        /// unhandled exception.
        /// </summary>
        public event EventHandler<KeyValuePair<Component, IErrorReport>> UnhandledException;

        /// <summary>
        /// Connector handlers are detached first, so removing connectors during the clear does not
        /// trigger DisconnectAll. Tools are destroyed before Clearing is raised.
        /// </summary>
        private void _currentProject_Clearing(object sender, EventArgs e)
        {
            foreach (var component in Components)
            {
                component.RemovingConnector -= Component_RemovingConnector;
            }
            foreach (var component in _currentProject.Components)
            {
                DestroyComponentTool(component);
            }

            Clearing?.Invoke(this, e);
        }

        private void _currentProject_Cleared(object sender, EventArgs e)
        {
            Cleared?.Invoke(this, e);
        }

        private void CurrentProject_ConnectionRemoved(object sender, Connection connection)
        {
            // Both ends are notified, so each tool learns about the change from its own side.
            connection.Source.ToolConnectionService?.RaiseDisconnected(connection);
            connection.Target.ToolConnectionService?.RaiseDisconnected(connection);
            ConnectionRemoved?.Invoke(this, connection);
        }

        private void CurrentProject_ConnectionAdded(object sender, Connection connection)
        {
            connection.Source.ToolConnectionService?.RaiseConnected(connection);
            connection.Target.ToolConnectionService?.RaiseConnected(connection);

            ConnectionAdded?.Invoke(this, connection);
        }

        private void _currentProject_ComponentRemoved(object sender, Component component)
        {
            component.RemovingConnector -= Component_RemovingConnector;
            ComponentRemoved?.Invoke(this, component);
        }

        private void _currentProject_ComponentAdded(object sender, Component component)
        {
            UpdateToolConnectionService(component);
            // Removing a connector from this component will first remove all of that connector's
            // connections. The handler is detached again in ComponentRemoved.
            component.RemovingConnector += Component_RemovingConnector;
            ComponentAdded?.Invoke(this, component);
        }

        private void Component_RemovingConnector(object sender, Connector connector)
        {
            DisconnectAll(connector);
        }

        /// <summary>
        /// Gets a wrapper for the component manager events which will raise the events dispatching them on the
        /// thread of the specified dispatcher.
        /// </summary>
        public IComponentManagerEvents GetEvents(IDispatcherService dispatcher)
        {
            ComponentManagerEvents events;
            // One wrapper is cached per dispatcher, so repeated calls return the same instance and
            // the same subscriptions.
            if (!_dispatchedEvents.TryGetValue(dispatcher, out events))
            {
                return _dispatchedEvents[dispatcher] = new ComponentManagerEvents(dispatcher, this);
            }
            return events;
        }

        #endregion

        /// <summary>
        /// Gets the collection of tool components in the current project.
        /// </summary>
        public IEnumerable<Component> Components => _currentProject?.Components ?? DefaultComponents;

        /// <summary>
        /// Gets the collection of connections between tool components in the current project.
        /// </summary>
        public IEnumerable<Connection> Connections => _currentProject?.Connections ?? DefaultConnections;

        internal ToolManager ToolManager { get; }

        internal IConfigurationManager ConfigurationManager { get; }

        /// <summary>
        /// Clears all components and connections from the current project.
        /// </summary>
        public void Clear()
        {
            _currentProject.Clear();
        }

        /// <summary>
        /// Updates the available calculation resources if some have changed. This Could happen if a device has become
        /// available. The PLC The tools store the tokens for every compatible device internally and can now updates its
        /// internal tokens.
        /// </summary>
        public void RefreshToolTokens()
        {
            ToolManager.RefreshTokens();
        }

        /// <summary>
        /// Creates a tool component from the specified device containing the same configuration.
        /// </summary>
        public Component ImportComponentFromDevice(IDevice device, Action<Component, IDevice> initAction=null)
        {
            PluginToken<ITool, DeviceToolManifest> token = null;
            // The part number is read from the "Partnumber" entry. If it is missing or no tool
            // matches it, null is returned and nothing is added to the project.
            var partNumber = device.AdditionalInformation.FirstOrDefault(o => o.Key == "Partnumber").Value;
            if (!string.IsNullOrEmpty(partNumber))
            {
                token = ToolManager.GetPluginTokenForPartNumber(partNumber);
            }
            if (token == null) return null;

            var component = new Component
            {
                ToolGuid = token.PluginMetadata.ToolGuid,
                Name = GetNextUniqueComponentName(device.Name)
            };
            component.DataService.SetProjectName(_projectName);

            initAction?.Invoke(component, device);

            // The tool must exist before its import and connection services can be requested.
            if (CreateComponentTool(component) != ComponentResult.Ok) return null;
            // First throws when the device reports no connection string.
            var connectionString = device.ConnectionStrings.First();
            var cancellationTokenSource = new CancellationTokenSource();
            var importService = component.GetService<IImportService>();
            var deviceConnectionService = component.GetService<IDeviceConnectionService>();
            if (deviceConnectionService != null)
            {
                deviceConnectionService.ConnectionString = connectionString;
            }
            if (importService != null)
            {
                // The import service is preferred. Otherwise the configuration is pulled by
                // connecting with remote values winning, and the connection is closed again
                // afterwards.
                importService.ImportAsync(connectionString, cancellationTokenSource).WaitEx();
            }
            else if (deviceConnectionService != null)
            {
                deviceConnectionService.ConnectAsync(ConflictResolution.UseRemote, cancellationTokenSource).WaitEx();
                if(deviceConnectionService.State == ConnectionState.Connected)
                    deviceConnectionService.DisconnectAsync().WaitEx();
            }
            // The component joins the project only after the import, so it never appears there
            // half imported.
            _currentProject.AddComponent(component);
            return component;
        }

        /// <summary>
        /// Imports a set of components contained in the specified clipboard data to the current project.
        /// </summary>
        /// <param name="clipboardData">The clipboard data to import.</param>
        /// <param name="componentCreated">An action to be executed when a component has been created. Use this
        /// to exchange a component for a different one or to perform other tasks before the actual component
        /// data has been copied to the component.</param>
        public void ImportFromClipboard(ComponentGraphData clipboardData, Action<Component> componentCreated)
        {
            var map = new Dictionary<Component, Component>();
            foreach (var component in clipboardData.Graph.Vertices)
            {
                // Only clipboard components whose Id already exists in the project are cloned
                // under a new unique name and pasted.
                if (_currentProject.ComponentGraph.Vertices.FirstOrDefault(c => c.Id == component.Id) != null)
                {
                    var newComponent = (Component)component.Clone();
                    newComponent.Name = GetNextUniqueComponentName(component.Name);
                    newComponent.DataService.SetProjectName(_projectName);
                    componentCreated?.Invoke(newComponent);
                    // The clone is added to the project before its tool is created. Pasted data
                    // and templates are applied only when creation succeeds.
                    _currentProject.AddComponent(newComponent);
                    if (CreateComponentTool(newComponent) == ComponentResult.Ok)
                    {
                        newComponent.DataService.PasteFromAsync(clipboardData.ComponentData[component.Id]).WaitEx();
                        newComponent.ToolConnectionService?.ApplyTemplates();

                        // The map is filled only for successfully created clones. Edges are
                        // resolved through this map.
                        map.Add(component, newComponent);
                    }
                  
                }
            }
            foreach (var edge in clipboardData.Graph.Edges)
            {
                if (!map.ContainsKey(edge.SourceConnector.Component) ||
                    !map.ContainsKey(edge.TargetConnector.Component))
                {
                    // An edge that refers to a component that is not in the map is skipped.
                    continue;
                }
                
                var source = map[edge.SourceConnector.Component];
                var target = map[edge.TargetConnector.Component];
                // The connector Ids of the clone are expected to match the original's. First
                // throws otherwise.
                var sourceConnector = source.Connectors.First(connector => connector.Id == edge.SourceConnector.Id);
                var targetConnector = target.Connectors.First(connector => connector.Id == edge.TargetConnector.Id);
                var newEdge = new Connection(sourceConnector, targetConnector);
                _currentProject.AddConnection(newEdge);
            }
        }

        /// <summary>
        /// Adds a component with the specified given tool GUID to the current project.
        /// </summary>
        /// <param name="toolGuid">The <see cref="Guid"/> of the tool to add.</param>
        /// <param name="initAction">An action to be executed with the newly added component. Use this
        /// to configure the component.</param>
        /// <returns>The newly added component instance.</returns>
        public Component AddComponent(Guid toolGuid, Action<Component> initAction = null)
        {
            var component = new Component
            {
                ToolGuid = toolGuid
            };

            component.DataService.SetProjectName(_projectName);
            initAction?.Invoke(component);
            _currentProject.AddComponent(component);
            return component;
        }

        /// <summary>
        /// Adds a component with the specified tool data to the current project.
        /// </summary>
        /// <param name="toolData">The <see cref="IToolData"/> to use.</param>
        /// <param name="name">The name of the component. If not specified it will be automatically generated.</param>
        /// <param name="initMetadataAction">An action to be executed with the metadata of the newly added component.</param>
        /// <returns>The newly added component instance.</returns>
        public Component AddComponent(IToolData toolData, string name = null, Action<MetaData> initMetadataAction = null)
        {
            var component = new Component
            {
                ToolGuid = toolData.ToolGuid
            };

            initMetadataAction?.Invoke(component.MetaData);

            component.DataService.SetProjectName(_projectName);
            // Without a name, the order code is the base name for a unique name.
            component.Name = name ?? GetNextUniqueComponentName(toolData.OrderCode);
            // When the tool data has no image key, the part number serves as the image key.
            if (string.IsNullOrEmpty(toolData.ImageKey))
            {
                component.ImageKey = toolData.PartNr;
            }
            else
            {
                component.ImageKey = toolData.ImageKey;
            }
            component.Virgin = true;

            component.MetaData.SetValue(toolData.CatalogPath.ToEscapedString(), "CatalogPath", true);
            component.PartNumber = toolData.PartNr;
            if (Settings.Default.DebugEnable)
                component.MetaData.SetValue(Settings.Default.PartNumbers, "PartNumbers", true);

            // The component joins the project before its connectors are added.
            _currentProject.AddComponent(component);
            toolData.Connectors.ForEach(toolConnector =>
            {
                component.AddConnector(toolConnector.ToConnector());
            });
            return component;
        }

        /// <summary>
        /// Adds a component with the specified values to the current project.
        /// </summary>
        /// <param name="name">The name of the component.</param>
        /// <param name="imageKey">The image key to use for the component editor icon or <c>null</c> to
        /// use the default one.</param>
        /// <param name="connectors">A collection of connectors of the component or <c>null</c> to add no
        /// connectors.</param>
        /// <param name="initMetadataAction">An action to be executed with the metadata of the newly added component.</param>
        /// <returns>The newly added component instance.</returns>
        public Component AddComponent(string name = null, string imageKey = null, IEnumerable<Connector> connectors = null, Action<MetaData> initMetadataAction = null)
        {
            var component = new Component();
            initMetadataAction?.Invoke(component.MetaData);

            component.DataService.SetProjectName(_projectName);
            component.Name = name; 
            component.ImageKey = imageKey;
            component.Virgin = true;

            if (connectors != null)
            {
                foreach (var connector in connectors)
                {
                    component.AddConnector(connector);
                }
            }

            if (Settings.Default.DebugEnable)
                component.MetaData.SetValue(Settings.Default.PartNumbers, "PartNumbers", true);

            _currentProject.AddComponent(component);
            return component;
        }

        /// <summary>
        /// Checks whether the specified component to be removed would lead to a problem.
        /// See also <see cref="ComponentResult" />.
        /// </summary>
        /// <param name="component">The component to be removed.</param>
        /// <returns>The result of the check.</returns>
        public ComponentResult CanRemoveComponent(Component component)
        {
            if (!_currentProject.Contains(component))
                return ComponentResult.ComponentNotInProject;

            if (CanDisconnectAll(component) != ConnectionResult.Ok)
                return ComponentResult.UnableToDisconnect;

            return ComponentResult.Ok;
        }

        /// <summary>
        /// Checks whether the specified component to be removed would lead to a problem.
        /// See also <see cref="ComponentResult" />.
        /// </summary>
        /// <param name="components">The components to be removed.</param>
        /// <returns>The result of the check.</returns>
        public ComponentResult CanRemoveComponents(IEnumerable<Component> components)
        {
            // Evaluation is lazy and stops at the first component whose check is not Ok.
            // Components after it are not checked.
            return components.Select(CanRemoveComponent).FirstOrDefault(result => result != ComponentResult.Ok);
        }

        private void RemoveComponent(Component component)
        {
            // Connections are removed while the tool still exists, so it receives the disconnect
            // notifications. Then the tool is destroyed, and only then is the component removed.
            DisconnectAll(component);
            DestroyComponentTool(component);
            _currentProject.RemoveComponent(component);
        }

        /// <summary>
        /// Removes the specified components from the current project.
        /// </summary>
        /// <param name="components">The components to be removed.</param>
        public void RemoveComponents(IEnumerable<Component> components)
        {
            foreach (var component in components)
            {
                RemoveComponent(component);
            }
        }

        /// <summary>
        /// Checks whether the connector of a component can be connected to the connector of another component.
        /// See also <see cref="ConnectionResult" />.
        /// </summary>
        /// <param name="sourceConnector">The source connector.</param>
        /// <param name="targetConnector">The target connector.</param>
        /// <returns>The result of the check.</returns>
        public ConnectionResult CanConnect(Connector sourceConnector, Connector targetConnector)
        {
            if (!sourceConnector.Enabled || !targetConnector.Enabled) return ConnectionResult.ConnectorDisabled;

            if (!_currentProject.ContainsComponent(sourceConnector.Component))
                return ConnectionResult.SourceComponentNotInProject;
            if (!_currentProject.ContainsComponent(targetConnector.Component))
                return ConnectionResult.TargetComponentNotInProject;

            if (sourceConnector.Component == targetConnector.Component)
                return ConnectionResult.ConnectionToSameComponent;

            // A connection in either direction counts as already connected.
            if (_currentProject.ContainsConnection(sourceConnector, targetConnector) ||
                _currentProject.ContainsConnection(targetConnector, sourceConnector))
                return ConnectionResult.AlreadyConnected;

            if (sourceConnector.ConnectionType != targetConnector.ConnectionType)
                return ConnectionResult.ConnectionTypesNotMatching;

            // Provider connects only to Consumer, Consumer only to Provider, and Host only to
            // Host. Any other role passes this check.
            switch (sourceConnector.Role)
            {
                case ConnectorRole.Provider:
                    if (targetConnector.Role != ConnectorRole.Consumer)
                        return ConnectionResult.ConnectorRolesNotMatching;
                    break;
                case ConnectorRole.Consumer:
                    if (targetConnector.Role != ConnectorRole.Provider) 
                        return ConnectionResult.ConnectorRolesNotMatching;
                    break;
                case ConnectorRole.Host:
                    if(targetConnector.Role != ConnectorRole.Host)
                        return ConnectionResult.ConnectorRolesNotMatching;
                    break;
            }

            // A negative MaxConnections means the connector has no limit. Incoming and outgoing
            // connections both count toward the limit. For example, MaxConnections 2 with one
            // outgoing and one incoming connection is already full. MaxConnections 0 means the
            // connector can never be connected.
            if (sourceConnector.MaxConnections >= 0 && (_currentProject.GetOutConnections(sourceConnector).Count() + _currentProject.GetInConnections(sourceConnector).Count()) >= sourceConnector.MaxConnections)
                return ConnectionResult.MaxSourceConnectionsReached;

            if (targetConnector.MaxConnections >= 0 && (_currentProject.GetOutConnections(targetConnector).Count() + _currentProject.GetInConnections(targetConnector).Count()) >= targetConnector.MaxConnections)
                return ConnectionResult.MaxTargetConnectionsReached;

            return ConnectionResult.Ok;
        }

        internal Connection Connect(Connector sourceConnector, Connector targetConnector, Action<Connection> initAction = null)
        {
            var connection = new Connection(sourceConnector, targetConnector);
            initAction?.Invoke(connection);
            // The virgin flag is set before the connection is added, so handlers of
            // ConnectionAdded see the final value.
            RefreshVirgin(connection);
            _currentProject.AddConnection(connection);
            return connection;
        }

        private void RefreshVirgin(Connection connection)
        {
            // The provider side decides. A connection is virgin while its provider component has
            // no tool. If neither end is a provider, it stays virgin only while neither end has a
            // tool.
            Component eventualMaster = connection.SourceConnector.Role == ConnectorRole.Provider ? connection.Source :
                connection.TargetConnector.Role == ConnectorRole.Provider ? connection.Target : null;
            if (eventualMaster != null)
                connection.Virgin = !IsComponentToolCreated(eventualMaster);
            else
            {
                connection.Virgin = !IsComponentToolCreated(connection.Source) && !IsComponentToolCreated(connection.Target);
            }
        }

        /// <summary>
        /// Checks whether the specified connection to be removed would lead to a problem.
        /// See also <see cref="ConnectionResult" />.
        /// </summary>
        /// <param name="connection">The connection to be removed.</param>
        /// <returns>The result of the check.</returns>
        public ConnectionResult CanRemoveConnection(Connection connection)
        {
            if (!_currentProject.Contains(connection))
                return ConnectionResult.ConnectionNotInProject;

            if (!connection.SourceConnector.Enabled || !connection.TargetConnector.Enabled)
                return ConnectionResult.ConnectorDisabled;

            return ConnectionResult.Ok;
        }

        /// <summary>
        /// Checks whether all connections of the specified component can be removed.
        /// See also <see cref="ConnectionResult" />.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <returns>The result of the check.</returns>
        public ConnectionResult CanDisconnectAll(Component component)
        {
            return CanRemoveConnections(_currentProject.GetOutConnections(component).Concat(_currentProject.GetInConnections(component)));
        }

        /// <summary>
        /// Checks whether the specified collection of connection to be removed would lead to a problem.
        /// See also <see cref="ConnectionResult" />.
        /// </summary>
        public ConnectionResult CanRemoveConnections(IEnumerable<Connection> connections)
        {
            // Evaluation is lazy and stops at the first connection whose check is not Ok.
            return connections.Select(CanRemoveConnection).FirstOrDefault(result => result != ConnectionResult.Ok);
        }

        /// <summary>
        /// Removes the specified connection from the current project.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public void RemoveConnection(Connection connection)
        {
            _currentProject.RemoveConnection(connection);
        }

        /// <summary>
        /// Removes all connections from the specified component.
        /// </summary>
        /// <param name="component">The component.</param>
        public void DisconnectAll(Component component)
        {
            // The connections are copied to an array before the loop, because RemoveConnection
            // changes the project's connection collections while they are enumerated.
            foreach (var connection in _currentProject.GetOutConnections(component)
                .Concat(_currentProject.GetInConnections(component)).ToArray())
            {
                RemoveConnection(connection);
            }
        }

        /// <summary>
        /// Checks whether all connections of the specified connector can be removed without any problems.
        /// See also <see cref="ConnectionResult" />.
        /// </summary>
        public ConnectionResult CanDisconnectAll(Connector connector)
        {
            return CanRemoveConnections(_currentProject.GetConnections(connector));
        }

        /// <summary>
        /// Removes all connections of the specified connector.
        /// </summary>
        /// <param name="connector">The connector to be disconnected.</param>
        public void DisconnectAll(Connector connector)
        {
            // The array copy keeps the enumeration stable while connections are being removed.
            foreach (var connection in _currentProject.GetConnections(connector).ToArray())
            {
                RemoveConnection(connection);
            }
        }

        /// <summary>
        /// Remove the specified connections.
        /// </summary>
        public void Disconnect(Connector sourceConnector, Connector targetConnector)
        {
            // The array copy keeps the enumeration stable while connections are being removed.
            foreach (var connection in GetConnections(sourceConnector, targetConnector).ToArray())
            {
                RemoveConnection(connection);
            }
        }

        /// <summary>
        /// Gets all connections between the specified two connectors.
        /// </summary>
        /// <param name="sourceConnector">The source connector.</param>
        /// <param name="targetConnector">The target connector.</param>
        /// <returns>All connections between the specified connector.</returns>
        public IEnumerable<Connection> GetConnections(Connector sourceConnector, Connector targetConnector)
        {
            // The snapshot is searched in both directions, so the connector order given by the
            // caller does not matter.
            var allConnections = Connections.ToArray();
            return allConnections.Where(connection => connection.SourceConnector == sourceConnector && connection.TargetConnector == targetConnector)
                .Concat(allConnections.Where(connection => connection.SourceConnector == targetConnector && connection.TargetConnector == sourceConnector));
        }

        /// <summary>
        /// Gets all connections of the specified connector.
        /// </summary>
        /// <param name="connector">The connector.</param>
        /// <returns>All connections of the specified connector.</returns>
        public IEnumerable<Connection> GetConnections(Connector connector)
        {
            return _currentProject.GetConnections(connector);
        }

        /// <summary>
        /// Gets all connections of the specified component.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <returns>All connections of the specified component.</returns>
        public IEnumerable<Connection> GetConnections(Component component)
        {
            return Connections.Where(connection =>connection.Source == component || connection.Target == component);
        }

        /// <summary>
        /// Gets the master components referred to by the given collection of connections.
        /// </summary>
        /// <param name="connections">A collection of connections used to determine possible master components.</param>
        /// <returns>The components with provider connectors in the given collection of connections; if there is not
        /// any master component the returned collection will be empty.</returns>
        public IEnumerable<Component> GetMasterComponents(IEnumerable<Connection> connections)
        {
            var connectionArray = connections as Connection[] ?? connections.ToArray();
            var sourceMasters = connectionArray.Where(c => c.SourceConnector.Role == ConnectorRole.Provider).Select(c => c.Source);
            var targetMasters = connectionArray.Where(c => c.TargetConnector.Role == ConnectorRole.Provider).Select(c => c.Target);
            // A component with several provider connections is returned once.
            return sourceMasters.Concat(targetMasters).Distinct();
        }

        /// <summary>
        /// Gets all components connected to the source component.
        /// </summary>
        /// <param name="source">The source component</param>
        public IEnumerable<Component> GetConnectedComponents(Component source)
        {
            return GetSourceComponents(source).Concat(GetTargetComponents(source)).Distinct();
        }

        /// <summary>
        /// Gets all target components of connections starting at the source component.
        /// </summary>
        /// <param name="source">The source component.</param>
        public IEnumerable<Component> GetTargetComponents(Component source)
        {
            // The result is distinct per target component, even when several connections lead to
            // it.
            return Connections.Where(connection =>connection.Source == source).Select(connection => connection.Target).Distinct();
        }

        /// <summary>
        /// Gets all source components of connections ending at the target component.
        /// </summary>
        /// <param name="target">The target component.</param>
        public IEnumerable<Component> GetSourceComponents(Component target)
        {
            return Connections.Where(connection =>connection.Target == target).Select(connection => connection.Source).Distinct();
        }

        /// <summary>
        /// Finds a unique component name. 
        /// </summary>
        /// <param name="basename">String representing the default name for a component</param>
        /// <returns>String which is unique and consists of basename and a suffix.</returns>
        public string GetNextUniqueComponentName(string basename)
        {
            string uniqueName = basename; //potential unique name
            
            var componentNames = Components?.Select(c => c.Name).ToArray(); //Names in currentProject
            // A base name that is not used yet is returned unchanged, with no suffix.
            if (componentNames != null && componentNames.Any() && componentNames.Contains(basename))
            {
                bool newUniqueNameFound; //Flag depicting a new unique name not yet in the project
                do
                {
                    newUniqueNameFound = true;
                    // The suffix must start with 1 to 9, so "Dev_01" or "Dev_0" does not count as
                    // a numbered copy of "Dev" and never moves the counter.
                    string regexPattern = @"^" + Regex.Escape(basename) + @"_([1-9]{1}[0-9]*)$";
                    var nameCntList =  componentNames.Where(n => Regex.IsMatch(n, regexPattern))
                                                        .Select(n => Regex.Match(n, regexPattern).Groups[1].Value)
                                                        .Where(sn => long.TryParse(sn, out long x))
                                                        .Select(sn => long.Parse(sn));
                    // When no numbered copy exists, DefaultIfEmpty gives 0, so the first copy
                    // becomes "_1". For example, with "Dev", "Dev_1" and "Dev_3" present, the
                    // highest number is 3 and the result is "Dev_4". Gaps are not filled.
                    var nameCnt = nameCntList.DefaultIfEmpty().Max();
                    //Limited size for names... Ensure to not overflow. Extend the base name and search again
                    if (nameCnt == long.MaxValue) 
                    {
                        basename = $"{basename}_{nameCnt}";
                        newUniqueNameFound = false;
                    }
                    else
                    {
                        uniqueName = $"{basename}_{nameCnt + 1}";
                    }
                } while (newUniqueNameFound == false);
            }
            return uniqueName;
        }

        /// <summary>
        /// Check if a tool instance has already been created through CreateComponentTool for the specified component.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <returns><c>true</c> if a tool instance exists for the component; otherwise, <c>false</c>.</returns>
        public bool IsComponentToolCreated(Component component)
        {
            // A tool counts as created only while the component is linked to an actual tool
            // instance.
            return component.LinkedTool?.Tool != null;
        }

        /// <summary>
        /// Checks whether the tool instance can be instantiated.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <returns>The result of the check.</returns>
        public ComponentResult CanCreateComponentTool(Component component)
        {
            if (IsComponentToolCreated(component))
                return ComponentResult.ToolAlreadyCreated;

            // A matching TypeCode is enough. A TypeCode without a match fails as InvalidTypeCode
            // only when there is also no ToolGuid to fall back on.
            if (!string.IsNullOrEmpty(component.TypeCode))
            {
                if (ToolManager.GetDeviceToolToken(t => t.PluginMetadata.Maintains(component.TypeCode)) != null)
                    return ComponentResult.Ok;
                if (component.ToolGuid.Equals(Guid.Empty))
                    return ComponentResult.InvalidTypeCode;
            }

            if (component.ToolGuid.Equals(Guid.Empty) || 
                ToolManager.GetDeviceToolToken(token => ((ToolManifest) token.PluginMetadata).ToolGuid.Equals(component.ToolGuid)) == null)
                return ComponentResult.ToolNotInstalled;

            return ComponentResult.Ok;
        }

        /// <summary>
        /// Creates an instance of a tool corresponding to the specified component.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="errorHandler">The error handler to be notified in case the creation fails.</param>
        /// <param name="messageHandler">The message handler to be notified for messages reported by the tool.</param>
        /// <returns>The result of the check.</returns>
        public ComponentResult CreateComponentTool(Component component, Action<Exception> errorHandler = null, Action<string> messageHandler = null)
        {
            PluginToken<ITool, DeviceToolManifest> token = null;

            if (component.IsToollessComponent)
                return ComponentResult.NoToolAvailiable;

            // A non-empty TypeCode takes precedence over ToolGuid when the tool is looked up.
            if (!string.IsNullOrEmpty(component.TypeCode))
                token = ToolManager.GetDeviceToolToken(t => t.PluginMetadata.Maintains(component.TypeCode));
            else if (!component.ToolGuid.Equals(Guid.Empty))
                token = ToolManager.GetDeviceToolToken(t => t.PluginMetadata.ToolGuid.Equals(component.ToolGuid));


            if (token == null)
                return ComponentResult.ToolNotInstalled;

            ITool toolInstance = null;
            if (token.PluginMetadata != null)
            {
                // The lock serialises tool creation and destruction, so two components cannot
                // create or destroy tools at the same time.
                lock (_syncRoot)
                {
                    try
                    {
                        // The connection service must exist before creation, because it is passed
                        // to the tool instance.
                        UpdateToolConnectionService(component);

                        //Retrieve the tool isolation context in case one already exists,
                        //otherwise let the ToolManager create a new one
                        var monitor = ToolManager.DeviceToolMonitors.FirstOrDefault(m => m.Value.Token.PluginMetadata.Equals(token.PluginMetadata)).Value;
                        var actionReporter = new ActionReporterService
                        {
                            Handler = messageHandler
                        };
                        if (monitor == null)
                        {
                            toolInstance = ToolManager.CreateInitializedToolByGuidAsync(token.PluginMetadata.ToolGuid, component.Id, component.ToolConnectionService, actionReporter).ResultEx();
                        }
                        else
                        {
                            toolInstance = ToolManager.CreateInitializedToolByGuidAsync(token.PluginMetadata.ToolGuid, monitor.IsolationContext, component.Id, component.ToolConnectionService, actionReporter).ResultEx();
                        }
                        toolInstance.StartAsync().WaitEx();
                    }
                    catch (Exception e)
                    {
                        // Exceptions are passed to the handler and not rethrown. Failure is
                        // reported through the UnableToCreateTool result instead.
                        toolInstance = null;
                        errorHandler?.Invoke(e);
                    }
                }
            }

            if (toolInstance == null)
                return ComponentResult.UnableToCreateTool;

            // The tool manager's instance key is renamed to the component Id, so later lookups by
            // component find this instance.
            ToolManager.ChangeToolInstanceGuid(ToolManager.GetInstanceGuid(toolInstance), component.Id);
            // This subscription is removed again in DestroyComponentTool. Without that, errors
            // from a destroyed tool would still be forwarded.
            ToolManager.GetDeviceToolMonitor(pluginMonitor => pluginMonitor.Instance == toolInstance).UnhandledException += Component_UnhandledException;
            
            // Creating is raised after the tool has started but before the component is linked, so
            // handlers cannot reach the tool through the component yet.
            ComponentToolCreating?.Invoke(this, component);
            component.LinkComponentAsync(new ToolInstanceWrapper(toolInstance), ConfigurationManager).WaitEx();
            // The tool GUID is taken from the running instance. A component resolved by TypeCode
            // therefore ends up with the GUID of the tool that actually maintains it.
            component.ToolGuid = ToolManager.GetToolGuid(toolInstance);
            // Tool creation can change the virgin state of every existing connection of this
            // component, so all of them are re-evaluated.
            var connections = GetConnections(component);
            foreach (var connection in connections)
            {
                RefreshVirgin(connection);
            }
            ComponentToolCreated?.Invoke(this, component);
            return ComponentResult.Ok;            
        }

        private void UpdateToolConnectionService(Component component)
        {
            if (component.ToolConnectionService == null)
            {
                component.ToolConnectionService = new ToolConnectionService(this, component);
            }
        }

        /// <summary>
        /// Returns the tool instance of the specified component.
        /// </summary>
        /// <returns>The tool instance or <c>null</c>.</returns>
        public ITool GetComponentTool(Component component)
        {
            return component?.LinkedTool?.Tool;
        }

        /// <summary>
        /// Gets the component the specified connector belongs to.
        /// </summary>
        /// <returns>The component or <c>null</c> if the connector does not belong to a component in the current project.</returns>
        public Component GetComponent(Connector connector)
        {
            return Components.FirstOrDefault(c => c.Connectors.Contains(connector));
        }

        private void Component_UnhandledException(object sender, IErrorReport e)
        {
            if (sender is PluginMonitor<ITool, DeviceToolManifest> monitor)
            {
                // The error is forwarded only when a project component is still linked to the
                // failing instance.
                var component = Components.FirstOrDefault(c => c.LinkedTool?.Tool == monitor.Instance);
                if (component != null)
                {
                    UnhandledException?.Invoke(this, new KeyValuePair<Component, IErrorReport>(component, e));
                }
            }
        }

        /// <summary>
        /// Checks whether the tool instance is currently instantiated.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <returns>The result of the check.</returns>
        public ComponentResult CanDestroyComponentTool(Component component)
        {
            if (!IsComponentToolCreated(component))
                return ComponentResult.ToolAlreadyDestroyed;
            return ComponentResult.Ok;
        }

        /// <summary>
        /// Destroys the tool instance for the specified component.
        /// </summary>
        /// <param name="component">The component.</param>
        public void DestroyComponentTool(Component component)
        {
            // Destroying is a no-op for components without a tool, so it can be called on any
            // component.
            if (!IsComponentToolCreated(component)) return;

            lock (_syncRoot)
            {
                var deviceConnection = component.GetService<IDeviceConnectionService>();
                // An online device connection is closed before the tool is stopped.
                if (deviceConnection != null && deviceConnection.State != ConnectionState.Offline)
                    deviceConnection.DisconnectAsync().WaitEx();

                var monitor = ToolManager.GetDeviceToolMonitor(pMonitor => pMonitor.Instance == component.LinkedTool.Tool);
                if (monitor != null)
                {
                    monitor.UnhandledException -= Component_UnhandledException;
                }

                ComponentToolDestroying?.Invoke(this, component);
                var tool = component.LinkedTool.Tool;
                // The component is unlinked before the tool is stopped. Exceptions from stopping
                // are swallowed, so Destroyed is always raised once the tool has been unlinked.
                component.LinkComponentAsync(null, null).WaitEx();
                try
                {
                    ToolManager.StopAndDisposeToolAsync(tool).WaitEx();
                }
                catch (Exception)
                {
                    // ignored
                }
                ComponentToolDestroyed?.Invoke(this, component);
            };
        }

        /// <summary>
        /// Enforces component configurations for all components with the given tool GUID.
        /// </summary>
        /// <param name="toolGuid">The tool GUID.</param>
        /// <param name="progress">A progress callback receiving the progress in percent, up to 90 after the last component.</param>
        public void EnforceCurrentConfiguration(Guid toolGuid, Action<double> progress)
        {
            var components = Components.Where(c => c.ToolGuid == toolGuid).ToArray();
            var total = components.Length;
            var count = 0;

            progress?.Invoke(0);
            foreach (var component in components)
            {
                // Progress runs to 90 percent after the last component. For example, 4 components
                // report 0, 22.5, 45, 67.5 and 90. With no components, only 0 is reported.
                component.EnforceConfiguration(ConfigurationManager);
                count++;
                progress?.Invoke(90d * count / total);
            }
        }

        /// <summary>
        /// Updates the data model with the notified removed components and added/removed connections. The semantics for
        /// adding connections and removing components are as follows:
        /// * If the project has a set of connected components (e.g. an additional component has to be added dynamically
        ///   to an existing setup), then the component and connections are only added temporary (no configuration is
        ///   applied to the tool instances).
        /// * All new components that the new connections refer to are installed permanently (a configuration is applied
        ///   to them if during load a different component had been removed, that was connected with the component in
        ///   question, eg. by using the replace action of the usage). 
        /// * If new connections are added and the components that are referenced by the connection already existed they
        ///   are disconnected and then re-connected with the new connection.
        /// * The first set of components that are removed are computed as follows: For each removed component all masters
        ///   are considered and for each outgoing connection to an included master all of the connected slaves will be
        ///   removed permanently, because a different component providing the required functionality for the master has
        ///   been specified. The second level is constructed based on the set of components included to level one: For
        ///   each removed component all connections with targets that are not in level one are disconnected temporary.
        ///   If the source master of such a connection is reachable demanding consumer connectors the master is removed
        ///   permanently. The rest of the components is disconnected temporary and kept in the project. Removed components
        ///   that are not reachable by level one or level two remain in the project and are added as part of level two.
        /// * If a component is renamed it is in both sets and the rename count can be applied without further implications.
        /// </summary>
        /// <param name="removedComponents">The list of components to be removed.</param>
        /// <param name="addedConnections">The list of connections to be added.</param>
        /// <param name="removedConnections">The list of connections to be removed.</param>
        /// <param name="adjustRemovedConnections">Determines whether connections of removed connectors should be
        /// automatically adjusted to the new structure.</param>
        /// <param name="progressCallback">Thread safe callback to return a key of progress information for the UI</param>
        /// <param name="errorCallback">Callback to be notified when a tool could not be created.</param>
        public void UpdateDatamodel(IEnumerable<Component> removedComponents, 
             IEnumerable<Tuple<Connector, Connector>> addedConnections,
             IEnumerable<Tuple<Connector, Connector>> removedConnections, 
             bool adjustRemovedConnections = false,
             Action<string> progressCallback = null, 
             Action<string> errorCallback = null)
        {
            // A null argument is treated as an empty list, so callers may pass null for anything
            // they do not change.
            removedComponents = removedComponents ?? Enumerable.Empty<Component>();
            removedConnections = removedConnections ?? Enumerable.Empty<Tuple<Connector, Connector>>();

            // Only components that are in the project and whose connections can all be removed are
            // processed. The others are skipped without notice.
            var sanitizedComponents = removedComponents.Where(c => CanRemoveComponent(c) == ComponentResult.Ok).ToArray();
            var additionalCandidates = Enumerable.Empty<Connection>();
            if (adjustRemovedConnections)
            {
                // With adjustRemovedConnections, every connection on any connector of a removed
                // component is also scheduled for removal.
                additionalCandidates = sanitizedComponents.SelectMany(c => c.Connectors.SelectMany(GetConnections));
            }

            // Each requested pair can match connections in both directions. Distinct removes
            // connections that are listed both explicitly and through a removed component.
            var sanitizedConnections = removedConnections.SelectMany(c => GetConnections(c.Item1, c.Item2))
                                                         .Concat(additionalCandidates).Distinct().Where(c => CanRemoveConnection(c) == ConnectionResult.Ok);

            // Components with a connector that requires its tool to be open on disconnect get a
            // tool before a non-virgin connection is removed. This only happens when the component
            // is idle, meaning it is not virgin and has no tool yet.
            IEnumerable<Component> componentsToCreate = sanitizedConnections.Where(c => !c.Virgin && c.SourceConnector.MustOpenToolOnDisconnect)
                .Select(c => c.Source).Where(ComponentIsIdle)
                .Concat(sanitizedConnections.Where(c => !c.Virgin && c.TargetConnector.MustOpenToolOnDisconnect)
                .Select(c => c.Target).Where(ComponentIsIdle));

            //Master-Slave Connections shall only be applied on tools with MustOpenToolOnConnect == true
            //* connections directly added will (implicitely) open the tool on demand
            if (addedConnections != null)
            {
                // For added connections, each component whose connector has MustOpenToolOnConnect
                // is queued for tool creation. The idle filter is not applied here.
                componentsToCreate = componentsToCreate.Concat(addedConnections.Select(c => c.Item1).Where(c => c.MustOpenToolOnConnect).Select(c => c.Component))
                                         .Concat(addedConnections.Select(c => c.Item2).Where(c => c.MustOpenToolOnConnect).Select(c => c.Component));
            }


            // Removed components that are idle also get a tool first, so their tool exists while
            // their connections and the component itself are taken down.
            componentsToCreate = componentsToCreate.Concat(sanitizedComponents.Where(ComponentIsIdle));

            // A component can be queued more than once, through several connections or lists. The
            // set ensures each tool is created only once.
            componentsToCreate = componentsToCreate.ToHashSet();

            var anyRemovedConnections = sanitizedConnections.Any();
            var anyAddedConnections = addedConnections != null && addedConnections.Any();
            // This flag reflects the removable components, not the tool creation queue. The
            // progress key is therefore chosen from the removals.
            var anyComponentsToCreate = sanitizedComponents.Any();

            // When there is nothing to remove or add, the method returns before any tool is
            // created and before any progress is reported.
            if (!(anyRemovedConnections || anyAddedConnections || anyComponentsToCreate)) return;

            string progressKey;
            if (anyRemovedConnections && !anyComponentsToCreate)
                progressKey = "Suite_RemovingConnections";
            else if (!anyRemovedConnections && anyComponentsToCreate)
                progressKey = "Suite_RemovingComponents";
            else if (anyRemovedConnections && anyComponentsToCreate)
                progressKey = "Suite_RemovingComponentsAndConnections";
            else
                progressKey = "Suite_AddingConnections";

            if (sanitizedComponents.Any() || componentsToCreate.Any())
                progressCallback?.Invoke(progressKey);

            // Tools are created before connections are removed. This way the ConnectionRemoved
            // handler can notify a running tool through its connection service.
            if (componentsToCreate.Any())
            {
                Exception exception = null;
                foreach (var component in componentsToCreate)
                {
                    exception = null;
                    var result = CreateComponentTool(component, ex =>
                    {
                        exception = ex;
                    });
                    // The error callback is raised only when creation failed for a reason other
                    // than a missing or non-existent tool, and the error handler captured an
                    // exception.
                    if (result != ComponentResult.NoToolAvailiable && result != ComponentResult.ToolNotInstalled && result != ComponentResult.Ok &&
                        exception != null)
                    {
                        // BeginInvoke runs the callback asynchronously, so the update does not
                        // wait for the error display.
                        errorCallback?.BeginInvoke(exception.ToString(), null, this);
                    }
                }
            }

            // Connections are removed first, then the new connections are added, and the
            // components are removed last. At that point their remaining connections have already
            // been adjusted.
            foreach (var connection in sanitizedConnections.ToArray())
            {
                RemoveConnection(connection);
            }

            if (addedConnections != null)
            {
                foreach (var addedConnection in addedConnections)
                {
                    Connect(addedConnection.Item1, addedConnection.Item2);
                }
            }

            foreach (var component in sanitizedComponents)
            {
                RemoveComponent(component);
            }
        }

        /// <summary>
        /// Idle means the component is not virgin but currently has no tool instance.
        /// </summary>
        private bool ComponentIsIdle(Component component)
        {
            return !component.Virgin && !IsComponentToolCreated(component);
        }

        /// <summary>
        /// Determines whether the source component can be renamed. A rename is legal if the component itself is offline
        /// (see <see cref="IDeviceConnectionService.State"/>) and none of the provider connectors of its connections
        /// is disabled.
        /// </summary>
        /// <param name="component">The source component.</param>
        /// <returns><c>true</c> if the rename operation is allowed; otherwise, <c>false</c>.</returns>
        public bool CheckRenameAllowed(Component component)
        {
            //This is the caller's source component, which should be renamed: Be offline; any online-state information in
            //project data (e.g. diag data / reslist info in resourceviewer) already deleted by caller.
            if (!component.IsOffline)
                return false;

            //All connections of source component shall be offline
            var connections = GetConnections(component).ToArray();
            // Renaming is refused when any provider connector on either end of this component's
            // connections is disabled.
            if (connections
                .Select(c => new[] {c.SourceConnector, c.TargetConnector})
                .SelectMany(c => c)
                .Where(c => c.Role == ConnectorRole.Provider)
                .Any(c => !c.Enabled))
                return false;
                
            return true;
        }
    }
}
