using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    /// <summary>
    /// This class encapsules the a connector of a SuiteComponent. The constructor requires the connector and the SuiteComponent it belongs to.
    /// Use this class to display or create a connector on a graphical element
    /// </summary>
    public class TopologyComponentConnectorViewModel : ConnectorViewModel
    {
        private SuiteComponent _component;
        private readonly Dispatcher _dispatcher;
        private bool _isNetworkOffline;

        private Point _prevPoint = new Point(0, 0);
        internal Func<Point> GetTopLeftFunc;

        /// <summary>
        /// Starts as offline, so connections are allowed until told otherwise.
        /// </summary>
        public TopologyComponentConnectorViewModel(IComponentManager componentManager,
            Connector connector, TopologyComponentViewModel componentViewModel)
            : base(componentViewModel)
        {
            _isNetworkOffline = true;
            ComponentManager = componentManager;
            _component = componentViewModel.Component;
            ComponentViewModel = componentViewModel;
            Connector = connector;

            // Weak event subscriptions, so the connector and component do not keep this view model
            // alive.
            PropertyChangedEventManager.AddHandler(Connector, Connector_PropertyChanged, string.Empty);
            PropertyChangedEventManager.AddHandler(_component, Component_PropertyChanged, string.Empty);

            // Captures the creating thread's dispatcher so Enabled changes raised on other threads
            // revalidate on this thread.
            _dispatcher = Dispatcher.FromThread(Thread.CurrentThread);
        }

        /// <summary>
        /// Raises a Point change only when the position moved by more than 1e-8 and is not the
        /// origin. This keeps layout passes from flooding bindings and skips the unplaced (0,0)
        /// state.
        /// </summary>
        internal void ConnectorUI_LayoutUpdated(object sender, EventArgs e)
        {
            if (Math.Abs(_prevPoint.X - Point.X) < 1e-8 && Math.Abs(_prevPoint.Y - Point.Y) < 1e-8)
            {
                return;
            }

            if (Point.Equals(new Point(0, 0)))
            {
                return;
            }

            _prevPoint = Point;
            OnPropertyChanged(nameof(Point));
        }

        /// <summary>
        /// Uses the UI-supplied position function when one is set, and falls back to the base point
        /// otherwise.
        /// </summary>
        public override Point Point => GetTopLeftFunc?.Invoke() ?? base.Point;

        ~TopologyComponentConnectorViewModel()
        {
            PropertyChangedEventManager.RemoveHandler(Connector, Connector_PropertyChanged, string.Empty);
            PropertyChangedEventManager.RemoveHandler(_component, Component_PropertyChanged, string.Empty);

            Connector = null;
            _component = null;
        }

        /// <summary>
        /// A connector of the SuiteComponent given to the constructor
        /// </summary>
        public Connector Connector { get; private set; }

        public override string Name
        {
            get => Connector?.Name.DefaultValue;
        }

        public override string ToolTip
        {
            get
            {
                // Online mode takes precedence over every other message.
                if (!IsNetworkOffline)
                {
                    return Resources.Suite_ConnectionCannotBeCreatedInOnlineMode;
                }

                if (!Connector.Enabled)
                {
                    // The wording depends on whether existing connections make this a change or a
                    // creation.
                    var startMessage = ComponentManager.GetConnections(Connector).Any()
                        ? Resources.Suite_ConnectionCannotBeChanged
                        : Resources.Suite_ConnectionCannotBeCreated;
                    // The reason falls back from the tooltip to the enabled reason to a generic
                    // unknown text.
                    return startMessage + " (" + _component.Name + " : " + (Connector.ToolTip.UIValue ?? Connector.EnabledReason.UIValue ?? Resources.Suite_UnknownReason) + ")";
                }

                return Connector.ToolTip.UIValue ?? Connector.Name.UIValue + " (" + Connector.Role.ToString() + ")";
            }
        }

        public override Guid Type => Connector.ConnectionType;
        public override string AutomationId => $"{Connector.ConnectionType}_{Connector.Role}_{Connector.Name}";

        /// <summary>
        /// Used for topology editor connection creation and checking if the connection is valid.
        /// </summary>
        public IComponentManager ComponentManager { get; }

        /// <summary>
        /// Parent component for this specific connector
        /// </summary>
        public TopologyComponentViewModel ComponentViewModel { get; }

        /// <summary>
        /// Determines if this connector can be connected to the given source. If the target
        /// is null and the current state of the connector is valid for a connection
        /// true is returned.
        /// </summary>
        /// <param name="source">The potential source to create a connection.</param>
        /// <returns>True if the two connectors are valid for a connection</returns>
        public override bool TestValidForConnectionWith(ConnectorViewModel source)
        {
            // With no source, only this connector's own state is checked: it must be enabled and
            // offline.
            if (source is null)
            {
                if (!Connector.Enabled || !IsNetworkOffline)
                {
                    return ValidForConnection = false;
                }

                return base.TestValidForConnectionWith(null);
            }

            // Only connectors of the same kind can be checked; any other kind is invalid.
            if (!(source is TopologyComponentConnectorViewModel topologyComponentConnectorTarget))
            {
                return ValidForConnection = false;
            }

            // The component manager decides the argument order, so CanConnect always receives its
            // pair in the direction it expects.
            var result = ComponentManager.SwapRequired(
                topologyComponentConnectorTarget.Connector, Connector)
                ? ComponentManager.CanConnect(Connector, topologyComponentConnectorTarget.Connector)
                : ComponentManager.CanConnect(topologyComponentConnectorTarget.Connector, Connector);
            // Stores the result in ValidForConnection as well as returning it.
            return ValidForConnection = ConnectionResult.Ok == result;
        }

        /// <summary>
        /// True if the current project is not in online mode,
        /// false if the current project is in online mode.
        /// </summary>
        public bool IsNetworkOffline
        {
            get => _isNetworkOffline;
            set
            {
                if (value == _isNetworkOffline)
                {
                    return;
                }

                _isNetworkOffline = value;
                // Going online invalidates the connector at once; going offline restores validity
                // only if the connector is enabled.
                ValidForConnection = value && Connector.Enabled;
                OnPropertyChanged();
                OnPropertyChanged(nameof(ToolTip));
            }
        }

        private void Component_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The component's name appears in the tooltip, so a rename refreshes it.
            if (e.PropertyName == nameof(Name))
            {
                OnPropertyChanged(nameof(ToolTip));
            }
        }

        private void Connector_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case nameof(Connector.Role):
                    OnPropertyChanged(nameof(Name));
                    OnPropertyChanged(nameof(ToolTip));
                    break;
                case nameof(ConnectorViewModel.Name):
                    OnPropertyChanged(nameof(Name));
                    break;
                case nameof(Connector.ConnectionType):
                    OnPropertyChanged(nameof(Type));
                    break;
                case nameof(Connector.Enabled):
                    // Revalidation is queued on the owning dispatcher, because the event may
                    // arrive from another thread.
                    _dispatcher.InvokeAsync(() => TestValidForConnectionWith(null));
                    OnPropertyChanged(nameof(ToolTip));
                    break;
                case nameof(Connector.ToolTip):
                    OnPropertyChanged(nameof(ToolTip));
                    break;
            }
        }
    }
}
