/*
 * Mirrors the state of one device connection, read through the base class's
 * DeviceConnectionAdapter, into bindable flags, notification icon and text, tooltips and commands
 * for a WPF connection dashboard. Adapter property changes can arrive on any thread, so they are
 * marshalled onto the dispatcher captured at construction and then routed by property name to
 * ProcessConnectionState and UpdateProperties. Connect and disconnect set their busy flags under a
 * lock and record in the caller-supplied SharedState the cancellation source and the state before
 * the operation. ProcessConnectionState later reads that recorded state to tell whether a
 * transitional adapter state means connecting or disconnecting, and ExecuteCancel cancels the
 * stored source. Dispose removes the handlers added in the constructor and disposes the commands.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Zallevia.Connection.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost;
using Zallevia.DialogService;
using Zallevia.Plugin;
using Zallevia.SuiteFundamentals.Presentation.Properties;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.SuiteUI.WPF.Contract;
using Zallevia.Telemetry.Contract;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Busy;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Connection;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using DialogButtons = Zallevia.SuiteUI.PlugInSide.Dialog.DialogButtons;
using DialogIcon = Zallevia.SuiteUI.Contract.Dialog.DialogIcon;


namespace Zallevia.SuiteFundamentals.Presentation.ConnectionDashboard.ViewModels
{
#pragma warning disable 618
    /// <summary>
    /// Models the view of the Connection Dashboard.
    /// </summary>
    public class ConnectionDashboardViewModel : ConnectionDashboardViewModelBase, IConnectionDashboard, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Holds the cancellation source of a running connect and the state the dashboard was in
        /// before the last connect or disconnect; the instance comes from the constructor's caller,
        /// so anyone holding the same instance sees and changes these values.
        /// </summary>
        public class SharedState
        {
            /// <summary>
            /// Set by ExecuteConnectAsync just before ConnectAsync and disposed and cleared in its
            /// finally block, so it is null whenever no connect started here is running and
            /// ExecuteCancel then does nothing.
            /// </summary>
            public CancellationTokenSource TokenSource { get; set; }
            /// <summary>
            /// Written as Disconnected before each connect and as Connected before each disconnect;
            /// ProcessConnectionState uses it to pick IsConnecting or IsDisconnecting, and
            /// CanExecuteCancel requires it to be Disconnected.
            /// </summary>
            public ConnectionState PreviousState { get; set; }
        }

        /// <summary>
        /// Creates the ViewModel.
        /// </summary>
        /// <param name="contextView">for certain kind of views the IContextView3 is not available, therefor we allow passing null. Later on there are null checks in place as well.</param>
        [Obsolete("Only valid for IDeviceConnectionService + 2. Please use ConnectionDashboard2ViewModel")]
        public ConnectionDashboardViewModel(ToolObjects toolObjects, SystemInstancesBase systemInstances, SharedState sharedState, IContextView3 contextView = null)
            : base(toolObjects)
        {
            // The context view may be null; every use of _contextView checks for null, and
            // IsConnectionDashboardPassive then reads as false.
            _sharedState = sharedState;
            _contextView = contextView;
            _systemInstances = systemInstances;

            // Resolved once here and later handed to the change-route view model when it is first
            // initialised.
            _dialogService = systemInstances.Get<IDialogService>();

            ShowDetailsCommand = new RelayCommand(ExecuteShowDetails);
            // The async handlers run fire-and-forget: the command returns before the task
            // finishes, and the task is passed to ApplyExceptionHandler instead of being awaited.
            ChangeRouteCommand = new RelayCommand(o => ExecuteChangeRouteAsync().ApplyExceptionHandler());
            // The connect and disconnect predicates do more than answer; each call also rewrites
            // the disabled tooltip properties, so every RaiseCanExecuteChanged refreshes those
            // texts.
            ConnectCommand = new RelayCommand(o => ExecuteConnectAsync().ApplyExceptionHandler(), CanExecuteConnect);
            CancelCommand = new RelayCommand(ExecuteCancel, CanExecuteCancel);
            DisconnectCommand = new RelayCommand(o => ExecuteDisconnectAsync().ApplyExceptionHandler(), CanExecuteDisconnect);
            NavigationLinkCommand = new RelayCommand(o => ExecuteNavigationLinkAsync().ApplyExceptionHandler());
            AcknowledgeErrorsCommand = new RelayCommand(AcknowledgeErrors);
            ClosePopupCommand = new RelayCommand(o => IsPopupOpen = false);

            _logger.Info("ConnectionDashboard created");

            if (_contextView != null)
            {
                _contextView.PropertyChanged += ContextViewOnPropertyChanged;
            }

            // _uiContext is a field initializer and is therefore created before this constructor
            // body runs, so the marshalling handler already has a dispatcher when the first event
            // arrives.
            DeviceConnectionAdapter.PropertyChanged += OnDeviceConnectionServiceAdapterPropertyChanged;
            _systemInstances.SettingsManager.OnSettingChanged += SettingsManagerOnOnSettingChanged;

            // When the connection string has no parameter list the ?. operator yields null, and
            // ConnectionRoute then shows the bare connection string.
            _additionalAddress = DeviceConnectionAdapter.ConnectionString.Parameters?.FirstOrDefault(parameter => parameter.Key.Equals("AdditionalAddress")).Value;
            // Only a value that parses as true disables address changes; for example "True" gives
            // readon true and _ipChangeEnabled false, while a missing value or "yes" fails
            // TryParse and leaves it enabled.
            _ipChangeEnabled = !(bool.TryParse(DeviceConnectionAdapter.ConnectionString.Parameters?.FirstOrDefault(parameter => parameter.Key.Equals("IsReadonly")).Value, out var readon) && readon);
            // Going through the setter means a null or blank parameter falls back to the default
            // change-route tooltip.
            ToolTip = DeviceConnectionAdapter.ConnectionString.Parameters?.FirstOrDefault(parameter => parameter.Key.Equals("ToolTip")).Value;

            // These defaults describe a disconnected dashboard; ProcessConnectionState below
            // overwrites them from the adapter's actual state.
            IsBadConnection = false;
            IsConnected = false;
            IsConnecting = false;
            IsDisconnecting = false;
            IsInProgress = false;
            IsDisconnected = true;

            // UpdateProperties reads DeviceConnectionAdapter.ActiveNotifications directly, so the
            // base class must already have set the adapter when this runs.
            UpdateProperties();

            // Seeds the flags from the current state, since only later State2 changes arrive
            // through the property-changed handler.
            ProcessConnectionState(DeviceConnectionAdapter.State2);
        }

        /// <summary>
        /// Dispose(false) does no work in this class, because every cleanup step sits under the
        /// disposing branch.
        /// </summary>
        ~ConnectionDashboardViewModel() => Dispose(false);

        private readonly SystemInstancesBase _systemInstances;

        /// <summary>
        /// Guards the check-then-set of the busy flags in ExecuteConnectAsync and
        /// ExecuteDisconnectAsync so that two overlapping invocations cannot both pass the check.
        /// </summary>
        private readonly object _lockObject = new object();

        private readonly ILog _logger = LogManager.GetLogger(typeof(ConnectionDashboardViewModel));

        private readonly IDialogService _dialogService;
        private readonly SharedState _sharedState;
        private readonly IContextView3 _contextView;

        private bool _isPopupOpen;

        private bool _ipChangeEnabled = true;

        /// <summary>
        /// Static, so all dashboard instances share one decoded image per state; the pack URIs
        /// point into this presentation assembly's resources.
        /// </summary>
        private static readonly System.Windows.Media.Imaging.BitmapImage _stateOkImage = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Zallevia.SuiteFundamentals.Presentation;component/Resources/connected.png"));
        private static readonly System.Windows.Media.Imaging.BitmapImage _stateWarningImage = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Zallevia.SuiteFundamentals.Presentation;component/Resources/Warning_48x48.png"));
        private static readonly System.Windows.Media.Imaging.BitmapImage _stateErrorImage = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Zallevia.SuiteFundamentals.Presentation;component/Resources/Error_48x48.png"));
        private static readonly System.Windows.Media.Imaging.BitmapImage _stateInfoImage = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Zallevia.SuiteFundamentals.Presentation;component/Resources/Info_48x48.png"));

        private System.Windows.Media.Imaging.BitmapSource _notificationIcon;
        private string _notificationName;
        private bool _isAcknowledgeVisible;

        private Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost.ChangeToolRouteViewModel _changeRouteViewModel;

        private bool _hasActiveError;

        private string _groupNotificationMessage;

        private bool _isBadConnection;
        private bool _isConnected;
        private bool _isDisconnected;
        private bool _isConnecting;
        private bool _isDisconnecting;

        private bool _isInProgress;

        private bool _isConnectionDisabled;

        public RelayCommand ShowDetailsCommand { get; }
        public RelayCommand ChangeRouteCommand { get; }
        public RelayCommand ConnectCommand { get; }
        public RelayCommand CancelCommand { get; }
        public RelayCommand DisconnectCommand { get; }
        public RelayCommand NavigationLinkCommand { get; }
        public RelayCommand AcknowledgeErrorsCommand { get; }
        public RelayCommand ClosePopupCommand { get; }

        public SuiteComponent Component => ToolObjects?.Component;

        /// <summary>
        /// Regex.Unescape turns escape sequences stored in the resource text, such as a written \n,
        /// into real characters before display.
        /// </summary>
        public string RenameNotAllowedText => Regex.Unescape(Resource.SuiteFundamentals_RenamingIsNotAllowed);

        private string _additionalAddress;

        private string _toolTip = Resource.SuiteFundamentals_TooltipChangeRoute;

        public string ToolTip
        {
            get => _toolTip;
            set
            {
                if (value == _toolTip)
                {
                    return;
                }

                // The equality check above compares the raw value, so a blank value is still
                // stored as the default text and raises a notification even when the default is
                // already in place.
                _toolTip = string.IsNullOrWhiteSpace(value) ? Resource.SuiteFundamentals_TooltipChangeRoute : value;
                OnPropertyChanged(nameof(ToolTip));
            }
        }

        /// <summary>
        /// Shows "N/A" in passive mode or without an adapter; otherwise it appends the additional
        /// address, so connection string "COM3" with additional address "2" gives "COM3/2".
        /// </summary>
        public string ConnectionRoute
        {
            get
            {
                if (IsConnectionDashboardPassive || (DeviceConnectionAdapter == null))
                {
                    return "N/A";
                }

                var str = DeviceConnectionAdapter.ConnectionString.Value;

                if (!string.IsNullOrWhiteSpace(_additionalAddress))
                {
                    str += "/" + _additionalAddress;
                }

                return str;
            }
        }

        /// <summary>
        /// Like the other state flags below, this setter raises PropertyChanged only when the value
        /// actually changes, so repeated resets in ProcessConnectionState stay silent for bindings.
        /// </summary>
        public bool IsBadConnection
        {
            get => _isBadConnection;
            set
            {
                if (value == _isBadConnection)
                {
                    return;
                }

                _isBadConnection = value;
                OnPropertyChanged(nameof(IsBadConnection));
            }
        }

        public bool IsConnected
        {
            get => _isConnected;
            set
            {
                if (value == _isConnected)
                {
                    return;
                }

                _isConnected = value;
                OnPropertyChanged(nameof(IsConnected));
            }
        }

        public bool IsDisconnected
        {
            get => _isDisconnected;
            set
            {
                if (value == _isDisconnected)
                {
                    return;
                }

                _isDisconnected = value;
                OnPropertyChanged(nameof(IsDisconnected));
            }
        }

        public bool IsConnecting
        {
            get => _isConnecting;
            set
            {
                if (value == _isConnecting)
                {
                    return;
                }

                _isConnecting = value;
                OnPropertyChanged(nameof(IsConnecting));
            }
        }

        public bool IsDisconnecting
        {
            get => _isDisconnecting;
            set
            {
                if (value == _isDisconnecting)
                {
                    return;
                }

                _isDisconnecting = value;
                OnPropertyChanged(nameof(IsDisconnecting));
            }
        }

        public bool IsInProgress
        {
            get => _isInProgress;
            set
            {
                if (value == _isInProgress)
                {
                    return;
                }

                _isInProgress = value;
                OnPropertyChanged(nameof(IsInProgress));
            }
        }

        /// <summary>
        /// Starts with the passive text, but the first CanExecuteConnect call clears it and sets
        /// whichever reason applies at that moment.
        /// </summary>
        private string _connectDisabledToolTip = Resource.SuiteFundamentals_ConnectionDashboardPassiveConnectToolTip;

        public string ConnectDisabledToolTip
        {
            get => _connectDisabledToolTip;
            set
            {
                if (value == _connectDisabledToolTip)
                {
                    return;
                }

                _connectDisabledToolTip = value;
                OnPropertyChanged(nameof(ConnectDisabledToolTip));
                // ConnectDisabledToolTipEnable is derived from this text, so it has to be raised
                // alongside it.
                OnPropertyChanged(nameof(ConnectDisabledToolTipEnable));
            }
        }

        private string _disconnectDisabledToolTip;

        /// <summary>
        /// True whenever CanExecuteDisconnect left a reason text, which is how the view knows to
        /// show the disabled-disconnect tooltip.
        /// </summary>
        public bool DisconnectDisabledToolTipEnable => !string.IsNullOrEmpty(DisconnectDisabledToolTip);

        public string DisconnectDisabledToolTip
        {
            get => _disconnectDisabledToolTip;
            set
            {
                if (value == _disconnectDisabledToolTip)
                {
                    return;
                }

                _disconnectDisabledToolTip = value;
                OnPropertyChanged(nameof(DisconnectDisabledToolTip));
                OnPropertyChanged(nameof(DisconnectDisabledToolTipEnable));
            }
        }

        /// <summary>
        /// Programmatic entry point that goes through the same predicate as the button, so it also
        /// refreshes the connect tooltips and does nothing when connecting is not allowed.
        /// </summary>
        public void Connect()
        {
            if (ConnectCommand.CanExecute(null))
            {
                ConnectCommand.Execute(null);
            }
        }

        public void Disconnect()
        {
            // Adds the bad-connection check that the command's own predicate does not make, so a
            // caller cannot disconnect while IsBadConnection is true.
            if (IsDisconnectButtonEnabled && DisconnectCommand.CanExecute(null))
            {
                DisconnectCommand.Execute(null);
            }
        }

        public bool ConnectDisabledToolTipEnable => !string.IsNullOrEmpty(ConnectDisabledToolTip);

        public bool IsConnectionDisabled
        {
            get => _isConnectionDisabled;
            set
            {
                if (value == _isConnectionDisabled)
                {
                    return;
                }

                _isConnectionDisabled = value;
                OnPropertyChanged(nameof(IsConnectionDisabled));
            }
        }

        /// <summary>
        /// The context view's flag is read on every access; changes reach bindings through
        /// ContextViewOnPropertyChanged.
        /// </summary>
        public bool IsConnectionDashboardPassive => _contextView?.IsConnectionDashboardPassiv ?? false;

        public bool IsDisconnectButtonEnabled => !IsBadConnection;

        /// <summary>
        /// True only in active mode with an adapter that reports Disconnected and a connection
        /// string that is not marked read-only.
        /// </summary>
        public bool CanChangeDeviceAddress
        {
            get
            {
                if (IsConnectionDashboardPassive || (DeviceConnectionAdapter == null))
                {
                    return false;
                }

                return (DeviceConnectionAdapter.State2 == ConnectionState2.Disconnected) && IpChangeEnabled;
            }
        }

        /// <summary>
        /// Returns true only when a component exists and the component manager allows the rename;
        /// in every other case, including a null component, it shows an information dialog and
        /// returns false.
        /// </summary>
        public bool TryBeginRenameComponent()
        {
            if (Component != null && _systemInstances.ComponentManager.CheckRenameAllowed(Component))
            {
                return true;
            }

            var hostDialog = ToolObjects.Host.GetHostService<SuiteUI.Contract.Dialog.IHostDialogService>();
            // The dialog task is started but not awaited, so the method returns false at once
            // while the dialog is still open.
            hostDialog.ShowMessageDialogAsync(Regex.Unescape(Resource.SuiteFundamentals_RenamingIsNotAllowed),
                Resource.SuiteFundamentals_RenamingNotPossible, DialogIcon.Information, DialogButtons.Ok);

            return false;
        }

        public string GroupNotificationMessage
        {
            get => _groupNotificationMessage;

            set
            {
                // A change from null to an empty string also raises notifications, although
                // IsGroupNotificationActive is false for both.
                if (!string.Equals(_groupNotificationMessage, value))
                {
                    _groupNotificationMessage = value;
                    OnPropertyChanged(nameof(GroupNotificationMessage));
                    OnPropertyChanged(nameof(IsGroupNotificationActive));
                }
            }
        }
        public bool IsGroupNotificationActive => !string.IsNullOrEmpty(GroupNotificationMessage);

        /// <summary>
        /// These four flags match the names UpdateProperties assigns ("Error", "NoError",
        /// "Warning", "Information") and are all false while the connection is marked bad.
        /// </summary>
        public bool IsOnlineErrorNotification => NotificationName.Equals("Error") && !IsBadConnection;
        public bool IsOnlineNoErrorNotification => NotificationName.Equals("NoError") && !IsBadConnection;
        public bool IsOnlineWarningNotification => NotificationName.Equals("Warning") && !IsBadConnection;
        public bool IsOnlineInformationNotification => NotificationName.Equals("Information") && !IsBadConnection;

        public string NotificationName
        {
            get => _notificationName;
            set
            {
                if (value == _notificationName)
                {
                    return;
                }

                // Each derived IsOnline flag depends on this name, so all four are raised together
                // with it.
                _notificationName = value;
                OnPropertyChanged(nameof(NotificationName));
                OnPropertyChanged(nameof(IsOnlineErrorNotification));
                OnPropertyChanged(nameof(IsOnlineWarningNotification));
                OnPropertyChanged(nameof(IsOnlineInformationNotification));
                OnPropertyChanged(nameof(IsOnlineNoErrorNotification));
            }
        }

        public bool IpChangeEnabled
        {
            get => _ipChangeEnabled;
            set
            {
                if (value == _ipChangeEnabled)
                {
                    return;
                }

                _ipChangeEnabled = value;
                OnPropertyChanged(nameof(IpChangeEnabled));
            }
        }

        public System.Windows.Media.Imaging.BitmapSource NotificationIcon
        {
            get => _notificationIcon;
            set
            {
                if (Equals(value, _notificationIcon))
                {
                    return;
                }

                _notificationIcon = value;
                OnPropertyChanged(nameof(NotificationIcon));
            }
        }

        public bool IsPopupOpen
        {
            get => _isPopupOpen;
            set
            {
                if (value == _isPopupOpen)
                {
                    return;
                }

                _isPopupOpen = value;
                OnPropertyChanged(nameof(IsPopupOpen));
            }
        }

        public bool IsAcknowledgeVisible
        {
            get => _isAcknowledgeVisible;
            set
            {
                if (value == _isAcknowledgeVisible)
                {
                    return;
                }

                _isAcknowledgeVisible = value;
                OnPropertyChanged(nameof(IsAcknowledgeVisible));
            }
        }

        /// <summary>
        /// Assigned from outside; OnConnectionDeviceFilter forwards each query to it together with
        /// this view model's ToolObjects.
        /// </summary>
        public Func<IToolToken, ToolObjects, string, bool> ConnectionDeviceFilter { get; set; }

        public Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost.ChangeToolRouteViewModel ChangeRouteViewModel
        {
            get => _changeRouteViewModel;
            set
            {
                if (Equals(value, _changeRouteViewModel))
                {
                    return;
                }

                // Removes the filter from the previous route view model so it no longer calls back
                // into this instance once it has been replaced.
                if (_changeRouteViewModel != null)
                {
                    _changeRouteViewModel.ConnectionDeviceFilter = null;
                }

                _changeRouteViewModel = value;

                if (value != null)
                {
                    value.ConnectionDeviceFilter = OnConnectionDeviceFilter;
                }

                OnPropertyChanged(nameof(ChangeRouteViewModel));
            }
        }
        /// <summary>
        /// Returns false when no ConnectionDeviceFilter has been assigned.
        /// </summary>
        private bool OnConnectionDeviceFilter(IToolToken token, string partNumber) => ConnectionDeviceFilter?.Invoke(token, this.ToolObjects, partNumber) ?? false;

        public bool HasActiveError
        {
            get => _hasActiveError;
            set
            {
                if (value == _hasActiveError)
                {
                    return;
                }

                _hasActiveError = value;
                OnPropertyChanged(nameof(HasActiveError));
            }
        }

        /// <summary>
        /// Runs the managed cleanup once and keeps the finalizer from running afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Does nothing without a host or when no navigation service is registered for the host's
        /// instance; otherwise it takes the first service token returned.
        /// </summary>
        public async System.Threading.Tasks.Task ExecuteShowConnectionbarHelpAsync()
        {
            var host = ToolObjects.Host;

            if (host == null)
            {
                return;
            }

            var tokens = await host.GetServicesAsync<INavigationService>(ToolObjects.Host.InstanceGuid);
            var svc = tokens?.FirstOrDefault();

            if (svc?.Service != null)
            {
                await svc.Service.NavigateToAsync(new Uri("help:tool-suite/tool-suite-tools-connection"));
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Handlers are removed in the reverse of the subscriptions made in the constructor
                // so the adapter, settings manager and context view stop holding references to
                // this instance.
                _systemInstances.SettingsManager.OnSettingChanged -= SettingsManagerOnOnSettingChanged;
                if (DeviceConnectionAdapter != null)
                {
                    DeviceConnectionAdapter.PropertyChanged -= OnDeviceConnectionServiceAdapterPropertyChanged;
                    // Clearing the adapter makes any change callbacks still queued on the
                    // dispatcher return early through the null check in
                    // OnDeviceConnectionServicePropertyChanged.
                    DeviceConnectionAdapter = null;
                }

                // The route view model exists only after the change-route command has run once,
                // hence the null-conditional call.
                ChangeRouteViewModel?.Dispose();
                ShowDetailsCommand?.Dispose();
                ChangeRouteCommand?.Dispose();
                ConnectCommand?.Dispose();
                CancelCommand?.Dispose();
                DisconnectCommand?.Dispose();
                NavigationLinkCommand?.Dispose();
                AcknowledgeErrorsCommand?.Dispose();
                ClosePopupCommand?.Dispose();

                if (_contextView != null)
                {
                    _contextView.PropertyChanged -= ContextViewOnPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Raises the derived properties, refreshes the group message and both command states, and
        /// then chooses the most important notification: the first Error, else the first Warning,
        /// else the first Info. For example, notifications [Info A, Warning B, Error C] select C
        /// with the error icon. When the list is non-empty but holds none of these three types,
        /// HasActiveError becomes true while icon, name and MostImportantError keep their previous
        /// values.
        /// </summary>
        private void UpdateProperties()
        {
            OnPropertyChanged(nameof(ConnectionRoute));
            OnPropertyChanged(nameof(CanChangeDeviceAddress));

            OnPropertyChanged(nameof(IsOnlineNoErrorNotification));
            OnPropertyChanged(nameof(IsOnlineErrorNotification));
            OnPropertyChanged(nameof(IsOnlineWarningNotification));
            OnPropertyChanged(nameof(IsOnlineInformationNotification));
            OnPropertyChanged(nameof(IsDisconnectButtonEnabled));

            UpdateGroupNotificationMessage();

            // Re-querying the predicates also rewrites ConnectDisabledToolTip,
            // DisconnectDisabledToolTip and IsConnectionDisabled as side effects.
            ConnectCommand.RaiseCanExecuteChanged();
            DisconnectCommand.RaiseCanExecuteChanged();

            if (DeviceConnectionAdapter.ActiveNotifications.Length == 0)
            {
                HasActiveError = false;
                NotificationIcon = _stateOkImage;
                NotificationName = "NoError";
                // With no active notifications a synthetic Info notification carrying the
                // connected-and-error-free text is shown.
                MostImportantError = new DeviceNotification(NotificationType.Info, null,
                    Resource.SuiteFundamentals_SatusMessageDeviceConnectedAndFreeOfError, null, null);
                IsAcknowledgeVisible = false;
            }
            else
            {
                HasActiveError = true;
                // The acknowledge button follows the adapter's own permission and is shown only
                // while some notification is active.
                IsAcknowledgeVisible = DeviceConnectionAdapter.CanExecuteAcknowledgeErrors;

                foreach (var active in DeviceConnectionAdapter.ActiveNotifications)
                {
                    if (active.NotificationType is NotificationType.Error)
                    {
                        MostImportantError = active;
                        NotificationIcon = _stateErrorImage;
                        NotificationName = "Error";
                        return;
                    }
                }

                foreach (var active in DeviceConnectionAdapter.ActiveNotifications)
                {
                    if (active.NotificationType is NotificationType.Warning)
                    {
                        MostImportantError = active;
                        NotificationIcon = _stateWarningImage;
                        NotificationName = "Warning";
                        return;
                    }
                }

                foreach (var active in DeviceConnectionAdapter.ActiveNotifications)
                {
                    if (active.NotificationType is NotificationType.Info)
                    {
                        MostImportantError = active;
                        NotificationIcon = _stateInfoImage;
                        NotificationName = "Information";
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The route view model is created and initialised only on the first call; later calls
        /// reuse it, reopen its popup and start a new scan each time.
        /// </summary>
        private async System.Threading.Tasks.Task ExecuteChangeRouteAsync()
        {
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.ConnectionDashboardPopupOpen);

            if (ChangeRouteViewModel == null)
            {
                ChangeRouteViewModel = new Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost.ChangeToolRouteViewModel(_systemInstances);
                // First throws InvalidOperationException when no device tool monitor belongs to
                // this tool, and the exception ends up in the task given to ApplyExceptionHandler.
                await ChangeRouteViewModel.InitializeAsync(ToolObjects.Tool, _systemInstances.DeviceServicesManager, _dialogService, _systemInstances.ToolManager.DeviceToolMonitors.First(t => t.Instance == ToolObjects.Tool).Token);
            }

            ChangeRouteViewModel.IsPopupOpen = true;
            ChangeRouteViewModel.ScanCommand.Execute(null);
        }

        /// <summary>
        /// Connect does not set IsConnected itself; that flag follows the adapter's State2 events
        /// through ProcessConnectionState, and this method only guards and marks the connecting
        /// phase.
        /// </summary>
        private async System.Threading.Tasks.Task ExecuteConnectAsync()
        {
            if (DeviceConnectionAdapter == null)
            {
                return;
            }

            _logger.Info("CDVM_ExecuteConnect for component " + ToolObjects.Component.Name);

            lock (_lockObject)
            {
                // Rejects the call while any operation is running, when already connected or when
                // the connection is bad, so at most one connect proceeds at a time.
                if (IsConnecting || IsDisconnecting || IsConnected || IsBadConnection)
                {
                    return;
                }

                IsDisconnected = false;
                IsConnecting = true;
            }

            try
            {
                // Both values are stored before the await so that ExecuteCancel and
                // ProcessConnectionState can see them while ConnectAsync is still running.
                _sharedState.TokenSource = new CancellationTokenSource();
                _sharedState.PreviousState = ConnectionState.Disconnected;
                await DeviceConnectionAdapter.ConnectAsync(ConflictResolution.ReadFromDevice, _sharedState.TokenSource, 0);
            }
            catch (System.Threading.Tasks.TaskCanceledException)
            {
            }
            finally
            {
                // Clearing IsConnecting here does not restore IsDisconnected; that comes back only
                // when the adapter reports the Disconnected state.
                IsConnecting = false;
                _logger.Info($"SharedState tokensource null:{_sharedState.TokenSource == null}");
                // Disposing and clearing the shared source turns any later Cancel into a no-op.
                _sharedState.TokenSource?.Dispose();
                _sharedState.TokenSource = null;
            }
        }

        /// <summary>
        /// Cancels only a connect started by ExecuteConnectAsync, because only that method fills
        /// the shared token source; disconnects cannot be cancelled.
        /// </summary>
        private void ExecuteCancel(object o)
        {
            _sharedState.TokenSource?.Cancel();
        }

        private async System.Threading.Tasks.Task ExecuteDisconnectAsync()
        {
            if (DeviceConnectionAdapter == null)
            {
                return;
            }

            _logger.Info("CDVM_ExecuteDisconnect for component " + ToolObjects.Component.Name);

            // Mirrors the connect guard: refuses while busy, when already disconnected or when the
            // connection is bad.
            lock (_lockObject)
            {
                if (IsConnecting || IsDisconnecting || IsDisconnected || IsBadConnection)
                {
                    return;
                }

                IsConnected = false;
                IsDisconnecting = true;
            }

            try
            {
                // Recorded before the await so the Disconnecting state reported during the call is
                // shown as disconnecting, not connecting.
                _sharedState.PreviousState = ConnectionState.Connected;
                await DeviceConnectionAdapter.DisconnectAsync();
            }
            finally
            {
                IsDisconnecting = false;
            }
        }

        /// <summary>
        /// Only acts while connected: the "MouseOverFlag" parameter opens the popup, but only when
        /// an error is active, and any other parameter closes it.
        /// </summary>
        private void ExecuteShowDetails(object o)
        {
            if (!IsConnected)
            {
                return;
            }

            if (o?.ToString() == "MouseOverFlag")
            {
                if (HasActiveError)
                {
                    IsPopupOpen = true;
                }
            }
            else
            {
                IsPopupOpen = false;
            }
        }

        /// <summary>
        /// Closes the popup, then looks for a "NavigationPath" entry in the current notification;
        /// when several exist the last one wins. An absolute, well-formed URI is navigated to,
        /// while any other text produces a warning dialog that quotes the path.
        /// </summary>
        private async System.Threading.Tasks.Task ExecuteNavigationLinkAsync()
        {
            IsPopupOpen = false;
            string navigationPath = null;

            foreach (var additional in MostImportantError.AdditionalInformation)
            {
                if (additional.Key == "NavigationPath")
                {
                    navigationPath = additional.Value;
                }
            }

            if (navigationPath != null)
            {
                INavigationService navigationService = ToolObjects.Host.GetHostService<INavigationService>();

                if (Uri.IsWellFormedUriString(navigationPath, UriKind.Absolute))
                {
                    await navigationService.NavigateToAsync(new Uri(navigationPath));
                }
                else
                {
                    var hostDialog = ToolObjects.Host.GetHostService<SuiteUI.Contract.Dialog.IHostDialogService>();
                    await hostDialog.ShowMessageDialogAsync(
                        string.Format(Resource.SuiteFundamentals_PathNotUri,
                            navigationPath),
                        Resource.SuiteFundamentals_TitleInvalidPathFormat, DialogIcon.Warning,
                        DialogButtons.Ok);
                }
            }
        }

        /// <summary>
        /// The acknowledgement task is not awaited, so the popup closes at once regardless of the
        /// result.
        /// </summary>
        private void AcknowledgeErrors(object obj)
        {
            DeviceConnectionAdapter?.AcknowledgeErrorsAsync();
            IsPopupOpen = false;
        }

        private void OnDeviceConnectionServiceAdapterPropertyChanged(object sender, PropertyChangedEventArgs arg)
        {
            // Adapter events may be raised on any thread, so handling is queued onto the UI
            // dispatcher; the queued task is passed to ApplyExceptionHandler.
            _uiContext.Dispatcher
                .InvokeAsync(() => OnDeviceConnectionServicePropertyChanged(arg.PropertyName))
                .Task.ApplyExceptionHandler();
        }

        /// <summary>
        /// Created once per instance during construction; both the marshalled event handling and
        /// ReevaluateConnectionCanExecute use its Dispatcher.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        /// <summary>
        /// Handles the specific properties below, and afterwards UpdateProperties runs for every
        /// property name, including names not listed, so the two message cases refresh twice.
        /// </summary>
        private void OnDeviceConnectionServicePropertyChanged(string propertyName)
        {
            if (DeviceConnectionAdapter == null)
            {
                return;
            }

            switch (propertyName)
            {
                case nameof(IConnectionServiceAdapter.State2):
                    ProcessConnectionState(DeviceConnectionAdapter.State2);
                    break;
                case nameof(IConnectionServiceAdapter.CanExecuteDisconnect):
                    DisconnectCommand.RaiseCanExecuteChanged();
                    break;
                case nameof(IConnectionServiceAdapter.CanExecuteConnect):
                    ConnectCommand.RaiseCanExecuteChanged();
                    break;
                case nameof(IConnectionServiceAdapter.ConnectionString):
                    // A changed connection string marks the current project dirty and re-reads the
                    // additional address, read-only flag and tooltip exactly as the constructor
                    // does.
                    _systemInstances.ProjectManager.CurrentProject.IsDirty = true;
                    _additionalAddress = DeviceConnectionAdapter.ConnectionString.Parameters?.FirstOrDefault(parameter => parameter.Key.Equals("AdditionalAddress")).Value;
                    OnPropertyChanged(nameof(ConnectionRoute));

                    // Writes the field directly, so no IpChangeEnabled notification is raised;
                    // only CanChangeDeviceAddress is announced.
                    _ipChangeEnabled = !(bool.TryParse(DeviceConnectionAdapter.ConnectionString.Parameters?.FirstOrDefault(parameter => parameter.Key.Equals("IsReadonly")).Value, out var readon) && readon);
                    OnPropertyChanged(nameof(CanChangeDeviceAddress));

                    ToolTip = DeviceConnectionAdapter.ConnectionString.Parameters?.FirstOrDefault(parameter => parameter.Key.Equals("ToolTip")).Value;
                    break;
                case nameof(IConnectionServiceAdapter.NotCanExecuteConnectMessage):
                case nameof(IConnectionServiceAdapter.NotCanExecuteDisconnectMessage):
                    UpdateProperties();
                    break;
            }

            UpdateProperties();
        }

        /// <summary>
        /// Transitional states clear every flag and set IsInProgress plus exactly one of
        /// IsDisconnecting or IsConnecting, chosen by SharedState.PreviousState; a Disconnecting
        /// state reached without a preceding disconnect call therefore shows as connecting.
        /// </summary>
        private void ProcessConnectionState(ConnectionState2 state)
        {
            switch (state)
            {
                case ConnectionState2.Connecting:
                case ConnectionState2.Disconnecting:
                    IsInProgress = true;
                    IsBadConnection = false;
                    IsConnecting = false;
                    IsDisconnecting = false;
                    IsDisconnected = false;
                    IsConnected = false;

                    if (_sharedState.PreviousState == ConnectionState.Connected)
                    {
                        IsDisconnecting = true;
                    }
                    else
                    {
                        IsConnecting = true;
                    }
                    break;
                default:
                    IsInProgress = false;
                    IsBadConnection = false;
                    IsConnecting = false;
                    IsDisconnecting = false;
                    IsDisconnected = false;

                    // IsConnected here still holds the value from before this call, so a
                    // bad-quality check only applies once the connection was already shown as
                    // connected; Connecting followed by a bad-quality Connected gives
                    // IsBadConnection false until the next state update.
                    if (IsConnected && DeviceConnectionAdapter.ConnectionQuality is ConnectionQuality.BadConnection)
                    {
                        IsBadConnection = true;
                    }

                    // States other than Connected and Disconnected leave IsConnected at its
                    // previous value while every other flag stays false, apart from a possible
                    // IsBadConnection.
                    switch (state)
                    {
                        case ConnectionState2.Connected:
                            IsConnected = true;
                            break;
                        case ConnectionState2.Disconnected:
                            IsConnected = false;
                            IsDisconnected = true;
                            break;
                    }
                    break;
            }
        }

        private void UpdateGroupNotificationMessage()
        {
            if (DeviceConnectionAdapter == null)
            {
                return;
            }

            if (!_systemInstances.SettingsManager.SameIpAddressNotificationEnable)
            {
                GroupNotificationMessage = string.Join(Environment.NewLine, DeviceConnectionAdapter.GroupNotifications.Where(n => n.Identifier != "@FAS-DuplicateAddress").Select(n => n.Description));
            }
            else
            {
                GroupNotificationMessage = string.Join(Environment.NewLine, DeviceConnectionAdapter.GroupNotifications.Select(n => n.Description));
            }
        }

        /// <summary>
        /// The setting that matters here is read inside UpdateGroupNotificationMessage, so any
        /// setting change simply recomputes the message.
        /// </summary>
        private void SettingsManagerOnOnSettingChanged(SettingChangedEventArgs e)
        {
            UpdateGroupNotificationMessage();
        }

        /// <summary>
        /// Only the passive flag matters; both ConnectionRoute and the command states depend on it,
        /// so they are raised and re-queried together.
        /// </summary>
        private void ContextViewOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IContextView3.IsConnectionDashboardPassiv))
            {
                OnPropertyChanged(nameof(IsConnectionDashboardPassive));
                OnPropertyChanged(nameof(ConnectionRoute));
                OnPropertyChanged(nameof(IsConnectionDisabled));
                ReevaluateConnectionCanExecute();
            }
        }

        private void ReevaluateConnectionCanExecute()
        {
            // From a worker thread the call is marshalled with a synchronous Invoke, so the caller
            // waits until both commands have been re-queried on the UI thread.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(new Action(ReevaluateConnectionCanExecute));
                return;
            }

            ConnectCommand.RaiseCanExecuteChanged();
            DisconnectCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// True only while the adapter reports Connecting after a connect started from Disconnected
        /// and the dashboard is active; any exception while reading these values yields false.
        /// </summary>
        private bool CanExecuteCancel(object obj)
        {
            try
            {
                return DeviceConnectionAdapter is
                {
                    State2: ConnectionState2.Connecting
                } && _sharedState.PreviousState == ConnectionState.Disconnected && !IsConnectionDashboardPassive;
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Later assignments override earlier ones, so the tooltip priority is the adapter's own
        /// message, then passive mode, then a firmware-transfer busy reason; for example, passive
        /// mode plus an adapter that cannot connect shows the adapter's message. The connection
        /// counts as busy when any NetworkReason carries the same connection string value as this
        /// adapter.
        /// </summary>
        private bool CanExecuteConnect(object obj)
        {
            if (DeviceConnectionAdapter == null)
            {
                return false;
            }

            var busyDeviceConnected = false;

            ConnectDisabledToolTip = string.Empty;
            var networkReasons = _systemInstances.BusyService.GetReasons().OfType<NetworkReason>().ToArray();

            if (networkReasons.Length != 0)
            {
                busyDeviceConnected = networkReasons.Any(nr => nr.ConnectionString.Value == DeviceConnectionAdapter.ConnectionString.Value);
            }

            if (busyDeviceConnected)
            {
                ConnectDisabledToolTip =
                    Resource.SuiteFundamentals_ConnectionUnavailableDuringFirmwareTransfer;
            }

            if (IsConnectionDashboardPassive)
            {
                ConnectDisabledToolTip =
                    Resource.SuiteFundamentals_ConnectionDashboardPassiveConnectToolTip;
            }

            if (!DeviceConnectionAdapter.CanExecuteConnect)
            {
                ConnectDisabledToolTip = DeviceConnectionAdapter.NotCanExecuteConnectMessage;
            }

            // The non-short-circuit OR combines two values that are already computed, and the flag
            // is rewritten on every predicate call.
            IsConnectionDisabled = IsConnectionDashboardPassive | busyDeviceConnected;

            return !IsConnectionDisabled && DeviceConnectionAdapter.CanExecuteConnect;
        }

        /// <summary>
        /// Builds the disconnect tooltip the same way as CanExecuteConnect, with the adapter's
        /// message overriding the passive text, and allows disconnecting only in active mode when
        /// the adapter permits it.
        /// </summary>
        private bool CanExecuteDisconnect(object obj)
        {
            if (DeviceConnectionAdapter == null)
            {
                return false;
            }

            DisconnectDisabledToolTip = string.Empty;

            if (IsConnectionDashboardPassive)
            {
                DisconnectDisabledToolTip =
                    Resource.SuiteFundamentals_ConnectionDashboardPassiveConnectToolTip;
            }

            if (!DeviceConnectionAdapter.CanExecuteDisconnect)
            {
                DisconnectDisabledToolTip = DeviceConnectionAdapter.NotCanExecuteDisconnectMessage;
            }

            return !IsConnectionDashboardPassive && DeviceConnectionAdapter.CanExecuteDisconnect;
        }
    }
#pragma warning restore 618
}
