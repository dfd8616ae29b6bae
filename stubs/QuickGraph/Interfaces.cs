// Stand-in for the QuickGraph library's graph interfaces (QuickGraph is not served in this shape):
// only the interfaces and members that the component data (009), the suite graph (099) and the suite
// core implement and call. The graph work itself is done by the classes that implement them.
using System;
using System.Collections.Generic;

namespace QuickGraph
{
    /// <summary>A directed edge from <see cref="Source"/> to <see cref="Target"/>.</summary>
    public interface IEdge<TVertex>
    {
        TVertex Source { get; }
        TVertex Target { get; }
    }

    public interface IGraph<TVertex, TEdge>
    {
        bool IsDirected { get; }
        bool AllowParallelEdges { get; }
    }

    public interface IImplicitVertexSet<TVertex>
    {
        bool ContainsVertex(TVertex vertex);
    }

    public interface IVertexSet<TVertex> : IImplicitVertexSet<TVertex>
    {
        bool IsVerticesEmpty { get; }
        int VertexCount { get; }
        IEnumerable<TVertex> Vertices { get; }
    }

    public interface IEdgeSet<TVertex, TEdge>
    {
        bool IsEdgesEmpty { get; }
        int EdgeCount { get; }
        IEnumerable<TEdge> Edges { get; }
        bool ContainsEdge(TEdge edge);
    }

    /// <summary>A graph whose out-edges of a vertex can be asked for.</summary>
    public interface IImplicitGraph<TVertex, TEdge> : IGraph<TVertex, TEdge>, IImplicitVertexSet<TVertex>
    {
        bool IsOutEdgesEmpty(TVertex v);
        int OutDegree(TVertex v);
        IEnumerable<TEdge> OutEdges(TVertex v);
        bool TryGetOutEdges(TVertex v, out IEnumerable<TEdge> edges);
        TEdge OutEdge(TVertex v, int index);
    }

    public interface IIncidenceGraph<TVertex, TEdge> : IImplicitGraph<TVertex, TEdge>
    {
        bool ContainsEdge(TVertex source, TVertex target);
        bool TryGetEdges(TVertex source, TVertex target, out IEnumerable<TEdge> edges);
        bool TryGetEdge(TVertex source, TVertex target, out TEdge edge);
    }

    public interface IVertexListGraph<TVertex, TEdge> : IIncidenceGraph<TVertex, TEdge>, IVertexSet<TVertex>
    {
    }

    public interface IEdgeListGraph<TVertex, TEdge> : IGraph<TVertex, TEdge>, IEdgeSet<TVertex, TEdge>, IVertexSet<TVertex>
    {
    }

    public interface IEdgeListAndIncidenceGraph<TVertex, TEdge> : IEdgeListGraph<TVertex, TEdge>, IIncidenceGraph<TVertex, TEdge>
    {
    }

    public interface IVertexAndEdgeListGraph<TVertex, TEdge> : IVertexListGraph<TVertex, TEdge>, IEdgeListAndIncidenceGraph<TVertex, TEdge>
    {
    }

    /// <summary>A graph whose in-edges of a vertex can be asked for as well.</summary>
    public interface IBidirectionalIncidenceGraph<TVertex, TEdge> : IIncidenceGraph<TVertex, TEdge>
    {
        bool IsInEdgesEmpty(TVertex v);
        int InDegree(TVertex v);
        IEnumerable<TEdge> InEdges(TVertex v);
        bool TryGetInEdges(TVertex v, out IEnumerable<TEdge> edges);
        TEdge InEdge(TVertex v, int index);
        int Degree(TVertex v);
    }

    public interface IBidirectionalGraph<TVertex, TEdge> : IVertexAndEdgeListGraph<TVertex, TEdge>, IBidirectionalIncidenceGraph<TVertex, TEdge>
    {
    }
}
