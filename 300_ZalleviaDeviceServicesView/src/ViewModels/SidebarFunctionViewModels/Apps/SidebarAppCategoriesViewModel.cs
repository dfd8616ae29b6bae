/*
 * Sidebar function that groups two lists for one device: the apps available for it and the apps
 * installed on it. It follows the device exposed by the download helper provider and disconnects
 * the old device's app install function when the provider switches devices.
 * RefreshInstalledAppsAsync fills InstalledApps from the device's IAppInstall2 function. Dispose
 * tears down the child lists, the connection and the provider subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.AppRepository;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.View.Exceptions;
using Zallevia.DeviceServices.Model.BackendFunctions;
using Zallevia.DeviceServices.Model.Managers;
using Zallevia.DeviceServices.Model.Utilities;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ProductManagement;
using Zallevia.DeviceServices.View.ProductManagement.CloudHandling;
using Zallevia.DeviceServices.View.Project;
using Zallevia.DeviceServices.View.SubViewModels.DeviceStateDetail;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.Views.DataGridScan;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.Cloud.Interfaces;
using Zallevia.DeviceServices.Model;
using System.ComponentModel;
using AppInfo = Zallevia.Connection.Contract.Device.DeviceFunctions.AppInfo;
using System.Threading;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps
{
    public class SidebarAppCategoriesViewModel : ListFunctionViewModel, IInstalledAppsProvider
    {
        private static readonly Log Log = new Log(nameof(SidebarAppCategoriesViewModel));
        private readonly IAppDownloadHelperProvider _appDownloadHelperProvider;
        private IDevice _device;
        private bool _isRefreshing;
        private IDialogService _dialogService;
        /// <summary>
        /// Starts empty, so bindings see an empty sequence before the first refresh; a failed
        /// refresh resets it to empty as well.
        /// </summary>
        private IEnumerable<AppInfo> _installedApps = new List<AppInfo>();

        public SidebarAppCategoriesViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel,
            SystemInstancesBase systemInstances, IDialogService dialogService, RescanDeviceHandler rescanHandler, IAppDownloadHelperProvider appDownloadHelperProvider)
            : base(functionHost, previousFunctionViewModel, Resources.Suite_DeviceServicesView_Apps, DeviceServiceAutomationIds.DeviceActionsRscLicensingId)
        {
            _dialogService = dialogService;
            _appDownloadHelperProvider = appDownloadHelperProvider;
            _device = appDownloadHelperProvider.Device;
            appDownloadHelperProvider.PropertyChanged += DeviceChangedHandler;
            InitialSelection = true;
            // The apps list gets a single-provider list and this instance, which ties it to the
            // same device.
            AddItem(new SidebarAppsListViewModel(_functionHost, this, systemInstances, dialogService, new Guid("7ED68DE5-9828-44EA-89F8-316456240759"), rescanHandler, new List<IAppDownloadHelperProvider>() { appDownloadHelperProvider }, this));
            AddItem(new SidebarInstalledAppsListViewModel(_functionHost, this, this, systemInstances.DeviceServicesManager, systemInstances.NotificationService));
        }

        private void DeviceChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IAppDownloadHelperProvider.Device))
            {
                var device = _appDownloadHelperProvider.Device;
                // Only a different device reference triggers work; a repeated notification for the
                // same device does nothing.
                if(_device != device)
                {
                    try
                    {
                        // Has to run before _device is replaced, because AppInstallFunction is
                        // looked up from _device and would otherwise target the new device. The
                        // call is not awaited.
                        AppInstallFunction?.DisconnectAsync(CancellationToken.None);
                    }
                    catch
                    {
                        // ignore failures ...
                    }
                    _device = device;
                    OnPropertyChanged(nameof(Device));
                }
            }
        }

        /// <summary>
        /// Looked up on every access; null when there is no device or the device lacks
        /// IAppInstall2.
        /// </summary>
        private IAppInstall2 AppInstallFunction => _device?.GetDeviceFunction<IAppInstall2>();

        public IEnumerable<AppInfo> InstalledApps
        {
            get => _installedApps;
            internal set => SetProperty(ref _installedApps, value);
        }

        public IDevice Device => _device;

        public bool IsRefreshing
        {
            get => _isRefreshing;
            internal set => SetProperty(ref _isRefreshing, value);
        }

        /// <summary>
        /// IsRefreshing stays true for the whole call and is cleared in finally. A missing install
        /// function is thrown as an exception and handled like any other failure. An error dialog
        /// with its message is shown, except for cancellation, and InstalledApps becomes empty.
        /// </summary>
        public async Task RefreshInstalledAppsAsync()
        {
            try
            {
                IsRefreshing = true;

                if (AppInstallFunction == null)
                    throw new Exception("Device is null or doesn't support AppInstall");

                var apps = await AppInstallFunction.GetInstalledAppsAsync();
                // Sorted by name, then by version for apps that share a name.
                InstalledApps = apps.OrderBy(a => a.Name).ThenBy(a => a.Version);
            }
            catch (Exception e)
            {
                if (!(e is OperationCanceledException))
                    _dialogService.ShowMessageDialogAsync(e.Message, Resources.Suite_DeviceServicesView_Apps, DialogIcon.Error, DialogButtons.Ok);
                InstalledApps = Array.Empty<AppInfo>();
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Child list view models are disposed here, after the base disposal.
            Items?.DisposeMany();
            try
            {
                AppInstallFunction?.DisconnectAsync(CancellationToken.None);
            }
            catch
            {
                // ignore failures ...
            }
            if(_appDownloadHelperProvider != null)
            {
                _appDownloadHelperProvider.PropertyChanged -= DeviceChangedHandler;
            }
        }
    }
}
