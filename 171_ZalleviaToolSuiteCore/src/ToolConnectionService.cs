/*
 * Keeps a per-component view of its connectors and of the connections that touch them, and edits
 * connector and connection state by Guid. The constructor copies the component's connectors into a
 * set and an Id map, then the Connectors collection-changed handler keeps both in step and hooks
 * each connector's parameter events. String parameters whose Template contains ${name} are
 * rewritten from the component name at construction, on a rename and on each added connector, and
 * a templated string parameter is rewritten again when its value changes. Subscribing to and
 * raising Connected and Disconnected use the same _syncRoot lock as the Id map.
 */
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolToTool.Contract;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Zallevia.ToolSuite.Core
{
    /// <summary>
    /// A service that can manage tool connectors and their connections.
    /// </summary>
    public class ToolConnectionService : IToolConnectionService
    {
        private ComponentManager _componentManager;
        private Component _component;
        /// <summary>
        /// Id lookup used by GetConnector and SetConnectionToolTip; it holds the same connectors as
        /// _connectors, and both are updated together under _syncRoot.
        /// </summary>
        private Dictionary<Guid, Connector> _connectorsById;
        /// <summary>
        /// Membership set used by Connections and GetConnection to decide whether a manager-wide
        /// connection belongs to this component: one endpoint in the set is enough.
        /// </summary>
        private HashSet<Connector> _connectors;
        private readonly object _syncRoot;
        /// <summary>
        /// Runs in the static initializer, so the declaring type is ToolConnectionService and all
        /// instances share one logger.
        /// </summary>
        private static readonly Log _logger = new Log(MethodBase.GetCurrentMethod().DeclaringType);

        private EventHandler<IToolConnection> _connected;
        private EventHandler<IToolConnection> _disconnected;

        public ToolConnectionService(ComponentManager componentManager, Component component)
        {
            _componentManager = componentManager;
            _component = component;
            _component.PropertyChanged += Component_PropertyChanged;
            _component.Connectors.CollectionChanged += Connectors_CollectionChanged;
            // ToDictionary throws ArgumentException if two connectors share an Id, so construction
            // fails on duplicate Ids.
            _connectors = _component.Connectors.ToHashSet();
            _connectorsById = _component.Connectors.ToDictionary(c => c.Id);
            foreach (var connector in _connectors)
            {
                connector.ParameterSet.ParameterChanged += ParameterSet_ParameterChanged;
            }
            _syncRoot = new object();
            // Templates are applied once up front so parameters match the current name before any
            // change event arrives.
            ApplyTemplates();
        }

        /// <summary>
        /// Unhooks the handlers and drops references; any later call that touches _component or
        /// _connectors will throw a NullReferenceException.
        /// </summary>
        public void DestroyToolConnectionService()
        {
            if (_component != null)
            {
                _component.PropertyChanged -= Component_PropertyChanged;
                _component.Connectors.CollectionChanged -= Connectors_CollectionChanged;
                if (_connectors != null)
                {
                    foreach (var connector in _connectors)
                    {
                        connector.ParameterSet.ParameterChanged -= ParameterSet_ParameterChanged;
                    }
                }
            }
            _connectors = null;
            _connectorsById = null;
            _componentManager = null;
            _component = null;
        }

        private void Component_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a Name change matters, since ${name} is the only placeholder substituted.
            if (e.PropertyName == nameof(Component.Name))
            {
                ApplyTemplates();
            }
        }

        private void ApplyTemplate(Parameter<string> templatedParameter)
        {
            // Value is always recomputed from Template and never from the current Value, so
            // repeated calls agree: Template "${name}_out" with Name "Pump1" gives "Pump1_out",
            // and after a rename to "Pump2" it gives "Pump2_out".
            templatedParameter.Value = templatedParameter.Template.Replace("${name}", _component.Name);
        }

        internal void ApplyTemplates()
        {
            // Walks the component's live Connectors collection rather than _connectors, and picks
            // only string parameters whose Template contains ${name}; parameters of other types
            // and untemplated strings are left alone.
            foreach (var templatedParameter in _component.Connectors.SelectMany(connector => connector.ParameterSet.Parameters.OfType<Parameter<string>>().Where(parameter => parameter.Template != null && parameter.Template.Contains("${name}"))))
            {
                ApplyTemplate(templatedParameter);
            }
        }

        private void Connectors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The lock keeps _connectors and _connectorsById changing together relative to
            // GetConnector and SetConnectionToolTip.
            lock (_syncRoot)
            {
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        foreach (var connector in e.NewItems.OfType<Connector>())
                        {
                            _connectors.Add(connector);
                            // Dictionary.Add throws on an Id already present, while the HashSet
                            // Add above silently ignores a repeated connector.
                            _connectorsById.Add(connector.Id, connector);
                            // Connectors present at construction are hooked in the constructor,
                            // so every connector reapplies its template when a value changes.
                            connector.ParameterSet.ParameterChanged += ParameterSet_ParameterChanged;
                            // Runs once per added connector and reprocesses every connector of the
                            // component, not only the new one.
                            ApplyTemplates();
                        }
                        break;
                    // Only Add and Remove update the maps; other actions such as Replace or Reset
                    // leave them as they were.
                    case NotifyCollectionChangedAction.Remove:
                        foreach (var connector in e.OldItems.OfType<Connector>())
                        {
                            // Unhooking first stops a removed connector's parameters from being
                            // rewritten from this component's name.
                            connector.ParameterSet.ParameterChanged -= ParameterSet_ParameterChanged;
                            _connectors.Remove(connector);
                            _connectorsById.Remove(connector.Id);
                        }
                        break;
                }
            }
        }

        private void ParameterSet_ParameterChanged(object sender, ParameterChangedEventArgs e)
        {
            // Reacts only to value changes of string parameters that have a Template; the ${name}
            // check of ApplyTemplates is not made here, so a parameter whose Template lacks
            // ${name} is set back to its Template text.
            if (e.ChangeType == ParameterChangeType.ValueChanged && ((IParameterSet)sender).GetParameter(e.Name) is Parameter<string> parameter && parameter.Template != null)
            {
                ApplyTemplate(parameter);
            }
        }

        /// <summary>
        /// Builds the connector and hands it to the component; entry into _connectors and
        /// _connectorsById and the template pass happen in Connectors_CollectionChanged, not here.
        /// </summary>
        public IToolConnector AddConnector(Guid connectorId, string name, ConnectorRole role, Guid connectionType, int maxConnections = -1, ConnectorActions actions = ConnectorActions.None)
        {
            var connector = new Connector(connectorId, name, true, true, role, connectionType, maxConnections, actions);
            _component.AddConnector(connector);
            return connector;
        }

        /// <summary>
        /// Gets all connected connectors of the given connector.
        /// </summary>
        /// <param name="connectorGuid">Connector GUID.</param>
        /// <returns>Connected connectors.</returns>
        public IEnumerable<IToolConnector> GetConnectedConnectors(Guid connectorGuid)
        {
            // One snapshot feeds both filters so both directions see the same connections; a
            // connection whose two ends are the given connector yields that connector twice.
            var connections = Connections.ToArray();
            var list1 = connections.Where(c => c.SourceConnector.Id == connectorGuid).Select(c => c.TargetConnector);
            var list2 = connections.Where(c => c.TargetConnector.Id == connectorGuid).Select(c => c.SourceConnector);
            return list1.Concat(list2).ToArray();
        }

        /// <summary>
        /// Returns null for an unknown Id, which the Set methods that return bool report as false.
        /// </summary>
        private Connector GetConnector(Guid id)
        {
            lock (_syncRoot)
            {
                _connectorsById.TryGetValue(id, out var result);
                return result;
            }
        }

        private Connection GetConnection(Guid id)
        {
            // Same filter as Connections, then the first match on the connection Id; null when the
            // connection is unknown or touches none of this component's connectors.
            return _componentManager.Connections.Where(c => _connectors.Contains(c.SourceConnector) || _connectors.Contains(c.TargetConnector)).FirstOrDefault(c => c.Id == id);
        }

        public bool RemoveConnector(Guid connectorId)
        {
            var connector = GetConnector(connectorId);
            if (connector != null)
            {
                _component.RemoveConnector(connector);
                return true;
            }

            return false;
        }

        public bool SetToolTip(Guid connectorId, string toolTip, bool persist)
        {
            var connector = GetConnector(connectorId);
            if (connector != null)
            {
                connector.ToolTip = toolTip;
                return true;
            }

            return false;
        }

        public bool SetConnectionToolTip(Guid connectionId, string toolTip, bool persist)
        {
            lock (_syncRoot)
            {
                var connection = this.GetConnection(connectionId);
                if (connection == null)
                {
                    return false;
                }

                // The source side is checked first: for a connection between two of this
                // component's own connectors, only the source tooltip and its persist flag are
                // set.
                if (_connectorsById.ContainsKey(connection.SourceConnector.Id))
                {
                    connection.SourceToolTip = toolTip;
                    connection.PersistSourceToolTip = persist;
                }
                else if (_connectorsById.ContainsKey(connection.TargetConnector.Id))
                {
                    connection.TargetToolTip = toolTip;
                    connection.PersistTargetToolTip = persist;
                }
                else
                { 
                    return false;
                }
            }

            return true;
        }

        public bool SetVisible(Guid connectorId, bool visible, bool persist)
        {
            var connector = GetConnector(connectorId);
            if (connector != null)
            {
                connector.Visible = visible;
                connector.PersistVisible = persist;
                return true;
            }

            return false;
        }

        public bool SetEnabled(Guid connectorId, bool enabled, string reason, bool persist)
        {
            var connector = GetConnector(connectorId);
            if (connector != null)
            {
                connector.Enabled = enabled;
                connector.EnabledReason = reason;
                connector.PersistEnabled = persist;
                return true;
            }

            return false;
        }

        public bool SetMaxConnections(Guid connectorId, int maxConnections)
        {
            var connector = GetConnector(connectorId);
            if (connector != null)
            {
                connector.MaxConnections = maxConnections;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets new <see cref="ConnectorActions"/> on the connector.
        /// </summary>
        /// <param name="connectorId">Connector guid.</param>
        /// <param name="actions">Actions.</param>
        public void SetConnectorActions(Guid connectorId, ConnectorActions actions)
        {
            var connector = GetConnector(connectorId);
            if (connector != null)
            {
                // Unlike the other setters, an unknown Id is ignored without any result that
                // reports it.
                connector.Actions = actions;
            }
        }

        /// <summary>
        /// The component's own collection, whereas Connections is filtered out of the manager's
        /// connections.
        /// </summary>
        public IEnumerable<IToolConnector> Connectors => _component.Connectors;

        /// <summary>
        /// Evaluated lazily, so each enumeration re-filters the manager's current connections
        /// against _connectors.
        /// </summary>
        public IEnumerable<IToolConnection> Connections => _componentManager.Connections.Where(c => _connectors.Contains(c.SourceConnector) || _connectors.Contains(c.TargetConnector));

        public event EventHandler<IToolConnection> Connected
        {
            add
            {
                // Subscriptions take the same lock that RaiseConnected and RaiseDisconnected pass
                // to RemotingHelper.InvokeEvent.
                lock (_syncRoot)
                {
                    _connected += value;
                }
            }

            remove
            {
                lock (_syncRoot)
                {
                    _connected -= value;
                }
            }
        }

        public event EventHandler<IToolConnection> Disconnected
        {
            add
            {
                lock (_syncRoot)
                {
                    _disconnected += value;
                }
            }

            remove
            {
                lock (_syncRoot)
                {
                    _disconnected -= value;
                }
            }
        }

        internal void RaiseConnected(IToolConnection connection)
        {
            // The delegate field is passed by ref together with the lock object, and handler
            // exceptions are routed to EventExceptionHandler under the event's name.
            RemotingHelper.InvokeEvent(_syncRoot, ref _connected, this, () => connection, ex => EventExceptionHandler("ToolConnectionService.Connected", ex));
        }

        internal void RaiseDisconnected(IToolConnection connection)
        {
            RemotingHelper.InvokeEvent(_syncRoot, ref _disconnected, this, () => connection, ex => EventExceptionHandler("ToolConnectionService.Disconnected", ex));
        }

        private bool EventExceptionHandler(string eventName, Exception ex)
        {
            // Logs with the event name; the true result is what RemotingHelper.InvokeEvent
            // receives back from this callback.
            _logger.Error(() => "Unhandled Exception when raising event '" + eventName + "'", ex);
            return true;
        }
    }
}
