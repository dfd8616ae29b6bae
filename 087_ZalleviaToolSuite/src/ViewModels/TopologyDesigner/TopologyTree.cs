/*
 * Specializes the generic graph tree for topology vertices, connections and nodes; both
 * constructors pass straight to the base, one with a node factory.
 */
using System;
using Zallevia.ToolSuite.Graph;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    public class TopologyTree : GraphTree<Graph<TopologyGraphComponent, TopologyGraphConnection>, TopologyGraphComponent, TopologyGraphConnection, TopologyTreeNode>
    {
        public TopologyTree(Graph<TopologyGraphComponent, TopologyGraphConnection> graph, Func<TopologyGraphComponent, TopologyTreeNode> createNode) : base(graph, createNode)
        {
        }

        public TopologyTree(Graph<TopologyGraphComponent, TopologyGraphConnection> graph) : base(graph)
        {
        }
    }
}
