/*
 * Walks connectors depth-first from a start connector. It follows only connections without the
 * Backplane flag, and only into connectors whose ConnectionType matches the start connector's, so
 * the walk stays inside one type of network.
 */
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.SDK.Enumerable;

namespace Zallevia.ToolSuite.Graph.Enumerable
{
    public class ConnectorNetworkIterator : DepthFirstVertexIterator<Connector, Connection>
    {
        public ConnectorNetworkIterator(ConnectorGraph graph, Connector startConnector, bool backward = false) : base(graph, startConnector, backward)
        {
        }

        protected override Iterator<Connector> Clone()
        {
            return new ConnectorNetworkIterator((ConnectorGraph)this.Graph, this.StartVertex, this.Backward);
        }

        protected override bool FilterVertex(Connector connector)
        {
            // Compared against the start vertex, not against the connector the walk just left.
            return connector.ConnectionType == this.StartVertex.ConnectionType;
        }

        protected override bool FilterEdge(Connection connection)
        {
            return !connection.Attributes.HasFlag(ConnectionAttributes.Backplane);
        }
    }
}
