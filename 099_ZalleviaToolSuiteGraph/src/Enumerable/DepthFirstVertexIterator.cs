/*
 * Walks the vertices of a bidirectional graph depth-first from one start vertex, which is seeded
 * into the base DepthFirstIterator as a single item. A vertex's children are the targets of its
 * out-edges, or the sources of its in-edges when Backward is set. Each is kept only where
 * FilterEdge accepts the edge and FilterVertex accepts the neighbour; ConnectorNetworkIterator
 * overrides both.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.SDK.Enumerable;
using QuickGraph;

namespace Zallevia.ToolSuite.Graph.Enumerable
{
    public class DepthFirstVertexIterator<TVertex, TEdge> : DepthFirstIterator<TVertex>
        where TEdge : IEdge<TVertex>
    {
        private readonly IBidirectionalGraph<TVertex, TEdge> _graph;

        public DepthFirstVertexIterator(IBidirectionalGraph<TVertex, TEdge> graph, TVertex startVertex,
            bool backward = false) : base(new SingleItemIterator<TVertex>(startVertex))
        {
            _graph = graph;
            StartVertex = startVertex;
            Backward = backward;
        }

        protected IBidirectionalGraph<TVertex, TEdge> Graph
        {
            get { return _graph; }
        }

        public TVertex StartVertex { get; }
       
        protected bool Backward { get; }

        protected override Iterator<TVertex> Clone()
        {
            return new DepthFirstVertexIterator<TVertex, TEdge>(_graph, StartVertex, Backward);
        }

        protected virtual bool FilterEdge(TEdge edge)
        {
            return true;
        }

        protected virtual bool FilterVertex(TVertex vertex)
        {
            return true;
        }

        /// <summary>
        /// The seed vertex is never passed to FilterVertex, so only the vertices reached from it
        /// are tested.
        /// </summary>
        protected override IEnumerable<TVertex> GetChildren(TVertex vertex)
        {
            return Backward
                ? _graph.InEdges(vertex).Where(c => FilterEdge(c) && FilterVertex(c.Source)).Select(c => c.Source)
                : _graph.OutEdges(vertex).Where(c => FilterEdge(c) && FilterVertex(c.Target)).Select(c => c.Target);
        }
    }
}
