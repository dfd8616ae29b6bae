using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.SDK.Collections;
using Zallevia.ToolSuite.SDK.Data;
using QuickGraph;

namespace Zallevia.ToolSuite.Graph
{
    public partial class GraphTreeNodeCreator<TGraph, TVertex, TEdge, TNode>
    {
        /// <summary>
        /// The vertices that start the tree: those whose policy makes them roots always, and those
        /// with the dynamic policy that are marked as root or are the target of no edge (so they
        /// would appear nowhere else); never-root vertices are left out.
        /// </summary>
        private IEnumerable<TVertex> GetRootVertices()
        {
            var targets = new HashSet<TVertex>(_graph.Edges.Select(edge => edge.Target));
            return _graph.Vertices.Where(vertex =>
            {
                switch (GraphTreeNode<TVertex, TNode>.GetRootNodePolicy(vertex))
                {
                    case RootNodePolicy.Always:
                        return true;
                    case RootNodePolicy.Never:
                        return false;
                    default:
                        return GraphTreeNode<TVertex, TNode>.GetIsRootNode(vertex) || !targets.Contains(vertex);
                }
            }).ToArray();
        }

        /// <summary>
        /// Creates the node of the vertex and, down to the maximum depth, a child node for each
        /// vertex its edges lead to, ordered by order id. A vertex already on the path from the root
        /// is not repeated below itself, so cycles end.
        /// </summary>
        private TNode CreateTreeNode(TVertex vertex, HashSet<TVertex> visitedNodes, int maxDepth, int depth)
        {
            var node = _createNode(vertex);
            if (depth >= maxDepth)
            {
                return node;
            }

            visitedNodes.Add(vertex);
            foreach (var target in _graph.OutEdges(vertex).Select(edge => edge.Target).Distinct().ToArray())
            {
                if (visitedNodes.Contains(target))
                {
                    continue;
                }

                var child = CreateTreeNode(target, visitedNodes, maxDepth, depth + 1);
                node.InnerItems.BinaryInsert(child, x => child.Vertex.OrderId.CompareTo(x.Vertex.OrderId));
            }

            visitedNodes.Remove(vertex);
            return node;
        }
    }
}
