using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolToTool.Contract;
using log4net;

namespace Zallevia.ToolSuite.Core.Data
{
    /// <summary>
    ///     A connector is a connection point for a component on the canvas.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
    public class Connector : NotificationObject, IToolConnector
    {
        /// <summary>
        ///     The logger instance.
        /// </summary>
        private static readonly Log _logger = new Log(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///     The _visible.
        /// </summary>
        private bool _visible;

        /// <summary>
        ///     The enabled.
        /// </summary>
        private bool _enabled;

        /// <summary>
        ///     The max connections.
        /// </summary>
        private int _maxConnections;

        /// <summary>
        ///     The _component.
        /// </summary>
        private Component _component;

        /// <summary>
        ///     The parameter set.
        /// </summary>
        private ParameterSet _parameterSet;

        /// <summary>
        ///     The notify.
        /// </summary>
        private EventHandler<string[]> _notify;

        /// <summary>
        ///     The actions.
        /// </summary>
        private ConnectorActions _actions;

        /// <summary>
        ///     The _tool tip.
        /// </summary>
        private string _toolTip;

        /// <summary>
        ///     The _enabled reason.
        /// </summary>
        private string _enabledReason;

        /// <summary>
        /// The synchronization root
        /// </summary>
        private readonly object _syncRoot = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="Connector"/> class.
        /// </summary>
        /// <param name="id">The unique Id.</param>
        /// <param name="name">The name.</param>
        /// <param name="visible">if set to <c>true</c> [visible].</param>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <param name="role">The role of the connector.</param>
        /// <param name="connectionType">The type.</param>
        /// <param name="maxConnections">The maximum number of connections.</param>
        /// <param name="actions">The value indicating what should be done when the tool connected to this connector is connected or disconnected.</param>
        internal Connector(Guid id, string name, bool visible, bool enabled, ConnectorRole role, Guid connectionType, int maxConnections, ConnectorActions actions = ConnectorActions.None)
        {
            // InstanceId is new for every object, while Id comes from the caller and may be shared
            // by many connectors of the same type.
            InstanceId = Guid.NewGuid();

            Id = id;
            Name = name;
            Role = role;
            ConnectionType = connectionType;
            Actions = actions;

            // Fields are set directly so that building a connector raises no property-change
            // notifications.
            _visible = visible;
            _enabled = enabled;
            _maxConnections = maxConnections;
        }

        /// <summary>
        ///     Destroys the connector.
        /// </summary>
        /// <remarks>Removes references to other objects, releasing memory.</remarks>
        public void DestroyConnector()
        {
            // Unlike Connection, this uses the field, so destroying never creates a parameter set
            // just to throw it away.
            _parameterSet?.DestroyParameterSet();
            _parameterSet = null;

            Name = null;
        }
        /// <summary>
        /// Gets or sets the component this connector belongs to.
        /// </summary>
        /// <value>
        /// The component this connector belongs to.
        /// </value>
        /// <exception cref="System.InvalidOperationException">
        /// If connector is already assigned to another component.
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly")]
        public Component Component
        {
            get
            {
                return _component;
            }

            internal set
            {
                // Assigning the same component again is a no-op and raises nothing.
                if (ReferenceEquals(value, _component))
                {
                    return;
                }

                // A connector may move from null to a component or back to null, but never
                // straight from one component to another; it must be detached first.
                if (_component != null && value != null)
                {
                    // Name and the current component's name go into the message to point at which
                    // assignment clashed.
                    throw new InvalidOperationException("Connector " + Name + " is already assigned to a component ('" +
                                                        _component.Name + "')");
                }

                _component = value;
                RaisePropertyChanged("Component");
            }
        }

        /// <summary>
        ///     Gets the instance id.
        /// </summary>
        /// <value>
        ///     The instance id.
        /// </value>
        public Guid InstanceId { get; }

        #region IToolConnector Members

        /// <summary>
        ///     Gets the type guid.
        /// </summary>
        /// <value>
        ///     The type guid.
        /// </value>
        public Guid Id { get; }

        /// <summary>
        ///     Gets the name.
        /// </summary>
        /// <value>
        ///     The name.
        /// </value>
        public string Name { get; private set; }

        /// <summary>
        ///     Gets or sets the tool tip.
        /// </summary>
        /// <value>
        ///     The tool tip.
        /// </value>
        public string ToolTip
        {
            get
            {
                return _toolTip;
            }

            set
            {
                if (value == _toolTip)
                {
                    return;
                }

                _toolTip = value;
                RaisePropertyChanged("ToolTip");
            }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is visible.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is visible; otherwise, <c>false</c>.
        /// </value>
        public bool Visible
        {
            get
            {
                return _visible;
            }

            internal set
            {
                if (value == Visible)
                {
                    return;
                }

                _visible = value;
                RaisePropertyChanged("Visible");
            }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool Enabled
        {
            get
            {
                return _enabled;
            }

            internal set
            {
                if (value == Enabled)
                {
                    return;
                }

                _enabled = value;
                RaisePropertyChanged("Enabled");
            }
        }

        /// <summary>
        /// A text describing the reason why the connector is disabled. This will be null / empty if the connector is enabled.
        /// </summary>
        /// <value>
        /// A text describing the reason why the connector is disabled.
        /// </value>
        public string EnabledReason
        {
            get
            {
                return _enabledReason;
            }

            set
            {
                if (value == _enabledReason)
                {
                    return;
                }

                _enabledReason = value;
                RaisePropertyChanged("EnabledReason");
            }
        }

        /// <summary>
        /// Occurs when the connector of the tool changed.
        /// </summary>
        public event EventHandler<string[]> Notify
        {
            add
            {
                // Subscribing and unsubscribing lock the same root that RaiseNotify passes on, so
                // handlers can change while the event is raised from another thread.
                lock (_syncRoot)
                {
                    _notify += value;
                }
            }

            remove
            {
                lock (_syncRoot)
                {
                    _notify -= value;
                }
            }
        }

        /// <summary>
        ///     Gets the role.
        /// </summary>
        /// <value>
        ///     The role.
        /// </value>
        public ConnectorRole Role { get; }

        /// <summary>
        ///     Gets the type.
        /// </summary>
        /// <value>
        ///     The type.
        /// </value>
        public Guid ConnectionType { get; }

        /// <summary>
        ///     Gets or sets the value indicating what should be done when the tool connected to this connector disconnects.
        /// </summary>
        /// <value>
        ///     The value indicating what should be done when the tool disconnects.
        /// </value>
        public ConnectorActions Actions
        {
            get
            {
                return _actions;
            }
            set
            {
                if (value == _actions)
                {
                    return;
                }

                _actions = value;
                RaisePropertyChanged("Actions");
            }
        }

        /// <summary>
        ///     Gets the maximum number of connections.
        /// </summary>
        /// <value>
        ///     The maximum number of connections. 0 for infinite connections allowed, 1 for only one connection allowed.
        /// </value>
        public int MaxConnections
        {
            get
            {
                return _maxConnections;
            }

            internal set
            {
                if (value == MaxConnections)
                {
                    return;
                }

                _maxConnections = value;
                RaisePropertyChanged("MaxConnections");
            }
        }

        /// <summary>
        /// Raises the notification.
        /// </summary>
        /// <param name="args">The arguments</param>
        public void RaiseNotify(params string[] args)
        {
            // Handler exceptions go to EventExceptionHandler, which logs them and returns true.
            RemotingHelper.InvokeEvent(_syncRoot, ref _notify, this, () => args, ex => EventExceptionHandler("Connector.Notify", ex));
        }

        #endregion

        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="ToolTip"/> should be stored in the project file.
        /// </summary>
        /// <value><c>true</c> if the <see cref="ToolTip"/> should be persisted; otherwise, <c>false</c>.</value>
        internal bool PersistToolTip { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="Enabled"/> should be stored in the project file.
        /// </summary>
        /// <value><c>true</c> if the <see cref="Enabled"/> should be persisted; otherwise, <c>false</c>.</value>
        internal bool PersistEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="Visible"/> should be stored in the project file.
        /// </summary>
        /// <value><c>true</c> if the <see cref="Visible"/> should be persisted; otherwise, <c>false</c>.</value>
        internal bool PersistVisible { get; set; }

        /// <summary>
        ///     Gets a value indicating whether this connector must open the tool to which it is connected when the connection
        ///     is removed.
        /// </summary>
        /// <value><c>true</c> if the tool must open; otherwise, <c>false</c>.</value>
        public bool MustOpenToolOnDisconnect
        {
            get
            {
                // Actions is a flag set; this is true whenever the OpenOnDisconnect bits are all
                // set, whatever other flags are also set.
                return (Actions & ConnectorActions.OpenOnDisconnect) == ConnectorActions.OpenOnDisconnect;
            }
        }

        /// <summary>
        ///     Gets a value indicating whether this connector must show the tool to which it is connected when the connection
        ///     is created.
        /// </summary>
        /// <value><c>true</c> if the tool must open; otherwise, <c>false</c>.</value>
        public bool MustOpenToolOnConnect
        {
            get
            {
                // Same flag test as above for OpenOnConnect; both may be true at once.
                return (Actions & ConnectorActions.OpenOnConnect) == ConnectorActions.OpenOnConnect;
            }
        }

        /// <summary>
        ///     Gets the parameter set.
        /// </summary>
        /// <value>
        ///     The parameter set.
        /// </value>
        /// <remarks>
        ///     Needs to be public to be serializable by Json.NET.
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly")]
        public ParameterSet ParameterSet
        {
            get
            {
                // Created lazily so the getter never returns null; this is also what Clone relies
                // on when it copies the set.
                return _parameterSet ?? (_parameterSet = new ParameterSet());
            }

            internal set
            {
                _parameterSet = value;
            }
        }

        /// <summary>
        ///     Gets the parameter set.
        /// </summary>
        /// <value>
        ///     The parameter set.
        /// </value>
        IParameterSet IToolConnector.ParameterSet => ParameterSet;

        #region Overrides of GraphObject

        /// <summary>
        ///     Determines whether [is equivalent to] [the specified other].
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        ///     <c>true</c> if [is equivalent to] [the specified other]; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsEquivalentTo(object other)
        {
            if (!base.IsEquivalentTo(other))
            {
                return false;
            }

            // The cast relies on base.IsEquivalentTo having returned true only for another
            // Connector.
            var connector = (Connector)other;
            // ToolTip, EnabledReason, Actions, InstanceId and the component are left out, so
            // connectors differing only in those count as equivalent.
            return Id == connector.Id && Name == connector.Name && Visible == connector.Visible &&
                   Enabled == connector.Enabled && Role == connector.Role && ConnectionType == connector.ConnectionType &&
                   MaxConnections == connector.MaxConnections;
        }
        #endregion

        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            // base.Clone copies the fields, so the clone would share the source's component and
            // parameter set until they are replaced below.
            var connector = (Connector)base.Clone();
            // The field is cleared directly because the Component setter would throw when moving
            // to another component; the clone starts unattached and can be assigned later.
            connector._component = null;
            connector._notify = null;
            // The clone gets its own parameter set, so changing a value on the copy does not
            // change the original.
            connector.ParameterSet = (ParameterSet)ParameterSet.Clone();

            return connector;
        }

        /// <summary>
        /// Handles the exception raised while invoking a event handler.
        /// </summary>
        /// <param name="eventName">The name of the exception.</param>
        /// <param name="ex">The exception raised.</param>
        /// <returns><c>true</c> if the exception was caught, <c>false</c> otherwise.</returns>
        private bool EventExceptionHandler(string eventName, Exception ex)
        {
            // The logger takes a delegate, so the message is built only when it is written.
            _logger.Error(() => "Unhandled Exception when raising event '" + eventName + "'", ex);
            // Returning true reports the exception as handled.
            return true;
        }
    }
}
