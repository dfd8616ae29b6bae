/*
 * Walks the connections reachable from one connector, depth first, following targets forward or
 * sources backward over a connector graph. It narrows the generic edge walk with a connection
 * filter and visits sibling connections in ascending OrderId.
 */
using Zallevia.ComponentData.Contract;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ComponentData.Enumerable
{
    internal class ConnectionNetworkIterator : DepthFirstEdgeIterator<Connector, Connection>
    {
        private readonly Func<Connection, bool> _filter;

        public ConnectionNetworkIterator(ConnectorGraph graph, Connector startConnector, bool backward = false, Func<Connection, bool> filter = null) : base(graph, startConnector, backward)
        {
            // The default drops connections flagged PanelEntryInternal and those joining
            // connectors of different connection types; a caller's filter replaces it entirely.
            _filter = filter ?? DefaultFilter;
        }

        protected override Iterator<Connection> Clone()
        {
            return new ConnectionNetworkIterator((ConnectorGraph)Graph, StartVertex, Backward, _filter);
        }

        protected override IEnumerable<Connection> GetChildren(Connection connection)
        {
            // Sorting runs on what FilterEdge has already passed inside the base GetChildren.
            return base.GetChildren(connection).OrderBy(c => c.OrderId);
        }

        bool DefaultFilter(Connection connection)
        {
            return !connection.Attributes.HasFlag(ConnectionAttributes.PanelEntryInternal) && connection.SourceConnector.ConnectionType == connection.TargetConnector.ConnectionType;
        }

        protected override bool FilterEdge(Connection connection)
        {   
            return _filter(connection);
        }
    }
}
