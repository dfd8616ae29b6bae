namespace Zallevia.ToolSuite.Graph
{
    using System;
    using QuickGraph;
    using SDK;

    /// <summary>
    ///   An edge implementation whith typed vertices.
    /// </summary>
    /// <typeparam name="TVertex">
    ///   The type of the vertices of the edge.
    /// </typeparam>
    public class Edge<TVertex> : GraphItem, IEdge<TVertex>
    {
        /// <summary>
        ///   Initializes a new instance of the <see cref="Edge{TVertex}"/> class.
        /// </summary>
        /// <param name="id">
        ///   The identifier of the edge.
        /// </param>
        public Edge(Guid id)
            : base(id)
        {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="Edge{TVertex}"/> class.
        /// </summary>
        /// <param name="source">
        ///   The source vertex of the edge.
        /// </param>
        /// <param name="target">
        ///   The target vertex of the edge.
        /// </param>
        public Edge(TVertex source, TVertex target)
            : this(Guid.NewGuid(), source, target)
        {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="Edge{TVertex}"/> class.
        /// </summary>
        /// <param name="id">
        ///   The identifier of the edge.
        /// </param>
        /// <param name="source">
        ///   The source vertex of the edge.
        /// </param>
        /// <param name="target">
        ///   The target vertex of the edge.
        /// </param>
        public Edge(Guid id, TVertex source, TVertex target)
            : base(id)
        {
            // Source and target are stored as given; null endpoints are not rejected here.
            this.Source = source;
            this.Target = target;
        }

        /// <summary>
        ///   Gets a textual name for this edge.
        /// </summary>
        public string Name { get { return this.Source + "->" + this.Target; } }

        /// <summary>
        ///   Gets the source vertex of the edge.
        /// </summary>
        public TVertex Source { get; protected set; }

        /// <summary>
        ///   Gets the target vertex of the edge.
        /// </summary>
        public TVertex Target { get; protected set; }

        /// <summary>
        ///   Returns a string that represents the edge.
        /// </summary>
        /// <returns>
        ///   A string that represents the edge.
        /// </returns>
        public override string ToString()
        {
            // Vertices printing as "A" and "B" give "A->B"; a null endpoint adds an empty string.
            return this.Name;
        }

        /// <summary>
        ///   Determines if objects are equivalent. That is they contain the same data.
        /// </summary>
        /// <param name="other">
        ///   Object to compare against.
        /// </param>
        /// <returns>
        ///   <b>true</b> if the objects are equivalent, <b>false</b> if not.
        /// </returns>
        public override bool IsEquivalentTo(object other)
        {
            // The base comparison runs first so the cast below only sees objects it accepted.
            if (!base.IsEquivalentTo(other))
            {
                return false;
            }

            // If the base check accepts an object that is not an Edge<TVertex>, this cast throws
            // InvalidCastException.
            var otherEdge = (Edge<TVertex>)other;

            // Endpoints are compared by content and by position, so an edge with source and target
            // swapped is not equivalent.
            return Equivalence.IsEquivalentTo(this.Source, otherEdge.Source)
                && Equivalence.IsEquivalentTo(this.Target, otherEdge.Target);
        }
    }
}
