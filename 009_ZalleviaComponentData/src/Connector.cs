/*
 * Models one connection point owned by an engineering component or engineering product, with name,
 * role, constraints and visibility or enabled state that round-trip through ConnectorData. The
 * owner is never stored. EngineeringComponent, EngineeringProduct and Component are recomputed
 * from ParentCollection on each read, so they stay null until the connector sits in a list.
 * Tooltip, visibility and enabled state each have a persist flag, set by paired Set methods and
 * exported beside them. Notifications and network, root and descendant changes are published
 * through event sources that the Raise methods invoke.
 */
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Zallevia.ComponentData
{
    [DebuggerDisplay("{DebuggerDisplay}")]
    public class Connector : Item<IConnector, ConnectorData>, IConnector2, INotify<IConnector>
    {
        private ConnectorAttributes _attributes;
        private ConnectorRole _role;
        private LocalizedString _name;
        private LocalizedString _toolTip;
        private Guid _connectionType;
        private ConnectorConstraintList _constraints;
        private ConnectorActions _actions;
        /// <summary>
        /// Both flags start true, matching the DefaultValue attributes on their properties.
        /// </summary>
        private bool _visible = true;
        private bool _enabled = true;

        Contract.IConnectorList IConnector.ParentCollection => ParentCollection as Contract.IConnectorList;

        public EngineeringProduct EngineeringProduct => ParentCollection?.Parent as EngineeringProduct;

        public EngineeringComponent EngineeringComponent => ParentCollection?.Parent as EngineeringComponent;

        Contract.IEngineeringComponent IConnector.EngineeringComponent => EngineeringComponent;

        /// <summary>
        /// Prefers the engineering component's component and falls back to the engineering
        /// product's. The result is null when the parent is neither type.
        /// </summary>
        public Component Component => EngineeringComponent?.Component ?? EngineeringProduct?.Component;

        Contract.IComponent IConnector.Component => Component;

        public Common.Contract.LocalizedString Name
        {
            get => _name;
            set => this.SetProperty(ref _name, value);
        }

        public ConnectorAttributes Attributes
        {
            get => _attributes;
            set => this.SetProperty(ref _attributes, value);
        }

        public LocalizedString ToolTip
        {
            get => _toolTip;
            private set => this.SetProperty(ref _toolTip, value);
        }

        public void SetToolTip(LocalizedString toolTip, bool persist)
        {
            ToolTip = toolTip;
            _persistToolTip = persist;
        }

        public ConnectorRole Role
        {
            get => _role;
            set => this.SetProperty(ref _role, value);
        }

        public Guid ConnectionType
        {
            get => _connectionType;
            set => this.SetProperty(ref _connectionType, value);
        }

        public ConnectorConstraintList Constraints
        {
            get => _constraints;
            set => this.SetProperty(ref _constraints, value);
        }

        public ConnectorActions Actions
        {
            get => _actions;
            set => this.SetProperty(ref _actions, value);
        }

        [DefaultValue(true)]
        public bool Visible
        {
            get => _visible;
            // Only SetVisible and import can change visibility, so the persist flag is updated
            // alongside it.
            private set => this.SetProperty(ref _visible, value);
        }

        public void SetVisible(bool value, bool persist)
        {
            Visible = value;
            _persistVisible = persist;
        }

        [DefaultValue(true)]
        public bool Enabled
        {
            get => _enabled;
            // The public setter leaves _persistEnabled and EnabledReason unchanged, whereas
            // SetEnabled updates all three together.
            set => this.SetProperty(ref _enabled, value);
        }

        public void SetEnabled(bool value, bool persist, LocalizedString enabledReason)
        {
            Enabled = value;
            _persistEnabled = persist;
            EnabledReason = enabledReason;
        }

        public LocalizedString EnabledReason
        {
            get => _enabledReason;
            set => this.SetProperty(ref _enabledReason, value);
        }

        /// <summary>
        /// One NotifyEventArgs goes first to the .NET event subscribers and then to the event
        /// source subscribers. The Results returned are whatever both groups of handlers left on
        /// that shared object.
        /// </summary>
        public string[] RaiseNotify(params string[] args)
        {
            var eventArgs = new NotifyEventArgs(args);
            Notify?.Invoke(this, eventArgs);
            _notifyEventSource.Invoke(this, eventArgs);
            return eventArgs.Results;
        }

        /// <summary>
        /// The interface exposes the event source, while the public Notify event serves plain .NET
        /// subscribers. RaiseNotify fires both.
        /// </summary>
        IEventSource<IConnector, INotifyEventArgs> INotify<IConnector>.Notify => _notifyEventSource;
        public event EventHandler<NotifyEventArgs> Notify;
        private readonly EventSource<IConnector, INotifyEventArgs> _notifyEventSource = new EventSource<IConnector, INotifyEventArgs>();
        private readonly EventSource<IConnector2, INetworkChangeEventArgs> _networkChanged = new EventSource<IConnector2, INetworkChangeEventArgs>();
        private readonly EventSource<IConnector2, IRootChangedEventArgs> _rootPathChanged = new EventSource<IConnector2, IRootChangedEventArgs>();
        private readonly EventSource<IConnector2, INetworkChangeEventArgs> _descendentChanged = new EventSource<IConnector2, INetworkChangeEventArgs>();

        public Connector() : base()
        {
        }

        public Connector(Guid id) : base(id)
        {
        }

        /// <summary>
        /// The cache and id override default to null, for a connector imported on its own.
        /// </summary>
        public static Connector Create(ConnectorData data, System.Collections.Generic.Dictionary<object, object> importCache = null, Func<ItemData, Guid> idOverrideFunc = null)
        {
            var connector = new Connector();
            connector.ImportData(data, importCache, idOverrideFunc);
            return connector;
        }

        private string DebuggerDisplay
        {
            get
            {
                return string.Format("{0}/{1}", this.Component?.Name, this.Name);
            }
        }

        /// <summary>
        /// Only Id, Name, Role and ConnectionType go into the constructor. ExportDataImpl fills
        /// every other field afterwards.
        /// </summary>
        protected override ConnectorData CreateData()
        {
            return new ConnectorData(Id, Name, Role, ConnectionType);
        }

        protected override void ExportDataImpl(ConnectorData data, System.Collections.Generic.Dictionary<object, object> exportCache)
        {
            data.Attributes = Attributes;
            data.ToolTip = ToolTip;
            data.PersistToolTip = _persistToolTip;
            data.Constraints = Constraints;
            data.Actions = Actions;
            data.Visible = Visible;
            data.PersistVisible = _persistVisible;
            data.Enabled = Enabled;
            data.PersistEnabled = _persistEnabled;
            data.EnabledReason = EnabledReason;
        }

        /// <summary>
        /// All connector fields are assigned before base.ImportDataImpl runs. The private ToolTip
        /// and Visible setters are used here too, so import bypasses the Set methods and sets the
        /// persist flags directly.
        /// </summary>
        protected override void ImportDataImpl(ConnectorData data, System.Collections.Generic.Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
        {
            Name = data.Name;
            Attributes = data.Attributes;
            ToolTip = data.ToolTip;
            _persistToolTip = data.PersistToolTip;
            Actions = data.Actions;
            ConnectionType = data.ConnectionType;
            Enabled = data.Enabled;
            _persistEnabled = data.PersistEnabled;
            EnabledReason = data.EnabledReason;
            Constraints = data.Constraints;
            Role = data.Role;
            Visible = data.Visible;
            _persistVisible = data.PersistVisible;
            base.ImportDataImpl(data, importCache, idOverrideFunc);
        }

        private bool _persistVisible;
        private bool _persistEnabled;
        private LocalizedString _enabledReason;
        private bool _persistToolTip;

        public Endpoint ToEndpoint()
        {
            return new Endpoint(this);
        }

        /// <summary>
        /// Guid.Empty stands in for a missing owner level. For example, a connector under an
        /// EngineeringProduct yields the product's component id, Guid.Empty, and its own id.
        /// </summary>
        public EndpointRef EndpointRef => new EndpointRef(Component?.Id ?? Guid.Empty, EngineeringComponent?.Id ?? Guid.Empty, Id);

        /// <summary>
        /// Each Raise method forwards the given arguments unchanged, with this connector as the
        /// sender.
        /// </summary>
        public void RaiseNetworkChanged(INetworkChangeEventArgs e)
        {
            _networkChanged.Invoke(this, e);
        }

        public void RaiseRootPathChanged(IRootChangedEventArgs e)
        {
            _rootPathChanged.Invoke(this, e);
        }

        public void RaiseDescendantChanged(INetworkChangeEventArgs e)
        {
            _descendentChanged.Invoke(this, e);
        }

        /// <summary>
        /// These expose the sources that the Raise methods fire. RootChanged is backed by
        /// _rootPathChanged and raised by RaiseRootPathChanged.
        /// </summary>
        public IEventSource<IConnector2, INetworkChangeEventArgs> NetworkChanged => _networkChanged;
        public IEventSource<IConnector2, IRootChangedEventArgs> RootChanged => _rootPathChanged;
        public IEventSource<IConnector2, INetworkChangeEventArgs> DescendantChanged => _descendentChanged;
    }

}
