/*
 * Keeps a graph of components (vertices) joined by connections (edges) and tracks whether it needs
 * saving: every structural change and every relevant change on a component, connection, parameter
 * set or metadata ends in SetGraphIsDirty, which flips IsDirty once until it is reset to false.
 * Connections are also indexed by their source and target endpoints in two multi-dictionaries,
 * guarded by SyncRoot's read/write helpers, and the In/Out edge queries return array snapshots of
 * those buckets. Network and root-path queries go through a ConnectorGraph built over this graph,
 * while GetConnectedItems walks components recursively per connection type. Export and import
 * round-trip the graph through data objects, with import adding components before connections.
 * Explicit interface members adapt the generic vertex and edge types to the non-generic
 * Component/Connection graph interfaces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Common.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.SDK.Collections;
using Zallevia.ToolSuite.Graph.Enumerable;
using QuickGraph;
using Component = Zallevia.ComponentData.Component;
using IComponent = Zallevia.ComponentData.Contract.IComponent;

namespace Zallevia.ToolSuite.Graph
{
   /// <summary>
   /// Base graph implementation to interconnect components with connections.
   /// </summary>
   public abstract class SuiteComponentGraphBase<TComponent, TConnection> : Graph<TComponent, TConnection>, INotifyPropertyChanged, IComponentGraph2, IExportData<ComponentGraphData>, IRemoteNotifyPropertyChanged<IItemBase>, IBidirectionalGraph<Component, Connection>
      where TComponent : SuiteComponentBase
      where TConnection : SuiteConnectionBase, IEdge<TComponent>
   {
      #region Private data members
      
      /// <summary>
      /// Backing field of IsDirty; changed only through the setter so that PropertyChanged is
      /// raised.
      /// </summary>
      private bool _isDirty;
      /// <summary>
      /// While true, the IsDirty setter and SetGraphIsDirty return early, so changes made in that
      /// time are never recorded, even after ResumeIsDirty.
      /// </summary>
      private bool _isDirtySuppressed;
      /// <summary>
      /// Set by SetGraphIsDirty on the first change and cleared only when IsDirty is set to false;
      /// while true, further change notifications return early.
      /// </summary>
      private bool _graphIsDirty;
      /// <summary>
      /// Connections keyed by their SourceEndpoint; filled and emptied by OnEdgeAdded/OnEdgeRemoved
      /// under SyncRoot's write lock.
      /// </summary>
      private readonly MultiDictionary<Endpoint, TConnection> _outEdges;
      /// <summary>
      /// Connections keyed by their TargetEndpoint, kept in step with _outEdges by the same edge
      /// hooks.
      /// </summary>
      private readonly MultiDictionary<Endpoint, TConnection> _inEdges;
      
      #endregion

      #region Abstract members

      /// <summary>
      /// Builds one vertex from imported data; both ImportData overloads call it for each component
      /// before any connection is created.
      /// </summary>
      protected abstract TComponent CreateComponent(Zallevia.ComponentData.Contract.ComponentData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc);

      /// <summary>
      /// Builds one edge from imported data; a result with a null SourceConnector or
      /// TargetConnector is dropped by ImportData.
      /// </summary>
      protected abstract TConnection CreateConnection(ConnectionData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc);

      public abstract IComponentGraphBase GetFilteredGraph(Guid componentId);

      public abstract IComponentGraphBase GetFilteredGraph(Guid componentId, Guid connectionType);

      #endregion
      
      #region Constructor

      /// <summary>
      ///   Protected default constructor
      /// </summary>
      protected SuiteComponentGraphBase() : this(Guid.NewGuid())
      {}

      #endregion

      #region Private data members
      
      /// <summary>
      /// Remote counterpart of PropertyChanged; OnPropertyChanged raises both with the same
      /// property name.
      /// </summary>
      private readonly EventSource<IItemBase, string> _propertyChanged = new EventSource<IItemBase, string>();
      
      /// <summary>
      /// The four event sources are exposed only through IComponentGraph and raised by the Raise*
      /// methods from the vertex and edge hooks.
      /// </summary>
      private readonly EventSource<IComponentGraph, IConnection> _connected = new EventSource<IComponentGraph, IConnection>();
      private readonly EventSource<IComponentGraph, IConnection> _disconnected = new EventSource<IComponentGraph, IConnection>();
      private readonly EventSource<IComponentGraph, IComponent> _componentAdded = new EventSource<IComponentGraph, IComponent>();
      private readonly EventSource<IComponentGraph, IComponent> _componentRemoved = new EventSource<IComponentGraph, IComponent>();
      
      #endregion
      
      #region Ctors

      /// <summary>
      ///   Protected constructor
      /// </summary>
      /// <param name="id"> Identifier of the item </param>
      protected SuiteComponentGraphBase(Guid id)
      {
         // The id is set first; the metadata and parameter handlers below only mark the graph
         // dirty and read no other state.
         Id = id;
         // A metadata change marks the whole graph dirty, the same as a structural change.
         MetaData.PropertyChanged += (sender, args) => SetGraphIsDirty();

         // The parameter set is built before its ParametersChanged handler is attached.
         ParameterSet = new ParameterSet(this);
         ParameterSet.ParametersChanged += (sender, strings) => SetGraphIsDirty();
         _outEdges = new MultiDictionary<Endpoint, TConnection>();
         _inEdges = new MultiDictionary<Endpoint, TConnection>();
         // Created last, after both edge indices exist, because it is handed this graph.
         ConnectorGraph = new ConnectorGraph(this);
      }
      #endregion
      
      /// <summary>
      /// Connector-level view of this graph that drives every network and root-path query below.
      /// </summary>
      public ConnectorGraph ConnectorGraph { get; }

      /// <summary>
      /// Stops dirty tracking until ResumeIsDirty; calls are not counted, so one ResumeIsDirty ends
      /// any number of SuppressIsDirty calls.
      /// </summary>
      public void SuppressIsDirty()
      {
         _isDirtySuppressed = true;
      }

      /// <summary>
      /// Ends suppression without re-evaluating; the graph stays clean if it was clean when
      /// suppression began.
      /// </summary>
      public void ResumeIsDirty()
      {
         _isDirtySuppressed = false;
      }

      /// <summary>
      ///   The IsDirty propery indicates whether the graph needs to be saved
      /// </summary>
      public bool IsDirty
      {
         get { return _isDirty; }
         set
         {
            // Ignored while suppressed, including attempts to reset the flag to false.
            if (_isDirtySuppressed)
               return;
            // Setting the current value again raises no event and leaves _graphIsDirty unchanged.
            if (value == _isDirty)
               return;

            _isDirty = value;
            // Resetting to false re-arms SetGraphIsDirty so the next change marks the graph dirty
            // again.
            if (!value)
               _graphIsDirty = false;

            // Caller-member name fills in "IsDirty" as the property name.
            OnPropertyChanged();
         }
      }
      
      /// <summary>
      /// Checks, wether the given guid corresponds to any component
      /// </summary>
      public bool ContainsComponent(Guid componentId)
      {
         // Linear scan over all vertices by Id.
         return Vertices.Any(e => e.Id == componentId);
      }

      /// <summary>
      /// Checks, wether the given guid corresponds to any connection
      /// </summary>
      public bool ContainsConnection(Guid connectionId)
      {
         // Linear scan over all edges by Id.
         return Edges.Any(e => e.Id == connectionId);
      }

      IComponent IComponentGraphBase.GetComponent(Guid id)
      {
         // TryGetVertex fills c, so an unknown id yields the default value, null.
         TryGetVertex(id, out TComponent c);
         return c;
      }

      IConnection IComponentGraphBase.GetConnection(Guid id)
      {
         // Linear scan; null when no edge has that id.
         return Edges.FirstOrDefault(c => c.Id == id);
      }

      IEnumerable<IConnection> IComponentGraphBase.GetConnections(Guid componentId, Guid? connectionType)
      {
         // Matches connections on either end of the component; the optional type is compared
         // against the source connector only.
         return connectionType == null
            ? Edges.Where(c => c.SourceComponent.Id == componentId || c.TargetComponent.Id == componentId)
            : Edges.Where(c => (c.SourceComponent.Id == componentId || c.TargetComponent.Id == componentId) && c.SourceConnector.ConnectionType == connectionType);
      }

      IEnumerable<IConnection> IComponentGraphBase.GetOutConnections(Guid componentId, Guid? connectionType)
      {
         // Returns null, not an empty sequence, when the component is unknown or has no entry in
         // the out-edge index.
         if (!TryGetVertex(componentId, out var vertex)) return null;
         
         if (!TryGetOutEdges(vertex, out var connections)) return null;

         // As in GetInConnections, the type filter reads SourceConnector.ConnectionType.
         return connectionType == null
            ? connections
            : connections.Where(c => c.SourceConnector.ConnectionType == connectionType);
      }

      IEnumerable<IConnection> IComponentGraphBase.GetInConnections(Guid componentId, Guid? connectionType)
      {
         // Returns null when the component is unknown or has no in-edge entry; the
         // IComponentGraph2 versions return an empty sequence instead.
         if (!TryGetVertex(componentId, out var vertex)) return null;
         
         if (!TryGetInEdges(vertex, out var connections)) return null;

         return connectionType == null
            ? connections
            : connections.Where(c => c.SourceConnector.ConnectionType == connectionType);
      }

      /// <summary>
      /// Both views return the live base collections without copying them.
      /// </summary>
      IEnumerable<IComponent> IComponentGraphBase.Components { get { return Vertices; } }
      IEnumerable<IConnection> IComponentGraphBase.Connections { get { return Edges; } }

      #region Implementation of IIdentity<Guid>
      public Guid Id { get; internal set; }
      #endregion

      #region Implementation of IItemBase
      public ParameterSet ParameterSet { get; }
      #endregion

      /// <summary>
      /// The index is implicitly given by the position in the componentGraph
      /// </summary>
      public int Index => -1;

      IParameterSet IItemBase.ParameterSet => ParameterSet;


      
      /// <summary>
      /// Single entry point for marking the graph changed; every hook and handler in this class
      /// ends here.
      /// </summary>
      private void SetGraphIsDirty()
      {
         lock (SyncRoot)
         {
            // Only the first change after a reset goes further; later ones return at once until
            // IsDirty is set to false.
            if (_isDirtySuppressed || _graphIsDirty) 
               return;

            _graphIsDirty = true;
            // EvaluateIsDirty lets derived graphs decide the final value; the base version returns
            // true here because _graphIsDirty was just set.
            IsDirty = EvaluateIsDirty();
         }
      }
      
      /// <summary>
      /// Detaches the component and connection handlers before the base removes everything, so no
      /// handler fires for items that are leaving.
      /// </summary>
      public override void Clear()
      {
         foreach (var c in Vertices)
         {
            c.EngineeringComponents.ConnectorsChanged -= EngineeringComponents_ConnectorsChanged;
            c.PropertyChanged -= ComponentOrConnectionPropertyChanged;
         }

         foreach (var c in Edges)
         {
            // Null edges are skipped rather than detached.
            if (c == null) continue;
            c.PropertyChanged -= ComponentOrConnectionPropertyChanged;
         }
         // The vertex count is taken before clearing so that an empty graph being cleared is not
         // marked dirty.
         var vCount = VertexCount;
         base.Clear();
         if (vCount != VertexCount)
            SetGraphIsDirty();
      }

      /// <summary>
      /// Lazily walks the connector network from the start connector; backward walks toward the
      /// network root.
      /// </summary>
      public IEnumerable<Connector> GetNetworkConnectors(Connector startConnector, bool backward = false)
      {
         return new ConnectorNetworkIterator(ConnectorGraph, startConnector, backward);
      }

      /// <summary>
      /// The last connector of a backward walk is taken as the network root; Last throws
      /// InvalidOperationException if the walk yields nothing.
      /// </summary>
      public Connector GetFirstNetworkConnector(Connector anyConnector)
      {
         var allConnectors = new ConnectorNetworkIterator(ConnectorGraph, anyConnector, true);
         return allConnectors.Last();
      }
      /// <summary>
      /// Walks forward from the network root found by GetFirstNetworkConnector and returns the
      /// final connector reached.
      /// </summary>
      public Connector GetLastNetworkConnector(Connector anyConnector)
      {
         var allConnectors = new ConnectorNetworkIterator(ConnectorGraph, GetFirstNetworkConnector(anyConnector));
         return allConnectors.Last();
      }

      /// <summary>
      /// Same walk as GetNetworkConnectors but yielding connections.
      /// </summary>
      public IEnumerable<Connection> GetNetworkConnections(Connector startConnector, bool backward = false)
      {
         return new ConnectionNetworkIterator(ConnectorGraph, startConnector, backward);
      }

      public IEnumerable<TComponent> GetNetworkComponents(Connector startConnector, bool backward = false)
      {
         // Each component the iterator yields is cast to TComponent; one of another type throws
         // InvalidCastException when enumerated.
         return new ComponentNetworkIterator(ConnectorGraph, startConnector, backward).Cast<TComponent>();
      }

      public IEnumerable<EngineeringComponent> GetNetworkEngineeringComponents(Connector startConnector, bool backward = false)
      {
         return new EngineeringComponentNetworkIterator(ConnectorGraph, startConnector, backward);
      }

      /// <summary>
      /// Gets a list of connectors that describe the path to the root network's root connector.
      /// </summary>
      /// <param name="endConnector">An end connector within the searched network.</param>
      /// <returns>List of connectors.</returns>
      public IEnumerable<Connector> GetRootPathConnectors(Connector endConnector)
      {
         // The backward walk runs from the end toward the root, so reversing it puts the root
         // connector first and endConnector last.
         return GetNetworkConnectors(endConnector, true).Reverse();
      }

      /// <summary>
      /// Gets a list of all root components of the graph.
      /// </summary>
      /// <returns>List of components.</returns>
      public IEnumerable<TComponent> GetRootComponents()
      {
         // A component counts as a root if TryGetInEdges yields an empty list or finds no entry;
         // one never entered in the in-edge index has no incoming connection.
         return Vertices.Where(v => !TryGetInEdges(v, out var c) || !c.Any());
      }

      /// <summary>
      /// Gets a list of components that describe the path to the root network's root component.
      /// </summary>
      /// <param name="endConnector">An end connector within the searched network.</param>
      /// <returns>List of components.</returns>
      public IEnumerable<TComponent> GetRootPathComponents(Connector endConnector)
      {
         // Reversed backward walk, so the root-side component comes first.
         return GetNetworkComponents(endConnector, true).Reverse();
      }

      /// <summary>
      /// Gets a list of engineering components that describe the path to the root network's root engineering component.
      /// </summary>
      /// <param name="endConnector">An end connector within the searched network.</param>
      /// <returns>List of engineering components.</returns>
      public IEnumerable<EngineeringComponent> GetRootPathEngineeringComponents(Connector endConnector)
      {
         // Reversed backward walk, root side first.
         return GetNetworkEngineeringComponents(endConnector, true).Reverse();
      }

      /// <summary>
      /// Gets a list of connections that describe the path to the root network's root connection.
      /// </summary>
      /// <param name="endConnector">An end connector within the searched network.</param>
      /// <returns>List of connections.</returns>
      public IEnumerable<Connection> GetRootPathConnections(Connector endConnector)
      {
         // Reversed backward walk, root side first.
         return GetNetworkConnections(endConnector, true).Reverse();
      }

      /// <summary>
      /// Collects every component reachable over connections of one type, starting with empty
      /// visited sets.
      /// </summary>
      public IEnumerable<TComponent> GetNetworkComponents(TComponent current, Guid connectionType)
      {
         // The start component is not put in the visited set, so it is yielded too when a cycle
         // leads back to it.
         return GetConnectedItems<TComponent>(current, connectionType, new HashSet<TComponent>(), new HashSet<TConnection>());
      }

      public IEnumerable<TComponent> GetNetworkComponents(TComponent component)
      {
         // Runs one traversal per connection type of the component and joins the results.
         var connectionTypes = component.GetConnectionTypes();
         IEnumerable<TComponent> start = System.Linq.Enumerable.Empty<TComponent>();
         // Distinct is needed because a component reachable over two types is found by both
         // traversals; for example, with types X and Y both reaching B, B would otherwise appear
         // twice.
         return connectionTypes.Aggregate(start, (current, connectionType) => current.Concat(GetNetworkComponents(component, connectionType))).Distinct();
      }
      
      public IEnumerable<TConnection> GetNetworkConnections(TComponent current, Guid connectionType)
      {
         return GetConnectedItems<TConnection>(current, connectionType, new HashSet<TComponent>(), new HashSet<TConnection>());
      }

      /// <summary>
      /// Joins the per-type connection traversals; unlike the component overload, no Distinct is
      /// applied.
      /// </summary>
      public IEnumerable<TConnection> GetNetworkConnections(TComponent component)
      {
         var connectionTypes = component.GetConnectionTypes();
         IEnumerable <TConnection> start = System.Linq.Enumerable.Empty<TConnection>();
         return connectionTypes.Aggregate(start, (current, connectionType) => current.Concat(GetNetworkConnections(component, connectionType)));
      }

      /// <summary>
      /// Lazy depth-first walk that follows outgoing and then incoming edges of the given type,
      /// sharing both visited sets across the recursion so that every connection and component is
      /// handled at most once; T selects whether connections or components are yielded.
      /// </summary>
      private IEnumerable<T> GetConnectedItems<T>(TComponent current, Guid connectionType, HashSet<TComponent> inspectedComponents, HashSet<TConnection> inspectedConnections)
      {
         foreach (var outConnection in OutEdges(current))
         {
            // Only edges whose source connector carries the requested type are followed, for
            // outgoing and incoming edges alike.
            if (!outConnection.SourceConnector.ConnectionType.Equals(connectionType))
               continue;

            //We have to check the connection.Target component separately, because we need to get connections
            //no matter which connection port is connected. But as soon we have a connected ConnectionTarget,
            //we need to continue forward. 
            if (inspectedConnections.Contains(outConnection))
               continue;
            // The connection is marked before recursing so that the recursive calls cannot follow
            // it back.
            inspectedConnections.Add(outConnection);

            // T is tested at run time; the double cast through object is required because T and
            // TConnection are unrelated type parameters.
            if (typeof(T) == typeof(TConnection))   // Return item is a connection
               yield return (T)(object)outConnection;

            // When current is the source, the walk moves to the target; otherwise it moves to
            // every connector item on the connection that belongs to another component.
            var isSource = EqualityComparer<Component>.Default.Equals(outConnection.SourceComponent, current);
            var nextComponents = isSource ? new[] {outConnection.TargetComponent} : outConnection.ConnectorItems.Where(c => !EqualityComparer<Component>.Default.Equals(c.Component, current)).Select(c => c.Component);
            // The foreach casts each Component to TComponent; any other component type throws
            // InvalidCastException.
            foreach (TComponent nextComponent in nextComponents)
            {
               // Not allowed to go back and forth --> creates endless loop! Connected components must be only handled once.
               if(inspectedComponents.Contains(nextComponent))
                  continue;

               inspectedComponents.Add(nextComponent);

               if (typeof(T) == typeof(TComponent))   // Return item is a component
                  yield return (T)(object)nextComponent;

               foreach (var next in GetConnectedItems<T>(nextComponent, connectionType, inspectedComponents, inspectedConnections))
                  yield return next;
            }
         }

         // Mirror of the outgoing loop: for an incoming edge the walk usually moves back to its
         // source component.
         foreach (var inConnection in InEdges(current))
         {
            // The type check uses the source connector here as well.
            if (!inConnection.SourceConnector.ConnectionType.Equals(connectionType))
               continue;

            //We have to check the connection.Source component separately, because we need to get connections
            //no matter which connection port is connected. But as soon we have a connected ConnectionSource,
            //we need to continue forward. 
            if (inspectedConnections.Contains(inConnection))
               continue;
            inspectedConnections.Add(inConnection);

            if (typeof(T) == typeof(TConnection))   // Return item is a connection
               yield return (T)(object)inConnection;

            // When current turns out to be the source of an incoming edge, the walk moves to the
            // connection's other connector items instead of the source.
            var isSource = EqualityComparer<Component>.Default.Equals(inConnection.SourceComponent, current);
            var nextComponents = isSource ? inConnection.ConnectorItems.Where(c => !EqualityComparer<Component>.Default.Equals(c.Component, current)).Select(c => c.Component) : new[] { inConnection.SourceComponent };
            foreach (TComponent nextComponent in nextComponents)
            {
               // Not allowed to go back and forth --> creates endless loop! Connected components must be only handled once.
               if (inspectedComponents.Contains(nextComponent))
                  continue;

               inspectedComponents.Add(nextComponent);

               if (typeof(T) == typeof(TComponent))   // Return item is a component
                  yield return (T)(object)nextComponent;

               foreach (var next in GetConnectedItems<T>(nextComponent, connectionType, inspectedComponents, inspectedConnections))
                  yield return next;
            }
         }
      }

      /// <summary>
      /// Any change to a component's connector list marks the graph dirty.
      /// </summary>
      private void EngineeringComponents_ConnectorsChanged(object sender, ItemListEventArgs<Connector> e)
      {
         SetGraphIsDirty();
      }

      /// <summary>
      /// Called only from SetGraphIsDirty, right after _graphIsDirty is set; overrides can add
      /// their own conditions or return false to keep IsDirty unchanged.
      /// </summary>
      protected virtual bool EvaluateIsDirty()
      {
         return _graphIsDirty;
      }

      /// <summary>
      /// Subscribes to property, parameter and connector changes of the new component;
      /// OnVertexRemoved detaches the same three handlers.
      /// </summary>
      protected override void OnVertexAdded(TComponent component)
      {
         component.PropertyChanged += ComponentOrConnectionPropertyChanged;
         component.ParameterSet.ParametersChanged += ComponentOrConnectionParametersChanged;
         component.EngineeringComponents.ConnectorsChanged += EngineeringComponents_ConnectorsChanged;
         // Dirty is marked before the base hook and the ComponentAdded event, so listeners already
         // see IsDirty set.
         SetGraphIsDirty();
         base.OnVertexAdded(component);
         RaiseComponentAdded(component);
      }

      /// <summary>
      /// Handlers are detached before the base hook so that the removed component no longer marks
      /// the graph dirty.
      /// </summary>
      protected override void OnVertexRemoved(TComponent component)
      {
         component.EngineeringComponents.ConnectorsChanged -= EngineeringComponents_ConnectorsChanged;
         component.ParameterSet.ParametersChanged -= ComponentOrConnectionParametersChanged;
         component.PropertyChanged -= ComponentOrConnectionPropertyChanged;
         SetGraphIsDirty();
         base.OnVertexRemoved(component);
         RaiseComponentRemoved(component);
      }

      /// <summary>
      /// Subscribes to the connection, marks the graph dirty, then records the connection in both
      /// endpoint indices before listeners hear of it.
      /// </summary>
      protected override void OnEdgeAdded(TConnection connection)
      {
         connection.PropertyChanged += ComponentOrConnectionPropertyChanged;
         connection.ParameterSet.ParametersChanged += ComponentOrConnectionParametersChanged;
         SetGraphIsDirty();
         
         // Both indices are updated inside one write lock, so readers never see a connection in
         // only one of them.
         SyncRoot.DoWrite( () => 
         { 
            _outEdges.Add(connection.SourceEndpoint, connection);
            _inEdges.Add(connection.TargetEndpoint, connection);
         });

         base.OnEdgeAdded(connection);
         RaiseConnected(connection);
      }

      /// <summary>
      /// Removal uses the connection's current SourceEndpoint and TargetEndpoint to find the index
      /// buckets it was filed under.
      /// </summary>
      protected override void OnEdgeRemoved(TConnection connection)
      {
         connection.PropertyChanged -= ComponentOrConnectionPropertyChanged;
         connection.ParameterSet.ParametersChanged -= ComponentOrConnectionParametersChanged;
         SetGraphIsDirty();
         SyncRoot.DoWrite(() =>
         {
            _outEdges.Remove(connection.SourceEndpoint, connection);
            _inEdges.Remove(connection.TargetEndpoint, connection);
         });
         base.OnEdgeRemoved(connection);
         RaiseDisconnected(connection);
      }

      /// <summary>
      /// Returns an array snapshot taken under the read lock, so callers can iterate while edges
      /// are added or removed.
      /// </summary>
      public IEnumerable<TConnection> OutEdges(Endpoint endpoint)
      {
         return SyncRoot.DoRead( () => _outEdges[endpoint].ToArray());
      }

      /// <summary>
      /// Returns false with edges set to null when the endpoint has no bucket; a bucket that exists
      /// is copied to an array.
      /// </summary>
      public bool TryGetOutEdges(Endpoint v, out IEnumerable<TConnection> edges)
      {
         IEnumerable<TConnection> outEdges = null;
         // The captured local carries the copy out of the lambda, because an out parameter cannot
         // be used inside it.
         var result = SyncRoot.DoRead(() =>
         {
            if (_outEdges.TryGetValue(v, out var endpointOutEdges))
            {
               outEdges = endpointOutEdges.ToArray();
               return true;
            }

            outEdges = null;
            return false;
         });

         edges = outEdges;

         return result;
      }

      /// <summary>
      /// Read-locked array snapshot of the connections that target the endpoint.
      /// </summary>
      public IEnumerable<TConnection> InEdges(Endpoint endpoint)
      {
         return SyncRoot.DoRead( () => _inEdges[endpoint].ToArray());
      }

      /// <summary>
      /// Same pattern as TryGetOutEdges, over the target index.
      /// </summary>
      public bool TryGetInEdges(Endpoint v, out IEnumerable<TConnection> edges)
      {
         IEnumerable<TConnection> inEdges = null;

         var result = SyncRoot.DoRead(() =>
         {
            if (_inEdges.TryGetValue(v, out var endpointInEdges))
            {
               inEdges = endpointInEdges.ToArray();
               return true;
            }

            inEdges = null;
            return false;
         });

         edges = inEdges;

         return result;
      }

      /// <summary>
      /// Returns true, if dirty flag is suppressed.
      /// </summary>
      protected bool IsDirtySuppressed => _isDirtySuppressed;

      /// <summary>
      /// We're pretending that we are dirty, as the layout of the graph has changed
      /// </summary>
      private void ComponentOrConnectionPropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         // Checked here as well as in SetGraphIsDirty, so the derived hooks are not called while
         // suppressed.
         if (_isDirtySuppressed)
            return;
         
         // A derived graph can return false from the hook to ignore a component property change.
         if (sender is TComponent c)
         {
            if (!OnComponentPropertyChanged(c, e))
               return;
         }

         // A connection change can be ignored the same way; a sender that is neither type always
         // marks dirty.
         if (sender is TConnection connection)
         {
            if (!OnConnectionPropertyChanged(connection, e))
               return;
         }

         SetGraphIsDirty();
      }

      /// <summary>
      /// Default hook: every component property change counts.
      /// </summary>
      protected virtual bool OnComponentPropertyChanged(TComponent sender, PropertyChangedEventArgs e)
      {
         return true;
      }

      /// <summary>
      /// Default hook: every connection property change counts.
      /// </summary>
      protected virtual bool OnConnectionPropertyChanged(TConnection sender, PropertyChangedEventArgs e)
      {
         return true;
      }

      // ReSharper disable once InconsistentNaming
      private void ComponentOrConnectionParametersChanged(object sender, string[] parameterNames)
      {
         // Like the property handler, this returns early while suppressed.
         if (_isDirtySuppressed)
            return;

         // Skip mixed values parameters as they describe a temporary state
         if (parameterNames.Contains("Virgin"))
            return;

         // Only reached when no changed name is exactly "Virgin"; Contains compares the names
         // case-sensitively.
         SetGraphIsDirty();
      }

      #region INotifyPropertyChanged

      /// <inheritdoc/>
      public event PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// Raises the <see cref="PropertyChanged"/> event.
      /// </summary>
      /// <param name="propertyName">Name of changed property.</param>
      [EditorBrowsable(EditorBrowsableState.Never)]
      protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
      {
         // Raises the standard event and then the remote event source with the same name.
         PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
         _propertyChanged.Invoke(this, propertyName);
      }

      #endregion
      
      #region Implementation of IExportData

      /// <summary>
      /// Builds graph data from the current state using a fresh export cache.
      /// </summary>
      public ComponentGraphData ExportData()
      {
         var data = new ComponentGraphData(Id);
         // One cache is shared by every component and connection export in this call.
         Dictionary<object, object> exportCache = new Dictionary<object, object>();
         data.ParameterSet = ParameterSet.ExportData();
         data.Components = Vertices.Select(c => c.ExportData(exportCache)).ToList();
         data.Connections = Edges.Select(c => c.ExportData(exportCache)).ToList();

         return data;
      }

      /// <summary>
      /// Like ExportData but with a cache from the caller and suite-typed results.
      /// </summary>
      public SuiteComponentGraphData SuiteExportData(Dictionary<object, object> exportCache)
      {
         var data = new SuiteComponentGraphData(Id);
         data.ParameterSet = ParameterSet.ExportData();
         // Cast throws InvalidCastException during ToList if any item exports a different data
         // type.
         data.Components = Vertices.Select(c => c.ExportData(exportCache)).Cast<SuiteComponentData>().ToList();
         data.Connections = Edges.Select(c => c.ExportData(exportCache)).Cast<SuiteConnectionData>().ToList();
         return data;
      }

      #endregion

      #region Implementation of IImportData
      /// <summary>
      /// Adds the imported items to whatever the graph already holds; nothing is cleared first.
      /// </summary>
      public void ImportData(SuiteComponentGraphData data, Dictionary<object, object> importCache, 
         Func<ItemData, Guid> idOverrideFunc = null)
      {
         // A missing id in the data gives the graph a new random id.
         Id = data.Id ?? Guid.NewGuid();
         ParameterSet.ImportData(data.ParameterSet);
         // All components are added before any connection is created.
         AddVertexRange(data.Components.Select(c =>
         {
            var component = CreateComponent(c, importCache, idOverrideFunc);
            // Only this overload flags imported components as having an intentionally set
            // position.
            component.IsPositionSetIntentionally = true;
            return component;
         }));

         // Connections whose source or target connector came back null are skipped without notice.
         foreach (var connection in data.Connections
                                        .Select(connectionData => 
                                           CreateConnection(connectionData, importCache, idOverrideFunc))
                                        .Where(connection => connection.SourceConnector != null && connection.TargetConnector != null))
         {
            AddEdge(connection);
         }
      }

      /// <summary>
      /// Same order as the suite overload: id, parameters, components, then connections.
      /// </summary>
      public void ImportData(ComponentGraphData data, Dictionary<object, object> importCache,
         Func<ItemData, Guid> idOverrideFunc = null)
      {
         Id = data.Id ?? Guid.NewGuid();
         ParameterSet.ImportData(data.ParameterSet);
         // Components are added without setting IsPositionSetIntentionally.
         AddVertexRange(data.Components.Select(c => CreateComponent(c, importCache, idOverrideFunc)));

         foreach (var connection in data.Connections.Select(connectionData => 
                                    CreateConnection(connectionData, importCache, idOverrideFunc))
                                    .Where(connection => connection.SourceConnector != null && connection.TargetConnector != null))
         {
            AddEdge(connection);
         }
      }
      #endregion
      
      #region IComponentGraph

      /// <summary>
      /// The event sources are reachable only through the IComponentGraph interface.
      /// </summary>
      IEventSource<IComponentGraph, IConnection> IComponentGraph.Connected => _connected;
      IEventSource<IComponentGraph, IConnection> IComponentGraph.Disconnected => _disconnected;
      IEventSource<IComponentGraph, IComponent> IComponentGraph.ComponentAdded => _componentAdded;
      IEventSource<IComponentGraph, IComponent> IComponentGraph.ComponentRemoved => _componentRemoved;

      /// <summary>
      /// Each Raise method passes EventExceptionHandler with the event's name for exceptions thrown
      /// by listeners.
      /// </summary>
      internal void RaiseConnected(TConnection connection)
      {
         _connected.Invoke(this, connection, exception => EventExceptionHandler(nameof(IComponentGraph.Connected), exception));
      }

      internal void RaiseDisconnected(TConnection connection)
      {
         _disconnected.Invoke(this, connection, exception => EventExceptionHandler(nameof(IComponentGraph.Disconnected), exception));
      }

      internal void RaiseComponentAdded(TComponent component)
      {
         _componentAdded.Invoke(this, component, exception => EventExceptionHandler(nameof(IComponentGraph.ComponentAdded), exception));
      }

      internal void RaiseComponentRemoved(TComponent component)
      {
         _componentRemoved.Invoke(this, component, exception => EventExceptionHandler(nameof(IComponentGraph.ComponentRemoved), exception));
      }

      /// <summary>
      /// Ignores both the event name and the exception and returns true for every exception.
      /// </summary>
      private bool EventExceptionHandler(string eventName, Exception ex)
      {
         return true;
      }
      #endregion

      #region IRemoteNotifyPropertyChanged

      /// <summary>
      /// Remote subscribers receive the same names as PropertyChanged.
      /// </summary>
      IEventSource<IItemBase, string> IRemoteNotifyPropertyChanged<IItemBase>.PropertyChanged => _propertyChanged;

      #endregion

      #region IComponentGraph2
      /// <summary>
      /// Resolves a reference in two steps, component by id and then connector by id; null if
      /// either lookup fails.
      /// </summary>
      public Connector GetConnector(EndpointRef endPoint)
      {
         if (!TryGetVertex(endPoint.ComponentId, out var component))
            return null;

         var connector = component.GetConnectors().FirstOrDefault(c => c.Id == endPoint.ConnectorId);
         return connector;
      }

      IEnumerable<IConnection> IComponentGraph2.GetOutConnections(EndpointRef connectorRef)
      {
         var connector = GetConnector(connectorRef);
         if (connector == null)
            return System.Linq.Enumerable.Empty<IConnection>();

         var connections = ConnectorGraph.OutEdges(connector);
         return connections;
      }
      
      /// <inheritdoc />
      int IComponentGraph2.OutDegree(EndpointRef connectorRef)
      {
         // -1 marks an unresolved reference, so it cannot be mistaken for a connector with no
         // connections.
         var connector = GetConnector(connectorRef);
         if (connector == null)
            return -1;

         return ConnectorGraph.OutDegree(connector);
      }

      IEnumerable<IConnection> IComponentGraph2.GetInConnections(EndpointRef connectorRef)
      {
         var connector = GetConnector(connectorRef);
         if (connector == null)
            return System.Linq.Enumerable.Empty<IConnection>();

         var connections = ConnectorGraph.InEdges(connector);
         return connections;
      }

      /// <inheritdoc />
      int IComponentGraph2.InDegree(EndpointRef connectorRef)
      {
         var connector = GetConnector(connectorRef);
         if (connector == null)
            return -1;

         return ConnectorGraph.InDegree(connector);
      }

      /// <summary>
      /// Returns null for an unresolved reference; otherwise the root found by a backward walk.
      /// </summary>
      IConnector IComponentGraph2.GetNetworkRootConnector(EndpointRef anyRef)
      {
         var connector = GetConnector(anyRef);
         Connector rootConnector = null;

         if (connector != null)
            rootConnector = GetFirstNetworkConnector(connector);

         return rootConnector;
      }

      /// <summary>
      /// Unresolved references yield an empty sequence here and in the other network and root-path
      /// queries below.
      /// </summary>
      IEnumerable<IComponent> IComponentGraph2.GetNetworkComponents(EndpointRef startRef)
      {
         var connector = GetConnector(startRef);
         if (connector == null)
            return System.Linq.Enumerable.Empty<IComponent>();

         var components = GetNetworkComponents(connector);

         return components;
      }

      IEnumerable<IEngineeringComponent> IComponentGraph2.GetNetworkEngineeringComponents(EndpointRef startRef)
      {
         var connector = GetConnector(startRef);
         if (connector == null)
            return System.Linq.Enumerable.Empty<IEngineeringComponent>();

         var components = GetNetworkEngineeringComponents(connector);

         return components;
      }

      IEnumerable<IConnector> IComponentGraph2.GetNetworkConnectors(EndpointRef startRef)
      {
         var connector = GetConnector(startRef);
         if (connector == null)
            return System.Linq.Enumerable.Empty<IConnector>();

         var connectors = GetNetworkConnectors(connector);

         return connectors;
      }

      /// <summary>
      /// Public, unlike its siblings; walks forward from the resolved connector.
      /// </summary>
      public IEnumerable<IConnection> GetNetworkConnections(EndpointRef startRef)
      {
         var connector = GetConnector(startRef);
         if (connector == null)
            return System.Linq.Enumerable.Empty<IConnection>();

         var connections = GetNetworkConnections(connector);

         return connections;
      }

      IEnumerable<IConnector> IComponentGraph2.GetRootPathConnectors(EndpointRef endRef)
      {
         var connector = GetConnector(endRef);
         if (connector == null)
            return System.Linq.Enumerable.Empty<IConnector>();

         var connectors = GetRootPathConnectors(connector);

         return connectors;
      }

      IEnumerable<IComponent> IComponentGraph2.GetRootPathComponents(EndpointRef endRef)
      {
         var connector = GetConnector(endRef);
         if (connector == null)
            return System.Linq.Enumerable.Empty<IComponent>();

         var components = GetRootPathComponents(connector);

         return components;
      }

      IEnumerable<IEngineeringComponent> IComponentGraph2.GetRootPathEngineeringComponents(EndpointRef endRef)
      {
         var connector = GetConnector(endRef);
         if (connector == null)
            return System.Linq.Enumerable.Empty<IEngineeringComponent>();

         var components = GetRootPathEngineeringComponents(connector);

         return components;
      }

      IEnumerable<IConnection> IComponentGraph2.GetRootPathConnections(EndpointRef endRef)
      {
         var connector = GetConnector(endRef);
         if (connector == null)
            return System.Linq.Enumerable.Empty<IConnection>();

         var connections = GetRootPathConnections(connector);

         return connections;
      }

      /// <summary>
      /// True when either connector lies on the other's root path; both walks run only if the first
      /// check fails.
      /// </summary>
      bool IComponentGraph2.InSameRootPath(EndpointRef ref1, EndpointRef ref2)
      {
         var connector1 = GetConnector(ref1);
         var connector2 = GetConnector(ref2);

         if (connector1 == null || connector2 == null)
            return false;

         // The path from connector1 is searched for connector2 first.
         var path2 = GetRootPathConnectors(connector1);
         if (path2.Contains(connector2))
            return true;

         var path1 = GetRootPathConnectors(connector2);
         return path1.Contains(connector1);
      }

      /// <summary>
      /// Two connectors share a network when their backward walks end at the same root connector.
      /// </summary>
      bool IComponentGraph2.InSameNetwork(EndpointRef ref1, EndpointRef ref2)
      {
         var connector1 = GetConnector(ref1);
         var connector2 = GetConnector(ref2);

         if (connector1 == null || connector2 == null)
            return false;

         // Roots are compared with ==; Last throws InvalidOperationException if a walk yields
         // nothing.
         return GetNetworkConnectors(connector1, true).Last() == GetNetworkConnectors(connector2, true).Last();
      }
      #endregion

      #region IImplicitVertexSet

      /// <summary>
      /// A vertex of another type is passed on as null.
      /// </summary>
      bool IImplicitVertexSet<Component>.ContainsVertex(Component vertex)
      {
         return ContainsVertex(vertex as TComponent);
      }
      
      #endregion

      #region IImplicitGraph

      /// <summary>
      /// These adapters give neutral answers for a vertex that is not TComponent: empty, zero, an
      /// empty sequence or null.
      /// </summary>
      bool IImplicitGraph<Component, Connection>.IsOutEdgesEmpty(Component v)
      {
         if (!(v is TComponent vertex)) return true;

         return IsOutEdgesEmpty(vertex);
      }

      int IImplicitGraph<Component, Connection>.OutDegree(Component v)
      {
         if (!(v is TComponent vertex)) return 0;
         
         return OutDegree(vertex);
      }

      IEnumerable<Connection> IImplicitGraph<Component, Connection>.OutEdges(Component v)
      {
         if (!(v is TComponent vertex)) return System.Linq.Enumerable.Empty<Connection>();

         return OutEdges(vertex);
      }

      /// <summary>
      /// edges is null whenever false is returned, whether the type check or the lookup failed.
      /// </summary>
      bool IImplicitGraph<Component, Connection>.TryGetOutEdges(Component v, out IEnumerable<Connection> edges)
      {
         if (v is TComponent vertex && TryGetOutEdges(vertex, out var outputEdges))
         {
            edges = outputEdges;
            return true;
         }

         edges = null;

         return false;
      }

      Connection IImplicitGraph<Component, Connection>.OutEdge(Component v, int index)
      {
         if (!(v is TComponent vertex)) return null;

         return OutEdge(vertex, index);
      }

      #endregion

      #region IIncidenceGraph
      
      /// <summary>
      /// Non-TComponent arguments are passed on as null.
      /// </summary>
      bool IIncidenceGraph<Component, Connection>.ContainsEdge(Component source, Component target)
      {
         return ContainsEdge(source as TComponent, target as TComponent);
      }

      bool IIncidenceGraph<Component, Connection>.TryGetEdges(Component source, Component target, out IEnumerable<Connection> edges)
      {
         if (TryGetEdges(source as TComponent, target as TComponent, out var suiteConnections))
         {
            edges = suiteConnections;
            return true;
         }

         edges = null;

         return false;
      }

      bool IIncidenceGraph<Component, Connection>.TryGetEdge(Component source, Component target, out Connection edge)
      {
         if (TryGetEdge(source as TComponent, target as TComponent, out var suiteConnection))
         {
            edge = suiteConnection;
            return true;
         }

         edge = null;

         return false;
      }

      #endregion

      #region IVertexListGraph

      /// <summary>
      /// The non-generic views return the same vertex and edge collections as the generic graph.
      /// </summary>
      IEnumerable<Component> IVertexSet<Component>.Vertices { get { return Vertices; } }
      
      #endregion

      #region IEdgeListGraph

      /// <summary>
      /// An edge of another type is passed on as null.
      /// </summary>
      bool IEdgeSet<Component, Connection>.ContainsEdge(Connection edge)
      {
         return ContainsEdge(edge as TConnection);
      }

      IEnumerable<Connection> IEdgeSet<Component, Connection>.Edges { get { return Edges; } }
      
      #endregion

      #region IBidirectionalIncidenceGraph

      /// <summary>
      /// Incoming counterparts follow the same neutral-result rules as the outgoing adapters.
      /// </summary>
      bool IBidirectionalIncidenceGraph<Component, Connection>.IsInEdgesEmpty(Component v)
      {
         if (!(v is TComponent vertex)) return true;

         return IsInEdgesEmpty(vertex);
      }

      int IBidirectionalIncidenceGraph<Component, Connection>.InDegree(Component v)
      {
         if (!(v is TComponent vertex)) return 0;

         return InDegree(vertex);
      }

      IEnumerable<Connection> IBidirectionalIncidenceGraph<Component, Connection>.InEdges(Component v)
      {
         if (!(v is TComponent vertex)) return System.Linq.Enumerable.Empty<Connection>();

         return InEdges(vertex);
      }

      bool IBidirectionalIncidenceGraph<Component, Connection>.TryGetInEdges(Component v, out IEnumerable<Connection> edges)
      {
         if (v is TComponent vertex && TryGetInEdges(vertex, out var inputEdges))
         {
            edges = inputEdges;
            return true;
         }

         edges = null;

         return false;
      }

      Connection IBidirectionalIncidenceGraph<Component, Connection>.InEdge(Component v, int index)
      {
         if (!(v is TComponent vertex)) return null;

         return InEdge(vertex, index);
      }

      /// <summary>
      /// Total degree is incoming plus outgoing, so a self-loop counts twice.
      /// </summary>
      int IBidirectionalIncidenceGraph<Component, Connection>.Degree(Component v)
      {
         if (!(v is TComponent vertex)) return 0;

         return InDegree(vertex) + OutDegree(vertex);
      }
      
      #endregion


   }
}
