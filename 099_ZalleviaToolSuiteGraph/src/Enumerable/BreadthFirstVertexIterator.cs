/*
 * Walks the vertices of a bidirectional graph breadth-first from one start vertex, which is handed
 * to the base BreadthFirstIterator as its single seed item. GetChildren turns each vertex into its
 * neighbours: the targets of its out-edges, or the sources of its in-edges when Backward is set. A
 * neighbour is kept only when FilterEdge accepts the edge and FilterVertex accepts that neighbour.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.SDK.Enumerable;
using QuickGraph;

namespace Zallevia.ToolSuite.Graph.Enumerable
{
    public class BreadthFirstVertexIterator<TVertex, TEdge> : BreadthFirstIterator<TVertex>
        where TEdge : IEdge<TVertex>
    {
        private readonly IBidirectionalGraph<TVertex, TEdge> _graph;

        public BreadthFirstVertexIterator(IBidirectionalGraph<TVertex, TEdge> graph, TVertex startVertex,
            bool backward = false) : base(new SingleItemIterator<TVertex>(startVertex))
        {
            this.StartVertex = startVertex;
            _graph = graph;
            this.Backward = backward;
        }

        protected IBidirectionalGraph<TVertex, TEdge> Graph
        {
            get { return _graph; }
        }

        public TVertex StartVertex { get; }

        protected bool Backward { get; }

        protected override Iterator<TVertex> Clone()
        {
            return new BreadthFirstVertexIterator<TVertex, TEdge>(_graph, this.StartVertex, this.Backward);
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
        /// The start vertex is never passed to FilterVertex; only the vertices reached from it are
        /// tested.
        /// </summary>
        protected override IEnumerable<TVertex> GetChildren(TVertex vertex)
        {
            return Backward
                ? _graph.InEdges(vertex).Where(c => FilterEdge(c) && FilterVertex(c.Source)).Select(c => c.Source)
                : _graph.OutEdges(vertex).Where(c => FilterEdge(c) && FilterVertex(c.Target)).Select(c => c.Target);
       }
    }
}
