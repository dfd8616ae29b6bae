/*
 * A non-generic tree node bound to the base Vertex type.
 */
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Graph
{
    public class GraphTreeNode : GraphTreeNode<Vertex, GraphTreeNode>
    {
        public GraphTreeNode(Vertex vertex) : base(vertex)
        {

        }
    }
}
