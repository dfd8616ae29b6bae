using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Zallevia.ToolSuite.SDK.Data;
using static Zallevia.ToolSuite.SDK.Extensions;
using JetBrains.Annotations;
using QuickGraph;

namespace Zallevia.ToolSuite.Graph
{

    public partial class GraphTreeNodeCreator<TGraph, TVertex, TEdge, TNode>
        where TGraph : IEdgeListAndIncidenceGraph<TVertex, TEdge>
        where TVertex : Vertex
        where TEdge : IEdge<TVertex>
        where TNode : GraphTreeNode<TVertex, TNode>
    {
        #region Constructor

        [SuppressMessage("ReSharper", "ObjectCreationAsStatement")]
        public GraphTreeNodeCreator([NotNull] TGraph graph, Func<TVertex, TNode> createNode = null)
        {
            _graph = graph;

            // The default factory needs TNode to have a public constructor that takes the vertex;
            // if it does not, the first node creation throws.
            _createNode = createNode ?? (vertex => (TNode)Activator.CreateInstance(typeof(TNode), vertex));

        }
        #endregion


        #region private members

        private readonly TGraph _graph;
        private readonly Func<TVertex, TNode> _createNode;
        private readonly object _syncRoot = new object();

        /// <summary>
        /// Calls nodeVisited for the node itself and then for each ancestor, stopping at the first
        /// parent that is not a TTreeNode.
        /// </summary>
        private static void VisitRootPath<TTreeNode>(TTreeNode node, Action<TVertex> nodeVisited)
            where TTreeNode : TNode
        {
            while (true)
            {
                nodeVisited(node.Vertex);
                if (!(node.Parent is TTreeNode current))
                {
                    break;
                }
                node = current;
            }
        }


        #endregion

        #region Public methods

        /// <summary>
        /// Creates all root tree node objects. With all child tree nodes for each root node in all required depths.
        /// </summary>
        /// <param name="maxDepth">The maximum depth. If zero only one level is created.</param>
        /// <returns>The root tree node objects</returns>
        public IEnumerable<TNode> CreateRootNodes(int maxDepth = int.MaxValue)
        {
            // The lock covers only building the lazy query. Select runs later, while the caller
            // enumerates, so node creation happens outside the lock.
            lock (_syncRoot)
            {
                // A single visited set is shared by all roots, so a vertex reachable from two
                // roots is probably expanded under the first one enumerated; enumerating the
                // result twice reuses the same set.
                var visitedNodes = new HashSet<TVertex>();
                return GetRootVertices()
                    .Select(rootNode => CreateTreeNode(rootNode, visitedNodes, maxDepth, 0));
            }
        }



        /// <summary>
        ///     Creates the tree node including all children. If parent passed, the created node will point to parent as parent
        /// </summary>
        /// <param name="vertex">The vertex which should be transformed to a tree node object</param>
        /// <param name="maxDepth">The maximum depth. If zero only one level is created.</param>
        /// <returns>The tree node with all children until the required depth</returns>
        public TNode CreateTreeNode(TVertex vertex, int maxDepth = int.MaxValue)
        {
            return CreateTreeNode(vertex, default(TNode), maxDepth);
        }



        /// <summary>
        ///     Creates the tree node including all children. If parent passed, the created node will point to parent as parent
        /// </summary>
        /// <param name="vertex">The vertex which should be transformed to a tree node object</param>
        /// <param name="parent">The Parent-Node</param>
        /// <param name="maxDepth">The maximum depth. If zero only one level is created.</param>
        /// <returns>The tree node with all children until the required depth</returns>
        [CanBeNull]
        public TNode CreateTreeNode([NotNull] TVertex vertex, [CanBeNull] TNode parent, int maxDepth = int.MaxValue)
        {
            lock (_syncRoot)
            {
                var visitedNodes = new HashSet<TVertex>();
                if (parent != null)
                {
                    // Seeding the set with the parent's ancestors stops the new subtree from
                    // repeating a vertex already on its path to the root.
                    VisitRootPath(parent, n => visitedNodes.Add(n));
                }

                // Returns null instead of a node when the vertex already appears among its own
                // ancestors, so a cycle in the graph never gives an endless tree.
                return visitedNodes.Contains(vertex)
                    ? default(TNode)
                    : CreateTreeNode(vertex, visitedNodes, maxDepth, 0);
            }
        }

        #endregion


    }
}
