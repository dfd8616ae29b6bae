/*
 * Sidebar detail page for one firmware file on one device, whose hero button switches between
 * transfer-to-device and cancel. It listens to the download helper, the device's firmware-update
 * function and the repository's cache-cleared event, and each of these leads to
 * UpdateCommandButtonSettings, which picks and enables the button. Pressing transfer builds either
 * a local-transfer workflow or a download-and-transfer workflow over the single helper, awaits it,
 * and then returns to the init function and re-enables the device branch. A password request from
 * the workflow is answered by showing a login page and completing a task from its Finished event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using log4net;
using Workflow = Zallevia.ToolSuite.SDK.Workflows.Workflow;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware
{
    public sealed class SidebarFirmwareItemViewModel : SidebarFirmwareItemViewModelBase
    {
        private static readonly ILog Log = LogManager.GetLogger(nameof(SidebarFirmwareItemViewModel));

        /// <summary>
        /// Chooses FirmwareTransferWorkflow when true and FirmwareDownloadAndTransferWorkflow
        /// otherwise.
        /// </summary>
        private readonly bool _transferFromLocal;
        private readonly CommandButtonSettings _downloadCommandButtonSettings;
        private readonly CommandButtonSettings _cancelCommandButtonSettings;
        private readonly IFirmwareUpdate _function;
        /// <summary>
        /// The login page currently shown for a password request; it is cleared once its password
        /// has been read.
        /// </summary>
        private SidebarLoginViewModel _loginViewModel;
        private bool _showReleaseNotes;

        /// <summary>
        /// The base receives a one-element array, so FirmwareDownloadHelper and
        /// FirmwareDownloadHelpers[0] refer to the same helper.
        /// </summary>
        public SidebarFirmwareItemViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, FirmwareDownloadHelper firmwareDownloadHelper, SystemInstancesBase systemInstances, IDialogService dialogService, RescanDeviceHandler rescanHandler, bool transferFromLocal = false)
            : base(functionHost, previousFunctionViewModel, new[] { firmwareDownloadHelper }, systemInstances, dialogService, rescanHandler)
        {
            _transferFromLocal = transferFromLocal;
            FirmwareDownloadHelper.PropertyChanged += FirmwareDownloadHelperOnPropertyChanged;
            // Null when the device offers no firmware-update function; GetCommandEnabled then
            // keeps the transfer button disabled.
            _function = FirmwareDownloadHelper.Device.GetDeviceFunction<IFirmwareUpdate>();
            // The command starts the async workflow without awaiting it, and ApplyExceptionHandler
            // is attached to the returned task.
            _downloadCommandButtonSettings = new CommandButtonSettings()
            {
                Title = Properties.Resources.Suite_DeviceServicesView_CommandNameTransferToDevice,
                IsVisible = true,
                ActivateCommand = new RelayCommand(o => DownloadAndTransferActionAsync().ApplyExceptionHandler()),
                AutomationId = HomeAutomationIds.ComponentDetailsActionButtonId,
            };
            _cancelCommandButtonSettings = new CommandButtonSettings()
            {
                Title = Properties.Resources.Suite_DeviceServicesView_Cancel,
                IsVisible = true,
                IsEnabled = true,
                ActivateCommand = new RelayCommand(CancelAction),
                AutomationId = HomeAutomationIds.ComponentDetailsActionButtonId,
                IsHeroStyle = false
            };
            if (_function != null)
            {
                _function.CanExecuteChanged += OnFunctionCanExecuteChanged;
            }
            // This subscription and the two above are removed again in Dispose.
            SystemInstances.FirmwareRepositoryManager.FirmwareInfoCacheCleared += FirmwareRepositoryManagerOnFirmwareInfoCacheCleared;
            Title = FirmwareDownloadHelper.Name;
            IsBackNavigationEnabled = !FirmwareDownloadHelper.IsDownloadingOrTransferring;
            PreviousFunctionViewModel = previousFunctionViewModel;
            UpdateCommandButtonSettings();
            // If a download is already running when the page is built, the page activates itself
            // so its progress is visible at once.
            if (!IsActive && FirmwareDownloadHelper.IsDownloadingOrTransferring)
            {
                ActivateAction(null);
            }
        }

        public bool ShowReleaseNotes
        {
            get => _showReleaseNotes;
            set => SetProperty(ref _showReleaseNotes, value);
        }

        /// <summary>
        /// After showing the page, this stops the firmware list's running compatibility check. It
        /// does so only when this file's status is no longer pending a check and the page was
        /// opened from a SidebarFirmwareListViewModel.
        /// </summary>
        protected override void ActivateAction(object obj)
        {
            base.ActivateAction(obj);
            if (Status == FirmwareFileStatus.CompatibilityCheckPending ||
                (!(PreviousFunctionViewModel is SidebarFirmwareListViewModel firmwareListViewModel)))
            {
                return;
            }
            var firmwareChecker = firmwareListViewModel.FirmwareChecker;
            if (firmwareChecker == null)
            {
                return;
            }
            firmwareChecker.Cancel();
            // Attaching the exception handler to the canceled check task keeps its fault or
            // cancellation from going unobserved.
            firmwareChecker.CheckTask.ApplyExceptionHandler();
        }

        /// <summary>
        /// Set to false when the password prompt is canceled, so the next end of the workflow skips
        /// the return to the init function once; it is then reset to true.
        /// </summary>
        bool _goBackToInit = true;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (_function != null)
            {
                _function.CanExecuteChanged -= OnFunctionCanExecuteChanged;
            }
            FirmwareDownloadHelper.PropertyChanged -= FirmwareDownloadHelperOnPropertyChanged;
            SystemInstances.FirmwareRepositoryManager.FirmwareInfoCacheCleared -= FirmwareRepositoryManagerOnFirmwareInfoCacheCleared;
        }

        private void OnFunctionCanExecuteChanged(object sender, EventArgs args)
        {
            UpdateCommandButtonSettings();
        }

        /// <summary>
        /// Enabled only if the device function can run, nothing is in progress, and the firmware is
        /// neither pending a check nor incompatible. Disabled when there is no _function.
        /// </summary>
        private bool GetCommandEnabled()
        {
            return _function != null && _function.CanExecute && !FirmwareDownloadHelper.IsDownloadingOrTransferring &&
                   Status != FirmwareFileStatus.CompatibilityCheckPending &&
                   Status != FirmwareFileStatus.Incompatible;
        }

        /// <summary>
        /// An empty JobId means no job has been scheduled yet, so there is nothing to cancel.
        /// </summary>
        private void CancelAction(object obj)
        {
            if (FirmwareDownloadHelper.JobId != Guid.Empty)
            {
                JobScheduler.CancelJob(FirmwareDownloadHelper.JobId);
            }
        }

        private void FirmwareDownloadHelperOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(FirmwareDownloadHelper.IsDownloadingOrTransferring))
            {
                OnPropertyChanged(nameof(IsEnabled));
                OnPropertyChanged(nameof(IsDownloading));
                // Back navigation is blocked for as long as a download or transfer runs.
                IsBackNavigationEnabled = !FirmwareDownloadHelper.IsDownloadingOrTransferring;
                UpdateCommandButtonSettings();
                if (!IsActive && FirmwareDownloadHelper.IsDownloadingOrTransferring)
                {
                    ActivateAction(null);
                }
            }
            else if (e.PropertyName == nameof(FirmwareDownloadHelper.IsCancelable) ||
                     e.PropertyName == nameof(FirmwareDownloadHelper.CanExecuteCancel))
            {
                UpdateCommandButtonSettings();
            }
            else if (e.PropertyName == nameof(FirmwareDownloadHelper.FirmwareDownloadStatus))
            {
                // After a successful transfer, the device's whole branch is locked;
                // DownloadAndTransferActionAsync unlocks it once the workflow returns.
                if (FirmwareDownloadHelper.FirmwareDownloadStatus == FirmwareDownloadStatus.TransferSuccess)
                {
                    FirmwareDownloadHelper.RootDeviceViewModel.ProcessBranch(item =>
                    {
                        item.IsEnabled = false;
                        item.IsExpandEnabled = false;
                    });
                }
            }
        }

        private void FirmwareRepositoryManagerOnFirmwareInfoCacheCleared(object sender, EventArgs e)
        {
            // The event may be raised off the UI thread, so the handling is marshalled to the
            // dispatcher captured by the base class.
            UIContext.Dispatcher.InvokeAsyncIfRequired(() =>
            {
                // Only a visible page reacts: it cancels a running job where allowed and goes back
                // to the previous page, since the cached firmware info it shows is gone.
                if (IsActive)
                {
                    if (FirmwareDownloadHelper.CanExecuteCancel)
                    {
                        CancelAction(this);
                    }
                    _functionHost.SetContent(PreviousFunctionViewModel, true);
                }
            });
        }

        /// <summary>
        /// The cancel button takes precedence whenever the helper is cancelable, with its enabled
        /// state taken from CanExecuteCancel. Otherwise the transfer button is used. While the file
        /// is incompatible or pending a check, its tooltip shows StatusToolTip to explain why the
        /// button is disabled.
        /// </summary>
        protected override void UpdateCommandButtonSettings()
        {
            if (FirmwareDownloadHelper.IsCancelable)
            {
                _cancelCommandButtonSettings.IsEnabled = FirmwareDownloadHelper.CanExecuteCancel;
                CommandButtonSettings = _cancelCommandButtonSettings;
                return;
            }
            _downloadCommandButtonSettings.IsEnabled = GetCommandEnabled();
            _downloadCommandButtonSettings.ToolTip = Status != FirmwareFileStatus.Incompatible && Status != FirmwareFileStatus.CompatibilityCheckPending ?
                Properties.Resources.Suite_DeviceServicesView_CommandNameTransferToDevice : StatusToolTip;
            CommandButtonSettings = _downloadCommandButtonSettings;
        }

        private async Task DownloadAndTransferActionAsync()
        {
            // This resolves the scheduler the same way the base class resolves JobScheduler, and
            // the result may be null when no scheduler service exists.
            var jobScheduler = SystemInstances.DeviceServicesManager.DeviceJobSchedulerService?.GetDeviceJobScheduler(DeviceJobSchedulerId.Default);
            Workflow workflow;
            if (_transferFromLocal)
            {
                workflow = new FirmwareTransferWorkflow(SystemInstances.ComponentManager, jobScheduler,
                    SystemInstances.DeviceServicesManager, SystemInstances.BusyService, SystemInstances.NotificationService, RescanHandler,
                    new List<FirmwareDownloadHelperBase> { FirmwareDownloadHelper }, SystemInstances.ReportManager, RequestPasswordAsync);
            }
            else
            {
                workflow = new FirmwareDownloadAndTransferWorkflow(SystemInstances.ComponentManager, SystemInstances.FirmwareRepositoryManager, jobScheduler,
                    SystemInstances.DeviceServicesManager, SystemInstances.BusyService, SystemInstances.NotificationService, RescanHandler,
                    new List<FirmwareDownloadHelperBase> { FirmwareDownloadHelper }, SystemInstances.ReportManager, RequestPasswordAsync);
            }
            // Workflow exceptions are logged and not rethrown, so the navigation and branch
            // re-enabling below run after success and failure alike.
            try
            {
                await workflow.ExecuteAsync(CancellationToken.None);
            }
            catch (Exception ex)
            {
                var device = FirmwareDownloadHelper.Device;
                Log.Error($"Firmware download failed {device.Name} ({device.ConnectionString.Value})!", ex);
            }
            if (_goBackToInit)
            {
                _functionHost?.GoToInitFunction();
            }
            _goBackToInit = true;
            // This re-enables the branch that a successful transfer disabled, whatever the outcome
            // of the workflow.
            FirmwareDownloadHelper.RootDeviceViewModel.ProcessBranch(item =>
            {
                item.IsEnabled = true;
                item.IsExpandEnabled = true;
            });
        }

        /// <summary>
        /// Passed to both workflows as the password callback. The returned task completes when the
        /// login page finishes: it is canceled if the user cancels, and otherwise holds the entered
        /// password.
        /// </summary>
        public Task<string> RequestPasswordAsync()
        {
            var loginCompletionSource = new TaskCompletionSource<string>();
            _loginViewModel = new SidebarLoginViewModel(_functionHost, this, string.Format(Properties.Resources.Suite_DeviceServicesView_FirmwarePasswordInfo, FirmwareDownloadHelper.FirmwareModel.Name), Properties.Resources.Suite_DeviceServicesView_Apply);
            // The handler is declared before it is assigned, so the lambda can unsubscribe itself
            // from Finished.
            CancelEventHandler loginViewModelFinished = null;
            loginViewModelFinished = (sender, cancelEventArgs) =>
            {
                // Once a password has been taken, _loginViewModel is null, so any further Finished
                // call is ignored.
                if (_loginViewModel == null)
                {
                    return;
                }
                _loginViewModel.Finished -= loginViewModelFinished;
                if (cancelEventArgs.Cancel)
                {
                    _goBackToInit = false;
                    // Awaiting a canceled task throws TaskCanceledException in the workflow, which
                    // reaches the catch in DownloadAndTransferActionAsync if the workflow lets it
                    // escape.
                    loginCompletionSource.TrySetCanceled();
                    return;
                }
                var securePassword = _loginViewModel.Password;
                _loginViewModel = null;
                var unsecurePassword = securePassword.ConvertToUnsecureString();
                // A null conversion result is passed on as an empty string, so the task never
                // completes with null.
                loginCompletionSource.TrySetResult(unsecurePassword ?? string.Empty);
            };
            _loginViewModel.Finished += loginViewModelFinished;
            _functionHost.SetContent(_loginViewModel, true);
            return loginCompletionSource.Task;
        }
    }
}
