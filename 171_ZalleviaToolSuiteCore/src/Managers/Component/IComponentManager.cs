using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.Clipboard;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.Tool.Contract;
using Zallevia.DeviceServices.Model;
using ToolSuiteProject = Zallevia.ToolSuite.Core.ProjectManagement.ToolSuiteProject;
using Connector = Zallevia.ComponentData.Connector;

namespace Zallevia.ToolSuite.Core.Managers.Component
{
    /// <summary>
    /// Chooses whether events are raised synchronously or asynchronously.
    /// </summary>
    public enum EventInvokeMode
    {
        /// <summary>
        /// Handlers run on the raising thread before the caller continues.
        /// </summary>
        Sync,
        /// <summary>
        /// Handlers are queued and the caller does not wait for them.
        /// </summary>
        Async
    }

    /// <summary>
    /// This is the public interface which will be provided by the Suite as IoC interface
    /// and provides the API to create and manage suite components.
    /// </summary>
    public interface IComponentManager
    {
        /// <summary>
        /// Provides access to the connecting grapph between components.
        /// </summary>
        ComponentGraph ComponentGraph { get; }

        /// <summary>
        /// Provides access to all suite components.
        /// </summary>
        IEnumerable<SuiteComponent> Components { get; }

        /// <summary>
        /// Provides access to all suite connections.
        /// </summary>
        IEnumerable<SuiteConnection> Connections { get; }

        /// <summary>
        /// Binds the manager to the given project; the Components and Connections lists refer to
        /// that project afterwards.
        /// </summary>
        void SetCurrentProject(ToolSuiteProject project);

        /// <summary>
        /// Should be invoked when the whole database was refreshed.
        /// </summary>
        event EventHandler Refreshed;

        /// <summary>
        /// This event will be called whenever a tool has been created and initialized for a suite component.
        /// </summary>
        event EventHandler<(SuiteComponent component, ITool tool)> ToolInitialized;
        
        /// <summary>
        /// This event will be called whenever a new progress message is available when creating a tool for a component.
        /// </summary>
        event EventHandler<ToolCreationProgressEventArgs> ToolCreationProgress;

        /// <summary>
        /// This event will be called whenever tool creation begins for a component.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentToolCreating;

        /// <summary>
        /// This event will be called when a tool for a component has been completely created.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentToolCreated;

        /// <summary>
        /// Occurs before a component's tool will begin destruction.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentToolDestroying;

        /// <summary>
        /// Occurs when a component's tool is about to be disposed.
        ///
        /// It is still waiting for the tool to stop working. A tool should have stopped all it's usage of the device to allow others to access it.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentToolDisposed;

        /// <summary>
        /// The point in time when the tool of a component was completely destroyed.
        ///
        /// There should be no reference to the tool available anymore. But there may still be some references left,
        /// which will be cleaned up by the Garbage Collector.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentToolDestroyed;

        /// <summary>
        /// This event will be called when a new suite component will be added.
        /// At this moment there still is no tool attached to the component. If a component tool is required, the tool should be attached in the ComponentAdded event.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentAdding;

        /// <summary>
        /// This event will be called when a new suite component has been added.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentAdded;

        /// <summary>
        /// This event will be called when a new suite component will be removed.
        /// At this moment there still is a tool attached to the component. All required tasks based on the removed component's tool have to be cared for in this event.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentRemoving;

        /// <summary>
        /// This event will be called when a suite component has been removed.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentRemoved;

        /// <summary>
        /// This event will be called when two components will be connected.
        /// </summary>
        event EventHandler<SuiteConnection> ConnectionAdded;

        /// <summary>
        /// This event will be called when two components will disconnected.
        /// </summary>
        event EventHandler<SuiteConnection> ConnectionRemoved;

        /// <summary>
        /// Raised before components are cleared, in the order Clearing then Cleared, after the
        /// manager is unlocked.
        /// </summary>
        event EventHandler Clearing;

        /// <summary>
        /// By this point no component is reachable through the manager any more.
        /// </summary>
        event EventHandler Cleared;

        /// <summary>
        /// Reports an exception that no one caught, together with the component it belongs to and
        /// an error report.
        /// </summary>
        event EventHandler<(SuiteComponent component, ErrorReport error)> UnhandledException;

        /// <summary>
        /// Returns event wrappers whose handlers are raised in the given UI context.
        /// </summary>
        IComponentManagerEvents GetEvents(Zallevia.ToolSuite.SDK.Threading.UIContext uiContext);

        /// <summary>
        /// Like GetEvents, but the handlers are called asynchronously in the given UI context.
        /// </summary>
        IComponentManagerEvents GetAsyncEvents(Zallevia.ToolSuite.SDK.Threading.UIContext uiContext);

        /// <summary>
        /// Looks up a component by its id.
        /// </summary>
        SuiteComponent GetComponent(Guid id);

        /// <summary>
        /// Removes all suite components from the project.
        ///
        /// If there are components to be removed, the ComponentRemoving and ComponentRemoved events will be fired for each component.
        /// These events will be fired after all components have been freed and before the ComponentManager is locked. All components are still accessible via the ComponentManager.
        /// After the ComponentManager was unlocked, the events Clearing and Cleared will be fired in that order. When this event is fired all components will not bee accessible via the ComponentManager.
        /// </summary>
        void Clear();

        /// <summary>
        /// Creates a new suite component from a Device service model device. The given init action may be used to ensure ready state of the component before destruction is possible.
        /// </summary>
        /// <param name="device">The device on which the component is based.</param>
        /// <param name="initAction"></param>
        /// <returns></returns>
        Task<SuiteComponent> ImportComponentFromDeviceAsync(Device device, Action<SuiteComponent, Device> initAction = null);

        /// <summary>Whether the last ImportComponentFromDeviceAsync found the device's catalog item.</summary>
        bool DeviceFoundInCatalog { get; }

        /// <summary>
        /// Adds the components and connections held in clipboard data and returns both sets. The
        /// progress callback receives two texts and the component in hand, and ct can stop the
        /// import part way.
        /// </summary>
        Task<(IEnumerable<SuiteComponent> components, IEnumerable<SuiteConnection> connections)>
            ImportFromClipboardAsync(ClipboardComponentGraphData clipboardData, Action<string, string, SuiteComponent> progress, System.Threading.CancellationToken ct);

        /// <summary>
        /// Adds a component. The component is based on an empty tool determined by the given component tool guid.
        /// The toolGuid can be found in the package.xml Tool element.
        /// </summary>
        /// <param name="toolGuid">The guid identifier of the tool.</param>
        /// <param name="initAction"></param>
        /// <returns>The newly created component.</returns>
        SuiteComponent AddComponent(Guid toolGuid, Action<SuiteComponent> initAction = null);

        /// <summary>
        /// Restores a component with a given catalog item and provides it with the given name. When no name is given, it uses the catalog item´s name.
        /// This function will add the newly created component to the version graph.
        /// </summary>
        /// <param name="catalogItem"></param>
        /// <param name="name"></param>
        /// <param name="initAction"></param>
        /// <returns></returns>
        SuiteComponent AddComponent(SuiteCatalogItem catalogItem, string name = null, Action<SuiteComponent, System.Collections.Generic.Dictionary<object, object>> initAction = null);

        /// <summary>
        /// Restores a component with an empty tool. Provides it with the given name. When no name is given, it uses the default name.
        /// This function will add the newly created component to the version graph.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="imageKey"></param>
        /// <param name="initAction"></param>
        /// <returns></returns>
        SuiteComponent AddComponent(string name = null, string imageKey = null, Action<SuiteComponent> initAction = null);

        /// <summary>
        /// Refreshes a suite component with a new catalog item. 
        /// </summary>
        /// <param name="component"></param>
        /// <param name="catalogItem"></param>
        void RefreshComponent(SuiteComponent component, SuiteCatalogItem catalogItem);

        /// <summary>
        /// Checks if the given suite component can be safely removed. There may be connections to other components.
        /// </summary>
        /// <remarks>
        /// A gateway can not be removed if it is connected to a string.
        /// A string can not be removed if it is connected to a gateway.
        /// Components can be removed separately if, after the removal, all stings are connected to gateways.
        /// </remarks>
        /// <param name="component">The component that should be checked.</param>
        /// <returns>A ComponentResult .</returns>
        ComponentResult CanRemoveComponent(SuiteComponent component);

        /// <summary>
        /// Returns true if the given suite components can be safely removed. There may be connections to other components.
        /// </summary>
        /// <remarks>
        /// A gateway can not be removed if it is connected to a string.
        /// A string can not be removed if it is connected to a gateway.
        /// Components can be removed separately if, after the removal, all stings are connected to gateways.
        /// </remarks>
        /// <param name="components">The components that should be checked.</param>
        /// <returns>A ComponentResult .</returns>
        ComponentResult CanRemoveComponents(IEnumerable<SuiteComponent> components);

        /// <summary>
        /// Removes a suite component from the project. 
        /// </summary>
        /// <remarks>
        /// If there are components to be removed, the ComponentRemoving and ComponentRemoved events will be fired for the component.
        /// These events will be fired after the component and is freed and before the ComponentManager is locked. The component is still accessible via the ComponentManager.
        /// After the ComponentManager was unlocked, the events Clearing and Cleared will be fired in that order.
        /// </remarks>
        /// <param name="component"></param>
        void RemoveComponent(SuiteComponent component);

        /// <summary>
        /// Removes several given toolsuite components from the project.
        ///
        /// If there are components to be removed, the ComponentRemoving and ComponentRemoved events will be fired for each component.
        /// These events will be fired after all components have been freed and before the ComponentManager is locked. All components are still accessible via the ComponentManager.
        /// After the ComponentManager was unlocked, the events Clearing and Cleared will be fired in that order. When this event is fired all components will not accessible via the ComponentManager.
        /// </summary>
        void RemoveComponents(IEnumerable<SuiteComponent> components);

        //--------------------------------------------------------------------------------------------------------

        /// <summary>
        /// Checks if a connection between source and target connectors is possible
        /// </summary>
        /// <param name="sourceConnector"></param>
        /// <param name="targetConnector"></param>
        /// <returns></returns>
        ConnectionResult CanConnect(Connector sourceConnector, Connector targetConnector);

        /// <summary>
        /// Creates a connection between two connectors.
        /// </summary>
        /// <param name="sourceConnector">The symbol is the output of the source component and the master, the point is the source gateway.</param>
        /// <param name="targetConnector">The symbol is the input of the target component and the slave, the point is the slaves gateway.</param>
        /// <param name="initAction">An action for initialisation of the SuiteConnection instance.Can be null</param>
        /// <returns></returns>
        SuiteConnection Connect(Connector sourceConnector, Connector targetConnector, Action<SuiteConnection> initAction = null);

        /// <summary>
        /// Checks if a connection between two connectors exists and is possible to be removed.
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        ConnectionResult CanRemoveConnection(SuiteConnection connection);

        /// <summary>
        /// Checks if it is possible to remove all connections on all connectors of the component
        /// </summary>
        /// <param name="component">The component that should be checked.</param>
        /// <returns></returns>
        ConnectionResult CanDisconnectAll(SuiteComponent component);

        /// <summary>
        /// Checks if it is possible to remove all connections on selected connector
        /// </summary>
        /// <param name="connector">The connector that should be checked.</param>
        /// <returns></returns>
        ConnectionResult CanDisconnectAll(Connector connector);

        /// <summary>
        /// Checks if all connections may be removed.
        /// </summary>
        /// <param name="connections"></param>
        /// <returns></returns>
        ConnectionResult CanRemoveConnections(IEnumerable<SuiteConnection> connections);

        /// <summary>
        /// Removes a connection.
        /// </summary>
        /// <param name="connection"></param>
        void RemoveConnection(SuiteConnection connection);

        /// <summary>
        /// Removes all connections on all connectors of the given component.
        /// </summary>
        /// <param name="component"></param>
        void DisconnectAll(SuiteComponent component);

        /// <summary>
        /// Removes all connections on an endpoint.
        /// </summary>
        /// <param name="connector"></param>
        void DisconnectAll(Endpoint connector);

        /// <summary>
        /// Removes a connection between selected connectors.
        /// </summary>
        /// <param name="sourceConnector"></param>
        /// <param name="targetConnector"></param>
        void Disconnect(Connector sourceConnector, Connector targetConnector);

        /// <summary>
        /// Receives all connections connected between a source and a target connector.
        /// </summary>
        /// <param name="sourceConnector"></param>
        /// <param name="targetConnector"></param>
        /// <returns></returns>
        IEnumerable<SuiteConnection> GetConnections(Connector sourceConnector, Connector targetConnector);

        /// <summary>
        /// Receives all connections connected between to components.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        IEnumerable<SuiteConnection> GetConnections(SuiteComponent source, SuiteComponent target);

        /// <summary>
        /// Receives all connections connected to a connector.
        /// </summary>
        /// <param name="connector"></param>
        /// <returns></returns>
        IEnumerable<SuiteConnection> GetConnections(Connector connector);

        /// <summary>
        /// Receives all connections connected to a component.
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        IEnumerable<SuiteConnection> GetConnections(SuiteComponent component);

        //--------------------------------------------------------------------------------------------------------

        /// <summary>
        /// Finds the parent(master) components for all given connections.
        /// </summary>
        /// <param name="connections"></param>
        /// <returns></returns>
        IEnumerable<SuiteComponent> GetMasterComponents(IEnumerable<SuiteConnection> connections);

        /// <summary>
        /// Determines all components which are connected to the given component.
        /// </summary>
        /// <param name="source"></param>
        IEnumerable<SuiteComponent> GetConnectedComponents(SuiteComponent source);

        /// <summary>
        /// Determines all targets of the given source component.
        /// </summary>
        /// <param name="source"></param>
        IEnumerable<SuiteComponent> GetTargetComponents(SuiteComponent source);

        /// <summary>
        /// Determines all sources of the given target component.
        /// </summary>
        /// <param name="target"></param>
        IEnumerable<SuiteComponent> GetSourceComponents(SuiteComponent target);

        //--------------------------------------------------------------------------------------------------------

        /// <summary>
        /// Determines the next free name for components.
        /// </summary>
        /// <param name="basename"></param>
        /// <returns></returns>
        string GetNextUniqueComponentName(string basename);

        /// <summary>
        /// Determines If the device Tool of the given component is created.
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        bool IsComponentToolCreated(SuiteComponent component);

        /// <summary>
        /// This method creates the task list of the component provided.
        /// This method has no effect if the component device tool is already created.
        /// </summary>
        /// <param name="component">The component for which tool should be created.</param>
        /// <param name="messageHandler">The progress handler whom should be called whenever a progress message is available.</param>
        ComponentResult CreateComponentTool(SuiteComponent component, Action<string> messageHandler = null);

        /// <summary>
        /// This method creates the task list of the component provided.
        /// This method has no effect if the component device tool is already initialized.
        /// </summary>
        /// <param name="component">The component for which tool should be created.</param>
        /// <param name="progressHandler">A delegate which will be called with progress messages while creating the component libraries.</param>
        Task<ComponentResult> CreateComponentToolAsync(SuiteComponent component, Action<string> progressHandler = null);

        /// <summary>
        /// Returns the associated device tool for the given component.
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        ITool GetComponentTool(SuiteComponent component);

        /// <summary>
        /// This method asynchronously destroys the device tool of the component provided.
        ///
        /// If not immediately possible to destroy the device tool, because of critical jobs, e.g. downloads, it will retry every second
        /// until it succeeds.
        /// </summary>
        /// <param name="component">The component whose device library will be destroyed.</param>
        Task DestroyComponentToolAsync(SuiteComponent component);

        /// <summary>
        /// Determines if the device tool of the given component can be destroyed at the moment.
        /// </summary>
        /// <param name="component"></param>
        ComponentResult CanDestroyComponentTool(SuiteComponent component);

        /// <summary>
        /// This method destroys the device tool of the component provided.
        /// If not possible, it throws an exception. The caller should make sure that the device is capable to be destroyed first.
        ///
        /// It is recomnded to use the DestroyComponentToolAsync instead which does not spoil the caller with this burden.
        /// </summary>
        /// <param name="component">The component whose device library will be destroyed.</param>
        void DestroyComponentTool(SuiteComponent component);

        /// <summary>
        /// Tells whether a connection links to a gateway; gateway links set the remove rules
        /// described on CanRemoveComponent.
        /// </summary>
        bool IsGatewayConnection(Zallevia.ComponentData.Connection connection);

        /// <summary>
        /// True if the connector's component tool must be opened before a disconnect on it, so the
        /// tool can follow the change.
        /// </summary>
        bool MustOpenToolOnDisconnect(Connector connector);

        /// <summary>
        /// True if the component tool must be opened before the component is deleted.
        /// </summary>
        bool MustOpenToolOnDelete(SuiteComponent component);

        /// <summary>
        /// True if the tool must be opened before a connect on this connector.
        /// </summary>
        bool MustOpenToolOnConnect(Connector connector);

        /// <summary>
        /// Returns the components whose tools must be initialised before the given connections are
        /// removed.
        /// </summary>
        IEnumerable<SuiteComponent> GetComponentToolsToInit(IEnumerable<SuiteConnection> connectionsToRemove);

        /// <summary>
        /// Applies removals and added and removed connections in one datamodel update.
        /// adjustRemovedConnections defaults to false, which leaves removed connections unchanged.
        /// </summary>
        Task UpdateDatamodelAsync(IEnumerable<SuiteComponent> componentsToRemove, IEnumerable<(Connector sourceConnector, Connector targetConnector)> connectionsToAdd, IEnumerable<(Connector sourceConnector, Connector targetConnector)> connectionsToRemove, bool adjustRemovedConnections = false);

        /// <summary>
        /// Returns true if any cross-version connection needs to be adapted in this source-target combination.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        bool SwapRequired(Connector source, Connector target);

        /// <summary>
        /// True if the component has no running work, so its tool can be destroyed or its device
        /// used by others.
        /// </summary>
        bool ComponentIsIdle(SuiteComponent component);

        /// <summary>
        /// Tells whether the component may be renamed in its current state.
        /// </summary>
        bool CheckRenameAllowed(SuiteComponent component);

        /// <summary>
        /// True while the manager is still processing; callers can wait on WaitForNotBusy.
        /// </summary>
        bool Busy { get; }

        /// <summary>
        /// Completes once Busy becomes false.
        /// </summary>
        Task WaitForNotBusy();
    }
}
