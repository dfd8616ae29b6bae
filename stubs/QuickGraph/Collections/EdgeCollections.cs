// Stand-in for the QuickGraph library's edge and vertex collections (QuickGraph is not served in this
// shape): the per-vertex edge lists and the vertex-to-edge-list dictionary that the suite graph's
// SynchronizedGraph (099) keeps its adjacency in.
using System.Collections.Generic;

namespace QuickGraph.Collections
{
    public interface IEdgeList<TVertex, TEdge> : IList<TEdge>
    {
        void TrimExcess();
        IEdgeList<TVertex, TEdge> Clone();
    }

    public class EdgeList<TVertex, TEdge> : List<TEdge>, IEdgeList<TVertex, TEdge>
    {
        public EdgeList()
        {
        }

        public EdgeList(int capacity) : base(capacity)
        {
        }

        public EdgeList(IEnumerable<TEdge> edges) : base(edges)
        {
        }

        /// <summary>A new list holding the same edges.</summary>
        public EdgeList<TVertex, TEdge> Clone() => new EdgeList<TVertex, TEdge>(this);

        IEdgeList<TVertex, TEdge> IEdgeList<TVertex, TEdge>.Clone() => Clone();
    }

    public interface IVertexEdgeDictionary<TVertex, TEdge> : IDictionary<TVertex, IEdgeList<TVertex, TEdge>>
    {
        IVertexEdgeDictionary<TVertex, TEdge> Clone();
    }

    public class VertexEdgeDictionary<TVertex, TEdge> : Dictionary<TVertex, IEdgeList<TVertex, TEdge>>, IVertexEdgeDictionary<TVertex, TEdge>
    {
        public VertexEdgeDictionary()
        {
        }

        public VertexEdgeDictionary(int capacity) : base(capacity)
        {
        }

        /// <summary>
        /// A new dictionary with the same vertices, each with its own copy of its edge list, so that
        /// changes to the clone's adjacency leave this one as it is.
        /// </summary>
        public VertexEdgeDictionary<TVertex, TEdge> Clone()
        {
            var clone = new VertexEdgeDictionary<TVertex, TEdge>(Count);
            foreach (var pair in this)
                clone.Add(pair.Key, pair.Value.Clone());
            return clone;
        }

        IVertexEdgeDictionary<TVertex, TEdge> IVertexEdgeDictionary<TVertex, TEdge>.Clone() => Clone();
    }

    public class VertexList<TVertex> : List<TVertex>
    {
        public VertexList()
        {
        }

        public VertexList(int capacity) : base(capacity)
        {
        }
    }
}
