namespace Zallevia.ToolSuite.Graph
{
    /// <summary>
    ///   A graph implementation which can contain instances of <see cref="Vertex"/> and <see cref="Edge"/>.
    /// </summary>
    public class Graph : Graph<Vertex, Edge>
    {
    }
}
