/*
 * Turns a walk over connections into a sequence of distinct nodes, such as components, that the
 * reached connectors map to through GetNode. MoveNext first yields the start connector's node. It
 * then pulls connections from a ConnectionNetworkIterator using its default filter and yields the
 * node at each connection's far end, unless that node was already yielded. When the connections
 * run out the iterator disposes itself, and InnerDispose releases the connection enumerator and
 * the visited set.
 */
using System.Collections.Generic;
using Zallevia.ToolSuite.SDK.Enumerable;
using Zallevia.ComponentData;

namespace Zallevia.ToolSuite.Graph.Enumerable
{
    public abstract class NetworkNodeIterator<TNode> : Iterator<TNode>
    {
        private IEnumerator<Connection> _connectionIterator;
        private HashSet<TNode> _visitedNodes;

        protected abstract TNode GetNode(Connector connector);

        protected NetworkNodeIterator(ConnectorGraph graph, Connector startConnector, bool backward)
        {
            Graph = graph;
            this.StartConnector = startConnector;
            this.Backward = backward;
        }

        protected ConnectorGraph Graph { get; }

        protected Connector StartConnector { get; }

        protected bool Backward { get; }

        protected override bool MoveNext()
        {
            // State 1 starts the walk and State 2 marks it as started. For example, forward
            // connections from node A to B, B to B and B to C yield A, B and C, and the second B
            // is skipped.
            if (this.State == 1)
            {
                this.State = 2;
                _connectionIterator = new ConnectionNetworkIterator(this.Graph, this.StartConnector, this.Backward).GetEnumerator();
                this.Current = this.GetNode(this.StartConnector);
                _visitedNodes = new HashSet<TNode> { this.Current };
                return true;
            } 
            while (_connectionIterator.MoveNext())
            {
                var connection = _connectionIterator.Current;
                var source = connection.SourceConnector;
                var target = connection.TargetConnector;
                var connector = this.Backward ? source : target;
                var node = this.GetNode(connector);
                if (!Equals(this.Current, node) && !_visitedNodes.Contains(node))
                {
                    this.Current = node;
                    _visitedNodes.Add(node);
                    return true;
                }
            }
            this.Dispose();
            return false;
        }

        protected override void InnerDispose()
        {
            if (_connectionIterator != null)
            {
                _connectionIterator.Dispose();
                _connectionIterator = null;
            }
            _visitedNodes = null;
            base.InnerDispose();
        }
    }
}
