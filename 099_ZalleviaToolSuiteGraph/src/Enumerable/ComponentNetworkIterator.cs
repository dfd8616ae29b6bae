/*
 * Lists the distinct components reached through the connector network from a start connector.
 * NetworkNodeIterator does the walk, and each connector it reaches is mapped to its Component.
 */
using Zallevia.ToolSuite.SDK.Enumerable;
using Zallevia.ComponentData;

namespace Zallevia.ToolSuite.Graph.Enumerable
{
    public class ComponentNetworkIterator : NetworkNodeIterator<Component>
    {
        public ComponentNetworkIterator(ConnectorGraph graph, Connector startConnector, bool backward)
            : base(graph, startConnector, backward)
        {
        }

        protected override Iterator<Component> Clone()
        {
            return new ComponentNetworkIterator(this.Graph, StartConnector, Backward);
        }

        protected override Component GetNode(Connector connector)
        {
            return connector.Component;
        }
    }
}
