/*
 * Lists the distinct engineering components reached through the connector network from a start
 * connector, mapping each reached connector to its EngineeringComponent. NetworkNodeIterator does
 * the walk and the de-duplication, and Clone keeps the graph, start connector and direction.
 */
using Zallevia.ToolSuite.SDK.Enumerable;
using Zallevia.ComponentData;

namespace Zallevia.ToolSuite.Graph.Enumerable
{
    public class EngineeringComponentNetworkIterator : NetworkNodeIterator<EngineeringComponent>
    {
        public EngineeringComponentNetworkIterator(ConnectorGraph graph, Connector startConnector, bool backward) 
            : base(graph, startConnector, backward)
        {
        }

        protected override Iterator<EngineeringComponent> Clone()
        {
            return new EngineeringComponentNetworkIterator(this.Graph, StartConnector, Backward);
        }

        protected override EngineeringComponent GetNode(Connector connector)
        {
            return connector.EngineeringComponent;
        }
    }
}
