/*
 * Implements IComponentDataService2 over an in-memory SuiteComponentGraphBase for tests. Component
 * and connection requests look items up by Id or by endpoint in that graph and change it directly,
 * returning completed tasks instead of doing asynchronous work. Connection requests are checked by
 * the public CanConnect, which ConnectAsync runs again. That method checks each endpoint with the
 * private CanConnect against the connector's constraints and current degrees. Component tool
 * initialization and its event are not supported and throw.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Common.Contract;

namespace Zallevia.ToolSuite.Graph.Test
{
    public class TestComponentDataService : IComponentDataService2
    {
        private readonly SuiteComponentGraphBase _componentGraph;
        private readonly SuiteComponentBase _component;

        public TestComponentDataService(SuiteComponentGraphBase componentGraph, SuiteComponentBase component)
        {
            _component = component;
            _componentGraph = componentGraph;
        }

        public IComponent Component { get { return _component; } }

        public IComponentGraph ComponentGraph { get { return _componentGraph; } }

        public bool IsComponentToolInitialized(Guid componentId)
        {
            throw new NotSupportedException("IsComponentToolInitialized is not supported.");
        }

        public Task<ComponentResult> InitializeComponentToolAsync(Guid componentId, Action<string> messageHandler = null)
        {
            throw new NotSupportedException("InitializeComponentToolAsync is not supported.");
        }

        public Task<IComponent> AddComponentAsync(CatalogItemData2 catalogItem, string name = null, Action<IComponent> initAction = null)
        {
            // Adds nothing; the task always completes with null.
            return Task.FromResult((IComponent)null);
        }

        public ComponentResult CanRemoveComponent(Guid componentId)
        {
            var component = _componentGraph.Vertices.FirstOrDefault(v => v.Id == componentId);
            if (component == null)
                return ComponentResult.ComponentNotFound;

            return ComponentResult.Success;
        }

        public Task<ComponentResult> RemoveComponentAsync(Guid componentId)
        {
            var component = _componentGraph.Vertices.FirstOrDefault(v => v.Id == componentId);
            if (component == null)
                return Task.FromResult(ComponentResult.ComponentNotFound);

            // A component that is found but that the graph does not remove reports Failed rather
            // than ComponentNotFound.
            if (!_componentGraph.RemoveVertex(component))
                return Task.FromResult(ComponentResult.Failed);

            return Task.FromResult(ComponentResult.Success);
        }

        public ConnectionResult CanConnect(EndpointRef source, EndpointRef target)
        {
            var sourceConnector = _componentGraph.GetConnector(source);
            if (sourceConnector == null)
                return ConnectionResult.SourceNotFound;

            var targetConnector = _componentGraph.GetConnector(target);
            if (targetConnector == null)
                return ConnectionResult.TargetNotFound;

            // Only a connection from a Geometry-role connector to a Connector-role connector is
            // allowed. Any other pairing returns LogicError before the constraints are checked.
            if (sourceConnector.Role != ConnectorRole.Geometry || targetConnector.Role != ConnectorRole.Connector)
                return ConnectionResult.LogicError;

            var result = this.CanConnect(sourceConnector, true);
            if (result != ConnectionResult.Success)
                return result;

            result = this.CanConnect(targetConnector, false);
            if (result != ConnectionResult.Success)
                return result;

            return ConnectionResult.Success;
        }

        private ConnectionResult CanConnect(Connector connector, bool isSource)
        {
            // A connector that is not attached to both a component and an engineering component
            // cannot take a connection, and a connector with no constraints at all passes.
            if (connector.Component == null || connector.EngineeringComponent == null)
                return ConnectionResult.Detached;

            if (connector.Constraints == null)
                return ConnectionResult.Success;

            // Validate interface count constraint
            var interfaceCountMax = connector.Constraints.GetValue<int>(ConnectorConstraintType.InterfaceCountMax, -1);
            // The -1 default means no limit, and 0 also turns the check off. The source side
            // counts outgoing connections and the target side counts incoming ones. For example, a
            // maximum of 2 with 2 outgoing connections already rejects a third as
            // SourceConnectorLimitExceeded.
            if (interfaceCountMax > 0)
            {
                if (isSource && _componentGraph.ConnectorGraph.OutDegree(connector) >= interfaceCountMax)
                    return ConnectionResult.SourceConnectorLimitExceeded;
                if (!isSource && _componentGraph.ConnectorGraph.InDegree(connector) >= interfaceCountMax)
                    return ConnectionResult.TargetConnectorLimitExceeded;
            }

            // Validate interface count constraint
            var interfaceCountMin = connector.Constraints.GetValue<int>(ConnectorConstraintType.InterfaceCountMin, -1);
            // A minimum of 0 or more is compared with the total in and out degree over all
            // connectors of the component. For example, a minimum of 1 with a sum of 2 gives
            // Detached, while a sum of 1 passes. Aggregate without a seed throws
            // InvalidOperationException if GetConnectors returns no connectors.
            if (interfaceCountMin >= 0)
            {
                var countSum = connector.Component.GetConnectors().Select(c => _componentGraph.ConnectorGraph.OutDegree(c) + _componentGraph.ConnectorGraph.InDegree(c)).Aggregate((c1, c2) => c1 + c2);
                if (countSum > interfaceCountMin)
                    return ConnectionResult.Detached;
            }

            // Validate with the engineering component.
            var engInterfaceCountMax = connector.Constraints.GetValue<int>(ConnectorConstraintType.EngineeringInterfaceCount, int.MaxValue);
            // When this constraint is absent, the int.MaxValue default still passes the test, so
            // the sum is still computed. For example, a limit of 3 with 3 connections already on
            // the engineering component's connectors gives Detached.
            if (engInterfaceCountMax >= 0)
            {
                var countSum = connector.EngineeringComponent.Connectors.Select(c => _componentGraph.ConnectorGraph.OutDegree(c) + _componentGraph.ConnectorGraph.InDegree(c)).Aggregate((c1, c2) => c1 + c2);
                if (countSum >= engInterfaceCountMax)
                    return ConnectionResult.Detached;
            }

            return ConnectionResult.Success;
        }

        public Task<IConnection> ConnectAsync(EndpointRef source, EndpointRef target, 
            Action<IConnection> initAction = null)
        {
            // Any failing check becomes a null connection, so a caller that needs the reason must
            // call CanConnect itself.
            if (this.CanConnect(source, target) != ConnectionResult.Success)
                return Task.FromResult((IConnection)null);

            // The endpoints are looked up a second time; CanConnect has already shown that both
            // exist.
            var edge = new SuiteConnectionBase(_componentGraph.GetConnector(source), _componentGraph.GetConnector(target));
            _componentGraph.AddEdge(edge);

            return Task.FromResult((IConnection)edge);
        }

        public ConnectionResult CanRemoveConnection(Guid connectionId)
        {
            var connection = _componentGraph.Edges.FirstOrDefault(e => e.Id == connectionId);
            if (connection == null)
                return ConnectionResult.ConnectionNotFound;

            return ConnectionResult.Success;
        }

        public Task<ConnectionResult> RemoveConnectionAsync(Guid connectionId)
        {
            var connection = _componentGraph.Edges.FirstOrDefault(e => e.Id == connectionId);
            // Unlike CanRemoveConnection, a missing id reports Detached here, and so does a
            // removal the graph refuses.
            if (connection == null || !_componentGraph.RemoveEdge(connection))
                return Task.FromResult(ConnectionResult.Detached);

            return Task.FromResult(ConnectionResult.Success);
        }

        public IEventSource<IComponentDataService2, IComponent> ComponentToolInitialized
        {
            get
            {
                throw new NotSupportedException("ComponentToolInitialized is not supported.");
            }
            set
            {
                throw new NotSupportedException("ComponentToolInitialized is not supported.");
            }
        }
    }
}
