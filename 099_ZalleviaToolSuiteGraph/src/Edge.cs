namespace Zallevia.ToolSuite.Graph
{
    /// <summary>
    ///   An edge implementation using a vertex from <see cref="Vertex"/>.
    /// </summary>
    public class Edge : Edge<Vertex>
    {
        /// <summary>
        ///   Initializes a new instance of the <see cref="Edge"/> class.
        /// </summary>
        /// <param name="source">
        ///   The source vertex of the edge.
        /// </param>
        /// <param name="target">
        ///   The target vertex of the edge.
        /// </param>
        public Edge(Vertex source, Vertex target)
            : base(source, target)
        {
        }
    }
}
