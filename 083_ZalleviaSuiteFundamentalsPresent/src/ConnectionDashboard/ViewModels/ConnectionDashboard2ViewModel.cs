/*
 * Presents one device connection on the connection dashboard as a WPF view model. It mirrors the
 * connection adapter's state, quality and notifications into bindable flags, icons and tooltips,
 * and drives connect, cancel, disconnect, route change, error acknowledge and navigation through
 * relay commands. The constructor reads the adapter's current state and connection string
 * parameters, then subscribes to the adapter, the settings manager and the optional context view.
 * Each of those events is marshalled onto the dispatcher of the thread that created the instance,
 * and adapter changes end in UpdateProperties, which re-raises derived properties and command
 * availability. Dispose detaches the subscriptions and clears the adapter so that callbacks still
 * queued on the dispatcher return early.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Windows.Media.Imaging;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost;
using Zallevia.DialogService;
using Zallevia.SuiteFundamentals.Presentation.Properties;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Theme.Infrastructure;
using log4net;
using DialogButtons = Zallevia.SuiteUI.PlugInSide.Dialog.DialogButtons;
using DialogIcon = Zallevia.SuiteUI.Contract.Dialog.DialogIcon;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolManagement;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Busy;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Connection;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.SuiteFundamentals.Presentation.ConnectionDashboard.ViewModels
{
  public class ConnectionDashboard2ViewModel : ConnectionDashboardViewModelBase, IConnectionDashboard
  {

    private readonly ILog _log =
      LogManager.GetLogger(typeof(ConnectionDashboard2ViewModel));
    /// <summary>
    /// Shared by all instances; UpdateProperties assigns one of these four images to
    /// NotificationIcon according to the highest-priority active notification.
    /// </summary>
    private static readonly BitmapImage _stateOkImage =
      new BitmapImage(new Uri("pack://application:,,,/Zallevia.SuiteFundamentals.Presentation;component/Resources/connected.png"));
    private static readonly BitmapImage _stateWarningImage =
      new BitmapImage(new Uri("pack://application:,,,/Zallevia.SuiteFundamentals.Presentation;component/Resources/Warning_48x48.png"));
    private static readonly BitmapImage _stateErrorImage =
      new BitmapImage(new Uri("pack://application:,,,/Zallevia.SuiteFundamentals.Presentation;component/Resources/Error_48x48.png"));
    private static readonly BitmapImage _stateInfoImage =
      new BitmapImage(new Uri("pack://application:,,,/Zallevia.SuiteFundamentals.Presentation;component/Resources/Info_48x48.png"));

    /// <summary>
    /// Fallback tooltip; the ChangeRouteToolTip setter restores it whenever a null or whitespace
    /// value is assigned.
    /// </summary>
    private string _changeRouteToolTip = Resource.SuiteFundamentals_TooltipChangeRoute;

    #region fields
    private readonly SystemInstancesBase _systemInstances;
    private readonly IDialogService _dialogService;
    /// <summary>
    /// Guards the state check at the start of ExecuteConnectAsync and ExecuteDisconnectAsync.
    /// </summary>
    private readonly object _lockObject = new object();
    /// <summary>
    /// Captures the dispatcher of the constructing thread, so the instance must be created on the
    /// UI thread for the marshalled event handlers to update bindings there.
    /// </summary>
    private readonly UIContext _uiContext = UIContext.FromCurrentThread();
    private readonly IContextView3 _contextView;
    private bool _isPopupOpen;
    private BitmapSource _notificationIcon;
    private string _notificationName;
    private bool _isAcknowledgeVisible;
    private ChangeToolRouteViewModel _changeRouteViewModel;
    private bool _hasActiveError;
    private string _groupNotificationMessage;
    private bool _ipChangeEnabled;
    private bool _isConnectionDisabled;
    private string _additionalAddress;
    private string _disconnectDisabledToolTip;
    /// <summary>
    /// Starts with the passive-dashboard text; CanExecuteConnect overwrites it on every evaluation.
    /// </summary>
    private string _connectDisabledToolTip = Resource.SuiteFundamentals_ConnectionDashboardPassiveConnectToolTip;
    /// <summary>
    /// Non-null only while a connect attempt is running; CancelCommand cancels through it and both
    /// the connect path and the cancel path dispose and null it.
    /// </summary>
    private CancellationTokenSource _cancelSource;
    private bool _isBadConnection;
    private bool _isConnected;
    private bool _isDisconnected;
    private bool _isConnecting;
    private bool _isDisconnecting;
    private bool _isInProgress;
    private bool _isDisconnectButtonEnabled;
    private bool _showAddress;

    #endregion fields


    #region constructors
    /// <summary>
    /// The context view is optional; without it IsConnectionDashboardPassive is always false, so
    /// the passive restrictions never apply.
    /// </summary>
    public ConnectionDashboard2ViewModel(ToolObjects toolObjects, SystemInstancesBase systemInstancesBase, IContextView3 contextView = null) : base(toolObjects)
    {
      _contextView = contextView;
      _systemInstances = systemInstancesBase;
      _dialogService = _systemInstances.Get<IDialogService>();
      ShowDetailsCommand = new RelayCommand(ExecuteShowDetails);
      // The async commands are fire-and-forget; ApplyExceptionHandler is attached to each returned
      // task so faults from the awaited adapter calls are handled instead of lost.
      ChangeRouteCommand = new RelayCommand(_ => ExecuteChangeRouteAsync().ApplyExceptionHandler());
      ConnectCommand = new RelayCommand(_ => ExecuteConnectAsync().ApplyExceptionHandler(), CanExecuteConnect);
      CancelCommand = new RelayCommand(ExecuteCancel, CanExecuteCancel);
      DisconnectCommand = new RelayCommand(_ => ExecuteDisconnectAsync().ApplyExceptionHandler(), CanExecuteDisconnect);
      NavigationLinkCommand = new RelayCommand(_ => ExecuteNavigationLink().ApplyExceptionHandler());
      AcknowledgeErrorsCommand = new RelayCommand(AcknowledgeErrors);
      ClosePopupCommand = new RelayCommand(o => IsPopupOpen = false);
      _log.Info("ConnectionDashboard2 created");

      // Safeguard against unsupported service adapters which may be contributed by the Extension SDK.
      if (!typeof(IDeviceConnectionService3).IsAssignableFrom(ToolObjects.Component.ConnectionServiceAdapter.ContractType))
      {
        // Thrown before any event subscription is made, so a rejected instance leaves no handlers
        // attached to the adapter or settings manager.
        throw new NotSupportedException("The ConnectionDashboard2ViewModel only supports IDeviceConnectionService3+.");
      }
      if (_contextView != null)
      {
        _contextView.PropertyChanged += ContextViewOnPropertyChanged;
      }
      // Initialize properties derived from deviceConnectionAdapter.State.
      SetState2Properties();
      // Both state helpers run before subscribing, so the bound flags hold the adapter's current
      // values even if no change event ever arrives.
      SetConnectionQualityProperties();
      // Get notified if condition of the connection changes.
      DeviceConnectionAdapter.PropertyChanged += OnDeviceConnectionAdapterPropertyChanged;
      // Any setting change re-evaluates the group notification message; the handler does not
      // filter by setting name.
      _systemInstances.SettingsManager.OnSettingChanged += OnSettingChanged;
      // Initialize other page specific properties.
      _additionalAddress = DeviceConnectionAdapter.ConnectionString.Parameters?.FirstOrDefault(parameter => parameter.Key.Equals("AdditionalAddress"))
        .Value;
      // When the parameters are null, or ShowAddress is absent or not a valid boolean, TryParse
      // fails and the address is shown; only an explicit "false" hides it.
      _showAddress = !bool.TryParse(DeviceConnectionAdapter.ConnectionString.Parameters?.FirstOrDefault(parameter => parameter.Key.Equals("ShowAddress")).Value, out bool showAddress) || showAddress;
      // Address change stays enabled unless IsReadonly parses as true; a missing or unparsable
      // value leaves it enabled.
      _ipChangeEnabled = !bool.TryParse(DeviceConnectionAdapter.ConnectionString.Parameters?.FirstOrDefault(parameter => parameter.Key.Equals("IsReadonly")).Value, out bool isReadOnly) || !isReadOnly;
      // A null result from a missing parameter makes the setter fall back to the default tooltip.
      ChangeRouteToolTip = DeviceConnectionAdapter.ConnectionString.Parameters?.FirstOrDefault(parameter => parameter.Key.Equals("ChangeRouteToolTip")).Value;
      // Set properties for Property Pattern tiles.
      UpdateProperties();
    }
    #endregion constructors

    /// <summary>
    /// Public entry point that goes through the same CanExecute check as the bound button, so
    /// passive mode, firmware transfer and the adapter's own veto still apply.
    /// </summary>
    public void Connect()
    {
      if (ConnectCommand.CanExecute(null))
      {
        ConnectCommand.Execute(null);
      }
    }

    /// <summary>
    /// Besides the command check, this also requires IsDisconnectButtonEnabled, which is false
    /// while the connection quality is bad.
    /// </summary>
    public void Disconnect()
    {
      if (IsDisconnectButtonEnabled && DisconnectCommand.CanExecute(null))
      {
        DisconnectCommand.Execute(null);
      }
    }

    /// <summary>
    /// Cancel is offered only while a connect is in progress and the dashboard is active; any
    /// exception while reading those values makes it unavailable.
    /// </summary>
    private bool CanExecuteCancel(object obj)
    {
      try
      {
        if (IsConnecting && !IsConnectionDashboardPassive)
        {
          return true;
        }
      }
      catch (Exception)
      {
        // ignored
      }

      return false;
    }

    /// <summary>
    /// Besides answering availability, this updates ConnectDisabledToolTip and IsConnectionDisabled
    /// as side effects each time WPF re-queries the command. The tooltip checks run in order, and
    /// each later match overwrites the earlier one, so the adapter's own refusal message wins over
    /// the passive text, which wins over the firmware-transfer text. For example, in passive mode
    /// during a firmware transfer on this route, with the adapter willing to connect, the tooltip
    /// ends as the passive text and the method returns false.
    /// </summary>
    private bool CanExecuteConnect(object obj)
    {
      if (DeviceConnectionAdapter == null)
      {
        return false;
      }

      ConnectDisabledToolTip = string.Empty;

      var isFirmwareTransfer = false;
      // A busy NetworkReason counts as a firmware transfer only when its connection string value
      // equals this adapter's, so transfers to other devices do not block this one.
      var networkReasons = _systemInstances.BusyService.GetReasons().OfType<NetworkReason>().ToArray();
      if (networkReasons.Length > 0)
      {
        isFirmwareTransfer = networkReasons.Any(nr => nr.ConnectionString.Value == DeviceConnectionAdapter.ConnectionString.Value);
      }

      if (isFirmwareTransfer)
      {
        ConnectDisabledToolTip = Resource.SuiteFundamentals_ConnectionUnavailableDuringFirmwareTransfer;
      }

      if (IsConnectionDashboardPassive)
      {
        ConnectDisabledToolTip = Resource.SuiteFundamentals_ConnectionDashboardPassiveConnectToolTip;
      }

      if (!DeviceConnectionAdapter.CanExecuteConnect)
      {
        ConnectDisabledToolTip = DeviceConnectionAdapter.NotCanExecuteConnectMessage;
      }

      // IsConnectionDisabled reflects only passive mode and firmware transfer, not the adapter's
      // CanExecuteConnect, which is combined separately in the return value.
      IsConnectionDisabled = IsConnectionDashboardPassive || isFirmwareTransfer;

      return !IsConnectionDisabled && DeviceConnectionAdapter.CanExecuteConnect;
    }

    /// <summary>
    /// Follows the same pattern as CanExecuteConnect: the adapter's refusal message overrides the
    /// passive text, and the tooltip is updated as a side effect of the query.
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
        DisconnectDisabledToolTip = Resource.SuiteFundamentals_ConnectionDashboardPassiveConnectToolTip;
      }

      if (!DeviceConnectionAdapter.CanExecuteDisconnect)
      {
        DisconnectDisabledToolTip = DeviceConnectionAdapter.NotCanExecuteDisconnectMessage;
      }

      return !IsConnectionDashboardPassive && DeviceConnectionAdapter.CanExecuteDisconnect;
    }

    public string ConnectDisabledToolTip
    {
      get => _connectDisabledToolTip;

      // The Enable flag is derived from this text, so it is re-raised whenever the text changes.
      private set => SetProperty(ref _connectDisabledToolTip, value, (_, _) => { OnPropertyChanged(nameof(ConnectDisabledToolTipEnable)); });
    }


    public bool DisconnectDisabledToolTipEnable => !string.IsNullOrEmpty(DisconnectDisabledToolTip);

    public string DisconnectDisabledToolTip
    {
      get => _disconnectDisabledToolTip;

      private set => SetProperty(ref _disconnectDisabledToolTip, value, (_, _) => { OnPropertyChanged(nameof(DisconnectDisabledToolTipEnable)); });
    }


    public bool ConnectDisabledToolTipEnable => !string.IsNullOrEmpty(ConnectDisabledToolTip);

    public bool IsConnectionDisabled
    {
      get => _isConnectionDisabled;
      set => SetProperty(ref _isConnectionDisabled, value);
    }

    /// <summary>
    /// Reads the context view's property of the same meaning; ContextViewOnPropertyChanged
    /// re-raises this one when that property changes.
    /// </summary>
    public bool IsConnectionDashboardPassive => _contextView?.IsConnectionDashboardPassiv ?? false;

    #region properties

    public RelayCommand ShowDetailsCommand { get; }
    public RelayCommand ChangeRouteCommand { get; }
    public RelayCommand ConnectCommand { get; }
    public RelayCommand CancelCommand { get; }
    public RelayCommand DisconnectCommand { get; }
    public RelayCommand NavigationLinkCommand { get; }
    public RelayCommand AcknowledgeErrorsCommand { get; }
    public RelayCommand ClosePopupCommand { get; }

    public SuiteComponent Component => ToolObjects?.Component;

    public string ChangeRouteToolTip
    {
      get => _changeRouteToolTip;
      set
      {
        if (value == _changeRouteToolTip)
        {
          return;
        }

        _changeRouteToolTip = string.IsNullOrWhiteSpace(value) ? Resource.SuiteFundamentals_TooltipChangeRoute : value;
        OnPropertyChanged(nameof(ChangeRouteToolTip));
      }
    }

    /// <summary>
    /// In passive mode the route is shown only if ShowAddress allows it; otherwise the fixed text
    /// "N/A" replaces it. An additional address is appended after a slash, so a connection string
    /// value "A" with additional address "B" yields "A/B".
    /// </summary>
    public string ConnectionRoute
    {
      get
      {
        if (IsConnectionDashboardPassive && !ShowAddress)
        {
          return "N/A";
        }
        var connectionRoute = DeviceConnectionAdapter?.ConnectionString.Value;
        if (!string.IsNullOrWhiteSpace(_additionalAddress))
        {
          connectionRoute = $"{connectionRoute}/{_additionalAddress}";
        }
        return connectionRoute;
      }
    }
    public bool ShowAddress => _showAddress;
	  public bool IsBadConnection
	  {
		  get => _isBadConnection;
		  private set => SetProperty(ref _isBadConnection, value);
	  }

    public bool IsConnected
    {
      get => _isConnected;
      private set => SetProperty(ref _isConnected, value);
    }

    public bool IsDisconnected
    {
      get => _isDisconnected;
      private set => SetProperty(ref _isDisconnected, value);
    }

    public bool IsConnecting
    {
      get => _isConnecting;
      private set => SetProperty(ref _isConnecting, value);
    }

    public bool IsDisconnecting
    {
      get => _isDisconnecting;
      private set => SetProperty(ref _isDisconnecting, value);
    }
	  public bool IsInProgress
	  {
		  get => _isInProgress;
		  private set => SetProperty(ref _isInProgress, value);
	  }

    public bool IsDisconnectButtonEnabled
    {
      get => _isDisconnectButtonEnabled;
      private set => SetProperty(ref _isDisconnectButtonEnabled, value);
    }
    /// <summary>
    /// True only while fully disconnected, with IsReadonly not set and the dashboard active;
    /// IpChangeEnabled raises this property on change, and the state and connection string handlers
    /// raise it explicitly.
    /// </summary>
    public bool CanChangeDeviceAddress => 
		  (DeviceConnectionAdapter.State2 == ConnectionState2.Disconnected) && IpChangeEnabled && !IsConnectionDashboardPassive;

    /// <summary>
    /// Returns true when a component exists and the component manager permits renaming; otherwise
    /// it starts the information dialog without awaiting it and returns false at once.
    /// </summary>
    public bool TryBeginRenameComponent()
    {
      if (ToolObjects.Component != null && _systemInstances.ComponentManager.CheckRenameAllowed(ToolObjects.Component))
      {
        return true;
      }
      ToolObjects.Host.GetHostService<IHostDialogService>().ShowMessageDialogAsync(Regex.Unescape(Resource.SuiteFundamentals_RenamingIsNotAllowed), Resource.SuiteFundamentals_RenamingNotPossible, DialogIcon.Information, DialogButtons.Ok);
      return false;
    }
    public string GroupNotificationMessage
    {
      get => _groupNotificationMessage;
      // Raising IsGroupNotificationActive here keeps the visibility flag in step with the message;
      // an empty message means no group notification.
      set => SetProperty(ref _groupNotificationMessage, value, (_, _) => OnPropertyChanged(nameof(IsGroupNotificationActive)));
    }

    public bool IsGroupNotificationActive => !string.IsNullOrEmpty(GroupNotificationMessage);

    /// <summary>
    /// These four flags are mutually exclusive by NotificationName, and all of them are false while
    /// the connection is bad, so the notification bar hides on a bad connection.
    /// </summary>
    public bool IsOnlineErrorNotification => NotificationName.Equals("Error") && !IsBadConnection;

    public bool IsOnlineNoErrorNotification => NotificationName.Equals("NoError") && !IsBadConnection;
    public bool IsOnlineWarningNotification => NotificationName.Equals("Warning") && !IsBadConnection;

    public bool IsOnlineInformationNotification => NotificationName.Equals("Information") && !IsBadConnection;

    public string NotificationName
    {
      get => _notificationName;
      // The four derived notification flags depend on this name, so each change re-raises all of
      // them.
      set => SetProperty(ref _notificationName, value, (_, _) =>
      {
        OnPropertyChanged(nameof(IsOnlineErrorNotification));
        OnPropertyChanged(nameof(IsOnlineWarningNotification));
        OnPropertyChanged(nameof(IsOnlineInformationNotification));
        OnPropertyChanged(nameof(IsOnlineNoErrorNotification));
      });
    }

    public bool IpChangeEnabled
    {
      get => _ipChangeEnabled;
      set => SetProperty(ref _ipChangeEnabled, value, (_, _) => OnPropertyChanged(nameof(CanChangeDeviceAddress)));
    }

    public BitmapSource NotificationIcon
    {
      get => _notificationIcon;
      set => SetProperty(ref _notificationIcon, value);
    }

    public bool IsPopupOpen
    {
      get => _isPopupOpen;
      set => SetProperty(ref _isPopupOpen, value);
    }

    public bool IsAcknowledgeVisible
    {
      get => _isAcknowledgeVisible;
      set => SetProperty(ref _isAcknowledgeVisible, value);
    }

    public Func<IToolToken, ToolObjects, string, bool> ConnectionDeviceFilter { get; set; }

    /// <summary>
    /// The setter is private and called only from ExecuteChangeRouteAsync; assigning the same
    /// instance again does nothing.
    /// </summary>
    public ChangeToolRouteViewModel ChangeRouteViewModel
    {
      get => _changeRouteViewModel;
      [SuppressMessage("ReSharper", "UnusedMember.Local")]
      private set
      {
        if (Equals(value, _changeRouteViewModel))
        {
          return;
        }

        // If the ViewModel was already set clear the delegate. (So that it is not called after the ViewModel is not used anymore).
        if (_changeRouteViewModel != null)
        {
          // Detaching the filter from the old view model stops it from calling back into this
          // instance after it has been replaced.
          _changeRouteViewModel.ConnectionDeviceFilter = null;
        }

        _changeRouteViewModel = value;

        // If a new ViewModel is being set. Filter supported tools one the device list.
        if (value != null)
        {
          value.ConnectionDeviceFilter = OnConnectionDeviceFilter;
        }

        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Adapts the two-argument filter of the route view model to the public three-argument delegate
    /// by adding this tool's ToolObjects; with no delegate assigned every device is rejected.
    /// </summary>
    private bool OnConnectionDeviceFilter(IToolToken token, string partNumber)
    {
      return ConnectionDeviceFilter?.Invoke(token, ToolObjects, partNumber) ?? false;
    }

    public bool HasActiveError
    {
      get => _hasActiveError;
      set => SetProperty(ref _hasActiveError, value);
    }

    /// <summary>
    /// Navigates to the fixed connection help page through the first navigation service the host
    /// offers; with no host or no service it silently does nothing.
    /// </summary>
    public async Task ExecuteShowConnectionbarHelpAsync()
    {
      var host = ToolObjects.Host;
      if (host is null)
      {
		return;
      }
      var serviceTokens = await host.GetServicesAsync<INavigationService>(ToolObjects.Host.InstanceGuid);
      INavigationService navigationService = serviceTokens?.FirstOrDefault()?.Service;
      if (navigationService is not null)
      {
        await navigationService.NavigateToAsync(new Uri(@"help:tool-suite/tool-suite-tools-connection"));
      }
    }

    #endregion properties

    #region private methods

    /// <summary>
    /// Recomputes every derived binding after any adapter change: it re-raises route, address and
    /// notification flags, refreshes the group message and re-queries the three commands. It then
    /// picks the most important notification. An empty list resets to the OK icon and a synthetic
    /// info message. Otherwise Error beats Warning, which beats Info, and within a type the first
    /// in list order wins. For example, [Info A, Warning B, Error C] selects C with the error icon.
    /// If no notification has any of these three types, the icon, name and selected notification
    /// keep their previous values.
    /// </summary>
    private void UpdateProperties()
    {
      OnPropertyChanged(nameof(ConnectionRoute));
      OnPropertyChanged(nameof(CanChangeDeviceAddress));

      //Notification Bar
      OnPropertyChanged(nameof(IsOnlineNoErrorNotification));
      OnPropertyChanged(nameof(IsOnlineErrorNotification));
      OnPropertyChanged(nameof(IsOnlineWarningNotification));
      OnPropertyChanged(nameof(IsOnlineInformationNotification));
      UpdateGroupNotificationMessage();
      // The command re-queries also refresh the disabled tooltips and IsConnectionDisabled,
      // because those are set inside the CanExecute callbacks.
      ConnectCommand.RaiseCanExecuteChanged();
      DisconnectCommand.RaiseCanExecuteChanged();
      CancelCommand.RaiseCanExecuteChanged();
      if (DeviceConnectionAdapter.ActiveNotifications.Length == 0)
      {
        HasActiveError = false;
        NotificationIcon = _stateOkImage;
        NotificationName = "NoError";
        MostImportantError = new DeviceNotification(NotificationType.Info, null, Properties.Resource.SuiteFundamentals_SatusMessageDeviceConnectedAndFreeOfError, null);
        IsAcknowledgeVisible = false;
        return;
      }

      HasActiveError = true;
      // Set before the priority loops, so acknowledge visibility follows the adapter whichever
      // notification ends up selected.
      IsAcknowledgeVisible = DeviceConnectionAdapter.CanExecuteAcknowledgeErrors;

      foreach (DeviceNotification deviceNotification in DeviceConnectionAdapter.ActiveNotifications)
      {
        if (deviceNotification.NotificationType == NotificationType.Error)
        {
          MostImportantError = deviceNotification;
          NotificationIcon = _stateErrorImage;
          NotificationName = "Error";
          return;
        }
      }
      foreach (DeviceNotification deviceNotification in DeviceConnectionAdapter.ActiveNotifications)
      {
        if (deviceNotification.NotificationType == NotificationType.Warning)
        {
          MostImportantError = deviceNotification;
          NotificationIcon = _stateWarningImage;
          NotificationName = "Warning";
          return;
        }
      }
      foreach (DeviceNotification deviceNotification in DeviceConnectionAdapter.ActiveNotifications)
      {
        if (deviceNotification.NotificationType == NotificationType.Info)
        {
          MostImportantError = deviceNotification;
          NotificationIcon = _stateInfoImage;
          NotificationName = "Information";
          return;
        }
      }
    }

    /// <summary>
    /// The route view model is created and initialized once and then reused; later calls only
    /// reopen the popup and start a new scan. First throws if no device tool monitor matches this
    /// tool, and the exception reaches the handler attached to the command's task.
    /// </summary>
    private async Task ExecuteChangeRouteAsync()
    {
      _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.ConnectionDashboardPopupOpen);

      if (ChangeRouteViewModel == null)
      {
        var changeToolRouteViewModel = new ChangeToolRouteViewModel(_systemInstances);
        // Assigning through the property attaches the device filter before initialization starts.
        ChangeRouteViewModel = changeToolRouteViewModel;
        await changeToolRouteViewModel.InitializeAsync(
		        ToolObjects.Tool,
		        _systemInstances.DeviceServicesManager,
		        _dialogService,
		        _systemInstances.ToolManager.DeviceToolMonitors.First(t => t.Instance == ToolObjects.Tool).Token);
      }

      ChangeRouteViewModel.IsPopupOpen = true;
      ChangeRouteViewModel.ScanCommand.Execute(null);
    }

    /// <summary>
    /// Refuses to start while a connect or disconnect is running, when already connected, or when
    /// the connection is bad; the check is made under the lock, but the connect call itself runs
    /// outside it.
    /// </summary>
    private async Task ExecuteConnectAsync()
    {
      _log.Info("CDVM2_ExecuteConnect for component " + ToolObjects.Component.Name);
      lock (_lockObject)
      {
        if (IsConnecting || IsDisconnecting || IsConnected || IsBadConnection)
        {
          return;
        }
      }

      try
      {
        // A new token source per attempt is stored in the field so that CancelCommand can cancel
        // this specific attempt.
        _cancelSource = new CancellationTokenSource();
        await DeviceConnectionAdapter.ConnectAsync(ConflictResolution.Interactive, _cancelSource, 0);
      }
      catch (TaskCanceledException)
      {
      }
      finally
      {
        _cancelSource?.Dispose();
        _cancelSource = null;
      }
    }

    /// <summary>
    /// Cancels the running connect, if any; the connect path then finds the field already null and
    /// its finally block has nothing left to dispose.
    /// </summary>
    private void ExecuteCancel(object o)
    {
      _cancelSource?.Cancel();
      _cancelSource?.Dispose();
      _cancelSource = null;
    }

    /// <summary>
    /// Mirrors the connect guard: a transition in progress, an existing disconnect or a bad
    /// connection makes this a no-op.
    /// </summary>
    private async Task ExecuteDisconnectAsync()
    {
      _log.Info("CDVM2_ExecuteDisconnect for component " + ToolObjects.Component.Name);
      lock (_lockObject)
      {
        if (IsConnecting || IsDisconnecting || IsDisconnected || IsBadConnection)
        {
          return;
        }
      }
      await DeviceConnectionAdapter.DisconnectAsync();
    }

    /// <summary>
    /// Works only while connected. The "MouseOverFlag" argument opens the popup, and only when
    /// errors are active; any other argument, including null, closes it.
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
    /// Searches the selected notification's annotations for "NavigationPath"; if several match, the
    /// last one wins. An absolute, well-formed URI is navigated to, while any other text produces
    /// an error dialog quoting the path, and no match does nothing apart from closing the popup.
    /// </summary>
    private async Task ExecuteNavigationLink()
    {
      // Close the popup.
      IsPopupOpen = false;

      string navigationPath = null;

      // Get the navigation path from the most important error message.
      foreach (var annotation in MostImportantError.AdditionalInformation)
      {
        // The navigation path is annotated with the key "NavigationPath" and the path as value.
        if (annotation.Key == "NavigationPath")
        {
          navigationPath = annotation.Value;
        }
      }

      if (navigationPath != null)
      {
        INavigationService navigationService = ToolObjects.Host.GetHostService<INavigationService>();

        // Allow either an explicit URI or an internal path.
        bool isExplicitUri = Uri.IsWellFormedUriString(navigationPath, UriKind.Absolute);
        if (isExplicitUri)
        {
          // URI paths could point to external pages or the help.
          await navigationService.NavigateToAsync(new Uri(navigationPath));
        }
        else
        {
          // Show a message that the path is not an URI.
          await ToolObjects.Host.GetHostService<IHostDialogService>().ShowMessageDialogAsync(string.Format(Resource.SuiteFundamentals_PathNotUri, navigationPath), Resource.SuiteFundamentals_TitleInvalidPathFormat, DialogIcon.Error, DialogButtons.Ok);
        }
      }
    }

    /// <summary>
    /// The acknowledge task is not awaited, so the popup closes immediately, and the notification
    /// change that follows arrives later through the adapter's PropertyChanged event.
    /// </summary>
    private void AcknowledgeErrors(object obj)
    {
      DeviceConnectionAdapter?.AcknowledgeErrorsAsync();
      IsPopupOpen = false;
    }

    private void OnDeviceConnectionAdapterPropertyChanged(object sender, PropertyChangedEventArgs args)
    {
      // The adapter event is marshalled to the captured UI dispatcher so that every property
      // update below runs on the UI thread; exceptions in the queued work go to the attached
      // handler.
      _uiContext.Dispatcher.InvokeAsync(() => OnDeviceConnectionAdapterPropertyChanged(args.PropertyName)).Task.ApplyExceptionHandler();
    }

    /// <summary>
    /// Each case does its targeted refresh, then every path, including unrecognised property names,
    /// falls through to the full UpdateProperties.
    /// </summary>
    private void OnDeviceConnectionAdapterPropertyChanged(string propertyName)
    {
      if (DeviceConnectionAdapter == null)
      {
        return;
      }

      switch (propertyName)
      {
        case nameof(DeviceConnectionAdapter.ConnectionString):
          // A changed route is part of the project, so the current project is marked dirty.
          _systemInstances.ProjectManager.CurrentProject.IsDirty = true;
          // Initialize other page specific properties.
          if (DeviceConnectionAdapter.ConnectionString.Parameters != null && DeviceConnectionAdapter.ConnectionString.Parameters.Any(parameter => parameter.Key.Equals("AdditionalAddress")))
          {
            _additionalAddress = DeviceConnectionAdapter.ConnectionString.Parameters.First(parameter => parameter.Key.Equals("AdditionalAddress")).Value;
          }
          else
          {
            _additionalAddress = null;
          }
          if (DeviceConnectionAdapter.ConnectionString.Parameters != null && DeviceConnectionAdapter.ConnectionString.Parameters.Any(parameter => parameter.Key.Equals("ShowAddress")))
          {
            _showAddress = !bool.TryParse(DeviceConnectionAdapter.ConnectionString.Parameters.First(parameter => parameter.Key.Equals("ShowAddress")).Value, out bool showAddress) || showAddress;
          }
          else
          {
            // Unlike the constructor, a missing ShowAddress parameter here hides the address,
            // while a present but unparsable value still shows it.
            _showAddress = false;
          }
          OnPropertyChanged(nameof(ConnectionRoute));
          if (DeviceConnectionAdapter.ConnectionString.Parameters != null && DeviceConnectionAdapter.ConnectionString.Parameters.Any(parameter => parameter.Key.Equals("IsReadonly")))
          {
            _ipChangeEnabled = !bool.TryParse(DeviceConnectionAdapter.ConnectionString.Parameters.First(parameter => parameter.Key.Equals("IsReadonly")).Value, out bool isReadOnly) || !isReadOnly;
          }
          else
          {
            // With no IsReadonly parameter, address change is enabled again, matching the
            // constructor's default.
            _ipChangeEnabled = true;
          }
          OnPropertyChanged(nameof(CanChangeDeviceAddress));
          if (DeviceConnectionAdapter.ConnectionString.Parameters != null && DeviceConnectionAdapter.ConnectionString.Parameters.Any(parameter => parameter.Key.Equals("ChangeRouteToolTip")))
          {
            ChangeRouteToolTip = DeviceConnectionAdapter.ConnectionString.Parameters.First(parameter => parameter.Key.Equals("ChangeRouteToolTip")).Value;
          }
          else
          {
            // Assigning null restores the default change route tooltip through the setter.
            ChangeRouteToolTip = null;
          }
          break;
        case nameof(DeviceConnectionAdapter.CanExecuteDisconnect):
          DisconnectCommand.RaiseCanExecuteChanged();
          break;
        case nameof(DeviceConnectionAdapter.CanExecuteConnect):
          ConnectCommand.RaiseCanExecuteChanged();
          break;
        case nameof(DeviceConnectionAdapter.ConnectionQuality):
          SetConnectionQualityProperties();
          break;
        case nameof(DeviceConnectionAdapter.State2):
          SetState2Properties();
          OnPropertyChanged(nameof(CanChangeDeviceAddress));
          break;
		  default:
			  // In all other cases update all visual properties.
			  break;
      }
      UpdateProperties();
    }

    /// <summary>
    /// Derives one flag per connection state, so exactly one of the four is true when the state is
    /// one of them; IsInProgress covers both transitional states.
    /// </summary>
    private void SetState2Properties()
    {
      var state = DeviceConnectionAdapter.State2;
      IsConnected = state == ConnectionState2.Connected;
      IsDisconnected = state == ConnectionState2.Disconnected;
      IsDisconnecting = state == ConnectionState2.Disconnecting;
      IsConnecting = state == ConnectionState2.Connecting;
      IsInProgress = state == ConnectionState2.Disconnecting || state == ConnectionState2.Connecting;
    }

    /// <summary>
    /// The two flags are always opposites: a bad connection sets IsBadConnection and disables the
    /// disconnect button.
    /// </summary>
    private void SetConnectionQualityProperties()
    {
      var connectionQuality = DeviceConnectionAdapter.ConnectionQuality;
      IsBadConnection = connectionQuality == ConnectionQuality.BadConnection;
      IsDisconnectButtonEnabled = connectionQuality != ConnectionQuality.BadConnection;
    }

    private void UpdateGroupNotificationMessage()
    {
      if (DeviceConnectionAdapter == null)
      {
        return;
      }

      if (_systemInstances.SettingsManager.SameIpAddressNotificationEnable)
      {
        GroupNotificationMessage = string.Join(Environment.NewLine, DeviceConnectionAdapter.GroupNotifications.Select(n => n.Description));
        return;
      }

      GroupNotificationMessage = string.Join(Environment.NewLine, DeviceConnectionAdapter.GroupNotifications.Where(n => n.Identifier != "@FAS-DuplicateAddress").Select(n => n.Description));
    }

    /// <summary>
    /// The settings event may arrive on any thread, so the refresh is queued on the UI dispatcher;
    /// the null check covers a callback that runs after Dispose has cleared the adapter.
    /// </summary>
    private void OnSettingChanged(SettingChangedEventArgs e)
    {
      // Explicitly call the update via the UI thread.
      _uiContext.Dispatcher.InvokeAsync(() =>
      {
        if (DeviceConnectionAdapter == null)
        {
          return;
        }

        UpdateGroupNotificationMessage();
      }).Task.ApplyExceptionHandler();
    }

    /// <summary>
    /// Only the passive flag is handled; the route, the passive property and the
    /// connection-disabled binding are re-raised, and the command re-query recalculates
    /// IsConnectionDisabled and the tooltips.
    /// </summary>
    private void ContextViewOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == nameof(IContextView3.IsConnectionDashboardPassiv))
      {
        _uiContext.Dispatcher.InvokeAsync(() =>
        {
          if (DeviceConnectionAdapter == null)
          {
            return;
          }

          OnPropertyChanged(nameof(IsConnectionDashboardPassive));
          OnPropertyChanged(nameof(ConnectionRoute));
          OnPropertyChanged(nameof(IsConnectionDisabled));
          ReevaluateConnectionCanExecute();
        });
      }
    }

    private void ReevaluateConnectionCanExecute()
    {
      ConnectCommand.RaiseCanExecuteChanged();
      DisconnectCommand.RaiseCanExecuteChanged();
    }

    #endregion private methods


    #region IDisposable implementation
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only the managed path does any work; the finalizer passes false, so nothing runs there.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        _systemInstances.SettingsManager.OnSettingChanged -= OnSettingChanged;

        if (DeviceConnectionAdapter != null)
        {
          DeviceConnectionAdapter.PropertyChanged -= OnDeviceConnectionAdapterPropertyChanged;
          // Clearing the adapter makes any handler still queued on the dispatcher return early
          // through its null check.
          DeviceConnectionAdapter = null;
        }

        // Clean up the ChangeRouteViewModel in case the object is disposed.
        ChangeRouteViewModel?.Dispose();

        // Destroy commands.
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

    ~ConnectionDashboard2ViewModel()
    {
      // Reached only when Dispose was not called, since Dispose suppresses finalization; with
      // false it releases nothing.
      Dispose(false);
    }
    #endregion IDisposable implementation

  }
}
