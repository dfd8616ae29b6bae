/*
 * Shows the apps installed on the current device as a list and offers a hero-style button that
 * uninstalls the selected app. The list reacts to the provider's change events: an InstalledApps
 * change rebuilds the items through a task runner bound to the constructing thread's scheduler,
 * and an IsRefreshing change is mirrored to IsSearching. The first activation asks the provider to
 * refresh. An uninstall runs a workflow and then always starts another refresh, whose result
 * arrives through the same change event.
 */
using System;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Managers.DeviceServices;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps
{
    public class SidebarInstalledAppsListViewModel : ListFunctionViewModel
    {
        private bool _isSearching;
        private bool _noDocsAvailable;
        private readonly IInstalledAppsProvider _installedAppsProvider;
        private readonly SynchronizedTaskRunner _taskRunner;
        private readonly IDeviceServicesManager _deviceServicesManager;
        private readonly ISuiteNotificationService _notificationService;
        
        /// <summary>
        /// This initializes a new instance of the <see cref="SidebarInstalledAppsListViewModel" /> class.
        /// </summary>
        /// <param name="host">Functional Host</param>        
        /// <param name="previousFunctionViewModel">Previous FunctionViewModel</param>
        /// <param name="installedAppsProvider">Provides the installed apps of the current device.</param>
        /// <param name="deviceServicesManager">Device services manager</param>
        /// <param name="notificationService">The service used to display notifications</param>
        public SidebarInstalledAppsListViewModel(IFunctionHost host, IFunctionViewModel previousFunctionViewModel, IInstalledAppsProvider installedAppsProvider, IDeviceServicesManager deviceServicesManager, ISuiteNotificationService notificationService)
            : base(host, previousFunctionViewModel, Resources.Suite_DeviceServicesView_InstalledApps, DeviceServiceAutomationIds.DeviceActionsAppsId)
        {
            _installedAppsProvider = installedAppsProvider ?? throw new ArgumentNullException(nameof(installedAppsProvider));
            this._deviceServicesManager = deviceServicesManager ?? throw new ArgumentNullException(nameof(deviceServicesManager));
            this._notificationService = notificationService ?? throw new ArgumentNullException(nameof(notificationService));

            InitialSelection = true;
            // FromCurrentSynchronizationContext captures the context of the constructing thread,
            // so the object must be built on a thread that has a SynchronizationContext; otherwise
            // it throws InvalidOperationException. Item reloads then run on that context.
            _taskRunner = new SynchronizedTaskRunner(null, TaskScheduler.FromCurrentSynchronizationContext());
            NoDocsAvailable = false;
            CommandButtonSettings = new CommandButtonSettings
            {
                Title = Resources.Suite_DeviceServicesView_UninstallApp,
                IsHeroStyle = true,
                IsVisible = true,
                ActivateCommand = new RelayCommand(_ => UninstallAppAsync().ApplyExceptionHandler(ex =>
                    _notificationService.AddSuiteNotification(Resources.Suite_DeviceServicesView_UninstallApp, ex.Message)))
            };

            _installedAppsProvider.PropertyChanged += installedAppsProviderOnPropertyChanged;
            Enabled = true;
        }

        public bool IsSearching
        {
            get => _isSearching;
            set
            {
                if (SetProperty(ref _isSearching, value))
                {
                    // IsSearchingAndListEmpty is announced again only when IsSearching changes,
                    // not when items are added or removed.
                    OnPropertyChanged(nameof(IsSearchingAndListEmpty));
                }
            }
        }

        public bool IsSearchingAndListEmpty => IsSearching && Items.Count == 0;

        private void installedAppsProviderOnPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Both checks are independent; each event is matched by property name against the
            // provider's members.
            if (e.PropertyName == nameof(_installedAppsProvider.InstalledApps))
            {
                _taskRunner.Run(LoadItemsAsync);
            }

            if (e.PropertyName == nameof(_installedAppsProvider.IsRefreshing))
            {
                IsSearching = _installedAppsProvider.IsRefreshing;
                // Hides the "no apps" state while a refresh is starting or ending; LoadItemsAsync
                // sets it again once items are rebuilt.
                NoDocsAvailable = false;
            }
        }

        public bool Enabled { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether no docs are available.
        /// </summary>
        public bool NoDocsAvailable
        {
            get => _noDocsAvailable;
            set => SetProperty(ref _noDocsAvailable, value);
        }

        /// <summary>
        /// Loads the installed apps
        /// </summary>
        private Task LoadItemsAsync()
        {
            // The list is rebuilt from scratch on each InstalledApps change; the work is
            // synchronous, and the method returns a task that is already complete.
            ClearItems();

            foreach (var appInfo in _installedAppsProvider.InstalledApps)
            {
                var sidebarInstalledAppsItemViewModel = new SidebarInstalledAppsItemViewModel(_functionHost, this, appInfo)
                {
                    Status = true
                };
                AddItem(sidebarInstalledAppsItemViewModel);
            }

            // An empty result shows the "no apps" state. Otherwise the first app is selected, e.g.
            // with three apps the first one becomes SelectedFunction.
            if (Items.Count == 0)
            {
                NoDocsAvailable = true;
            }
            else
            {
                SelectedFunction = Items[0];
                NoDocsAvailable = false;
            }

            // The uninstall button is usable only while something is selected.
            CommandButtonSettings.IsEnabled = SelectedFunction != null;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Executes the command which uninstalls an app on the device.
        /// </summary>
        private async Task UninstallAppAsync()
        {
            // Disabling the button first blocks a second uninstall while this one runs. It is
            // enabled again only when a reload finds a selection.
            CommandButtonSettings.IsEnabled = false;
            try
            {
                // SelectedFunction must be an installed-app item here. The device is passed as a
                // delegate, so the workflow reads the provider's current device when it asks for
                // it.
                var workflow = new AppUninstallWorkflow(_deviceServicesManager, _notificationService, 
                    ((SidebarInstalledAppsItemViewModel)SelectedFunction).AppInfo, () => _installedAppsProvider.Device);
                await workflow.ExecuteAsync();
            }
            finally
            {
                // Refreshes whether the uninstall succeeded or failed, without waiting for it.
                // Exceptions go to the handler.
                _installedAppsProvider.RefreshInstalledAppsAsync().ApplyExceptionHandler();
            }
        }

        /// <summary>
        /// Fires, when this function gets activated
        /// </summary>
        protected override void ActivateAction(object o)
        {
            base.ActivateAction(o);
            // After the base activation, this list becomes the host's content and then takes the
            // focus.
            _functionHost.SetContent(this, true);
            SetFocus();
        }

        /// <summary>
        /// Fires, when the IsActive property changes..
        /// </summary>
        protected override void IsActiveChanged()
        {
            IsActiveChangedAsync().ApplyExceptionHandler();
        }

        private async Task IsActiveChangedAsync()
        {
            // Only an activation while not yet Initialized triggers a refresh.
            // base.IsActiveChanged runs after that refresh is awaited, so it can run after this
            // override has already returned.
            if (IsActive && !Initialized)
            {
                await _installedAppsProvider.RefreshInstalledAppsAsync();
            }

            base.IsActiveChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (_installedAppsProvider != null)
            {
                // Unsubscribing stops later provider events from rebuilding the items of a
                // disposed list.
                _installedAppsProvider.PropertyChanged -= installedAppsProviderOnPropertyChanged;
            }

            // The item view models are disposed before the base class is disposed.
            Items.DisposeMany();
            base.Dispose(disposing);
        }
    }
}
