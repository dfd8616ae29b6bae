using System;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.SDK.Threading;
using ComponentResult = Zallevia.ComponentData.Contract.ComponentResult;
using ConnectionResult = Zallevia.ComponentData.Contract.ConnectionResult;
using ManagerComponentResult = Zallevia.ToolSuite.Core.Managers.Component.ComponentResult;
using ManagerConnectionResult = Zallevia.ToolSuite.Core.Managers.Component.ConnectionResult;

namespace Zallevia.ToolSuite.Core
{
    /// <summary>
    /// The component data service an extension (the CODESYS tool) is handed (see ExtensionComponentDataService). Every call goes to the suite's component manager on the data model runner; the derived
    /// service keeps the graph the connectors are looked up in.
    /// </summary>
    public abstract class ComponentDataServiceBase : IExtensionComponentDataService
    {
        private readonly SynchronizedTaskRunner _runner;
        private readonly EventSource<IComponentDataService2, IComponent> _componentToolInitialized = new EventSource<IComponentDataService2, IComponent>();

        protected ComponentDataServiceBase(IComponentManager componentManager, SynchronizedTaskRunner runner)
        {
            ComponentManager = componentManager;
            _runner = runner;
            ComponentManager.ToolInitialized += OnToolInitialized;
        }

        protected IComponentManager ComponentManager { get; }

        public abstract ComponentGraph ComponentGraph { get; }

        /// <summary>An extension belongs to no component of its own.</summary>
        public virtual IComponent Component => null;

        public IEventSource<IComponentDataService2, IComponent> ComponentToolInitialized => _componentToolInitialized;

        public IComponent GetComponent(Guid id) => ComponentManager.GetComponent(id);

        public Task<IComponent> AddComponentAsync(CatalogItemData2 catalogItem, string name, Action<IComponent> initAction = null)
        {
            return _runner.Run(() => (IComponent)ComponentManager.AddComponent(new SuiteCatalogItem(catalogItem), name,
                (component, importCache) => initAction?.Invoke(component)));
        }

        public bool IsComponentToolInitialized(Guid componentId)
        {
            var component = ComponentManager.GetComponent(componentId);
            return component != null && ComponentManager.IsComponentToolCreated(component);
        }

        public async Task<ComponentResult> InitializeComponentToolAsync(Guid componentId, Action<string> messageHandler)
        {
            var component = ComponentManager.GetComponent(componentId);
            if (component == null)
                return ComponentResult.ComponentNotInProject;
            return ToContract(await ComponentManager.CreateComponentToolAsync(component, messageHandler));
        }

        public ComponentResult CanRemoveComponent(Guid componentId)
        {
            var component = ComponentManager.GetComponent(componentId);
            return component == null ? ComponentResult.ComponentNotInProject : ToContract(ComponentManager.CanRemoveComponent(component));
        }

        public Task<ComponentResult> RemoveComponentAsync(Guid componentId)
        {
            return _runner.Run(() =>
            {
                var result = CanRemoveComponent(componentId);
                if (result == ComponentResult.Ok)
                    ComponentManager.RemoveComponent(ComponentManager.GetComponent(componentId));
                return result;
            });
        }

        public ConnectionResult CanConnect(EndpointRef source, EndpointRef target)
        {
            var sourceConnector = ComponentGraph.GetConnector(source);
            if (sourceConnector == null)
                return ConnectionResult.SourceConnectorNotInProject;
            var targetConnector = ComponentGraph.GetConnector(target);
            if (targetConnector == null)
                return ConnectionResult.TargetConnectorNotInProject;
            return ToContract(ComponentManager.CanConnect(sourceConnector, targetConnector));
        }

        public Task<IConnection> ConnectAsync(EndpointRef source, EndpointRef target, Action<IConnection> initAction = null)
        {
            return _runner.Run(() =>
            {
                if (CanConnect(source, target) != ConnectionResult.Ok)
                    return null;
                return (IConnection)ComponentManager.Connect(ComponentGraph.GetConnector(source), ComponentGraph.GetConnector(target),
                    connection => initAction?.Invoke(connection));
            });
        }

        public ConnectionResult CanRemoveConnection(Guid connectionId)
        {
            var connection = ComponentManager.Connections.FirstOrDefault(c => c.Id == connectionId);
            return connection == null ? ConnectionResult.ConnectionNotInProject : ToContract(ComponentManager.CanRemoveConnection(connection));
        }

        public Task<ConnectionResult> RemoveConnectionAsync(Guid connectionId)
        {
            return _runner.Run(() =>
            {
                var result = CanRemoveConnection(connectionId);
                if (result == ConnectionResult.Ok)
                    ComponentManager.RemoveConnection(ComponentManager.Connections.First(c => c.Id == connectionId));
                return result;
            });
        }

        public virtual void Dispose()
        {
            ComponentManager.ToolInitialized -= OnToolInitialized;
        }

        private void OnToolInitialized(object sender, (SuiteComponent component, Zallevia.Tool.Contract.ITool tool) e)
        {
            _componentToolInitialized.Invoke(null, e.component);
        }

        /// <summary>The manager's component results are the contract's, value for value.</summary>
        private static ComponentResult ToContract(ManagerComponentResult result) => (ComponentResult)(int)result;

        private static ConnectionResult ToContract(ManagerConnectionResult result)
        {
            switch (result)
            {
                case ManagerConnectionResult.Success: return ConnectionResult.Ok;
                case ManagerConnectionResult.NotFound: return ConnectionResult.ConnectionNotInProject;
                case ManagerConnectionResult.ConnectorDisabled: return ConnectionResult.ConnectorDisabled;
                case ManagerConnectionResult.SourceComponentNotFound: return ConnectionResult.SourceComponentNotInProject;
                case ManagerConnectionResult.TargetComponentNotFound: return ConnectionResult.TargetComponentNotInProject;
                case ManagerConnectionResult.SameComponent: return ConnectionResult.ConnectionToSameComponent;
                case ManagerConnectionResult.Exists: return ConnectionResult.AlreadyConnected;
                case ManagerConnectionResult.ConnectionTypeMismatch: return ConnectionResult.ConnectionTypesNotMatching;
                case ManagerConnectionResult.ConnectorTypeMismatch: return ConnectionResult.ConnectorRolesNotMatching;
                case ManagerConnectionResult.SwapRequired: return ConnectionResult.WrongDirection;
                case ManagerConnectionResult.MaxConnectionsReached: return ConnectionResult.MaxSourceConnectionsReached;
                case ManagerConnectionResult.MaxTargetConnectionsReached: return ConnectionResult.MaxTargetConnectionsReached;
                case ManagerConnectionResult.AlreadyOnline: return ConnectionResult.MasterComponentsNotOffline;
                default: return ConnectionResult.Error;
            }
        }
    }
}
