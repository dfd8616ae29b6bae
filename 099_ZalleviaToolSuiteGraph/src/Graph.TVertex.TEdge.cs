namespace Zallevia.ToolSuite.Graph
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Zallevia.ComponentData.Contract;
    using QuickGraph;
    using SDK;
    using SDK.Data;

    /// <summary>
    ///   A graph implementation with typed vertices and edges.
    /// </summary>
    /// <typeparam name="TVertex">
    ///   The type of the graph's vertices.
    /// </typeparam>
    /// <typeparam name="TEdge">
    ///   The type of the graph's edges.
    /// </typeparam>
    public class Graph<TVertex, TEdge> : SynchronizedGraph<TVertex, TEdge>, IEquivalence
        where TVertex : IItemBase
        where TEdge : IEdge<TVertex>
    {
        /// <summary>
        ///   Stores meta information of the graph.
        /// </summary>
        private MetaData _metaData;

        /// <summary>
        ///   Gets the meta information of the graph.
        /// </summary>
        public MetaData MetaData
        {
            // Created on first read, so the field stays null until then, which IsEquivalentTo
            // relies on.
            get { return this._metaData ?? (this._metaData = new MetaData()); }
        }

        /// <summary>
        ///   Gets the vertex corresponding to the given identifier.
        /// </summary>
        /// <param name="id">
        ///   The identifier of the vertex.
        /// </param>
        /// <returns>
        ///   The vertex corresponding to the given identifier.
        /// </returns>
        public TVertex GetVertex(Guid id)
        {
            // An unknown identifier throws KeyNotFoundException; TryGetVertex avoids that.
            return this._verticesById[id];
        }

        /// <summary>
        ///   Tries to get the vertex corresponding to the given identifier.
        /// </summary>
        /// <param name="id">
        ///   The identifier of the vertex.
        /// </param>
        /// <param name="vertex">
        ///   The variable to store the vertex.
        /// </param>
        /// <returns>
        ///   TRUE if the vertex could be found, FALSE otherwise.
        /// </returns>
        public bool TryGetVertex(Guid id, out TVertex vertex)
        {
            return this._verticesById.TryGetValue(id, out vertex);
        }

        /// <summary>
        ///   Gets all vertex identifiers from the graph.
        /// </summary>
        /// <returns>
        ///   All vertex identifiers from the graph.
        /// </returns>
        public IEnumerable<Guid> GetVertexIds()
        {
            // Keys is a live view: it follows later changes, and changing the graph while
            // enumerating it throws InvalidOperationException.
            return this._verticesById.Keys;
        }

        /// <summary>
        ///   Event raised when the graph clears
        /// </summary>
        public event EventHandler Clearing;

        /// <summary>
        ///   Removes all vertices and edges from the <see cref="Graph{TVertex,TEdge}"/>
        /// </summary>
        public override void Clear()
        {
            // Clearing is raised before base.Clear so handlers still see every vertex and edge.
            this.OnClearing(EventArgs.Empty);
            base.Clear();
        }

        /// <summary>
        ///   Fires the Clearing event
        /// </summary>
        /// <param name="e">
        ///   Empty EventArgs instance
        /// </param>
        protected virtual void OnClearing(EventArgs e)
        {
            this.Clearing?.Invoke(this, e);
        }

        /// <summary>
        ///   Called when the graph has been cleared.
        /// </summary>
        /// <param name="e">
        ///   Arguments for the event.
        /// </param>
        protected override void OnCleared(EventArgs e)
        {
            // The identifier cache is emptied before base.OnCleared so lookups cannot return
            // removed vertices.
            this._verticesById.Clear();
            base.OnCleared(e);
        }

        /// <summary>
        ///   A caching dictionary to quickly find a vertex by its identifier.
        /// </summary>
        private readonly Dictionary<Guid, TVertex> _verticesById = new Dictionary<Guid, TVertex>();

        /// <summary>
        ///   Called when a vertex has been added: it is found by its identifier from now on.
        /// </summary>
        protected override void OnVertexAdded(TVertex vertex)
        {
            this._verticesById[vertex.Id] = vertex;
            base.OnVertexAdded(vertex);
        }

        /// <summary>
        ///   Called when a vertex has been removed: it is no longer found by its identifier.
        /// </summary>
        protected override void OnVertexRemoved(TVertex vertex)
        {
            this._verticesById.Remove(vertex.Id);
            base.OnVertexRemoved(vertex);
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
        public virtual bool IsEquivalentTo(object other)
        {
            if (Equals(this, other))
            {
                return true;
            }

            // Runtime types must match exactly; an instance of a derived graph type is never
            // equivalent to this one.
            if (other == null || other.GetType() != GetType())
            {
                return false;
            }

            var otherGraph = (Graph<TVertex, TEdge>)other;

            if (!Equivalence.IsEquivalentTo(this.Vertices, otherGraph.Vertices)
                || !Equivalence.IsEquivalentTo(this.Edges, otherGraph.Edges))
            {
                return false;
            }

            // The field is read instead of the property so comparing does not create metadata
            // here; missing metadata equals missing or empty metadata on the other graph.
            if (null == this._metaData)
            {
                return null == otherGraph._metaData || !otherGraph.MetaData.Items.Any();
            }
            else
            {
                // Reading otherGraph.MetaData creates an empty instance on the other graph if it
                // had none.
                return this.MetaData.IsEquivalentTo(otherGraph.MetaData);
            }
        }
    }
}
