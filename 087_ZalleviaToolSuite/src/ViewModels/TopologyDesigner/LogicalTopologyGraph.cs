/*
 * Mirrors a TopologyGraph into a second graph whose edges follow logical connection order rather
 * than raw wiring. Handlers attached in the constructor keep vertices in step and maintain a
 * private ComponentGraph of the underlying components and SuiteConnections, which is queried for
 * networks and connectors. Ordinary connections are copied as edges; a connection leaving a remote
 * controller or HMI connector is replaced by edges from the remote controller vertex to every
 * component on the target network, and branch or point-to-point components get OrderId values from
 * their index in that network. Position changes call ReorderRootComponents at once and at most
 * once more after a 500 ms timer, on the UI dispatcher.
 */
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.SDK.Threading;
using QuickGraph;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Threading;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    /// <summary>
    /// Constructs a new graph based on a <see cref="TopologyGraph"/> which depends on the logical order of directly connected branches 
    /// or of entranced point-to-point connections.
    /// </summary>
    public partial class LogicalTopologyGraph : Graph<TopologyGraphComponent, TopologyGraphConnection>
    {
        private readonly TopologyGraph _topologyGraph;
        /// <summary>
        /// Holds the raw components and SuiteConnections, separate from this graph's vertices and
        /// edges, so network and connector lookups can run over the real wiring.
        /// </summary>
        private readonly ComponentGraph _componentGraph;
        /// <summary>
        /// Captures the dispatcher of the constructing thread, so the instance must be created on
        /// the UI thread that later runs the reorders.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        /// <summary>
        /// Throttle window for position-driven reorders; its Elapsed event runs on a thread-pool
        /// thread, not the UI thread.
        /// </summary>
        private readonly Timer _timer = new Timer(500);
        /// <summary>
        /// Guards _delayedReorder together with the timer's start and stop, which are touched from
        /// both the UI thread and the timer thread.
        /// </summary>
        private readonly object _syncRoot = new object();
        /// <summary>
        /// Set when a position change arrives while the timer is running, asking TimerElapsed for
        /// one trailing reorder.
        /// </summary>
        private bool _delayedReorder;

        /// <summary>
        /// Creates a new <see cref="Graph"/> which depends on the logical order of directly connected branches or of entranced point-to-point connections.
        /// </summary>
        /// <param name="topologyGraph">The topology graph.</param>
        public LogicalTopologyGraph(TopologyGraph topologyGraph)
        {
            _topologyGraph = topologyGraph;
            _topologyGraph.VertexAdded += _topologyGraph_VertexAdded;
            _topologyGraph.VertexRemoved += _topologyGraph_VertexRemoved;
            _topologyGraph.EdgeAdded += _topologyGraph_EdgeAdded;
            _topologyGraph.EdgeRemoved += _topologyGraph_EdgeRemoved;
            // A cleared source graph clears this graph too; _componentGraph and the handlers on
            // components are left as they are.
            _topologyGraph.Cleared += (sender, args) => Clear();

            _componentGraph = new ComponentGraph();
            _timer.Elapsed += TimerElapsed;
        }

        private void _topologyGraph_EdgeRemoved(TopologyGraphConnection e)
        {
            // Unsubscribes and removes the raw connection from _componentGraph before any network
            // query below, so those queries see the wiring without it.
            var connection = e.Connection;
            var startConnector = e.ViewModel.SourceConnector;

            if (connection != null)
            {
                connection.PropertyChanged -= Connection_PropertyChanged;
                _componentGraph.RemoveEdge(connection);
            }

            // Connections that do not start at a remote controller or HMI connector were mirrored
            // one to one, so only that edge is removed.
            if (startConnector.Role != ConnectorRole.RemoteControllerConnector &&
                startConnector.Role != ConnectorRole.HmiConnector)
            {
                RemoveEdge(e);
                ReorderRootComponents();
                return;
            }

            // With the connection already gone, the target connector's network is the part cut off
            // from the remote controller; its vertices are the targets of the synthetic edges to
            // drop.
            var removedTargets = _componentGraph.GetNetworkComponents(e.ViewModel.TargetConnector).Select(c => _topologyGraph.GetComponent(c)).ToHashSet();

            // Iterates over a copy because RemoveEdge changes Edges during the loop.
            foreach (var connGraphConnection in Edges.ToArray())
            {
                if (removedTargets.Contains(connGraphConnection.Target))
                {
                    RemoveEdge(connGraphConnection);
                }
            }

            ReorderRootComponents();
        }

        private void _topologyGraph_EdgeAdded(TopologyGraphConnection e)
        {
            // A connection view model can be added before it is wired; the handler goes through
            // the weak PropertyChangedEventManager so this graph does not keep the edge alive.
            if (e.ViewModel.Connection == null)
            {
                // The connection is not yet connected, so we must wait for the connection to be set.
                PropertyChangedEventManager.AddHandler(e, OnConnected, nameof(e.Connection));
                return;
            }

            TopologyGraph_SuiteConnectionAdded(e);
        }

        private void OnConnected(object sender, PropertyChangedEventArgs e)
        {
            var topologyGraphConnection = (TopologyGraphConnection)sender;
            // Detaches itself first so a later Connection change does not add the edge a second
            // time.
            PropertyChangedEventManager.RemoveHandler(topologyGraphConnection, OnConnected, nameof(topologyGraphConnection.Connection));

            TopologyGraph_SuiteConnectionAdded(topologyGraphConnection);
        }

        private void TopologyGraph_SuiteConnectionAdded(TopologyGraphConnection topologyConnection)
        {
            var connection = topologyConnection.Connection;
            // The raw connection is recorded and watched for OrderId changes, whatever its
            // connector role.
            _componentGraph.AddEdge(connection);
            connection.PropertyChanged += Connection_PropertyChanged;

            if (connection.SourceConnector.Role != ConnectorRole.RemoteControllerConnector &&
                connection.SourceConnector.Role != ConnectorRole.HmiConnector)
            {
                AddEdge(topologyConnection);
                ReorderRootComponents();
                return;
            }

            // Walks the network of the source connector and takes the last connector without the
            // InternallyConnected attribute as the entry of the whole network.
            var rootNetworkEntry = _componentGraph.GetNetworkConnectors(connection.SourceConnector, true).LastOrDefault(c => !c.Attributes.HasFlag(ConnectorAttributes.InternallyConnected));
            // Only networks entered through a remote controller get synthetic edges; for HMI roots
            // or missing entries just the root order is refreshed.
            if (rootNetworkEntry == null || rootNetworkEntry.Role != ConnectorRole.RemoteControllerConnector)
            {
                ReorderRootComponents();
                return;
            }

            var remoteControlerComponent = rootNetworkEntry.Component;

            var entryVertex = _topologyGraph.GetComponent(remoteControlerComponent);

            // An entry with a connector-graph edge to its own component marks a branch network
            // attached directly to the remote controller.
            if (IsInternallyConnected(rootNetworkEntry))
            {
                // Go from the directly entrenched RC towards all connected branches
                var branches = _componentGraph.GetNetworkComponents(rootNetworkEntry)
                                              .Select(c => _topologyGraph.GetComponent(c))
                                              .ToArray();

                // Numbering starts at index 1, so the first branch keeps its current OrderId; with
                // branches A, B, C, B gets 1 and C gets 2.
                for (int i = 1; i < branches.Length; i++)
                {
                    branches[i].OrderId = i;
                }
            }
            else
            {
                // Entrenched point-to-point network. Start from the components directly connected to the RC towards all further entrenched point-to-point components.
                ReorderPtP(remoteControlerComponent.EngineeringComponents);
            }

            // Each component reachable from the target connector gets an edge from the remote
            // controller vertex; these edges have no view model behind them.
            foreach (var c in _componentGraph.GetNetworkComponents(connection.TargetConnector).Select(c => _topologyGraph.GetComponent(c)))
            {
                var tgc = new TopologyGraphConnection(entryVertex, c, null);
                AddEdge(tgc);
            }

            ReorderRootComponents();
        }

        /// <summary>
        /// Returns true when the connector has an incoming edge from, or an outgoing edge to, a
        /// connector of its own component; the out-edge check runs only if the in-edge check fails.
        /// </summary>
        private bool IsInternallyConnected(Connector connector)
        {
            var connGraph = _componentGraph.ConnectorGraph;
            var currentComponent = connector.Component;

            bool found = connGraph.TryGetInEdges(connector, out var inEdges) &&
                         inEdges.Any(edge => edge.SourceComponent == currentComponent);

            return found || connGraph.TryGetOutEdges(connector, out var outEdges) &&
                            outEdges.Any(edge => edge.TargetComponent == currentComponent);
        }

        private void Connection_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property changes are ignored; an OrderId change renumbers every branch of the
            // network the connection belongs to.
            if(e.PropertyName == nameof(SuiteConnection.OrderId))
            {
                var connection = (SuiteConnection)sender;
                var rootNetworkEntry = _componentGraph.GetNetworkConnectors(connection.SourceConnector, true).LastOrDefault(c => !c.Attributes.HasFlag(ConnectorAttributes.InternallyConnected));
                if (rootNetworkEntry == null || rootNetworkEntry.Role != ConnectorRole.RemoteControllerConnector)
                {
                    return;
                }

                // Lazy query, evaluated once by the loop below.
                var branches = _componentGraph.GetNetworkComponents(rootNetworkEntry).Select(c => _topologyGraph.GetComponent(c));

                // Unlike the numbering on connect, this starts at 0, so three branches end with 0,
                // 1 and 2.
                int i = 0;
                foreach (var orderedBranch in branches)
                {
                    orderedBranch.OrderId = i++;
                }
            }
        }

        private void _topologyGraph_VertexRemoved(TopologyGraphComponent vertex)
        {
            // The vertex leaves this graph first, then the raw component is dropped and its
            // handlers detached, mirroring the order used when adding.
            RemoveVertex(vertex);

            var component = vertex.ViewModel.Component;
            _componentGraph.RemoveVertex(component);
            component.EngineeringComponents.Changed -= EngineeringComponents_Changed;
            component.PropertyChanged -= Component_PropertyChanged;
        }

        /// <summary>
        /// Orders canvas positions in reading order, row by row; used as a singleton through
        /// Default.
        /// </summary>
        private class ComponentPositionComparer : IComparer<Point>
        {
            public readonly static ComponentPositionComparer Default = new ComponentPositionComparer();

            /// <summary>
            /// Points within one unit vertically and at different X count as the same row and are
            /// ordered left to right; otherwise top to bottom. Unequal points never compare as 0, so
            /// positions 0.4 apart on X in the same row still get a strict order.
            /// </summary>
            public int Compare(Point x, Point y)
            {
                if (x == y)
                {
                    return 0;
                }

                // For (10, 5) and (3, 5.5) the Y gap of 0.5 puts them in one row, so the result is
                // 1 and (3, 5.5) comes first; for (3, 5) and (3, 5.5) equal X falls through to Y
                // and gives -1.
                if (Math.Abs(x.Y - y.Y) < 1 && x.X != y.X)
                {
                    return x.X > y.X ? 1 : -1;
                }

                return x.Y > y.Y ? 1 : -1;
            }
        }

        private void _topologyGraph_VertexAdded(TopologyGraphComponent vertex)
        {
            var component = vertex.ViewModel.Component;

            // Subscriptions come first so that later position and engineering-list changes of this
            // component reach the handlers.
            component.PropertyChanged += Component_PropertyChanged;
            component.EngineeringComponents.Changed += EngineeringComponents_Changed;
            _componentGraph.AddVertex(component);

            AddVertex(vertex);
            // Each added vertex triggers a fresh root ordering.
            ReorderRootComponents();
        }

        private void EngineeringComponents_Changed(object sender, ItemListEventArgs<EngineeringComponent> e)
        {
            var ecList = (EngineeringComponentList)sender;
            // The list can change off the UI thread; the reorder is then queued on the captured
            // dispatcher rather than run inline.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.InvokeAsync(() => ReorderPtP(ecList));
                return;
            }

            ReorderPtP(ecList);
        }

        private void ReorderPtP(EngineeringComponentList engineeringComponents)
        {
            // assume that the ptp chain is attached to the first component in ec list
            foreach (var ptpGroup in engineeringComponents
                                     .SelectMany(ec => ec.Connectors)
                                     .Where(c => c.Role == ConnectorRole.RemoteControllerConnector && !IsInternallyConnected(c))
                                     .GroupBy(c => c.ConnectionType)
                                     .ToArray())
            {
                // A HashSet keeps a component reached from several connectors of the same type
                // from being numbered twice.
                var chainComponents = new HashSet<TopologyGraphComponent>();
                foreach (var ptpConnector in ptpGroup)
                {
                    foreach (var ptpComponent in _componentGraph.GetNetworkComponents(ptpConnector).Select(c => _topologyGraph.GetComponent(c)))
                    {
                        chainComponents.Add(ptpComponent);
                    }
                }

                var chain = chainComponents.ToArray();

                // As with branches, index 0 keeps its OrderId and the rest get their index, so a
                // chain of four gives 1, 2 and 3 to the last three.
                for (int i = 1; i < chain.Length; i++)
                {
                    chain[i].OrderId = i;
                }
            }
        }

        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            lock (_syncRoot)
            {
                // Stopping under the lock means a position change after this point starts a new
                // window and reorders at once.
                _timer.Stop();
                // No change came in during the window, so the immediate reorder was enough.
                if(!_delayedReorder)
                {
                    return;
                }
                _delayedReorder = false;
            }
            
            // Runs outside the lock and at background priority, after pending UI work.
            _uiContext.Dispatcher.InvokeAsync(ReorderRootComponents, DispatcherPriority.Background);
        }

        private void Component_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SuiteComponentBase.Position))
            {
                lock (_syncRoot)
                {
                    // Inside a running window a change only sets the flag, so any number of moves
                    // within 500 ms give one trailing reorder.
                    if(_timer.Enabled)
                    {
                        _delayedReorder = true;
                        return;
                    }
                    _timer.Start();
                }

                // The first change in a window reorders at once, directly when on the UI thread,
                // otherwise through the dispatcher.
                if (_uiContext.Dispatcher.CheckAccess())
                    ReorderRootComponents();
                else
                    _uiContext.Dispatcher.InvokeAsync(ReorderRootComponents, DispatcherPriority.Background);
            }
        }
    }
}
