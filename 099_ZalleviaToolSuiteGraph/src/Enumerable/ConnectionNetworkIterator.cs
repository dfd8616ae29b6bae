/*
 * Walks the connections of a connector graph depth-first from a start connector, through
 * DepthFirstEdgeIterator. A caller-supplied filter decides which connections are followed. Without
 * one, DefaultFilter skips connections flagged Backplane and connections whose two connectors
 * differ in ConnectionType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.SDK.Enumerable;

namespace Zallevia.ToolSuite.Graph.Enumerable
{
    public class ConnectionNetworkIterator : DepthFirstEdgeIterator<Connector, Connection>
    {
        private readonly Func<Connection, bool> _filter;

        public ConnectionNetworkIterator(ConnectorGraph graph, Connector startConnector,
            bool backward = false, Func<Connection, bool> filter = null)
            : base(graph, startConnector, backward)
        {
            _filter = filter ?? DefaultFilter;
        }

        protected override Iterator<Connection> Clone()
        {
            // The cast holds because the constructor only accepts a ConnectorGraph, and passing
            // _filter keeps the copy's pruning the same.
            return new ConnectionNetworkIterator((ConnectorGraph)this.Graph, this.StartVertex, this.Backward, _filter);
        }

        protected override IEnumerable<Connection> GetChildren(Connection connection)
        {
            // Only the children are sorted by OrderId; the start connector's root edges keep the
            // graph's order.
            return base.GetChildren(connection).OrderBy(c => c.OrderId);
        }

        private bool DefaultFilter(Connection connection)
        {
            return
                !connection.Attributes.HasFlag(ConnectionAttributes.Backplane) &&
                connection.SourceConnector.ConnectionType == connection.TargetConnector.ConnectionType;
        }

        protected override bool FilterEdge(Connection connection)
        {
            return _filter(connection);
        }
    }
}
