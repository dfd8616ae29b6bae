/*
 * Walks the edges of a QuickGraph bidirectional graph from one start vertex for the breadth-first
 * traversal of the base BreadthFirstIterator. GetRootItems supplies the start vertex's out-edges,
 * or its in-edges when Backward is set. GetChildren supplies the edges that continue from an
 * edge's far end. Every edge must pass FilterEdge, which subclasses override to prune the walk.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.SDK.Enumerable;
using QuickGraph;

namespace Zallevia.ToolSuite.Graph.Enumerable
{
    /// <summary>
    /// Breadth first search iterator for bidirectional graphs.
    /// </summary>
    public class BreadthFirstEdgeIterator<TVertex, TEdge> : BreadthFirstIterator<TEdge>
        where TEdge : IEdge<TVertex>
    {
        private readonly IBidirectionalGraph<TVertex, TEdge> _graph;

        public BreadthFirstEdgeIterator(IBidirectionalGraph<TVertex, TEdge> graph, TVertex startVertex, bool backward = false)
        {
            _graph = graph;
            this.StartVertex = startVertex;
            this.Backward = backward;
        }

        protected IBidirectionalGraph<TVertex, TEdge> Graph { get { return _graph; } }

        public TVertex StartVertex { get; }

        protected bool Backward { get; }

        /// <summary>
        /// Rebuilds from the graph, start vertex and direction only, so a subclass that holds more
        /// state must override this to keep it.
        /// </summary>
        protected override Iterator<TEdge> Clone()
        {
            return new BreadthFirstEdgeIterator<TVertex, TEdge>(_graph, this.StartVertex, this.Backward);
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

        /// <summary>
        /// Forward, an edge A→B continues with B's out-edges. Backward, it continues with A's
        /// in-edges, so the walk runs against edge direction.
        /// </summary>
        protected override IEnumerable<TEdge> GetChildren(TEdge edge)
        {
            return Backward
                ? _graph.InEdges(edge.Source).Where(FilterEdge)
                : _graph.OutEdges(edge.Target).Where(FilterEdge);
        }
    }
}
