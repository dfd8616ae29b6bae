/*
 * Drives the status badges drawn on a topology component symbol. These are a notification-status
 * control, whose state and tooltip come from the component's connection adapter, and three 20x20
 * images showing CoDeSys module status for the device, its fieldbus master and its fieldbus slave.
 * The constructor subscribes to the adapter (or, when there is none, to two override parameters on
 * the component), to the component, to a settings flag and to the parameter sets of the main
 * engineering component and its connectors, then places the control and images into the symbol
 * XAML. Parameter changes start async lookups of CoDeSys online device hosts, whose
 * ModuleStatusChanged events refresh the icons on the UI dispatcher. Dispose detaches these
 * subscriptions by repeating the same connector lookups, then disposes the icons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Zallevia.CoDeSys.Contract;
using Zallevia.Common.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Suite.Design.AttachedProperties;
using Zallevia.Suite.Design.Extensions;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.Tool.ToolToToolContractAgreements.EtherCat;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Connection;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Utils;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Theme;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.TopologyEditor.Views;
using Image = System.Windows.Controls.Image;
using ParameterSet = Zallevia.ComponentData.ParameterSet;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    /// <summary>
    ///     Common logic for changing the Active and Inactive version of component icons.
    /// </summary>
    public class TopologyIconNotificationStatusViewModel : BindableBase, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Shared by all instances; it logs warnings for missing placeholder transforms and CoDeSys
        /// teardown, and errors from the master and slave updates.
        /// </summary>
        private static readonly Log Logger = new Log(typeof(TopologyIconNotificationStatusViewModel));

        /// <summary>
        /// Captured at construction through FromCurrentThread; its dispatcher is where image
        /// visibility, control visibility and module-status icon refreshes are marshalled.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        private readonly SystemInstances _systemInstances;

        /// <summary>
        /// Created in the constructor and never replaced; its Visibility is set only by
        /// UpdateDeviceStatusUserControlVisibility.
        /// </summary>
        private readonly NotificationStatusControlView _deviceStatusUserControl;

        /// <summary>
        /// Set to null at the end of Dispose, which is why Dispose reaches it only through null
        /// checks.
        /// </summary>
        private SuiteComponent _suiteComponent;

        /// <summary>
        /// Null whenever the component has no adapter; in that state the override parameters drive
        /// the status, and UpdateDeviceNotificationStatus does nothing.
        /// </summary>
        private IConnectionServiceAdapter _connectionServiceAdapter;

        private NotificationStatus _deviceNotificationStatus;

        private string _deviceNotificationStatusMessage;

        /// <summary>
        /// The three icons back the bound ImageSource properties, are replaced only through their
        /// private setters and are disposed in Dispose.
        /// </summary>
        private Icon _codesysSlaveStatusIcon;

        private Icon _codesysMasterStatusIcon;

        private Icon _codesysDeviceStatusIcon;

        /// <summary>
        /// Image elements created by SetStatusIcons and placed either at a placeholder or in the
        /// control's icon stack panel; each is visible only while its matching icon is non-null.
        /// </summary>
        private Image _codesysDeviceStatusImage;

        private Image _codesysMasterStatusImage;

        private Image _codesysSlaveStatusImage;

        /// <summary>
        /// Online hosts resolved from CoDeSys object ids; each gets its own ModuleStatusChanged
        /// handler when it is stored here.
        /// </summary>
        private ICdsOnlineDeviceHost2 _onlineDeviceHostDevice;

        private ICdsOnlineDeviceHost2 _onlineDeviceHostMaster;

        private ICdsOnlineDeviceHost2 _onlineDeviceHostSlave;

        /// <summary>
        /// Null when no CoDeSys manager exists or its online manager is not of this interface; then
        /// no host is ever looked up and all three images stay collapsed.
        /// </summary>
        private readonly ICdsOnlineManager2 _onlineManager;

        // For override of Device Status in NotificationView
        private ParameterWrapper<int> _overrideNotificationStatusParameterWrapper;

        // For override of Device Status in NotificationView
        private ParameterWrapper<string> _overrideNotificationStatusMessageParameterWrapper;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the badges for one component inside resolvedXaml. The adapter-or-override choice
        /// made here is redone by ComponentOnPropertyChanged whenever the component's adapter
        /// property changes.
        /// </summary>
        public TopologyIconNotificationStatusViewModel(SystemInstances systemInstances,
            SuiteComponent suiteComponent,
            FrameworkElement resolvedXaml)
        {
            _systemInstances = systemInstances;
            _suiteComponent = suiteComponent;
            _deviceStatusUserControl = new NotificationStatusControlView();
            if (_suiteComponent.ConnectionServiceAdapter != null)
            {
                _connectionServiceAdapter = _suiteComponent.ConnectionServiceAdapter;
                _connectionServiceAdapter.PropertyChanged += ConnectionServiceAdapterOnPropertyChanged;
            }
            else
            {
                // For override of Device Status in NotificationView
                InitOverrideNotification();
            }

            _suiteComponent.PropertyChanged += ComponentOnPropertyChanged;
            _systemInstances.SettingsManager.OnSettingChanged += SettingsManagerOnSettingChanged;
            // Either null-conditional step or the as cast can yield null; every async update
            // checks _onlineManager before querying.
            _onlineManager = _systemInstances.CodesysManager?.GetCoDeSys()?.OnlineManager as ICdsOnlineManager2;
            // Subscribes to the relevant parameter sets and starts the first host lookups without
            // awaiting them; their exceptions go to ApplyExceptionHandler.
            InitCodesysDeviceObjIds();
            SetStatusIcons(resolvedXaml);

            // update will set _deviceStatusUserControl.Visibility
            UpdateDeviceNotificationStatus();
        }

        #endregion

        #region Public Properties

        public NotificationStatusControlView NotificationStatusControlView => _deviceStatusUserControl;

        /// <summary>
        /// Bound to the control's NotificationStatus in SetStatusUserControl; written by
        /// UpdateDeviceNotificationStatus in adapter mode and by SetOverrideNotificationStatus in
        /// override mode.
        /// </summary>
        public NotificationStatus DeviceNotificationStatus
        {
            get => _deviceNotificationStatus;
            set => SetProperty(ref _deviceNotificationStatus, value);
        }

        /// <summary>
        /// Bound to the control's tooltip; the disconnected and override paths reset it to an empty
        /// string.
        /// </summary>
        public string DeviceNotificationStatusMessage
        {
            get => _deviceNotificationStatusMessage;
            set => SetProperty(ref _deviceNotificationStatusMessage, value);
        }

        /// <summary>
        /// Converts the icon on every read, so each change notification raised by the icon setters
        /// hands the binding a freshly converted source; a null icon yields a null source.
        /// </summary>
        public System.Windows.Media.ImageSource CodesysDeviceStatusImage => _codesysDeviceStatusIcon?.ToImageSource();

        public System.Windows.Media.ImageSource CodesysMasterStatusImage => _codesysMasterStatusIcon?.ToImageSource();

        public System.Windows.Media.ImageSource CodesysSlaveStatusImage => _codesysSlaveStatusIcon?.ToImageSource();

        #endregion

        #region Public Methods

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Runs the same cleanup whatever the value of disposing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            _systemInstances.SettingsManager.OnSettingChanged -= SettingsManagerOnSettingChanged;
            if (_suiteComponent != null)
            {
                _suiteComponent.PropertyChanged -= ComponentOnPropertyChanged;
            }

            if (_connectionServiceAdapter != null)
            {
                _connectionServiceAdapter.PropertyChanged -= ConnectionServiceAdapterOnPropertyChanged;
            }

            // The connector searches below repeat those in InitCodesysDeviceObjIds, so handlers
            // are removed from the same parameter sets they were added to; here every step is
            // null-conditional because there may be no main component or connector list.
            var mainComponent = _suiteComponent?.MainEngineeringComponent;
            var mainCpmponentParameterSet = mainComponent?.ParameterSet;
            if (mainCpmponentParameterSet != null)
            {
                mainCpmponentParameterSet.ParametersChanged -= MainEngineeringComponentOnParameterSetChanged;
            }

            // Check for FAS master connector or fallback master connectors
            var fasMasterConnector = mainComponent?.Connectors?.FirstOrDefault(c =>
                    c.Role == ConnectorRole.Master &&
                    c.ConnectionType == ConnectorFactory.EtherCatConnectionGuid)
                ?.ParameterSet;
            if (fasMasterConnector != null)
            {
                fasMasterConnector.ParametersChanged -= OnMasterConnectorParameterSetChanged;
            }

            // Same EtherCAT, then Ethernet, then Profinet order as the subscription, so the same
            // slave connector is found as long as the connector list is unchanged.
            var fasSlaveConnector = mainComponent?.Connectors?.FirstOrDefault(c =>
                c.Role == ConnectorRole.Slave && c.ConnectionType == ConnectorFactory.EtherCatConnectionGuid);
            fasSlaveConnector ??= mainComponent?.Connectors?.FirstOrDefault(c =>
                c.Role == ConnectorRole.Slave && c.ConnectionType == ConnectorFactory.EthernetConnectionGuid);
            fasSlaveConnector ??= mainComponent?.Connectors?.FirstOrDefault(c =>
                c.Role == ConnectorRole.Slave && c.ConnectionType == ConnectorFactory.ProfinetConnectionGuid);
            var slaveParameterSet = fasSlaveConnector?.ParameterSet;
            if (slaveParameterSet != null)
            {
                slaveParameterSet.ParametersChanged -= OnSlaveConnectorParameterSetChanged;
            }

            // Detaching from CoDeSys hosts can throw when the backend is gone; the exception is
            // logged as a warning and teardown continues with the icons and the override watch.
            try
            {
                if (_onlineDeviceHostMaster != null)
                {
                    _onlineDeviceHostMaster.ModuleStatusChanged.RemoveHandler(OnMasterModuleStatusChanged);
                }

                if (_onlineDeviceHostDevice != null)
                {
                    _onlineDeviceHostDevice.ModuleStatusChanged.RemoveHandler(OnDeviceStatusChanged);
                }

                if (_onlineDeviceHostSlave != null)
                {
                    _onlineDeviceHostSlave.ModuleStatusChanged.RemoveHandler(OnSlaveModuleStatusChanged);
                }
            }
            catch(Exception ex)
            {
                Logger.Warn("CoDeSys ModuleStatusChanged handler removal failed – backend service not available.", ex);
            }

            try
            {
                _codesysSlaveStatusIcon?.Dispose();
                _codesysMasterStatusIcon?.Dispose();
                _codesysDeviceStatusIcon?.Dispose();
            }
            catch (Exception ex)
            {
                Logger.Warn("CoDeSys status icon disposal failed – backend service not available.", ex);
            }

            // Removes the override wrapper subscriptions, which exist only if override mode was
            // set up at some point.
            RemoveOverrideNotificationWatch();
            // Cleared last because the steps above still read it.
            _suiteComponent = null;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Write-only; the reference check skips the visibility update and change notification when
        /// the same instance is assigned again.
        /// </summary>
        private Icon CodesysDeviceStatusIcon
        {
            set
            {
                if (ReferenceEquals(_codesysDeviceStatusIcon, value))
                {
                    return;
                }

                _codesysDeviceStatusIcon = value;
                // Visibility may be applied later on the UI thread, while the change notification
                // below is raised on the current thread.
                SetImageVisibility(_codesysDeviceStatusImage, _codesysDeviceStatusIcon != null);
                OnPropertyChanged(nameof(CodesysDeviceStatusImage));
            }
        }

        /// <summary>
        /// Same pattern as CodesysDeviceStatusIcon, for the master image and
        /// CodesysMasterStatusImage.
        /// </summary>
        private Icon CodesysMasterStatusIcon
        {
            set
            {
                if (ReferenceEquals(_codesysMasterStatusIcon, value))
                {
                    return;
                }

                _codesysMasterStatusIcon = value;
                SetImageVisibility(_codesysMasterStatusImage, _codesysMasterStatusIcon != null);
                OnPropertyChanged(nameof(CodesysMasterStatusImage));
            }
        }

        /// <summary>
        /// Same pattern as CodesysDeviceStatusIcon, for the slave image and
        /// CodesysSlaveStatusImage.
        /// </summary>
        private Icon CodesysSlaveStatusIcon
        {
            set
            {
                if (ReferenceEquals(_codesysSlaveStatusIcon, value))
                {
                    return;
                }

                _codesysSlaveStatusIcon = value;
                SetImageVisibility(_codesysSlaveStatusImage, _codesysSlaveStatusIcon != null);
                OnPropertyChanged(nameof(CodesysSlaveStatusImage));
            }
        }

        /// <summary>
        /// Subscribes to up to three parameter sets and starts an initial update for each: the main
        /// component's own set for the device icon, the EtherCAT master connector's set, and the
        /// set of the first slave connector found. Expects Connectors to be non-null whenever a
        /// main component exists; with no main component nothing is subscribed.
        /// </summary>
        private void InitCodesysDeviceObjIds()
        {
            var mainComponent = _suiteComponent.MainEngineeringComponent;
            if (mainComponent is null)
            {
                return;
            }

            var mainCpmponentParameterSet = mainComponent.ParameterSet;
            if (mainCpmponentParameterSet != null)
            {
                mainCpmponentParameterSet.ParametersChanged += MainEngineeringComponentOnParameterSetChanged;
                // The device icon is driven by an object id read from the main component's own
                // parameter set; the call is not awaited.
                UpdateDeviceConnectionStateAsync(mainCpmponentParameterSet).ApplyExceptionHandler();
            }

            // Try to get master connector
            var masterConnector = mainComponent.Connectors.FirstOrDefault(c =>
                    c.Role == ConnectorRole.Master &&
                    c.ConnectionType == ConnectorFactory.EtherCatConnectionGuid)?.ParameterSet;

            // Only an EtherCAT master connector is considered; without one the master image stays
            // collapsed.
            if (masterConnector != null)
            {
                masterConnector.ParametersChanged += OnMasterConnectorParameterSetChanged;
                UpdateMasterDeviceConnectionStateAsync(masterConnector).ApplyExceptionHandler();
            }

            // Try to get slave connector
            
            var slaveConnector = mainComponent
                                     .Connectors.FirstOrDefault(c =>
                c.Role == ConnectorRole.Slave && c.ConnectionType == ConnectorFactory.EtherCatConnectionGuid) ?? 
                mainComponent
                                     .Connectors.FirstOrDefault(c =>
                c.Role == ConnectorRole.Slave && c.ConnectionType == ConnectorFactory.EthernetConnectionGuid) ??
                mainComponent
                                     .Connectors.FirstOrDefault(c =>
                c.Role == ConnectorRole.Slave && c.ConnectionType == ConnectorFactory.ProfinetConnectionGuid);


            // The slave search tries EtherCAT, then Ethernet, then Profinet, taking the first
            // connector of the first type that matches; if none has a parameter set, the method
            // ends after the device and master wiring.
            var slaveConnectorParameterSet = slaveConnector?.ParameterSet;
            if (slaveConnectorParameterSet == null)
            {
                return;
            }

            slaveConnectorParameterSet.ParametersChanged += OnSlaveConnectorParameterSetChanged;
            UpdateSlaveDeviceConnectionStateAsync(slaveConnectorParameterSet).ApplyExceptionHandler();
        }

        /// <summary>
        /// Sets up the status control first so its named stack panel can be found, then creates the
        /// three images; any image without its own placeholder is appended to that panel in device,
        /// master, slave order.
        /// </summary>
        private void SetStatusIcons(FrameworkElement element)
        {
            var placeHolder = FindStatusIconPlaceholder(element);
            SetStatusUserControl(placeHolder, element);

            // FindName searches the control's own name scope; a null result means images without a
            // placeholder are created but not added to any tree.
            var iconStackPanel =
                _deviceStatusUserControl.FindName("statusIconStackPanel") as StackPanel;

            var codesysDeviceStatusIconPlaceHolder = FindCodesysDeviceStatusIconPlaceholder(element);
            _codesysDeviceStatusImage =
                SetCodesysDeviceStatusImage(codesysDeviceStatusIconPlaceHolder, iconStackPanel);

            var codesysFieldBusMasterStatusIconPlaceHolder =
                FindCodesysFieldBusMasterStatusIconPlaceholder(element);
            _codesysMasterStatusImage =
                SetCodesysMasterStatusImage(codesysFieldBusMasterStatusIconPlaceHolder, iconStackPanel);

            var codesysFieldBusSlaveStatusIconPlaceHolder =
                FindCodesysFieldBusSlaveStatusIconPlaceholder(element);
            _codesysSlaveStatusImage =
                SetCodesysSlaveStatusImage(codesysFieldBusSlaveStatusIconPlaceHolder, iconStackPanel);
        }

        /// <summary>
        /// The bindings use Source = this, so they work regardless of the control's DataContext.
        /// </summary>
        private void SetStatusUserControl(FrameworkElement placeholder, FrameworkElement element)
        {
            var binding = new Binding(nameof(DeviceNotificationStatus))
            {
                Source = this
            };
            var statusMessageBinding = new Binding(nameof(DeviceNotificationStatusMessage))
            {
                Source = this
            };
            _deviceStatusUserControl.SetBinding(NotificationStatusControlView.NotificationStatusProperty,
                binding);
            _deviceStatusUserControl.SetBinding(FrameworkElement.ToolTipProperty, statusMessageBinding);
            _deviceStatusUserControl.SetValue(AutomationProperties.AutomationIdProperty,
                HomeAutomationIds.ComponentMarkupDeviceStatusUserControlId);

            // A placeholder in the symbol XAML is replaced by an empty element wherever it sits,
            // and its translate offsets are carried over to the badge. The control itself is not
            // added to the tree here.
            if (placeholder != null)
            {
                // The translate offsets are read after the placeholder has left the tree; attached
                // property values stay on the element itself.
                placeholder.ReplaceWithInVisualTree(new FrameworkElement());
                // double precision because of WPF bindings
                _deviceStatusUserControl.RenderTransform = new TranslateTransform(Zallevia.Suite.Design.AttachedProperties.SuiteProps.GetTranslateTransformX(placeholder),
                    Zallevia.Suite.Design.AttachedProperties.SuiteProps.GetTranslateTransformY(placeholder));
            }
            else
            {
                // Add default margin between Ethernet/Industrial Ethernet stack panel and NotificationStatusControlView
                _deviceStatusUserControl.Margin = new Thickness(2);
            }
        }

        /// <summary>
        /// Off the UI thread the call reposts itself through the dispatcher and returns at once, so
        /// the change lands asynchronously; image must be non-null by the time the dispatched call
        /// runs.
        /// </summary>
        private void SetImageVisibility(UIElement image, bool visibility)
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                // This method must be executed on UI-Thread to get NotifyPropertyChanged to work
                _ = _uiContext.Dispatcher.InvokeAsync(() =>
                {
                    SetImageVisibility(image, visibility);
                    return true;
                });

                return;
            }

            image.Visibility = visibility ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Only acts in adapter mode. It picks the most important group and device notifications,
        /// then the more important of the two, and derives status and tooltip from the connection
        /// state. Example: connected, with a device Warning and no group notification, gives
        /// Warning and the connected-with-warnings text. Disconnected, with only a device Error,
        /// gives Undefined and an empty message, because the disconnected branch bases status on
        /// group notifications only.
        /// </summary>
        private void UpdateDeviceNotificationStatus()
        {
            if (_connectionServiceAdapter == null)
            {
                return;
            }

            var notificationGroup = GetMostImportantNotification(_connectionServiceAdapter.GroupNotifications);
            var notificationDevice =
                GetMostImportantNotification(_connectionServiceAdapter.ActiveNotifications);
            var mostImportantNotification = GetMoreImportantNotification(notificationDevice, notificationGroup);

            // Visibility is refreshed on each update because it depends on the current top group
            // notification.
            UpdateDeviceStatusUserControlVisibility();

            if (_connectionServiceAdapter.State2 == ConnectionState2.Connected)
            {
                if (mostImportantNotification.HasValue)
                {
                    DeviceNotificationStatus =
                        ConvertNotificationTypeToStatus(mostImportantNotification.Value.NotificationType);
                    // A group notification shows its own description; a device notification shows
                    // a fixed connected text chosen by its type.
                    if (GroupNotificationIdentifier.IsGroupNotification(mostImportantNotification.Value))
                    {
                        DeviceNotificationStatusMessage = mostImportantNotification.Value.Description;
                    }
                    else if (mostImportantNotification.Value.NotificationType == NotificationType.Error)
                    {
                        DeviceNotificationStatusMessage = Resources.Suite_OnlineStatusConnectedWithFailures;
                    }
                    else if (mostImportantNotification.Value.NotificationType == NotificationType.Warning)
                    {
                        DeviceNotificationStatusMessage = Resources.Suite_OnlineStatusConnectedWithWarnings;
                    }
                    else
                    {
                        DeviceNotificationStatusMessage = Resources.Suite_OnlineStatusConnected;
                    }
                }
                else
                {
                    DeviceNotificationStatus = NotificationStatus.Info;
                    DeviceNotificationStatusMessage = Resources.Suite_OnlineStatusConnected;
                }
            }
            else
            {
                // When a group notification exists, mostImportantNotification also has a value, so
                // the message is always set here; it is a device notification's description if
                // that one wins the comparison.
                if (notificationGroup.HasValue)
                {
                    DeviceNotificationStatus =
                        ConvertNotificationTypeToStatus(notificationGroup.Value.NotificationType);
                    if (mostImportantNotification.HasValue)
                    {
                        DeviceNotificationStatusMessage = mostImportantNotification.Value.Description;
                    }
                }
                else
                {
                    DeviceNotificationStatus = NotificationStatus.Undefined;
                    DeviceNotificationStatusMessage = string.Empty;
                }
            }
        }

        /// <summary>
        /// Shows the control except when duplicate-address notifications are switched off in
        /// settings and the top group notification carries that identifier. Hidden, not Collapsed,
        /// keeps the control's layout space.
        /// </summary>
        private void UpdateDeviceStatusUserControlVisibility()
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                // Reposts itself to the UI thread and returns, as SetImageVisibility does.
                _ = _uiContext.Dispatcher
                    .InvokeAsync<Task>(() =>
                    {
                        UpdateDeviceStatusUserControlVisibility();
                        return Task.CompletedTask;
                    });
                return;
            }

            if (_deviceStatusUserControl == null)
            {
                return;
            }

            if (_connectionServiceAdapter == null)
            {
                return;
            }

            var notificationGroup = GetMostImportantNotification(_connectionServiceAdapter.GroupNotifications);

            if (!_systemInstances.SettingsManager.SameIpAddressNotificationEnable)
            {
                // Only the top-ranked group notification is checked, so a duplicate-address
                // notification ranked below another group notification keeps the control visible.
                if (notificationGroup?.Identifier == "@FAS-DuplicateAddress")
                {
                    _deviceStatusUserControl.Visibility = Visibility.Hidden;
                    return;
                }
            }

            _deviceStatusUserControl.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Enumerates the input once into a list. OrderBy is stable, so among notifications of the
        /// same rank the first in input order wins. Example: Info A, Warning B, Warning C gives B;
        /// an empty sequence gives null; any type other than Error or Warning ranks last.
        /// </summary>
        private static DeviceNotification? GetMostImportantNotification(IEnumerable<DeviceNotification> notifications)
        {
            var notificationList = notifications.ToList();
            if (!notificationList.Any())
            {
                return null;
            }

            // Determine the most criticial notification to display in the status icon and its message text.
            return notificationList.OrderBy(n => n.NotificationType switch
            {
                NotificationType.Error => 1,
                NotificationType.Warning => 2,
                _ => 3
            }).First();
        }

        /// <summary>
        /// Compares the raw NotificationType values: the lower one wins and a tie returns the
        /// device notification. If one side is missing the other is returned, and if both are
        /// missing the result is null.
        /// </summary>
        private static DeviceNotification? GetMoreImportantNotification(DeviceNotification? deviceNotification,
            DeviceNotification? groupNotification)
        {
            if (!deviceNotification.HasValue)
            {
                return groupNotification;
            }

            if (!groupNotification.HasValue)
            {
                return deviceNotification;
            }

            return deviceNotification.Value.NotificationType <= groupNotification.Value.NotificationType
                ? deviceNotification
                : groupNotification;
        }

        /// <summary>
        /// Types other than Error, Warning and Info map to Undefined.
        /// </summary>
        private static NotificationStatus ConvertNotificationTypeToStatus(NotificationType notificationType)
        {
            var notificationStatus = NotificationStatus.Undefined;
            if (notificationType == NotificationType.Error)
            {
                notificationStatus = NotificationStatus.Error;
            }
            else if (notificationType == NotificationType.Warning)
            {
                notificationStatus = NotificationStatus.Warning;
            }
            else if (notificationType == NotificationType.Info)
            {
                notificationStatus = NotificationStatus.Info;
            }

            return notificationStatus;
        }

        /// <summary>
        /// Reads the object id from the given set under the EtherCAT master device object id
        /// parameter, resolves the online host on the CoDeSys task runner, attaches the status
        /// handler and loads the current icon.
        /// </summary>
        private async Task UpdateDeviceConnectionStateAsync(IParameterSet parameterSet)
        {
            var deviceObjectId =
                parameterSet.GetValue<Guid>(
                    EtherCatMasterOutConnectorParameters.CodesysEtherCatMasterDeviceObjectIdParameter);

            // The handler is detached from the previous host before a lookup, and after it from a
            // host that an overlapping call stored meanwhile, so a changed object id or a repeated
            // change never leaves two hosts or two handlers feeding this icon. If the new id is
            // empty, the old host stays in the field but no longer raises updates here, and the
            // current icon is kept.
            if (_onlineDeviceHostDevice != null)
            {
                _onlineDeviceHostDevice.ModuleStatusChanged.RemoveHandler(OnDeviceStatusChanged);
            }

            // An empty id or a missing online manager skips the lookup. A lookup that yields no
            // host, or a host of another interface, leaves the field null and the icon unchanged.
            if (deviceObjectId != Guid.Empty && _onlineManager != null)
            {
                var onlineDeviceHostDevice =
                    await _systemInstances.CodesysManager.TaskRunner.Run<ICdsOnlineDeviceHost2>(() =>
                        _onlineManager.GetDeviceConnectionStatus(deviceObjectId) as ICdsOnlineDeviceHost2);

                if (_onlineDeviceHostDevice != null)
                {
                    _onlineDeviceHostDevice.ModuleStatusChanged.RemoveHandler(OnDeviceStatusChanged);
                }

                _onlineDeviceHostDevice = onlineDeviceHostDevice;

                if (_onlineDeviceHostDevice == null)
                {
                    return;
                }

                _onlineDeviceHostDevice.ModuleStatusChanged.AddHandler(OnDeviceStatusChanged);
                // The icon is read through the task runner and assigned through the setter, which
                // handles the UI-thread hop for visibility.
                CodesysDeviceStatusIcon = await _systemInstances.CodesysManager.TaskRunner.Run(() =>
                    _onlineDeviceHostDevice.GetModuleStatusIcon<Icon>());
            }
        }

        /// <summary>
        /// Same steps as UpdateDeviceConnectionStateAsync, applied to the master connector's
        /// parameter set, the master host field and OnMasterModuleStatusChanged; the detach before
        /// and after the await serves the same purpose.
        /// </summary>
        private async Task UpdateMasterDeviceConnectionStateAsync(IParameterSet parameterSet)
        {
            var deviceObjectId =
                parameterSet.GetValue<Guid>(
                    EtherCatMasterOutConnectorParameters.CodesysEtherCatMasterDeviceObjectIdParameter);

            if (_onlineDeviceHostMaster != null)
            {
                _onlineDeviceHostMaster.ModuleStatusChanged.RemoveHandler(OnMasterModuleStatusChanged);
            }

            if (deviceObjectId != Guid.Empty && _onlineManager != null)
            {
                var onlineDeviceHostMaster =
                    await _systemInstances.CodesysManager.TaskRunner.Run<ICdsOnlineDeviceHost2>(() =>
                        _onlineManager.GetDeviceConnectionStatus(deviceObjectId) as ICdsOnlineDeviceHost2);

                if (_onlineDeviceHostMaster != null)
                {
                    _onlineDeviceHostMaster.ModuleStatusChanged.RemoveHandler(OnMasterModuleStatusChanged);
                }

                _onlineDeviceHostMaster = onlineDeviceHostMaster;

                if (_onlineDeviceHostMaster == null)
                {
                    return;
                }

                _onlineDeviceHostMaster.ModuleStatusChanged.AddHandler(OnMasterModuleStatusChanged);
                CodesysMasterStatusIcon = await _systemInstances.CodesysManager.TaskRunner.Run(() =>
                    _onlineDeviceHostMaster.GetModuleStatusIcon<Icon>());
            }
        }

        /// <summary>
        /// Same steps again for the slave connector, but the id comes from the EtherCAT slave
        /// device object id parameter, whichever connector type was found.
        /// </summary>
        private async Task UpdateSlaveDeviceConnectionStateAsync(IParameterSet parameterSet)
        {
            var deviceObjectId =
                parameterSet.GetValue<Guid>(
                    EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveDeviceObjectIdParameter);

            if (_onlineDeviceHostSlave != null)
            {
                _onlineDeviceHostSlave.ModuleStatusChanged.RemoveHandler(OnSlaveModuleStatusChanged);
            }

            if (deviceObjectId != Guid.Empty && _onlineManager != null)
            {
                var onlineDeviceHostSlave =
                    await _systemInstances.CodesysManager.TaskRunner.Run<ICdsOnlineDeviceHost2>(() =>
                        _onlineManager.GetDeviceConnectionStatus(deviceObjectId) as ICdsOnlineDeviceHost2);

                if (_onlineDeviceHostSlave != null)
                {
                    _onlineDeviceHostSlave.ModuleStatusChanged.RemoveHandler(OnSlaveModuleStatusChanged);
                }

                _onlineDeviceHostSlave = onlineDeviceHostSlave;

                if (_onlineDeviceHostSlave == null)
                {
                    return;
                }

                _onlineDeviceHostSlave.ModuleStatusChanged.AddHandler(OnSlaveModuleStatusChanged);
                CodesysSlaveStatusIcon = await _systemInstances.CodesysManager.TaskRunner.Run(() =>
                    _onlineDeviceHostSlave.GetModuleStatusIcon<Icon>());
            }
        }

        /// <summary>
        /// Looks for a descendant flagged by the attached property; a null result sends the device
        /// image to the stack panel instead.
        /// </summary>
        private static FrameworkElement FindCodesysDeviceStatusIconPlaceholder(FrameworkElement element)
        {
            return element.FindChild<FrameworkElement>(x => Zallevia.Suite.Design.AttachedProperties.SuiteProps.GetIsCodesysDeviceStatusIconPlaceHolder(x));
        }

        private static FrameworkElement FindCodesysFieldBusMasterStatusIconPlaceholder(FrameworkElement element)
        {
            return element.FindChild<FrameworkElement>(x => Zallevia.Suite.Design.AttachedProperties.SuiteProps.GetIsCodesysFieldbusMasterStatusIconPlaceHolder(x));
        }

        private static FrameworkElement FindCodesysFieldBusSlaveStatusIconPlaceholder(FrameworkElement element)
        {
            return element.FindChild<FrameworkElement>(x => Zallevia.Suite.Design.AttachedProperties.SuiteProps.GetIsCodesysFieldbusSlaveStatusIconPlaceHolder(x));
        }

        /// <summary>
        /// Creates a collapsed, non-hit-testable 20x20 image bound to CodesysDeviceStatusImage; it
        /// becomes visible only once the device icon setter assigns a non-null icon.
        /// </summary>
        private Image SetCodesysDeviceStatusImage(FrameworkElement placeholder, Panel iconStackPanel)
        {
            var codesysDeviceStatusImage = new Image
            {
                Width = 20,
                Height = 20,
                IsHitTestVisible = false,
                Visibility = Visibility.Collapsed
            };

            var binding = new Binding(nameof(CodesysDeviceStatusImage))
            {
                Source = this
            };
            codesysDeviceStatusImage.SetBinding(Image.SourceProperty, binding);
            codesysDeviceStatusImage.SetValue(AutomationProperties.AutomationIdProperty,
                HomeAutomationIds.ComponentMarkupCodesysDeviceStatusImageId);

            if (placeholder != null)
            {
                ReplacePlaceHolder(placeholder, codesysDeviceStatusImage);
            }
            else
            {
                iconStackPanel?.Children.Add(codesysDeviceStatusImage);
            }

            return codesysDeviceStatusImage;
        }

        /// <summary>
        /// Master counterpart of SetCodesysDeviceStatusImage, bound to CodesysMasterStatusImage.
        /// </summary>
        private Image SetCodesysMasterStatusImage(FrameworkElement placeholder, Panel iconStackPanel)
        {
            var codesysMasterStatusImage = new Image
            {
                Width = 20,
                Height = 20,
                IsHitTestVisible = false,
                Visibility = Visibility.Collapsed
            };

            var binding = new Binding(nameof(CodesysMasterStatusImage))
            {
                Source = this
            };

            codesysMasterStatusImage.SetBinding(Image.SourceProperty, binding);
            codesysMasterStatusImage.SetValue(AutomationProperties.AutomationIdProperty,
                HomeAutomationIds.ComponentMarkupCodesysMasterStatusImageId);

            if (placeholder != null)
            {
                ReplacePlaceHolder(placeholder, codesysMasterStatusImage);
            }
            else
            {
                iconStackPanel?.Children.Add(codesysMasterStatusImage);
            }

            return codesysMasterStatusImage;
        }

        /// <summary>
        /// Slave counterpart of SetCodesysDeviceStatusImage, bound to CodesysSlaveStatusImage.
        /// </summary>
        private Image SetCodesysSlaveStatusImage(FrameworkElement placeholder, Panel iconStackPanel)
        {
            var codesysSlaveStatusImage = new Image
            {
                Width = 20,
                Height = 20,
                IsHitTestVisible = false,
                Visibility = Visibility.Collapsed
            };

            var binding = new Binding(nameof(CodesysSlaveStatusImage))
            {
                Source = this
            };

            codesysSlaveStatusImage.SetBinding(Image.SourceProperty, binding);

            codesysSlaveStatusImage.SetValue(AutomationProperties.AutomationIdProperty,
                HomeAutomationIds.ComponentMarkupCodesysSlaveStatusImageId);

            if (placeholder != null)
            {
                ReplacePlaceHolder(placeholder, codesysSlaveStatusImage);
            }
            else
            {
                iconStackPanel?.Children.Add(codesysSlaveStatusImage);
            }

            return codesysSlaveStatusImage;
        }

        #region For override of Device Status in NotificationView
        /// <summary>
        /// For override of Device Status in NotificationView
        /// </summary>
        private void InitOverrideNotification()
        {
            // Both wrappers watch parameters on the component itself and share one handler, so a
            // change to either re-evaluates status and message together.
            _overrideNotificationStatusParameterWrapper =
                new ParameterWrapper<int>(_suiteComponent.ParameterSet,
                    ParameterName.OverrideNotificationStatus);
            _overrideNotificationStatusParameterWrapper.PropertyChanged +=
                OverrideNotificationStatusParameterWrapperOnPropertyChanged;

            _overrideNotificationStatusMessageParameterWrapper =
                new ParameterWrapper<string>(_suiteComponent.ParameterSet,
                    ParameterName.OverrideNotificationStatusMessage);
            _overrideNotificationStatusMessageParameterWrapper.PropertyChanged +=
                OverrideNotificationStatusParameterWrapperOnPropertyChanged;

            // A pair of override parameters already present is removed at start; one without the
            // other is left in place.
            RemoveOverrideNotificationParameters();
        }

        /// <summary>
        /// For override of Device Status in NotificationView
        /// </summary>
        private void SetOverrideNotificationStatus()
        {
            // Values 0 to 3 are cast straight to NotificationStatus. A value of 0 also clears the
            // message, while 1 to 3 keep the previous message when no message parameter exists.
            // Example: a value of 2 with message parameter "X" gives status 2 and tooltip "X". Any
            // other value throws InvalidDataException out of the PropertyChanged handler that
            // called this.
            if (_overrideNotificationStatusParameterWrapper.ParameterExists)
            {
                if (_overrideNotificationStatusParameterWrapper.ParameterValue == 0 ||
                    _overrideNotificationStatusParameterWrapper.ParameterValue == 1 ||
                    _overrideNotificationStatusParameterWrapper.ParameterValue == 2 ||
                    _overrideNotificationStatusParameterWrapper.ParameterValue == 3)
                {
                    if (_overrideNotificationStatusParameterWrapper.ParameterValue == 0)
                    {
                        DeviceNotificationStatus =
                            (NotificationStatus)_overrideNotificationStatusParameterWrapper.ParameterValue;
                        DeviceNotificationStatusMessage = string.Empty;
                    }
                    else
                    {
                        DeviceNotificationStatus =
                            (NotificationStatus)_overrideNotificationStatusParameterWrapper.ParameterValue;
                        if (_overrideNotificationStatusMessageParameterWrapper.ParameterExists)
                        {
                            DeviceNotificationStatusMessage =
                                _overrideNotificationStatusMessageParameterWrapper.ParameterValue;
                        }
                    }
                }
                else
                {
                    throw new InvalidDataException("Parameter OverrideNotificationStatus has invalid Value.");
                }
            }
            else
            {
                // With no status parameter the badge falls back to Undefined and an empty message.
                DeviceNotificationStatus = NotificationStatus.Undefined;
                DeviceNotificationStatusMessage = string.Empty;
            }
        }

        /// <summary>
        /// For override of Device Status in NotificationView
        /// </summary>
        private void RemoveOverrideNotificationParameters()
        {
            // Both parameters must exist; both names are then removed in a single call.
            if (_overrideNotificationStatusParameterWrapper.ParameterExists &&
                _overrideNotificationStatusMessageParameterWrapper.ParameterExists)
            {
                _suiteComponent.ParameterSet.RemoveParameters(new string[]
                    { ParameterName.OverrideNotificationStatus, ParameterName.OverrideNotificationStatusMessage });
            }
        }

        /// <summary>
        /// For override of Device Status in NotificationView
        /// </summary>
        private void RemoveOverrideNotificationWatch()
        {
            // The null checks make this a no-op before InitOverrideNotification has ever run; each
            // wrapper is unsubscribed before it is disposed.
            if (_overrideNotificationStatusParameterWrapper is not null)
            {
                _overrideNotificationStatusParameterWrapper.PropertyChanged -=
                    OverrideNotificationStatusParameterWrapperOnPropertyChanged;
                _overrideNotificationStatusParameterWrapper.Dispose();
            }

            if (_overrideNotificationStatusMessageParameterWrapper is not null)
            {
                _overrideNotificationStatusMessageParameterWrapper.PropertyChanged -=
                    OverrideNotificationStatusParameterWrapperOnPropertyChanged;
                _overrideNotificationStatusMessageParameterWrapper.Dispose();
            }
        }
        #endregion

        private static FrameworkElement FindStatusIconPlaceholder(FrameworkElement element)
        {
            return element.FindChild<FrameworkElement>(x => Zallevia.Suite.Design.AttachedProperties.SuiteProps.GetIsStatusIconPlaceHolder(x));
        }

        /// <summary>
        /// Swaps the placeholder for the new element, then copies the placeholder's translate
        /// offsets. If reading them throws, the element stays in place without a transform and a
        /// warning names the placeholder.
        /// </summary>
        private static void ReplacePlaceHolder(FrameworkElement placeholder, FrameworkElement newElement)
        {
            placeholder.ReplaceWithInVisualTree(newElement);

            try
            {
                // double precision because of WPF bindings
                var translateTransform = new TranslateTransform(
                    Zallevia.Suite.Design.AttachedProperties.SuiteProps.GetTranslateTransformX(placeholder),
                    Zallevia.Suite.Design.AttachedProperties.SuiteProps.GetTranslateTransformY(placeholder));
                newElement.RenderTransform = translateTransform;
            }
            catch (Exception)
            {
                Logger.Warn($@"SuiteProps.TranslateTransform missing for {placeholder.Name}");
            }
        }

        #endregion

        #region Eventhandler

        /// <summary>
        /// Switches between adapter mode and override mode when the component's adapter changes. A
        /// previous adapter loses its handler, or, when there was none, the override watch is torn
        /// down; then the new adapter is subscribed or a fresh override watch is created.
        /// </summary>
        private void ComponentOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SuiteComponent.ConnectionServiceAdapter))
            {
                if (_connectionServiceAdapter != null)
                {
                    _connectionServiceAdapter.PropertyChanged -= ConnectionServiceAdapterOnPropertyChanged;
                }
                else
                {
                    RemoveOverrideNotificationWatch();
                }

                _connectionServiceAdapter = _suiteComponent.ConnectionServiceAdapter;
                if (_connectionServiceAdapter != null)
                {
                    _connectionServiceAdapter.PropertyChanged += ConnectionServiceAdapterOnPropertyChanged;
                }
                else
                {
                    InitOverrideNotification();
                }

                // Recomputes from the new adapter; in override mode this returns at once.
                UpdateDeviceNotificationStatus();
            }
        }

        /// <summary>
        /// Any change in the main parameter set, whatever names e lists, triggers a full re-lookup;
        /// sender must be the concrete ParameterSet for the cast.
        /// </summary>
        private void MainEngineeringComponentOnParameterSetChanged(object sender, string[] e)
        {
            UpdateDeviceConnectionStateAsync((ParameterSet)sender).ApplyExceptionHandler();
        }

        /// <summary>
        /// The master and slave updates report failures to the log through the callback passed to
        /// ApplyExceptionHandler.
        /// </summary>
        private void OnMasterConnectorParameterSetChanged(object sender, string[] e)
        {
            UpdateMasterDeviceConnectionStateAsync((ParameterSet)sender).ApplyExceptionHandler(ex => Logger.Error("Master connection state update failed", ex));
        }

        private void OnSlaveConnectorParameterSetChanged(object sender, string[] e)
        {
            UpdateSlaveDeviceConnectionStateAsync((ParameterSet)sender).ApplyExceptionHandler(ex => Logger.Error("Slave connection state update failed", ex));
        }

        /// <summary>
        /// Ignores the event data and re-reads the icon from whichever host is stored when the
        /// dispatcher runs the call.
        /// </summary>
        private void OnDeviceStatusChanged(object sender, CdsModuleStatus e)
        {
            _uiContext.Dispatcher.InvokeAsync(() =>
                CodesysDeviceStatusIcon = _onlineDeviceHostDevice.GetModuleStatusIcon<Icon>());
        }

        private void OnMasterModuleStatusChanged(object sender, CdsModuleStatus e)
        {
            _uiContext.Dispatcher.InvokeAsync(() =>
                CodesysMasterStatusIcon = _onlineDeviceHostMaster.GetModuleStatusIcon<Icon>());
        }

        private void OnSlaveModuleStatusChanged(object sender, CdsModuleStatus e)
        {
            _uiContext.Dispatcher.InvokeAsync(() =>
                CodesysSlaveStatusIcon = _onlineDeviceHostSlave.GetModuleStatusIcon<Icon>());
        }

        /// <summary>
        /// Only the two notification collections and State2 trigger a recompute; other adapter
        /// properties are ignored.
        /// </summary>
        private void ConnectionServiceAdapterOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IConnectionServiceAdapter.ActiveNotifications)
                || e.PropertyName == nameof(IConnectionServiceAdapter.GroupNotifications)
                || e.PropertyName == nameof(IConnectionServiceAdapter.State2))
            {
                UpdateDeviceNotificationStatus();
            }
        }

        /// <summary>
        /// For override of Device Status in NotificationView
        /// </summary>
        private void OverrideNotificationStatusParameterWrapperOnPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            // A property change on either wrapper re-reads both parameters.
            SetOverrideNotificationStatus();
        }

        /// <summary>
        /// Only the duplicate-address setting matters here; it changes control visibility but not
        /// the status or message.
        /// </summary>
        private void SettingsManagerOnSettingChanged(SettingChangedEventArgs e)
        {
            if (e.SettingName == nameof(ISettingsManager.SameIpAddressNotificationEnable))
            {
                UpdateDeviceStatusUserControlVisibility();
            }
        }
        #endregion
    }
}
