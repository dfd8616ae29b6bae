/*
 * View model for the sidebar detail of a single app on one device, with a button that switches
 * between "transfer to device" and "cancel". Helper property changes drive that switch: while the
 * helper reports a cancelable job the cancel settings are shown, otherwise the transfer settings
 * with an enabled state built from the install function, the helper's progress and the
 * compatibility status. Transfer runs an AppTransferWorkflow or, for remote-only apps, an
 * AppDownloadAndTransferWorkflow, then refreshes the installed apps on success and returns to the
 * initial function. The device tree branch is locked once the transfer completes and unlocked when
 * the action ends, and clearing the app info cache sends an active item back to the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobControl;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Models;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.Views.Messages;
using Zallevia.DialogService;
using log4net;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Core.Workflows.DeviceStorage;
using Zallevia.ToolSuite.SDK.Events;
using static Zallevia.ToolSuite.SDK.Extensions;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using File = System.IO.File;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps
{
    public sealed class SidebarAppsItemViewModel : SidebarAppsItemViewModelBase
    {
        private static readonly ILog Log = LogManager.GetLogger(nameof(SidebarAppsItemViewModel));

        /// <summary>
        /// Both settings objects are built once and swapped into CommandButtonSettings by
        /// UpdateCommandButtonSettings.
        /// </summary>
        private readonly CommandButtonSettings _downloadCommandButtonSettings;
        private readonly CommandButtonSettings _cancelCommandButtonSettings;
        private readonly IAppInstall _function;
        private IInstalledAppsProvider _installedAppsProvider;
        private bool _showReleaseNotes;

        public SidebarAppsItemViewModel(
            IFunctionHost functionHost,
            IFunctionViewModel previousFunctionViewModel,
            AppDownloadHelper appDownloadHelper,
            SystemInstancesBase systemInstances,
            IDialogService dialogService,
            RescanDeviceHandler rescanHandler,
            IInstalledAppsProvider installedAppsProvider)
            : base(functionHost, previousFunctionViewModel, new[] { appDownloadHelper }, systemInstances, dialogService, rescanHandler)
        {
            AppDownloadHelper.PropertyChanged += AppDownloadHelperOnPropertyChanged;
            // Stays null when the device offers no IAppInstall function; every later use checks
            // for null.
            _function = AppDownloadHelper.Device.GetDeviceFunction<IAppInstall>();
            _installedAppsProvider = installedAppsProvider;
            _downloadCommandButtonSettings = new CommandButtonSettings
            {
                Title = Resources.Suite_DeviceServicesView_CommandNameTransferToDevice,
                IsVisible = true,
                ActivateCommand = new RelayCommand(_ => DownloadAndTransferActionAsync().ApplyExceptionHandler()),
                AutomationId = HomeAutomationIds.ComponentDetailsActionButtonId
            };

            _cancelCommandButtonSettings = new CommandButtonSettings
            {
                Title = Resources.Suite_DeviceServicesView_Cancel,
                IsVisible = true,
                IsEnabled = true,
                ActivateCommand = new RelayCommand(CancelAction),
                AutomationId = HomeAutomationIds.ComponentDetailsActionButtonId,
                IsHeroStyle = false,
            };

            if (_function != null)
            {
                _function.CanExecuteChanged += OnFunctionCanExecuteChanged;
            }

            SystemInstances.AppRepositoryManager.AppInfoCacheCleared += AppRepositoryManagerOnAppInfoCacheCleared;

            Title = AppDownloadHelper.Name;
            // Back navigation is blocked while the helper is downloading or transferring, and this
            // handler keeps it in step with that flag.
            IsBackNavigationEnabled = !AppDownloadHelper.IsDownloadingOrTransferring;
            PreviousFunctionViewModel = previousFunctionViewModel;
            UpdateCommandButtonSettings();

            if (!IsActive && AppDownloadHelper.IsDownloadingOrTransferring)
            {
                // if download was started before opening the sidebar we show the progress
                ActivateAction(null);
            }
        }

        public bool ShowReleaseNotes
        {
            get => _showReleaseNotes;
            set => SetProperty(ref _showReleaseNotes, value);
        }

        /// <summary>
        /// The list's checker is stopped only when this app's compatibility result is already
        /// known; while the check is pending it keeps running.
        /// </summary>
        protected override void ActivateAction(object o)
        {
            base.ActivateAction(o);

            // stop checker
            if ((Status & AppFileStatus.CompatibilityCheckPending) != AppFileStatus.CompatibilityCheckPending &&
                (PreviousFunctionViewModel is SidebarAppsListViewModel {AppChecker: { } appChecker}))
            {
                appChecker.Cancel();
                _ = appChecker.CheckTask.ApplyExceptionHandler(); // await the canceled task - to prevent messed up questions in the SidebarAppsListViewModels
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (_function != null)
            {
                _function.CanExecuteChanged -= OnFunctionCanExecuteChanged;
            }

            AppDownloadHelper.PropertyChanged -= AppDownloadHelperOnPropertyChanged;
            SystemInstances.AppRepositoryManager.AppInfoCacheCleared -= AppRepositoryManagerOnAppInfoCacheCleared;
        }

        private void OnFunctionCanExecuteChanged(object sender, EventArgs args)
        {
            UpdateCommandButtonSettings();
        }

        /// <summary>
        /// Unlike the multi-app item, device busy state is not consulted here, only the helper's
        /// download or transfer flag.
        /// </summary>
        private bool GetCommandEnabled()
        {
            // A device without IAppInstall cannot transfer, so the command stays disabled.
            return _function != null && _function.CanExecute && !AppDownloadHelper.IsDownloadingOrTransferring &&
                   (Status & AppFileStatus.CompatibilityCheckPending) != AppFileStatus.CompatibilityCheckPending &&
                   !((Status & AppFileStatus.Incompatible) == AppFileStatus.Incompatible);
        }

        private void CancelAction(object obj)
        {
            // An empty JobId means no job has been scheduled, so there is nothing to cancel.
            if (AppDownloadHelper.JobId != Guid.Empty)
            {
                JobScheduler.CancelJob(AppDownloadHelper.JobId);
            }
        }

        private void AppDownloadHelperOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // When a download starts, IsEnabled and IsDownloading are raised, back navigation is
            // turned off and the button is recomputed.
            if (e.PropertyName == nameof(AppDownloadHelper.IsDownloadingOrTransferring))
            {
                OnPropertyChanged(nameof(IsEnabled));
                OnPropertyChanged(nameof(IsDownloading));
                IsBackNavigationEnabled = !AppDownloadHelper.IsDownloadingOrTransferring;
                UpdateCommandButtonSettings();

                if (!IsActive && AppDownloadHelper.IsDownloadingOrTransferring)
                {
                    // if a download was started from outside and the sidebar is opened -> show the progress
                    ActivateAction(null);
                }
            }
            else if (e.PropertyName == nameof(AppDownloadHelper.IsCancelable) ||
                     e.PropertyName == nameof(AppDownloadHelper.CanExecuteCancel))
            {
                UpdateCommandButtonSettings();
            }
            else if (e.PropertyName == nameof(AppDownloadHelper.AppDownloadStatus) && AppDownloadHelper.AppDownloadStatus == AppDownloadStatus.Transferred)
            {
                // Once the app is transferred, every item in the device branch is disabled and
                // cannot be expanded; DownloadAndTransferActionAsync restores them at its end.
                AppDownloadHelper.RootDeviceViewModel.ProcessBranch(item =>
                {
                   item.IsEnabled = false;
                   item.IsExpandEnabled = false;
                });
            }
        }

        private void AppRepositoryManagerOnAppInfoCacheCleared(object sender, EventArgs e)
        {
            // The event may arrive off the UI thread, so the check and navigation are marshalled
            // to the dispatcher.
            UIContext.Dispatcher.InvokeAsyncIfRequired(() =>
            {
                if (IsActive)
                { // back to the list if cache is cleared (again)
                    // A running job is cancelled first when that is allowed, so it does not
                    // outlive the item that shows it.
                    if (AppDownloadHelper.CanExecuteCancel)
                    {
                        CancelAction(this);
                    }
                    _functionHost.SetContent(PreviousFunctionViewModel, true);
                }
            });
        }

        protected override void UpdateCommandButtonSettings()
        {
            // The cancel button wins whenever the helper reports a cancelable job, e.g.
            // IsCancelable true with CanExecuteCancel false shows the cancel button disabled.
            if (AppDownloadHelper.IsCancelable)
            {
                _cancelCommandButtonSettings.IsEnabled = AppDownloadHelper.CanExecuteCancel;
                CommandButtonSettings = _cancelCommandButtonSettings;
            }
            else
            {
                _downloadCommandButtonSettings.IsEnabled = GetCommandEnabled();
                _downloadCommandButtonSettings.ToolTip = (Status & AppFileStatus.CompatibilityCheckPending) != AppFileStatus.CompatibilityCheckPending
                                                      && (Status & AppFileStatus.Incompatible) != AppFileStatus.Incompatible
                    ? Resources.Suite_DeviceServicesView_CommandNameTransferToDevice
                    : StatusToolTip;
                CommandButtonSettings = _downloadCommandButtonSettings;
            }
        }

        private async Task DownloadAndTransferActionAsync()
        {
            var deviceJobScheduler = SystemInstances.DeviceServicesManager.DeviceJobSchedulerService?.GetDeviceJobScheduler(DeviceJobSchedulerId.Default);
            Workflow workflow;
            // A local app only needs transferring, while a remote-only app must be downloaded
            // first; neither workflow gets a failure callback here.
            if (!AppDownloadHelper.IsRemoteOnly)
            {
                workflow = new AppTransferWorkflow(
                    SystemInstances.ComponentManager,
                    deviceJobScheduler,
                    SystemInstances.DeviceServicesManager,
                    SystemInstances.BusyService,
                    SystemInstances.NotificationService,
                    new List<AppDownloadHelperBase> { AppDownloadHelper },
                    SystemInstances.AppRepositoryManager);
            }
            else
            {
                workflow = new AppDownloadAndTransferWorkflow(
                    SystemInstances.ComponentManager,
                    SystemInstances.AppRepositoryManager,
                    deviceJobScheduler,
                    SystemInstances.DeviceServicesManager,
                    SystemInstances.BusyService,
                    SystemInstances.NotificationService,
                    new List<AppDownloadHelperBase> { AppDownloadHelper });
            }

            try
            {
                // Installed apps are refreshed only on success; the provider may be null and the
                // refresh task is not awaited.
                if (await workflow.ExecuteAsync())
                {
                    _installedAppsProvider?.RefreshInstalledAppsAsync()?.ApplyExceptionHandler();
                }
            }
            catch (Exception ex)
            {
                var device = AppDownloadHelper.Device;
                Log.Error($"App download failed {device.Name} ({device.ConnectionString.Value})!", ex);
            }

            // Goes to the initial function, not the previous view model, whether the workflow
            // succeeded, failed or threw.
            _functionHost?.GoToInitFunction();

            // Undoes the lock set when the status became Transferred, so the device branch is
            // usable again.
            AppDownloadHelper.RootDeviceViewModel.ProcessBranch(item =>
            {
                item.IsEnabled = true;
                item.IsExpandEnabled = true;
            });
        }
    }
}
