/*
 * Drives a single "transfer to device" command that covers several firmware download helpers at
 * once. The constructor builds the command button, collects the firmware-update function of each
 * helper's device, and subscribes to helper property changes and to each function's
 * CanExecuteChanged. Every one of those events recomputes the button's enabled state and tooltip.
 * Running the command hands all helpers to a FirmwareDownloadAndTransferWorkflow, together with
 * RequestPasswordAsync for showing a login view and FailAllDownloads for navigating back. Dispose
 * removes the subscriptions made by the constructor and by InitFunctionList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.Model;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware
{
    public sealed class SidebarFirmwareMultiItemViewModel : SidebarFirmwareItemViewModelBase
    {
        /// <summary>
        /// Firmware-update functions of the helpers' current devices, read and rebuilt only under a
        /// lock on the list itself; it is rebuilt whenever a helper's Device changes.
        /// </summary>
        private readonly List<IFirmwareUpdate> _functions = new List<IFirmwareUpdate>();
        /// <summary>
        /// Login view shown by RequestPasswordAsync; it is set to null once its password has been
        /// read, so the Finished handler ignores any later event.
        /// </summary>
        private SidebarLoginViewModel _loginViewModel;

        #region ctors
        public SidebarFirmwareMultiItemViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, List<FirmwareDownloadHelper> firmwareDownloadHelpers,
            SystemInstancesBase systemInstances, IDialogService dialogService, RescanDeviceHandler rescanHandler)
            : base(functionHost, previousFunctionViewModel, firmwareDownloadHelpers.ToArray(), systemInstances, dialogService, rescanHandler)
        {
            CommandButtonSettings = new CommandButtonSettings
            {
                Title = Properties.Resources.Suite_DeviceServicesView_CommandNameTransferToDevice,
                IsVisible = true,
                ActivateCommand = new RelayCommand(o => DownloadAndTransferAction()),
                AutomationId = HomeAutomationIds.ComponentDetailsActionButtonId
            };

            // The function list must exist before UpdateCommandButtonSettings runs below, because
            // GetCommandEnabled aggregates over it.
            InitFunctionList();
            foreach (var fdh in FirmwareDownloadHelpers)
            {
                fdh.PropertyChanged += OnHelperPropertyChanged;
            }
            UpdateCommandButtonSettings();
        }
        #endregion

        /// <summary>
        /// Old functions are unsubscribed before the list is cleared, so rebuilding after a device
        /// change never leaves a second handler on a function that is still present; helpers with
        /// no device, or whose device has no IFirmwareUpdate function, are skipped.
        /// </summary>
        private void InitFunctionList()
        {
            lock (_functions)
            {
                foreach (var fun in _functions)
                    fun.CanExecuteChanged -= OnFunctionCanExecuteChanged;

                _functions.Clear();

                foreach (var func in FirmwareDownloadHelpers.Select(h => h.Device?.GetDeviceFunction<IFirmwareUpdate>()).Where(f => f != null))
                {
                    _functions.Add(func);
                    func.CanExecuteChanged += OnFunctionCanExecuteChanged;
                }
            }
        }

        /// <summary>
        /// A busy-flag change only needs a re-evaluation, but a Device change first rebuilds the
        /// function list because the new device may expose a different firmware-update function;
        /// any other property name is ignored.
        /// </summary>
        private void OnHelperPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(FirmwareDownloadHelper.IsDownloadingOrTransferring):
                case nameof(FirmwareDownloadHelper.IsDeviceBusy):
                    UpdateCommandButtonSettings();
                    OnPropertyChanged(nameof(SidebarFirmwareItemViewModelBase.IsEnabled));
                    OnPropertyChanged(nameof(SidebarFirmwareItemViewModelBase.IsDownloading));
                    break;
                case nameof(FirmwareDownloadHelper.Device):
                    InitFunctionList();
                    UpdateCommandButtonSettings();
                    OnPropertyChanged(nameof(SidebarFirmwareItemViewModelBase.IsEnabled));
                    OnPropertyChanged(nameof(SidebarFirmwareItemViewModelBase.IsDownloading));
                    break;
            }
        }

        private void OnFunctionCanExecuteChanged(object sender, EventArgs args)
        {
            UpdateCommandButtonSettings();
        }

        protected override void UpdateCommandButtonSettings()
        {
            CommandButtonSettings.IsEnabled = GetCommandEnabled();
            // While the compatibility check is pending or the file is incompatible, the tooltip
            // shows StatusToolTip so the disabled button explains itself; otherwise it shows the
            // command title.
            CommandButtonSettings.ToolTip = Status == FirmwareFileStatus.Incompatible || Status == FirmwareFileStatus.CompatibilityCheckPending
                                                ? StatusToolTip
                                                : Properties.Resources.Suite_DeviceServicesView_CommandNameTransferToDevice;

            base.UpdateCommandButtonSettings();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Handler removal here mirrors the subscriptions made in InitFunctionList and in the
            // constructor.
            lock (_functions)
            {
                foreach (var fun in _functions)
                    fun.CanExecuteChanged -= OnFunctionCanExecuteChanged;

                _functions.Clear();
            }

            foreach (var fdh in FirmwareDownloadHelpers)
            {
                fdh.PropertyChanged -= OnHelperPropertyChanged;
            }
        }

        private bool GetCommandEnabled()
        {
            bool canExecute;

            // The seed is true, so an empty list yields true and the result then depends only on
            // the busy flags and Status; with two functions where one has CanExecute false, the
            // result is false.
            lock (_functions)
                canExecute = _functions.Aggregate(true, (current, func) => current && func.CanExecute);

            // One busy helper is enough to disable the shared button for all of them.
            bool isDeviceBusy = FirmwareDownloadHelpers.Any(fdh => fdh.IsDownloadingOrTransferring || fdh.IsDeviceBusy);

            return canExecute
                && !isDeviceBusy
                && Status != FirmwareFileStatus.CompatibilityCheckPending
                && Status != FirmwareFileStatus.Incompatible;
        }

        private void DownloadAndTransferAction()
        {
            // The task is passed to ApplyExceptionHandler instead of being awaited, so the command
            // handler returns at once.
            DownloadAndTransferActionAsync().ApplyExceptionHandler();
        }

        private async Task DownloadAndTransferActionAsync()
        {
            // Disabling the button first stops a second click from starting another workflow while
            // this one runs.
            CommandButtonSettings.IsEnabled = false;

            var firmwareDownloadHelpers = FirmwareDownloadHelpers.Cast<FirmwareDownloadHelperBase>().ToList();
            // Null when DeviceJobSchedulerService is null; the workflow receives that null
            // unchanged.
            var deviceJobScheduler = SystemInstances.DeviceServicesManager.DeviceJobSchedulerService?.GetDeviceJobScheduler(Connection.Contract.Device.DeviceJob.DeviceJobSchedulerId.Default);

            var workflow = new FirmwareDownloadAndTransferWorkflow(SystemInstances.ComponentManager,
                                                                   SystemInstances.FirmwareRepositoryManager,
                                                                   deviceJobScheduler, 
                                                                   SystemInstances.DeviceServicesManager,
                                                                   SystemInstances.BusyService, 
                                                                   SystemInstances.NotificationService,
                                                                   RescanHandler,
                                                                   firmwareDownloadHelpers,
                                                                   SystemInstances.ReportManager,
                                                                   RequestPasswordAsync,
                                                                   FailAllDownloads);
            var workflowResult = await workflow.ExecuteAsync();

            if (workflowResult)
            {
                // Workflow completed successfully. Go to previous screen.
                if (IsActive)
                    _functionHost.SetContent(PreviousFunctionViewModel);
            }
            else
            {
                // Re-evaluates the button from the current state rather than leaving it disabled
                // from the start of the run.
                UpdateCommandButtonSettings();
            }
        }

        private void FailAllDownloads()
        {
            // IsActive is checked so that navigation only happens while this view is still the one
            // shown.
            if (IsActive)
                _functionHost.SetContent(PreviousFunctionViewModel);

            // Makes WPF re-query the CanExecute state of its commands once the downloads have
            // failed.
            CommandManager.InvalidateRequerySuggested();
        }

        private void FirmwareDownloadHelperOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(FirmwareDownloadHelper.IsDownloadingOrTransferring))
            {
                OnPropertyChanged(nameof(SidebarFirmwareItemViewModelBase.IsEnabled));
                OnPropertyChanged(nameof(SidebarFirmwareItemViewModelBase.IsDownloading));
            }
        }

        /// <summary>
        /// The returned task stays open until the login view raises Finished. It is then canceled
        /// if Cancel is set; otherwise it completes with the SecureString password converted to a
        /// plain string.
        /// </summary>
        public Task<string> RequestPasswordAsync()
        {
            TaskCompletionSource<string> loginCompletionSource = new TaskCompletionSource<string>();

            _loginViewModel = new SidebarLoginViewModel(_functionHost, this,
                string.Format(Properties.Resources.Suite_DeviceServicesView_FirmwarePasswordInfo, FirmwareDownloadHelper.FirmwareModel.Name),
                Properties.Resources.Suite_DeviceServicesView_Apply);
            // Declared as null first so the lambda can refer to itself when it unsubscribes.
            CancelEventHandler onFinished = null;
            onFinished = (sender, cancelEventArgs) =>
            {
                // We don't want to react to anything other than the result of _loginViewModel.
                if(_loginViewModel != null)
                {
                    _loginViewModel.Finished -= onFinished;
                }
                else
                {
                    return;
                }

                if (cancelEventArgs.Cancel)
                {
                    // TrySet is used so that a second completion attempt returns false instead of
                    // throwing.
                    loginCompletionSource.TrySetCanceled();
                }
                else
                {
                    var password = _loginViewModel.Password;
                    _loginViewModel = null;
                    loginCompletionSource.TrySetResult(password.ConvertToUnsecureString());
                }
            };
            // The handler is attached before the view is shown, so a Finished event cannot occur
            // unobserved.
            _loginViewModel.Finished += onFinished;
            _functionHost.SetContent(_loginViewModel);

            return loginCompletionSource.Task;
        }
    }
}
