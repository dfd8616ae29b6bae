// Stand-in for the QuickGraph library's mutable graph interfaces and delegates (QuickGraph is not
// served in this shape): only what the suite graph (099) implements and calls.
using System;
using System.Collections.Generic;

namespace QuickGraph
{
    public delegate void VertexAction<TVertex>(TVertex vertex);

    public delegate void EdgeAction<TVertex, TEdge>(TEdge edge);

    public delegate bool VertexPredicate<TVertex>(TVertex v);

    public delegate bool EdgePredicate<TVertex, TEdge>(TEdge e);

    public delegate TEdge EdgeFactory<TVertex, TEdge>(TVertex source, TVertex target);

    public interface IMutableGraph<TVertex, TEdge> : IGraph<TVertex, TEdge>
    {
        event EventHandler Cleared;
        void Clear();
    }

    public interface IMutableVertexSet<TVertex> : IVertexSet<TVertex>
    {
        event VertexAction<TVertex> VertexAdded;
        event VertexAction<TVertex> VertexRemoved;
        bool AddVertex(TVertex v);
        int AddVertexRange(IEnumerable<TVertex> vertices);
        bool RemoveVertex(TVertex v);
        int RemoveVertexIf(VertexPredicate<TVertex> pred);
    }

    public interface IMutableEdgeListGraph<TVertex, TEdge> : IMutableGraph<TVertex, TEdge>, IEdgeListGraph<TVertex, TEdge>
    {
        event EdgeAction<TVertex, TEdge> EdgeAdded;
        event EdgeAction<TVertex, TEdge> EdgeRemoved;
        bool AddEdge(TEdge edge);
        int AddEdgeRange(IEnumerable<TEdge> edges);
        bool RemoveEdge(TEdge edge);
        int RemoveEdgeIf(EdgePredicate<TVertex, TEdge> predicate);
    }

    public interface IMutableIncidenceGraph<TVertex, TEdge> : IMutableGraph<TVertex, TEdge>, IIncidenceGraph<TVertex, TEdge>
    {
        int RemoveOutEdgeIf(TVertex v, EdgePredicate<TVertex, TEdge> predicate);
        void ClearOutEdges(TVertex v);
        void TrimEdgeExcess();
    }

    public interface IMutableVertexAndEdgeSet<TVertex, TEdge> : IEdgeListGraph<TVertex, TEdge>, IMutableVertexSet<TVertex>, IMutableEdgeListGraph<TVertex, TEdge>
    {
        bool AddVerticesAndEdge(TEdge edge);
        int AddVerticesAndEdgeRange(IEnumerable<TEdge> edges);
    }

    public interface IMutableVertexListGraph<TVertex, TEdge> : IMutableIncidenceGraph<TVertex, TEdge>, IMutableVertexSet<TVertex>
    {
    }

    public interface IMutableVertexAndEdgeListGraph<TVertex, TEdge> : IMutableVertexListGraph<TVertex, TEdge>, IMutableVertexAndEdgeSet<TVertex, TEdge>
    {
    }

    public interface IMutableBidirectionalGraph<TVertex, TEdge> : IMutableVertexAndEdgeListGraph<TVertex, TEdge>, IBidirectionalGraph<TVertex, TEdge>
    {
        int RemoveInEdgeIf(TVertex v, EdgePredicate<TVertex, TEdge> edgePredicate);
        void ClearInEdges(TVertex v);
        void ClearEdges(TVertex v);
    }
}
