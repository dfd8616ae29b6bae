/*
 * Mirrors component and connection view models as vertices and edges of a graph, and answers
 * topology queries over them. Two dictionaries map each view model to its vertex or edge; the base
 * graph's add, remove and clear hooks fill and empty them, so callers add only through the public
 * Add and Remove methods. A master component's network shares its offline state: IsOffline changes
 * are marshalled onto the UI thread captured at construction, then pushed onto the connectors and
 * edges of that network that are in the graph. Adding a vertex or edge reapplies the state of the
 * affected masters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using IComponent = Zallevia.ComponentData.Contract.IComponent;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    public class TopologyGraph : Graph<TopologyGraphComponent, TopologyGraphConnection>
    {
        private readonly IComponentManager _componentManager;
        private readonly Dictionary<TopologyComponentViewModel, TopologyGraphComponent> _components = new Dictionary<TopologyComponentViewModel, TopologyGraphComponent>();
        private readonly Dictionary<TopologyConnectionViewModel, TopologyGraphConnection> _connections = new Dictionary<TopologyConnectionViewModel, TopologyGraphConnection>();
        /// <summary>
        /// Captured from the constructing thread, so the graph must be created on the thread whose
        /// dispatcher should run offline updates.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        public TopologyGraph(IComponentManager componentManager)
        {
            _componentManager = componentManager;

            // Runs the offline propagation for every component the manager knows; non-masters
            // return at once.
            foreach (var component in componentManager.Components)
            {
                OnOfflineChanged(component);
            }
        }

        /// <summary>
        /// Returns the vertices of the given components that have no Out connector used by a
        /// connection with both ends inside the set. For example, with A connected to B, A's out
        /// connector is the source, so A is dropped and B is returned if its own out connectors are
        /// unused.
        /// </summary>
        public IEnumerable<TopologyGraphComponent> GetRootComponents(IEnumerable<TopologyComponentViewModel> components)
        {
            var suiteComponents = components.Select(c => c.Component).ToList();

            // Only connections registered as edges of this graph are considered.
            var connections = _connections.Keys.ToList();

            var eligibleConnections = connections.Where(c => suiteComponents.Contains(c.SourceComponent) && suiteComponents.Contains(c.TargetComponent)).ToList();

            var results = new List<TopologyGraphComponent>();

            foreach (var suiteComponent in suiteComponents)
            {
                // A connector counts if it is, by reference, either end of an eligible connection.
                var outputConnectors = suiteComponent.GetConnectors(ConnectorRole.Out).Where(c => eligibleConnections.Exists(d => ReferenceEquals(d.SourceConnector, c) || ReferenceEquals(d.TargetConnector, c))).ToList();

                if (!outputConnectors.Any())
                {
                    results.Add(GetComponent(suiteComponent));
                }
            }

            return results;
        }

        public TopologyGraphComponent GetComponent(IComponent component)
        {
            if (component == null)
            {
                return null;
            }

            // Linear scan by reference over all vertices; a component without a vertex yields
            // null.
            return _components.Values.FirstOrDefault(c => ReferenceEquals(c.ViewModel.Component, component));
        }

        /// <summary>
        /// Collects the start component plus everything transitively reachable through the
        /// manager's network queries. For example, if A's network is {A,B} and B's is {B,C}, the
        /// first round evaluates A and finds B, the second evaluates B and finds C, and the third
        /// evaluates C and finds nothing new.
        /// </summary>
        public IEnumerable<TopologyGraphComponent> GetGraphComponents(TopologyComponentViewModel component)
        {
            var hits = new List<SuiteComponent>();

            var toEvaluate = new List<SuiteComponent> {component.Component};

            hits.AddRange(toEvaluate);

            var evaluated = new List<SuiteComponent>();

            while (toEvaluate.Any())
            {
                foreach (var item in toEvaluate)
                {
                    evaluated.Add(item);

                    var result = _componentManager.ComponentGraph.GetNetworkComponents(item);

                    foreach (var node in result)
                    {
                        if (!hits.Contains(node))
                        {
                            hits.Add(node);
                        }
                    }
                }

                // The next round is the hits not yet evaluated, so the loop ends once a round adds
                // nothing new.
                toEvaluate = hits.Except(evaluated).Distinct().ToList();
            }

            // Components without a vertex in this graph are dropped from the result.
            return hits.Distinct().Select(suiteComponent => GetComponent(suiteComponent)).Where(tmp => tmp != null).ToList();
        }

        /// <summary>
        ///     Gets the component that is connected via next connector (connector chain)
        /// </summary>
        public TopologyGraphComponent GetChildNetworkComponent(Connector startConnector, IEnumerable<TopologyComponentViewModel> components)
        {
            var connections = _componentManager.ComponentGraph.GetNetworkConnections(startConnector, false).ToList();

            // remove all loop connections
            connections.RemoveAll(c => ReferenceEquals(c.SourceComponent, c.TargetComponent));

            var nodes = components.Select(c => c.Component);

            // Together with the next line, keeps only connections whose source and target are both
            // in the given set.
            connections.RemoveAll(c => !nodes.Contains(c.SourceComponent));
            connections.RemoveAll(c => !nodes.Contains(c.TargetComponent));

            // The first remaining connection leaving startConnector decides the result; its
            // target's vertex is returned, or null when no such connection or vertex exists.
            var nextConnection = connections.Where(c => ReferenceEquals(c.SourceConnector, startConnector)).FirstOrDefault();

            return nextConnection is null? null: GetComponent(nextConnection.TargetComponent);
        }

        public void Add(TopologyComponentViewModel component)
        {
            // Registration in the dictionary and the event subscription happen in OnVertexAdded.
            AddVertex(new TopologyGraphComponent(component));
        }

        public bool Remove(TopologyComponentViewModel component)
        {
            if (_components.TryGetValue(component, out var graphComponent))
            {
                return RemoveVertex(graphComponent);
            }

            return false;
        }

        public void Add(TopologyComponentViewModel source, TopologyComponentViewModel target, TopologyConnectionViewModel connection)
        {
            // Both view models must already be vertices; the dictionary indexer throws
            // KeyNotFoundException otherwise.
            AddEdge(new TopologyGraphConnection(_components[source], _components[target], connection));
        }

        private void Component_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // This handler is attached only to the components of vertex view models, in
            // OnVertexAdded.
            OnComponentPropertyChanged((SuiteComponent) sender, e.PropertyName);
        }

        private void OnComponentPropertyChanged(SuiteComponent component, string propertyName)
        {
            // Off the UI thread the call re-queues itself on the dispatcher and returns, so
            // propagation always runs on the UI thread without blocking the raising thread.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.InvokeAsync(() => OnComponentPropertyChanged(component, propertyName));

                return;
            }

            if (propertyName == nameof(SuiteComponent.IsOffline))
            {
                OnOfflineChanged(component);
            }
        }

        /// <summary>
        /// Only masters propagate. The master's IsOffline is written to each connector of its
        /// network's components that have a vertex, and to each edge whose two connectors match a
        /// network connection by reference.
        /// </summary>
        private void OnOfflineChanged(SuiteComponent component)
        {
            if (!component.IsMaster())
            {
                return;
            }

            var networkComponents = _componentManager.ComponentGraph.GetNetworkComponents(component).ToHashSet();

            var networkConnections = _componentManager.ComponentGraph.GetNetworkConnections(component).ToArray();

            var components = Vertices.Select(v => v.ViewModel).Where(tc => networkComponents.Contains(tc.Component)).ToArray();
            var connections = Edges.Select(e => e.ViewModel).Where(tc => networkConnections.FirstOrDefault(c => ReferenceEquals(c.SourceConnector, tc.SourceConnector) && ReferenceEquals(c.TargetConnector, tc.TargetConnector)) != null).ToArray();

            var isOffline = component.IsOffline;

            // Connectors of other types have no IsNetworkOffline flag and are skipped.
            foreach (var connector in components.SelectMany(c => c.Connectors).OfType<TopologyComponentConnectorViewModel>())
            {
                connector.IsNetworkOffline = isOffline;
            }

            foreach (var connection in connections)
            {
                connection.IsNetworkOffline = isOffline;
            }
        }

        public bool Remove(TopologyConnectionViewModel connection)
        {
            if (_connections.TryGetValue(connection, out var graphConnection))
            {
                return RemoveEdge(graphConnection);
            }

            return false;
        }

        protected override void OnCleared(EventArgs e)
        {
            base.OnCleared(e);

            // Dictionaries are emptied after the base clear so they stop holding view models of
            // vanished vertices and edges.
            _components.Clear();
            _connections.Clear();
        }

        protected override void OnVertexAdded(TopologyGraphComponent vertex)
        {
            base.OnVertexAdded(vertex);

            var component = vertex.ViewModel;

            // Dictionary.Add throws if the same view model is added twice.
            _components.Add(component, vertex);

            // Paired with the unsubscribe in OnVertexRemoved; without it a removed component would
            // keep driving updates into this graph.
            component.Component.PropertyChanged += Component_PropertyChanged;

            // A newly added master immediately applies its current offline state to the vertices
            // already present, and the masters of the new vertex's network apply theirs to it.
            OnOfflineChanged(vertex.ViewModel.Component);

            ApplyNetworkMastersOfflineState(vertex.ViewModel.Component);
        }

        private void ApplyNetworkMastersOfflineState(SuiteComponent component)
        {
            // The masters are snapshotted before any propagation runs.
            foreach (var master in _componentManager.ComponentGraph.GetNetworkComponents(component).Where(c => c.IsMaster()).ToArray())
            {
                OnOfflineChanged(master);
            }
        }

        protected override void OnVertexRemoved(TopologyGraphComponent vertex)
        {
            var component = vertex.ViewModel;

            // Teardown runs in reverse order of OnVertexAdded, with the base hook called last.
            component.Component.PropertyChanged -= Component_PropertyChanged;

            _components.Remove(component);

            base.OnVertexRemoved(vertex);
        }

        protected override void OnEdgeAdded(TopologyGraphConnection edge)
        {
            base.OnEdgeAdded(edge);

            // Throws on a duplicate connection view model.
            _connections.Add(edge.ViewModel, edge);

            // The masters of the connection's network apply their offline state to it.
            ApplyNetworkMastersOfflineState(edge.ViewModel.SourceComponent);
        }

        protected override void OnEdgeRemoved(TopologyGraphConnection edge)
        {
            _connections.Remove(edge.ViewModel);

            base.OnEdgeRemoved(edge);
        }
    }
}
