namespace Zallevia.ToolSuite.Graph
{
    /// <summary>
    /// An instance derived from <see cref="IGraphTree"/> that hosts graph elements
    /// that are derived from <see cref="Vertex"/> and <see cref="Edge"/>.
    /// </summary>
    public class GraphTree : GraphTree<Graph, Vertex, Edge, GraphTreeNode>
    {
        /// <summary>Initializes a new instance of the <see cref="GraphTree"/> class.</summary>
        /// <param name="graph">The graph to expose as a tree.</param>
        public GraphTree(Graph graph)
            : base(graph, vertex => new GraphTreeNode(vertex))
        { }
    }
}
