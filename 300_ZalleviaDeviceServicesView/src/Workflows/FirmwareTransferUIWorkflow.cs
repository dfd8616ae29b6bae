/*
 * Drives a firmware update from the UI. PreExecuteAsync offers to disconnect matching online
 * components, asks the user to confirm the download, and then marks every helper as Downloading.
 * MainExecuteAsync runs DownloadAndTransferAsync, which shows a download job in the job store,
 * fetches the firmware, starts the transfers and awaits them all before returning to the init
 * function. Per-device transfers are moved onto the WPF dispatcher thread, and FailAllDownloads
 * invokes an optional caller callback after the inherited failure handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Zallevia.Cloud.Interfaces;
using Zallevia.Connection.Contract;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DialogService;
using Zallevia.Notifications.Contract;
using Zallevia.Suite.Design;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Jobs;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.Core.Workflows;
using log4net;

namespace Zallevia.DeviceServices.View.Workflows
{
  public class FirmwareTransferUIWorkflow : FirmwareTransferWorkflow
    {
        private static readonly ILog Log = LogManager.GetLogger("FirmwareTransferUIWorkflow");

        private readonly IDialogService _dialogService;
        private readonly IFunctionHost _functionHost;
        private readonly List<FirmwareDownloadHelperBase> _firmwareDownloadHelpers;
        private readonly Action _downloadFailedAction;

        public FirmwareTransferUIWorkflow
        (
            IDialogService dialogService,
            ComponentManager componentManager,
            IFirmwareRepositoryManager firmwareRepositoryManager,
            IDeviceJobScheduler jobScheduler,
            IJobStore jobStore,
            SuiteNotificationService notificationService,
            RescanDeviceHandler rescanHandler,
            List<FirmwareDownloadHelperBase> firmwareDownloadHelpers,
            IFunctionHost functionHost = null,
            Action downloadFailedAction = null
        )
            : base(componentManager, firmwareRepositoryManager, jobScheduler, jobStore, notificationService, rescanHandler, firmwareDownloadHelpers)
        {
            _dialogService = dialogService;
            _functionHost = functionHost;
            _firmwareDownloadHelpers = firmwareDownloadHelpers;
            // TaskScheduler.FromCurrentSynchronizationContext throws InvalidOperationException
            // when no context is current, so the workflow must be constructed on the UI thread;
            // the result goes into the inherited _scheduler field.
            _scheduler = TaskScheduler.FromCurrentSynchronizationContext();
            _downloadFailedAction = downloadFailedAction;
        }

        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            // Without a scheduler the user gets an error dialog and the workflow stops before any
            // component is disconnected.
            if (_jobScheduler == null)
            {
                await _dialogService.ShowMessageDialogAsync("Job scheduler missing!",
                Resources.Suite_DeviceServicesView_TitleDownloadFailed,
                DialogIcon.ERROR,
                Zallevia.Suite.Design.DialogButtons.Ok);
            return false;
            }

            // OK is also returned when no matching component was online and no dialog appeared.
            var disconnectDialogResult = await DisconnectOnlineComponentsDialogProcedure();

            if (disconnectDialogResult != DialogResult.OK)
            {
                return false;
            }

            // Index 0 requires at least one helper. Only the first helper decides the wording: if
            // its device has a parent, the message names that device's type and the parent's name;
            // otherwise it lists every helper's device name, for example "A, B".
            var subDevice = _firmwareDownloadHelpers[0].Device;
            var subDeviceParent = subDevice.Parent;

            var firmwareMessageText =
                _firmwareDownloadHelpers[0].Device.Parent != null
                ? string.Format(Resources.Suite_DeviceServicesView_MessageMultiSubFirmwareDownloadAcknowledgement,
                subDevice.DeviceType,
                subDeviceParent.Name)
                : string.Format(Resources.Suite_DeviceServicesView_MessageMultiFirmwareDownloadAcknowledgement,
                    string.Join(", ", _firmwareDownloadHelpers.Select(h => h.Device.Name)));

            disconnectDialogResult = (DialogResult)await _dialogService.ShowMessageDialogAsync
            (
                firmwareMessageText,
                Resources.Suite_DeviceServicesView_TitleFirmwareDownload,
            DialogIcon.WARNING,
                Zallevia.Suite.Design.DialogButtons.OkCancelDialogButtons
            );

            // Both Yes and OK count as acceptance; every helper is set to Downloading before any
            // data is fetched.
            if (disconnectDialogResult == DialogResult.Yes || disconnectDialogResult == DialogResult.OK)
            {
                _firmwareDownloadHelpers.ForEach(h => h.FirmwareDownloadStatus = FirmwareDownloadStatus.Downloading);

                return true;
            }
            return false;
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            return await DownloadAndTransferAsync();
        }

        protected override async Task<bool> DownloadAndTransferAsync()
        {
            IEnumerable<Task> transferTasks;

            // This job only represents the download phase in the job store and carries an
            // IsDownloading parameter.
            var downloadJob = new Job
            {
                Progress = 0,
                State = string.Format(Resources.Suite_DeviceServicesView_ActionDownloadingFirmwareFromMyPS),
                Name = Resources.Suite_DeviceServicesView_TitleFirmwareDownload,
                Params = new[]
                {
                    new KeyValuePair<string, string>("IsDownloading", string.Empty)
                }
            };

            // The finally block removes the job after success, a null buffer or an exception, so
            // the job never outlives the download phase, while the started transfers keep running.
            try
            {
                _jobStore.AddJob(downloadJob);
                var firmwareBuffer = await DownloadFirmwareAsync();
                // A null buffer ends the workflow with false without reaching the catch block.
                if (firmwareBuffer == null)
                {
                    return false;
                }

                transferTasks = await StartTransferFirmwaresAsync(firmwareBuffer.Data);
            }
            catch (Exception ex)
            {
                // Only exceptions from downloading or starting the transfers arrive here; every
                // helper fails with the same text, which also triggers _downloadFailedAction
                // through the override below.
                var downloadFailedMessage = string.Format(Resources.Suite_DeviceServicesView_DownloadFailed, FirmwareInfo.Name, ex.Message);
                FailAllDownloads(downloadFailedMessage);
                _notificationService.AddSuiteNotification(Resources.Suite_DeviceServicesView_TitleFirmwareDownload, downloadFailedMessage);
                return false;
            }
            finally
            {
                _jobStore.RemoveJob(downloadJob);
            }

            // Exceptions from the transfer tasks propagate to the caller; GoToInitFunction runs
            // only after all tasks complete and only if a function host was supplied.
            await Task.WhenAll(transferTasks);
            _functionHost?.GoToInitFunction();
            return true;
        }

        protected override async Task<DeviceJobManipulationResult> ExecuteTransferFirmwareToDeviceAsync(
            Guid jobId,
            Device device,
            Action<int> updateProgress,
            IBuffer firmwareBuffer)
        {
            // Off the UI thread, Dispatcher.Invoke synchronously runs this same method on the
            // dispatcher, where the check passes and the base call starts; the calling thread
            // blocks until that call returns its Task and then awaits it.
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                // safety net if this method is accessed from another thread 
                return await Application.Current.Dispatcher.Invoke(() => ExecuteTransferFirmwareToDeviceAsync(
                    jobId,
                    device,
                    updateProgress,
                    firmwareBuffer
                ));
            }
            return await base.ExecuteTransferFirmwareToDeviceAsync(jobId, device, updateProgress, firmwareBuffer);
        }

        protected override void FailAllDownloads(string errorText)
        {
            base.FailAllDownloads(errorText);
            // Runs after the base handling has returned and is skipped when no callback was given.
            _downloadFailedAction?.Invoke();
        }


        #region Private Methods

        private async Task<DialogResult> DisconnectOnlineComponentsDialogProcedure()
        {
            // This query is lazy, so it is re-evaluated for each component in the Where below and
            // again for the dialog text; only each device's first connection string is compared,
            // so every device needs at least one.
            var connectionStrings = _firmwareDownloadHelpers.Select(h => h.Device.ConnectionStrings[0].Value);

            var onlineComponents = _componentManager.Components.Where(comp => comp.IsOnline &&
                connectionStrings.Contains(comp.ConnectionServiceAdapter.ConnectionString.Value))
                .ToList();

            // When no matching component is online, OK is returned without a dialog.
            var resultCode = DialogResult.OK;

            if (onlineComponents.Any())
            {
                var connectionStrs = String.Join("\n", connectionStrings);
                var compNames = String.Join("\n", onlineComponents.Select(c => c.Name));

                var dialogOkCancelBtns = (await _dialogService.ShowMessageDialogAsync(
                    String.Format(Resources.Suite_DeviceservicesView_CancelConnectionBeforeFirmwareDownload,
                        connectionStrs, compNames),
                    Resources.Suite_DeviceServicesView_TitleFirmwareDownload, 
                    DialogIcon.QUESTION,
                    Zallevia.DialogService.DialogButtons.OkCancel));

                resultCode = (DialogResult)dialogOkCancelBtns;
                if (resultCode == DialogResult.OK)
                {
                    // Components are disconnected one after another, each awaited; on Cancel
                    // nothing is disconnected and that result goes back to PreExecuteAsync, which
                    // then stops.
                    foreach (var comp in onlineComponents)
                    {
                        await comp.ConnectionServiceAdapter.DisconnectAsync();
                    }
                }
            }

            return resultCode;
        }
        #endregion
    }
}
