/*
 * Keeps a topology connection line in step with the suite model. It takes the two connector models
 * and their components from the connector view models. It finds the matching SuiteConnection, or
 * waits for the component manager to add one. It turns model change events into change
 * notifications for ToolTip, IsBusy, Enabled and Connection. The four model objects and a found
 * connection are watched through weak PropertyChangedEventManager handlers, while ConnectionAdded
 * and the source connector view model use strong handlers that Dispose must remove. ToolTip and
 * IsBusy are worked out on each read from the model state, the offline flag and a settings switch.
 */
using System.ComponentModel;
using System.Linq;
using System.Text;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public class TopologyConnectionViewModel : TopologyConnectionViewModelBase
    {
        private readonly IComponentManager _componentManager;
        private readonly ISettingsManager _settingsManager;
        private Core.Data.SuiteConnection _connection;
        /// <summary>
        /// Kept in a field so Dispose can detach the same delegate instance that the constructor
        /// attached.
        /// </summary>
        private readonly PropertyChangedEventHandler _sourceConnectorViewModelChanged;

        /// <summary>
        /// Captured when the instance is built, so the view model is expected to be created on the
        /// UI thread; ConnectionAdded handling is marshalled back to this context.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        public TopologyConnectionViewModel(IComponentManager componentManager, ISettingsManager settingsManager, TopologyComponentConnectorViewModel sourceConnectorViewModel, TopologyComponentConnectorViewModel sinkConnectorViewModel) :
            base(sourceConnectorViewModel, sinkConnectorViewModel)
        {
            _componentManager = componentManager;
            _settingsManager = settingsManager;

            // Runs after the base constructor has assigned both connector view models through
            // Init; the sink cast holds because this constructor only accepts component connector
            // view models.
            SourceConnector = SourceConnectorViewModel.Connector;
            SourceComponent = (SuiteComponent) SourceConnector.Component;

            TargetConnector = ((TopologyComponentConnectorViewModel) SinkConnectorViewModel).Connector;
            TargetComponent = (SuiteComponent) TargetConnector.Component;

            // Only the first connection between the two connectors is used; when there is none
            // yet, the instance listens for one to be added instead.
            _connection =
                componentManager.GetConnections(sourceConnectorViewModel.Connector, sinkConnectorViewModel.Connector)
                    .FirstOrDefault();
            if (_connection != null)
                PropertyChangedEventManager.AddHandler(_connection, Connection_PropertyChanged, string.Empty);
            else
                componentManager.ConnectionAdded += ComponentManager_ConnectionAdded;

            // An empty property name makes these weak handlers receive every property change, and
            // the weak manager does not keep this instance alive through the model objects.
            PropertyChangedEventManager.AddHandler(SourceComponent, SourceComponent_PropertyChanged, string.Empty);
            PropertyChangedEventManager.AddHandler(SourceConnector, SourceConnector_PropertyChanged, string.Empty);
            PropertyChangedEventManager.AddHandler(TargetComponent, TargetComponent_PropertyChanged, string.Empty);
            PropertyChangedEventManager.AddHandler(TargetConnector, TargetConnector_PropertyChanged, string.Empty);
            // A strong subscription with a lambda; Dispose removes it, so the source
            // connector view model does not keep this instance reachable afterwards.
            _sourceConnectorViewModelChanged = (sender, args) => { OnPropertyChanged(args.PropertyName); };
            sourceConnectorViewModel.PropertyChanged += _sourceConnectorViewModelChanged;
        }

        /// <summary>
        /// The finalizer only removes the weak handlers; the strong ConnectionAdded and source view
        /// model subscriptions are released by Dispose alone.
        /// </summary>
        ~TopologyConnectionViewModel()
        {
            PropertyChangedEventManager.RemoveHandler(SourceComponent, SourceComponent_PropertyChanged, string.Empty);
            PropertyChangedEventManager.RemoveHandler(SourceConnector, SourceConnector_PropertyChanged, string.Empty);
            PropertyChangedEventManager.RemoveHandler(TargetComponent, TargetComponent_PropertyChanged, string.Empty);
            PropertyChangedEventManager.RemoveHandler(TargetConnector, TargetConnector_PropertyChanged, string.Empty);

            if (_connection != null)
                PropertyChangedEventManager.RemoveHandler(_connection, Connection_PropertyChanged, string.Empty);
        }

        public override void Dispose()
        {
            // A non-null connection means either the constructor never subscribed or the
            // ConnectionAdded handler has already unsubscribed itself.
            if (_connection == null)
                _componentManager.ConnectionAdded -= ComponentManager_ConnectionAdded;

            // Must run before base.Dispose, which sets SourceConnectorViewModel to null and would
            // leave the lambda attached.
            if (SourceConnectorViewModel != null)
                SourceConnectorViewModel.PropertyChanged -= _sourceConnectorViewModelChanged;

            base.Dispose();
        }

        private void ComponentManager_ConnectionAdded(object sender, Core.Data.SuiteConnection connection)
        {
            // Invoke blocks the raising thread until the match check below has run on the UI
            // thread.
            _uiContext.Dispatcher.Invoke(
                () =>
                {
                    // Either direction matches, so a connection reported as target to source is
                    // still bound to this line.
                    if ((connection.SourceConnector == SourceConnector &&
                         connection.TargetConnector == TargetConnector)
                        || (connection.SourceConnector == TargetConnector &&
                            connection.TargetConnector == SourceConnector))
                    {
                        _connection = connection;
                        PropertyChangedEventManager.AddHandler(_connection, Connection_PropertyChanged, string.Empty);
                        // Unsubscribing after the first match keeps later additions between the
                        // same connectors from replacing the bound connection.
                        _componentManager.ConnectionAdded -= ComponentManager_ConnectionAdded;
                        OnPropertyChanged(nameof(Connection));

                        // This runs only for the matching connection.
                        var targetComponentViewModel = ((TopologyComponentConnectorViewModel) SinkConnectorViewModel).ComponentViewModel;

                        // Once the new connection is bound, the sidebar is asked to stay open and
                        // the sink's component view model is added to the selection.
                        targetComponentViewModel.Parent.Mediator.NotifyColleagues("KeepRightSidebarMessage", true);
                        SelectionManager.Instance.AddItemToSelection(this, targetComponentViewModel);
                    }
                });
        }

        public Core.Data.SuiteConnection Connection => _connection;

        /// <summary>
        /// Forwards connection-level changes to the matching view model properties; any other
        /// property name is ignored.
        /// </summary>
        private void Connection_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case nameof(Connection.ToolTip):
                    OnPropertyChanged(nameof(ToolTip));
                    break;
                case nameof(Connection.IsBusy):
                    OnPropertyChanged(nameof(IsBusy));
                    break;
            }
        }

        /// <summary>
        /// The component name appears in the offline tooltip text, which is why a Name change
        /// raises ToolTip; the target handler below does the same.
        /// </summary>
        private void SourceComponent_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case nameof(SuiteComponent.Name):
                    OnPropertyChanged(nameof(ToolTip));
                    break;
                case nameof(SuiteComponent.IsBusy):
                    OnPropertyChanged(nameof(IsBusy));
                    break;
            }
        }

        private void TargetComponent_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case nameof(SuiteComponent.Name):
                    OnPropertyChanged(nameof(ToolTip));
                    break;
                case nameof(SuiteComponent.IsBusy):
                    OnPropertyChanged(nameof(IsBusy));
                    break;
            }
        }

        /// <summary>
        /// Enabled also changes the tooltip, because BuildConnectorStateMessage reads it; the
        /// target handler below does the same.
        /// </summary>
        private void SourceConnector_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case nameof(Zallevia.ComponentData.Connector.Enabled):
                    OnPropertyChanged(nameof(Enabled));
                    OnPropertyChanged(nameof(ToolTip));
                    break;
                case nameof(Zallevia.ComponentData.Connector.ToolTip):
                    OnPropertyChanged(nameof(ToolTip));
                    break;
            }
        }

        private void TargetConnector_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case nameof(Zallevia.ComponentData.Connector.Enabled):
                    OnPropertyChanged(nameof(Enabled));
                    OnPropertyChanged(nameof(ToolTip));
                    break;
                case nameof(Zallevia.ComponentData.Connector.ToolTip):
                    OnPropertyChanged(nameof(ToolTip));
                    break;
            }
        }

        /// <summary>
        /// Null when the source view model or its connector is missing.
        /// </summary>
        public override string Name => SourceConnectorViewModel?.Connector?.Name.UIValue;

        public bool IsBusy
        {
            get
            {
                // With the setting off, busy state is never reported; a connection not found yet
                // counts as not busy.
                if (_settingsManager.KeepUIResponsiveOnComponentInit)
                    return (SourceComponent.IsBusy || TargetComponent.IsBusy) || (_connection?.IsBusy ?? false);
                return false;
            }
        }

        public override string ToolTip
        {
            get
            {
                // When online, or offline with both connectors enabled, the tooltip is just the
                // connector name.
                if (!IsNetworkOffline)
                    return Name;

                string sourceStateMessage, targetStateMessage;

                sourceStateMessage = BuildConnectorStateMessage(SourceConnector);
                targetStateMessage = BuildConnectorStateMessage(TargetConnector);

                if (sourceStateMessage == null && targetStateMessage == null)
                    return Name;

                // Builds one line per disabled connector, joined by a newline. Each reason falls
                // back from the connection tooltip to the connector tooltip, then its enabled
                // reason, then the generic unknown text; e.g. a disabled source with connections
                // and an enabled target gives one line: the cannot-be-changed text, then the
                // source name and reason in brackets.
                var message = new StringBuilder();
                if (sourceStateMessage != null)
                {
                    message.Append(
                        $"{sourceStateMessage} ({SourceComponent.Name} : {(_connection?.ToolTip.UIValue ?? SourceConnector.ToolTip.UIValue ?? SourceConnector.EnabledReason.UIValue ?? Resources.Suite_UnknownReason)})");
                    if (targetStateMessage != null)
                        message.Append('\n');
                }

                if (targetStateMessage != null)
                    message.Append(
                        $"{targetStateMessage} ({TargetComponent.Name} : {(_connection?.ToolTip.UIValue ?? TargetConnector.ToolTip.UIValue ?? TargetConnector.EnabledReason.UIValue ?? Resources.Suite_UnknownReason)})");

                return message.ToString();
            }
        }

        /// <summary>
        /// Eight fields joined with underscores, source side first, so the same connectors in
        /// reversed roles give a different identifier.
        /// </summary>
        public string AutomationConnectionIdentifier =>
            $"{SourceComponent.Name}_{SourceConnector.ConnectionType}_{SourceConnector.Role}_{SourceConnector.Name}_{TargetComponent.Name}_{TargetConnector.ConnectionType}_{TargetConnector.Role}_{TargetConnector.Name}";

        public SuiteComponent SourceComponent { get; }

        public Zallevia.ComponentData.Connector SourceConnector { get; }

        public SuiteComponent TargetComponent { get; }

        public Zallevia.ComponentData.Connector TargetConnector { get; }

        /// <summary>
        /// Returns null for an enabled connector; a disabled one gets the cannot-be-changed text if
        /// it already has any connection, and the cannot-be-created text otherwise.
        /// </summary>
        private string BuildConnectorStateMessage(Zallevia.ComponentData.Connector connector)
        {
            if (!connector.Enabled)
            {
                if (_componentManager.GetConnections(connector).Any())
                    return Resources.Suite_ConnectionCannotBeChanged;

                return Resources.Suite_ConnectionCannotBeCreated;
            }

            return null;
        }

        /// <summary>
        /// Starts true, so the tooltip takes the state-message path until the flag is cleared.
        /// </summary>
        private bool _isNetworkOffline = true;

        public bool IsNetworkOffline
        {
            get { return _isNetworkOffline; }
            set
            {
                if (value == _isNetworkOffline) return;
                _isNetworkOffline = value;
                OnPropertyChanged(nameof(IsNetworkOffline));
                // The tooltip depends on this flag.
                OnPropertyChanged(nameof(ToolTip));
            }
        }
    }
}
