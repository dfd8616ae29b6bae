/*
 * Acts as the designer's view model for a link between two component connectors and relays change
 * events from the connectors, their components, the source connector view model and the underlying
 * connection, so that bindings to ToolTip and Enabled refresh. The constructor looks up an
 * existing connection for the connector pair. If there is none yet, it waits for the component
 * manager's ConnectionAdded event and adopts the first connection that matches in either
 * direction. The tooltip is the source connector's name unless the network is offline and a
 * connector is disabled; in that case it explains each disabled side. Handlers go through the weak
 * PropertyChangedEventManager, and the finalizer detaches the component, connector and connection
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Zallevia.ComponentData;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    public class TopologyConnectionViewModel : ConnectionViewModel
    {
        /// <summary>
        /// Serves connection lookups both in the constructor and in BuildConnectorStateMessage, and
        /// is the source of the ConnectionAdded subscription.
        /// </summary>
        readonly IComponentManager _componentManager;

        /// <summary>
        /// Null until a connection for this connector pair exists; it is assigned either in the
        /// constructor or once in ComponentManager_ConnectionAdded.
        /// </summary>
        SuiteConnection _connection;
        /// <summary>
        /// Defaults to true, so ToolTip computes connector state messages until the flag is
        /// cleared.
        /// </summary>
        bool _isNetworkOffline = true;

        public TopologyConnectionViewModel(IComponentManager componentManager,
                                           TopologyComponentConnectorViewModel sourceConnectorViewModel,
                                           TopologyComponentConnectorViewModel sinkConnectorViewModel)
            : base(sourceConnectorViewModel, sinkConnectorViewModel)
        {
            _componentManager = componentManager;

            SourceConnector = ((TopologyComponentConnectorViewModel) SourceConnectorViewModel).Connector;
            // Throws InvalidCastException if the connector's component is not a SuiteComponent.
            SourceComponent = (SuiteComponent) SourceConnector.Component;

            TargetConnector = ((TopologyComponentConnectorViewModel) SinkConnectorViewModel).Connector;
            TargetComponent = (SuiteComponent) TargetConnector.Component;

            // Only the first connection returned for the pair is kept; any others are ignored.
            _connection = componentManager.GetConnections(sourceConnectorViewModel.Connector,
                                                          sinkConnectorViewModel.Connector).FirstOrDefault();

            // Either the existing connection is observed now, or the manager is watched until one
            // appears, never both.
            if (_connection != null)
                PropertyChangedEventManager.AddHandler(_connection, Connection_PropertyChanged, string.Empty);
            else
                componentManager.ConnectionAdded += ComponentManager_ConnectionAdded;

            // An empty property name subscribes to every property change; each handler filters by
            // name itself.
            PropertyChangedEventManager.AddHandler(SourceComponent, SourceComponent_PropertyChanged, string.Empty);
            PropertyChangedEventManager.AddHandler(SourceConnector, SourceConnector_PropertyChanged, string.Empty);
            PropertyChangedEventManager.AddHandler(TargetComponent, TargetComponent_PropertyChanged, string.Empty);
            PropertyChangedEventManager.AddHandler(TargetConnector, TargetConnector_PropertyChanged, string.Empty);

            //Bubble up tool tip of SourceConnectorViewModel in order to show it to user
            PropertyChangedEventManager.AddHandler(sourceConnectorViewModel, SourceConnectorViewModel_PropertyChanged, string.Empty);
        }

        void SourceConnectorViewModel_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Forwards every property name unchanged, so a ToolTip change on the source connector
            // view model surfaces as this view model's ToolTip.
            OnPropertyChanged(args.PropertyName);
        }

        ~TopologyConnectionViewModel()
        {
            PropertyChangedEventManager.RemoveHandler(SourceComponent, SourceComponent_PropertyChanged, string.Empty);
            PropertyChangedEventManager.RemoveHandler(SourceConnector, SourceConnector_PropertyChanged, string.Empty);
            PropertyChangedEventManager.RemoveHandler(TargetComponent, TargetComponent_PropertyChanged, string.Empty);
            PropertyChangedEventManager.RemoveHandler(TargetConnector, TargetConnector_PropertyChanged, string.Empty);

            if (_connection != null)
                PropertyChangedEventManager.RemoveHandler(_connection, Connection_PropertyChanged, string.Empty);
        }

        void ComponentManager_ConnectionAdded(object sender, SuiteConnection connection)
        {
            // Dispatcher.Invoke runs the body synchronously on the UI thread, so the event can be
            // raised from any thread.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
            // Orientation does not matter: a connection from TargetConnector to SourceConnector
            // also matches.
            if (connection.SourceConnector == SourceConnector && connection.TargetConnector == TargetConnector
                || connection.SourceConnector == TargetConnector && connection.TargetConnector == SourceConnector)
            {
                _connection = connection;
                PropertyChangedEventManager.AddHandler(_connection, Connection_PropertyChanged, string.Empty);

                // Unsubscribing after the first match means later connections for the same pair
                // are not picked up.
                _componentManager.ConnectionAdded -= ComponentManager_ConnectionAdded;

                OnPropertyChanged("Connection");

                //Unsure when components are assigned from the search result - send the complete viewmodel to selection manager
                var ancestor = ((TopologyComponentConnectorViewModel) SinkConnectorViewModel).ComponentViewModel;
                // The sidebar message is sent before the selection changes, and the sink side's
                // component view model is the one passed to the selection.
                ancestor.Parent.Mediator.NotifyColleagues("KeepRightSidebarMessage", true);
                SelectionManager.Instance.AddItemToSelection(this, ancestor);
            }
            }));
        }

        public SuiteConnection Connection { get { return _connection; } }

        void Connection_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Only the connection's ToolTip change is relayed; other connection properties are
            // ignored.
            if (args.PropertyName == nameof(ToolTip))
                OnPropertyChanged(nameof(ToolTip));
        }

        void SourceComponent_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // A rename changes the component name embedded in the offline tooltip text.
            if (args.PropertyName == nameof(SuiteComponent.Name))
                OnPropertyChanged(nameof(ToolTip));
        }

        void TargetComponent_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(SuiteComponent.Name))
                OnPropertyChanged(nameof(ToolTip));
        }

        void SourceConnector_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                // Enabled also changes the tooltip, because BuildConnectorStateMessage depends on
                // it.
                case nameof(Connector.Enabled):
                    OnPropertyChanged(nameof(Enabled));
                    OnPropertyChanged(nameof(ToolTip));
                    break;
                case nameof(Connector.ToolTip):
                    OnPropertyChanged(nameof(ToolTip));
                    break;
            }
        }

        void TargetConnector_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case nameof(Connector.Enabled):
                    OnPropertyChanged(nameof(Enabled));
                    OnPropertyChanged(nameof(ToolTip));
                    break;
                case nameof(Connector.ToolTip):
                    OnPropertyChanged(nameof(ToolTip));
                    break;
            }
        }

        public override string Name
        {
            get
            {
                // Uses only the source connector's UI name; the target connector's name never
                // appears here.
                return ((TopologyComponentConnectorViewModel) SourceConnectorViewModel)?.Connector?.Name.UIValue;
            }
        }

        public override string ToolTip
        {
            get
            {
                // While online the tooltip is just the name, whatever the connector states are.
                if (IsNetworkOffline == false)
                    return Name;

                var sourceConnectorMessage = BuildConnectorStateMessage(SourceConnector);
                var targetConnectorMessage = BuildConnectorStateMessage(TargetConnector);

                // Both connectors are enabled, so there is nothing to explain.
                if (sourceConnectorMessage == null && targetConnectorMessage == null)
                    return Name;

                var toolTipBuilder = new StringBuilder();
                if (sourceConnectorMessage != null)
                {
                    // The reason comes from the first non-null value among the connection tooltip,
                    // the connector tooltip, the connector's EnabledReason and a generic
                    // unknown-reason text. If both sides are disabled, the result is two lines
                    // joined by a newline.
                    toolTipBuilder.Append($"{sourceConnectorMessage} ({SourceComponent.Name} : {_connection?.ToolTip.UIValue ?? SourceConnector.ToolTip.UIValue ?? SourceConnector.EnabledReason.UIValue ?? Resources.Suite_UnknownReason})");
                    if (targetConnectorMessage != null)
                        toolTipBuilder.Append('\n');
                }
                if (targetConnectorMessage != null)
                {
                    toolTipBuilder.Append($"{targetConnectorMessage} ({TargetComponent.Name} : {_connection?.ToolTip.UIValue ?? TargetConnector.ToolTip.UIValue ?? TargetConnector.EnabledReason.UIValue ?? Resources.Suite_UnknownReason})");
                }

                return toolTipBuilder.ToString();
            }
        }


        public string AutomationConnectionIdentifier
        {
            get
            {
                // Joins eight fields with underscores, source side first: component, connection
                // type, role and connector name for each end.
                return $"{SourceComponent.Name}_" +
                       $"{SourceConnector.ConnectionType}_{SourceConnector.Role}_{SourceConnector.Name}_" +
                       $"{TargetComponent.Name}_" +
                       $"{TargetConnector.ConnectionType}_{TargetConnector.Role}_{TargetConnector.Name}";
            }
        }

        public SuiteComponent SourceComponent { get; }
        public Connector SourceConnector { get; }

        public SuiteComponent TargetComponent { get; }
        public Connector TargetConnector { get; }

        /// <summary>
        /// Returns null for an enabled connector. For a disabled one, it returns the "cannot be
        /// changed" text if the connector already has any connection, otherwise the "cannot be
        /// created" text.
        /// </summary>
        string BuildConnectorStateMessage(Connector connector)
        {
            if (connector.Enabled == false)
                return _componentManager.GetConnections(connector).Any() ? Resources.Suite_ConnectionCannotBeChanged : Resources.Suite_ConnectionCannotBeCreated;

            return null;
        }

        public bool IsNetworkOffline
        {
            get { return _isNetworkOffline; }
            set
            {
                // Equal values raise no change notification. The tooltip depends on this flag, so
                // it is re-raised here too.
                if (value == _isNetworkOffline)
                    return;

                _isNetworkOffline = value;

                OnPropertyChanged(nameof(IsNetworkOffline));
                OnPropertyChanged(nameof(ToolTip));
            }
        }
    }
}
