/*
 * Turns a bidirectional graph into a depth-first sequence of edges starting at one vertex. The
 * root item is default(TEdge), a placeholder whose children are the start vertex's edges, and
 * MoveNext swallows it so only real edges are yielded. An edge's children are the out-edges of its
 * target, or in backward mode the in-edges of its source, passed through FilterEdge.
 */
using QuickGraph;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ComponentData.Enumerable
{
    internal class DepthFirstEdgeIterator<TVertex, TEdge> : DepthFirstIterator<TEdge>
        where TEdge : IEdge<TVertex>
    {
        private readonly IBidirectionalGraph<TVertex, TEdge> _graph;
        private readonly bool _backward;

        public DepthFirstEdgeIterator(IBidirectionalGraph<TVertex, TEdge> graph, TVertex startVertex, bool backward = false) : base(default(TEdge))
        {
            _graph = graph;
            StartVertex = startVertex;
            _backward = backward;
        }

        protected IBidirectionalGraph<TVertex, TEdge> Graph => _graph;
        public TVertex StartVertex { get; }

        protected bool Backward => _backward;

        protected override Iterator<TEdge> Clone()
        {
            return new DepthFirstEdgeIterator<TVertex, TEdge>(_graph, StartVertex, _backward);
        }

        protected virtual bool FilterEdge(TEdge edge)
        {
            return true;
        }

        protected override bool MoveNext()
        {
            // On the first call the base yields the placeholder root, so one extra step skips it
            // and the caller first sees a real edge.
            if (State == 1) base.MoveNext();
            return base.MoveNext();
        }

        protected override IEnumerable<TEdge> GetChildren(TEdge edge)
        {
            return (_backward 
                ? _graph.InEdges(edge != null ? edge.Source : StartVertex) 
                : _graph.OutEdges(edge != null ? edge.Target : StartVertex)).Where(FilterEdge);
        }
    }
}
