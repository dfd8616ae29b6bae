/*
 * Walks the edges of a QuickGraph bidirectional graph from one start vertex for the depth-first
 * traversal of the base DepthFirstIterator. The roots are the start vertex's out-edges, or its
 * in-edges when Backward is set. An edge's children are the edges leaving its target, or entering
 * its source when backward, so a backward walk runs against edge direction. Every edge must pass
 * FilterEdge, which subclasses such as ConnectionNetworkIterator override.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.SDK.Enumerable;
using QuickGraph;

namespace Zallevia.ToolSuite.Graph.Enumerable
{
    /// <summary>
    /// Depth first search iterator for bidirectional graphs.
    /// </summary>
    public class DepthFirstEdgeIterator<TVertex, TEdge> : DepthFirstIterator<TEdge>
        where TEdge : IEdge<TVertex>
    {
        private readonly IBidirectionalGraph<TVertex, TEdge> _graph;

        public DepthFirstEdgeIterator(IBidirectionalGraph<TVertex, TEdge> graph, TVertex startVertex, bool backward = false)
        {
            _graph = graph;
            this.StartVertex = startVertex;
            this.Backward = backward;
        }

        protected IBidirectionalGraph<TVertex, TEdge> Graph { get { return _graph; } }

        public TVertex StartVertex { get; }

        protected bool Backward { get; }

        /// <summary>
        /// Copies only the graph, start vertex and direction; subclasses with more state override
        /// it.
        /// </summary>
        protected override Iterator<TEdge> Clone()
        {
            return new DepthFirstEdgeIterator<TVertex, TEdge>(_graph, this.StartVertex, this.Backward);
        }

        protected virtual bool FilterEdge(TEdge edge)
        {
            return true;
        }

        protected override IEnumerable<TEdge> GetRootItems()
        {
            return Backward
                ? _graph.InEdges(StartVertex).Where(FilterEdge)
                : _graph.OutEdges(StartVertex).Where(FilterEdge);
        }

        protected override IEnumerable<TEdge> GetChildren(TEdge edge)
        {
            return Backward
                ? _graph.InEdges(edge.Source).Where(FilterEdge)
                : _graph.OutEdges(edge.Target).Where(FilterEdge);
        }
    }
}
