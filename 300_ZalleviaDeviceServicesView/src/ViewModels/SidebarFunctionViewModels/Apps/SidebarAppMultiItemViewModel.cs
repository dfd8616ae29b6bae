/*
 * View model for a sidebar item that installs several apps to their devices through one shared
 * "transfer to device" button. It collects the IAppInstall function of each helper's device,
 * listens to both the helpers and those functions, and recomputes the button whenever any of them
 * changes. Pressing the button runs a single workflow over all helpers: download and transfer if
 * any helper is remote-only, otherwise transfer only. The workflow result or its failure callback
 * then decides whether to navigate back to the previous view model or to re-enable the button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobControl;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Events;
using Zallevia.DeviceServices.View.Extensions;
using Zallevia.DeviceServices.View.Models;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.Views.Messages;
using Zallevia.DialogService;
using Zallevia.FirmwareAdapter.Services;
using Zallevia.MyProjects.Management;
using Zallevia.Package.Adapter;
using Zallevia.Package.Adapter.Reader;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.DeviceService;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Core.Workflows.DeviceStorage;
using Zallevia.ToolSuite.SDK.Events;
using static Zallevia.ToolSuite.SDK.Extensions;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Validation;
using Zallevia.ToolSuite.SDK.Workflows;
using File = System.IO.File;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps
{
    public sealed class SidebarAppMultiItemViewModel : SidebarAppsItemViewModelBase
    {
        /// <summary>
        /// Install functions of the helpers' devices; every access holds a lock on this list,
        /// because device changes rebuild it while the enabled state is being read.
        /// </summary>
        private readonly List<IAppInstall> _functions = new List<IAppInstall>();

        public SidebarAppMultiItemViewModel(
            IFunctionHost functionHost,
            IFunctionViewModel previousFunctionViewModel,
            List<AppDownloadHelper> appDownloadHelpers,
            SystemInstancesBase systemInstances,
            IDialogService dialogService,
            RescanDeviceHandler rescanHandler)
            : base(functionHost, previousFunctionViewModel, appDownloadHelpers.ToArray(), systemInstances, dialogService, rescanHandler)
        {
            CommandButtonSettings = new CommandButtonSettings
            {
                Title = Resources.Suite_DeviceServicesView_CommandNameTransferToDevice,
                IsVisible = true,
                ActivateCommand = new RelayCommand(_ => DownloadAndTransferAction()),
                AutomationId = HomeAutomationIds.ComponentDetailsActionButtonId
            };

            // The function list must exist before helper events can fire and before the first
            // button update, which reads it.
            InitFunctionList();

            foreach (var appDownloadHelper in AppDownloadHelpers)
            {
                appDownloadHelper.PropertyChanged += OnHelperPropertyChanged;
            }

            UpdateCommandButtonSettings();
        }

        private void InitFunctionList()
        {
            // Old functions are unsubscribed before the list is cleared, so a replaced device's
            // function no longer triggers button updates.
            lock (_functions)
            {
                foreach (var function in _functions)
                {
                    function.CanExecuteChanged -= OnFunctionCanExecuteChanged;
                }

                _functions.Clear();

                // Helpers whose Device is null, or whose device has no IAppInstall function, add
                // nothing to the list.
                var availableFunctions = AppDownloadHelpers.Select(h => h.Device?.GetDeviceFunction<IAppInstall>()).Where(f => f != null);

                foreach (var f in availableFunctions)
                {
                    _functions.Add(f);
                    f.CanExecuteChanged += OnFunctionCanExecuteChanged;
                }
            }
        }

        private void OnHelperPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Busy or transfer changes only alter the enabled state, so the function list is kept.
            if (e.PropertyName == nameof(AppDownloadHelper.IsDownloadingOrTransferring) || e.PropertyName == nameof(AppDownloadHelper.IsDeviceBusy))
            {
                UpdateCommandButtonSettings();
                OnPropertyChanged(nameof(IsEnabled));
                OnPropertyChanged(nameof(IsDownloading));
            }
            else if (e.PropertyName == nameof(AppDownloadHelper.Device))
            {
                // A new device brings a different install function, so the list is rebuilt before
                // the button is recomputed.
                InitFunctionList();
                UpdateCommandButtonSettings();
                OnPropertyChanged(nameof(IsEnabled));
                OnPropertyChanged(nameof(IsDownloading));
            }
        }

        private void OnFunctionCanExecuteChanged(object sender, EventArgs args)
        {
            UpdateCommandButtonSettings();
        }

        protected override void UpdateCommandButtonSettings()
        {
            CommandButtonSettings.IsEnabled = GetCommandEnabled();
            // The tooltip shows the transfer title unless the status carries the pending-check or
            // incompatible flag, in which case StatusToolTip explains why the button is off.
            CommandButtonSettings.ToolTip = (Status & AppFileStatus.CompatibilityCheckPending) != AppFileStatus.CompatibilityCheckPending
                                            && (Status & AppFileStatus.Incompatible) != AppFileStatus.Incompatible
                ? Resources.Suite_DeviceServicesView_CommandNameTransferToDevice
                : StatusToolTip;
            base.UpdateCommandButtonSettings();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Holds the same lock as the rebuild so disposal cannot interleave with a device
            // change.
            lock (_functions)
            {
                foreach (var function in _functions)
                {
                    function.CanExecuteChanged -= OnFunctionCanExecuteChanged;
                }

                _functions.Clear();
            }

            foreach (var appDownloadHelper in AppDownloadHelpers)
            {
                appDownloadHelper.PropertyChanged -= OnHelperPropertyChanged;
            }
        }

        private bool GetCommandEnabled()
        {
            bool areAllFunctionsExecutable;
            lock (_functions)
            {
                // Starts from true and ANDs in each CanExecute, so an empty list yields true; one
                // false function disables the button.
                areAllFunctionsExecutable = _functions.Aggregate(true, (current, func) => current && func.CanExecute);
            }

            // True as soon as any helper is downloading, transferring or has a busy device; the
            // result below negates it.
            var areAllHelpersFinished = AppDownloadHelpers.Any(fdh => fdh.IsDownloadingOrTransferring || fdh.IsDeviceBusy);

            // Example: all functions executable, no helper busy, but Status has
            // CompatibilityCheckPending set, so the result is false.
            return areAllFunctionsExecutable && !areAllHelpersFinished && (Status & AppFileStatus.CompatibilityCheckPending) != AppFileStatus.CompatibilityCheckPending
                   && !((Status & AppFileStatus.Incompatible) == AppFileStatus.Incompatible);
        }

        private void DownloadAndTransferAction()
        {
            // The returned task is discarded after ApplyExceptionHandler is attached, so the relay
            // command does not wait for the workflow.
            _ = DownloadAndTransferActionAsync().ApplyExceptionHandler();
        }

        private async Task DownloadAndTransferActionAsync()
        {
            // Disabled at once so a second click cannot start another workflow; it is re-enabled
            // only by a later UpdateCommandButtonSettings.
            CommandButtonSettings.IsEnabled = false;
            var allAppDownloadHelp = AppDownloadHelpers.Cast<AppDownloadHelperBase>().ToList();
            // The scheduler is null when the manager has no scheduler service; it is passed to the
            // workflow as is.
            var deviceJobScheduler = SystemInstances.DeviceServicesManager.DeviceJobSchedulerService?.GetDeviceJobScheduler(DeviceJobSchedulerId.Default);
            Workflow workflow;
            // One remote-only helper switches the whole batch, e.g. three helpers with one
            // remote-only all go through the download-and-transfer workflow.
            if (allAppDownloadHelp.Any(h => h.IsRemoteOnly))
            {
                workflow = new AppDownloadAndTransferWorkflow(
                    SystemInstances.ComponentManager,
                    SystemInstances.AppRepositoryManager,
                    deviceJobScheduler,
                    SystemInstances.DeviceServicesManager,
                    SystemInstances.BusyService,
                    SystemInstances.NotificationService,
                    allAppDownloadHelp,
                    FailAllDownloads);
            }
            else
            {
                workflow = new AppTransferWorkflow(
                    SystemInstances.ComponentManager,
                    deviceJobScheduler,
                    SystemInstances.DeviceServicesManager,
                    SystemInstances.BusyService,
                    SystemInstances.NotificationService,
                    allAppDownloadHelp,
                    SystemInstances.AppRepositoryManager,
                    FailAllDownloads);
            }

            var operationResult = await workflow.ExecuteAsync();

            if (operationResult)
            {
                // Navigates back only while this item is still the shown content.
                if (IsActive)
                {
                    _functionHost.SetContent(PreviousFunctionViewModel, true);
                }
            }
            else
            {
                // On a false result the button is recomputed from the current state, which also
                // lifts the disable set at the start.
                UpdateCommandButtonSettings();
            }
        }

        /// <summary>
        /// Passed to both workflows as a failure callback; it leaves the sidebar item when it is
        /// active, and InvalidateRequerySuggested makes WPF re-query command states.
        /// </summary>
        private void FailAllDownloads()
        {
            if (IsActive)
            {
                _functionHost.SetContent(PreviousFunctionViewModel, true);
            }

            CommandManager.InvalidateRequerySuggested();
        }
    }
}
