/*
 * Drives a firmware transfer to one or more devices in three phases. PreExecuteAsync runs the
 * checks and confirmation dialogs, asks for a password when the firmware needs one, and, when
 * similar devices share a subnet, may cut the helper list down to one device per root.
 * TransferAsync then queues one scheduler job per helper; each job runs
 * ExecuteTransferFirmwareToDeviceAsync, which uses the highest firmware-update interface the
 * device offers, and a continuation, PostTransferAsync, writes the HTML report, posts a
 * notification, removes the job, releases the busy handle and requests a rescan. The helper list,
 * _similarDevicesToUpdate and _fwPassword are filled in PreExecuteAsync and read later by the
 * jobs.
 */
namespace Zallevia.ToolSuite.Core.Workflows
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using log4net;
    using Fclp.Internals.Extensions;
    using Zallevia.Connection.Contract.Device.DeviceJob;
    using Zallevia.DeviceServices.Model;
    using Zallevia.MyProjects.Facade;
    using Zallevia.ToolSuite.Core.Extensions;
    using Zallevia.ToolSuite.Core.Managers.Component;
    using Zallevia.ToolSuite.Core.Managers.DeviceServices;
    using Zallevia.ToolSuite.Core.Managers.Reports;
    using Zallevia.ToolSuite.Core.Services;
    using Zallevia.ToolSuite.Core.Properties;
    using Zallevia.ToolSuite.SDK;
    using Zallevia.ToolSuite.SDK.Busy;
    using Zallevia.ToolSuite.SDK.Workflows;
    using Zallevia.ToolSuite.Core.Busy;
    using Zallevia.Connection.Contract.Device.DeviceFunctions;
    using Zallevia.ToolSuite.SDK.Data;
    using Zallevia.Common.ExtensionMethods;
    using Zallevia.ToolSuite.SDK.Threading;
    using Zallevia.Notifications.PlugInSide;

    public class FirmwareTransferWorkflow : FirmwareTransferWorkflowBase
    {
        private static readonly ILog Log = LogManager.GetLogger("FirmwareTransferWorkflow");
        private readonly IDeviceJobScheduler _jobScheduler;
        private readonly RescanDeviceHandler _rescanHandler;
        private readonly TaskScheduler _scheduler;
        private readonly IReportManager _reportManager;
        /// <summary>
        /// Filled only when the user picks the "All" option for similar subnet devices; a device in
        /// this list is updated with FirmwareUpdateFlags.Similar instead of Preventive.
        /// </summary>
        private readonly List<SubScanDevice> _similarDevicesToUpdate = new List<SubScanDevice>();
        /// <summary>
        /// Optional callback run by FailAllDownloads after every helper has been concluded as
        /// failed; when null, nothing extra happens.
        /// </summary>
        private readonly Action _downloadFailedAction;
        protected readonly IBusyService _busyService;
        protected readonly ISuiteNotificationService _notificationService;
        /// <summary>
        /// The constructor stores the caller's list reference, and
        /// UpdateDownloadHelpersForSimilarDeviceTransfer removes entries from that same list.
        /// </summary>
        protected readonly List<FirmwareDownloadHelperBase> _firmwareDownloadHelpers;
        /// <summary>
        /// Called at most once, in PreExecuteAsync, and only when the firmware requires a password.
        /// </summary>
        private Func<Task<string>> _requestPasswordAsync;
        /// <summary>
        /// Null until a password is requested; a null answer is stored as an empty string. Passed
        /// to IFirmwareUpdate4 and IFirmwareUpdate5 calls only.
        /// </summary>
        private string _fwPassword;
        /// <summary>
        /// Written by every job in its catch blocks; because one instance serves all helpers, it
        /// holds the text of whichever job wrote it last.
        /// </summary>
        public string Exceptionmessage;
        /// <summary>
        /// Set to true or false by each job as it ends, so after several jobs it reflects only the
        /// last one to finish.
        /// </summary>
        public bool ExecuteFirmwareTodeviceSuccess;



        /// <summary>
        /// Instantiates FirmwareTransferWorkflow.
        /// </summary>
        public FirmwareTransferWorkflow(
            IComponentManager componentManager,
            IDeviceJobScheduler jobScheduler,
            IDeviceServicesManager deviceServicesManager,
            IBusyService busyService,
            ISuiteNotificationService notificationService,
            RescanDeviceHandler rescanHandler,
            List<FirmwareDownloadHelperBase> firmwareDownloadHelpers,
            IReportManager reportManager,
            Func<Task<string>> requestPasswordAsync,
            Action downloadFailedAction = null) : base(componentManager, deviceServicesManager)
        {
            _firmwareDownloadHelpers = firmwareDownloadHelpers;
            _jobScheduler = jobScheduler;
            _busyService = busyService;
            _notificationService = notificationService;
            _rescanHandler = rescanHandler;
            // Continuations of the device jobs are scheduled on the default scheduler rather than
            // on the calling synchronization context.
            _scheduler = TaskScheduler.Default;
            _reportManager = reportManager;
            _downloadFailedAction = downloadFailedAction;
            _requestPasswordAsync = requestPasswordAsync;
        }

        /// <summary>
        /// Gets the firmware model of the first download helper.
        /// </summary>
        protected FirmwareModel FirmwareInfo => _firmwareDownloadHelpers?.FirstOrDefault()?.FirmwareModel;

        #region I Workflow Members

        /// <summary>
        /// Opens a selection dialog if required and the transfer with the selection.
        /// </summary>
        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            // The base checks run first; a false result stops the workflow before any dialog is
            // shown.
            if (!await base.PreExecuteAsync(ct))
            {
                return false;
            }

            // A missing scheduler is reported here because StartTransferFirmwaresAsync would have
            // nowhere to queue the jobs.
            if (_jobScheduler == null)
            {
                await MessageHandler.ShowMessageAsync(Resources.SuiteCore_FirwmareTransferJobSchedulerMissing, Resources.SuiteCore_TitleDownloadFailed, SeverityLevel.Error, MessageOptions.Ok);
                return false;
            }

            // Each device supplies its first connection string to the disconnect dialog, so every
            // device needs at least one; any answer other than Ok aborts.
            var result = await DisconnectOnlineComponentsDialogProcedure(_firmwareDownloadHelpers.Select(h => h.Device.ConnectionStrings[0].Value).ToArray());
            if (result != MessageOption.Ok)
            {
                return false;
            }

            // Without a password delegate the workflow aborts silently, with no message to the
            // user.
            if (FirmwareInfo.PasswordRequired)
            {
                if (_requestPasswordAsync == null)
                {
                    return false;
                }
                _fwPassword = (await _requestPasswordAsync()) ?? "";
            }

            // Check if the device have a subnet with similar devices
            if (HasAnySubnetSimilarDevices())
            {
                var firmwareUpdateToAllDevicesInSubnetOption        = new MessageOption(Resources.SuiteCore_All, 0, true, false);
                var firmwareUpdateToOnlySelectedDevicesInSubnetOption = new MessageOption(Resources.SuiteCore_OnlySelected, 10);

                var message = Resources.SuiteCore_ApMultipleDevicesFirmwareTransferAcknowledgment;

                var editedResult = await MessageHandler.ShowMessageAsync(message, Resources.SuiteCore_FirmwareUpdate, SeverityLevel.Warning,
                    new List<MessageOption> { firmwareUpdateToAllDevicesInSubnetOption, firmwareUpdateToOnlySelectedDevicesInSubnetOption, MessageOption.Cancel });
                // Options are compared by reference with the instances built above. "Only
                // selected", or any other answer that is not Cancel, leaves the helper list
                // unchanged and _similarDevicesToUpdate empty.
                if (editedResult == firmwareUpdateToAllDevicesInSubnetOption)
                {
                    UpdateDownloadHelpersForSimilarDeviceTransfer();
                }
                else if (editedResult == MessageOption.Cancel)
                {
                    return false;
                }
            }
            else
            {
                // Without similar subnet devices confirm the transfer.
                var devices = _firmwareDownloadHelpers.Select(h => h.Device).ToList();
                Device device;
                // Only the first device's MessageBeforeDownload template is used for the whole
                // batch.
                if ((device = devices.FirstOrDefault()) != null)
                {
                    // The template receives the firmware version as {0} and the comma-joined
                    // device names as {1}; for example, "Update to {0} on {1}" with version 2.1
                    // and devices A and B becomes "Update to 2.1 on A, B".
                    var message = string.Format(device.MessageBeforeDownload, FirmwareInfo.Version, string.Join(", ", _firmwareDownloadHelpers.Select(h => h.Device.Name)));
                    // An empty result falls back to a built-in text, chosen by device count: the
                    // multi-device text for two or more devices, otherwise the single-device text.
                    if (string.IsNullOrEmpty(message))
                    {
                        message = string.Format(devices.Count() > 1 ? Resources.SuiteCore_MessageMultiFirmwareDownloadAcknowledgement : Resources.SuiteCore_MessageFirmwareDownloadAcknowledgement, FirmwareInfo.Version, string.Join(", ", _firmwareDownloadHelpers.Select(h => h.Device.Name)));
                    }
                    result = await MessageHandler.ShowMessageAsync(message, Resources.SuiteCore_FirmwareDownload, SeverityLevel.Warning, MessageOptions.OkCancel, MessageOption.Ok);
                    // Both Yes and Ok count as consent; Cancel or a closed dialog aborts.
                    if (result != MessageOption.Yes && result != MessageOption.Ok)
                    {
                        return false;
                    }
                }
            }

            // Statuses change only after every dialog has passed, so an abort at any earlier step
            // leaves the helpers as they were.
            _firmwareDownloadHelpers.ForEach(h => h.FirmwareDownloadStatus = FirmwareDownloadStatus.DownloadPending);

            return true;
        }

        /// <summary>
        /// Executes the transfer including password handling and cancelled state.
        /// </summary>
        /// <returns> <c>true</c> if the transfer was succeeded, otherwise <c>false</c>.</returns>
        protected override Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // The cancellation token is not forwarded; TransferAsync handles cancellation only
            // through the job states reported back in PostTransferAsync.
            return TransferAsync();
        }

        /// <summary>
        /// Transfers the firmware.
        /// </summary>
        /// <returns> Task of true if success. </returns>
        protected virtual async Task<bool> TransferAsync()
        {
            IEnumerable<Task> postTransferTasks;

            try
            {
                // One LinkedFileBuffer on the firmware file is shared by all jobs, and each job
                // opens its own stream from it. ToList runs the queueing loop right away, so
                // exceptions raised while queueing are caught below.
                postTransferTasks = (await StartTransferFirmwaresAsync(
                    new LinkedFileBuffer(new FileInfo(FirmwareInfo.Url), true))).ToList();
            }
            catch (Exception e)
            {
                // An exception here fails every helper with the same text, runs the optional
                // failure callback and posts a single notification.
                var errorText = string.Format(Resources.SuiteCore_FirmwareTransferFailed, FirmwareInfo.Name, e.Message);
                FailAllDownloads(errorText);
                _notificationService.AddSuiteNotification(Resources.SuiteCore_FirmwareDownload, errorText);
                return false;
            }

            // Waits for every continuation, not just the device jobs. The result is true even when
            // some devices failed, because per-device outcomes are reported through the helpers
            // and notifications.
            await Task.WhenAll(postTransferTasks);
            return true;
        }

        /// <summary>
        /// Starts the transfers of the given firmwares to the given devices
        /// </summary>
        protected async Task<IEnumerable<Task>> StartTransferFirmwaresAsync(IBuffer firmwareBuffer)
        {
            var transferTasks = new List<Task>();
            // Every helper is marked TransferPending before the first job is queued, including
            // helpers whose enqueue later fails.
            _firmwareDownloadHelpers.ForEach(h => h.FirmwareDownloadStatus = FirmwareDownloadStatus.TransferPending);

            foreach (var helper in _firmwareDownloadHelpers)
            {
                var device = helper.Device;
                // One busy handle per device. It is released either right away when the enqueue
                // fails or in the finally block of PostTransferAsync.
                var transferBusyHandle = _busyService.SetBusy(new NetworkReason(Resources.SuiteCore_FirmwareDownload, device.ConnectionString));
                CommandManager.InvalidateRequerySuggested();
                // InvalidateRequerySuggested is called before this await, and the rest of the loop
                // continues after the context switch it performs.
                await TaskContext.ToThreadPool();

                // ExecuteTransferFirmwareToDeviceAsync is the job's work delegate. The progress
                // callback passed here does nothing, because progress is shown through
                // helper.ProgressValue instead.
                var jobResult = _jobScheduler.AddJob(new FirmwareDownloadJobFunction(device, ExecuteTransferFirmwareToDeviceAsync, progress => { }, firmwareBuffer));
                // The job id is stored even when the enqueue fails. PostTransferAsync resets it to
                // Guid.Empty when the job ends.
                helper.JobId = jobResult.JobId;

                // Error occurred while enqueuing the job
                if (jobResult.Result != DeviceJobManipulationResultType.Ok)
                {
                    transferBusyHandle.Dispose();
                    helper.ConcludeDownload(jobResult.Conclusion, false, false);
                    _notificationService.AddSuiteNotification(Resources.SuiteCore_FirmwareDownload, string.Format(Resources.SuiteCore_FirmwareTransferFailed, FirmwareInfo.Name, jobResult.Conclusion));
                    continue;
                }

                var deviceJob = _jobScheduler.GetJob(jobResult.JobId);
                // Binds the continuation to this iteration's helper.
                var capturedHelper = helper;
                var jobTask = deviceJob.GetTask();
                jobTask.ApplyExceptionHandler();
                // The continuation has no options, so it runs however the job task ends. Unwrap
                // makes the stored task finish only when PostTransferAsync itself has finished,
                // which is what TransferAsync waits for.
                transferTasks.Add(jobTask
                    .ContinueWith(_ => PostTransferAsync(deviceJob, transferBusyHandle, capturedHelper), _scheduler)
                    .Unwrap());
            }

            return transferTasks;
        }

        /// <summary>
        /// Continuation task after the try update resource call on device.
        /// </summary>
        protected async Task<DeviceJobManipulationResult> PostTransferAsync(IDeviceJob deviceJob, IDisposable transferBusyHandle, FirmwareDownloadHelperBase helper)
        {
            var jobCanceled = false;
            // The job state is read once, before any reporting. The IFirmwareUpdate5 branch below
            // reads deviceJob.State again for its cancel check.
            var jobState = deviceJob.State;
            DeviceJobManipulationResult jobOutput;

            try
            {
                // Create report HTML files
                try
                {
                    // Devices whose IFirmwareUpdate function is also IFirmwareUpdate5 and report
                    // at least one information entry get a detailed report. All others get the
                    // generic report built from the helper and the job.
                    var iFirmwareUpdate5 = helper.Device.GetDeviceFunction<IFirmwareUpdate>() as IFirmwareUpdate5;
                    if (iFirmwareUpdate5 != null && (iFirmwareUpdate5.FirmwareUpdateDeviceInformation?.Any() ?? false))
                    {
                        var infoList = iFirmwareUpdate5.FirmwareUpdateDeviceInformation;

                        var infoArr = infoList as FirmwareUpdateDeviceInformation[] ?? infoList.ToArray();

                        // The job conclusion is passed as error text only when the job did not
                        // finish. The success text is supplied only when there is exactly one
                        // information entry.
                        var firmwareDevStateHandler = new FirmwareStateHandler(infoArr, jobState == DeviceJobStateType.Finished ? null : deviceJob.Conclusion,
                            infoArr.Length == 1 ? string.Format(Resources.SuiteCore_FirmwareTransferToDeviceSuccessful, helper.Name, helper.Device.Name) : null); // store the firmware update state(s) in the report info file
                        var fileLocation = _reportManager.GenerateHtmlReport(helper.Device, infoArr, firmwareDevStateHandler, null);

                        // Clicking the notification opens the generated report file through
                        // Process.Start.
                        var reportAction = new SimpleNotificationAction(Resources.SuiteCore_FwReport_ShowReport, () => { Process.Start(fileLocation); });

                        // Add notifications
                        if (deviceJob.State == DeviceJobStateType.Canceled)
                        {
                            Log.Info($"Transfer canceled for {helper.Device.Name}");
                            _notificationService.AddSuiteNotification(
                                Resources.SuiteCore_FirmwareDownload,
                                string.Format(Resources.SuiteCore_FirmwareTransferToDeviceCancel, helper.Name,
                                    helper.Device.Name), reportAction);
                            jobCanceled = true;
                        }
                        else if (firmwareDevStateHandler.HasError)
                        {
                            Log.Info($"Error during transfer for {helper.Device.Name}");
                            _notificationService.AddSuiteNotification(
                                Resources.SuiteCore_FirmwareDownload,
                                string.Format(Resources.SuiteCore_FirmwareTransferToDeviceFailed, helper.Device.Name, firmwareDevStateHandler.GetOverallConclusion()), reportAction);
                        }
                        else
                        {
                            Log.Info($"Transfer finished for {helper.Device.Name}");
                            _notificationService.AddSuiteNotification(
                                Resources.SuiteCore_FirmwareDownload,
                                firmwareDevStateHandler.GetOverallConclusion(), reportAction);
                        }

                    }
                    else
                    {
                        // get implicit information as default device has this ability
                        var fileLocation = _reportManager.GenerateHtmlReport(helper, deviceJob);
                        var reportAction = new SimpleNotificationAction(Resources.SuiteCore_FwReport_ShowReport, () => { Process.Start(fileLocation); });

                        // Warning is reported like Finished. Any other state posts no notification
                        // and leaves jobCanceled false.
                        switch (jobState)
                        {
                            case DeviceJobStateType.Error:
                                Log.Info($"Error during transfer for {helper.Device.Name}");
                                _notificationService.AddSuiteNotification(
                                    Resources.SuiteCore_FirmwareDownload,
                                    string.Format(Resources.SuiteCore_FirmwareTransferToDeviceFailed, helper.Device.Name, deviceJob.Conclusion), reportAction);
                                break;
                            case DeviceJobStateType.Finished:
                            case DeviceJobStateType.Warning:
                                Log.Info($"Transfer finished for {helper.Device.Name}");
                                _notificationService.AddSuiteNotification(
                                    Resources.SuiteCore_FirmwareDownload,
                                    deviceJob.Conclusion, reportAction);
                                break;
                            case DeviceJobStateType.Canceled:
                                Log.Info($"Transfer canceled for {helper.Device.Name}");
                                _notificationService.AddSuiteNotification(
                                    Resources.SuiteCore_FirmwareDownload,
                                    string.Format(Resources.SuiteCore_FirmwareTransferToDeviceCancel, helper.Name,
                                        helper.Device.Name), reportAction);
                                jobCanceled = true;
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Report and notification errors are logged and swallowed, so the cleanup and
                    // conclusion below still run.
                    Log.Error($"Error in PostTransfer for {helper.Device.Name}", e);
                }
            }
            finally
            {
                // RemoveJob runs on the thread pool, and its result becomes this method's return
                // value. The busy handle is released only after the job is removed.
                jobOutput = await Task.Run(() => _jobScheduler.RemoveJob(deviceJob.Id));
                transferBusyHandle.Dispose();
            }

            try
            {
                // Any state other than Finished, including Warning and Canceled, passes the job
                // conclusion as the error text.
                string conclusionForError = jobState != DeviceJobStateType.Finished ? deviceJob.Conclusion : null;
                // ConcludeDownload is called twice, with the third argument true before the rescan
                // and false after it.
                helper.ConcludeDownload(conclusionForError, jobCanceled, true);
                CommandManager.InvalidateRequerySuggested();

                // Canceled jobs and workflows without a rescan handler skip the rescan.
                if (!jobCanceled && _rescanHandler != null)
                {
                    // The return value is ignored; only the out value is used.
                    helper.RootDevice.TryGetEngpOverEngtSupported(out var engpOverEngt);
                    // The prefix checks ignore case, so a device type of "cpx-ap-i" counts as
                    // "CPX-AP". Such devices, "CEPE" devices and devices whose root reports
                    // engpOverEngt pass 30 instead of 2 as the second rescan argument.
                    var isApDevice = helper.Device.DeviceType?.StartsWith("CPX-AP", StringComparison.InvariantCultureIgnoreCase) ?? false;
                    var isCepeDevice = helper.Device.DeviceType?.StartsWith("CEPE", StringComparison.InvariantCultureIgnoreCase) ?? false;
                    await RemotingHelper.SafeInvokeAsync(() => _rescanHandler(helper.Device, isApDevice || engpOverEngt || isCepeDevice ? 30 : 2, 10, RescanReason.FirmwareChanged),
                        exceptionHandler: ex =>
                        {
                            // Rescan failures are logged, and the handler returns true.
                            Log.Error($"Rescan failed '{ex.Message}'", ex);
                            return true;
                        });
                }

                helper.ConcludeDownload(conclusionForError, jobCanceled, false);
                CommandManager.InvalidateRequerySuggested(); // Update ViewModel
                return jobOutput;
            }
            finally
            {
                // The job id is cleared even when concluding or rescanning throws.
                helper.JobId = Guid.Empty;
            }
        }

        /// <summary>
        /// Cancels the download and fails all of them.
        /// </summary>
        protected void FailAllDownloads(string errorText)
        {
            // Every helper gets the same error text and is not marked as canceled; the optional
            // callback runs once afterwards.
            _firmwareDownloadHelpers.ForEach(h => h.ConcludeDownload(errorText, false, false));
            _downloadFailedAction?.Invoke();
        }
        #endregion

        #region Firmware Functions


        /// <summary>
        /// Executes the firmware transfer for one device.
        /// </summary>
        private async Task<DeviceJobManipulationResult> ExecuteTransferFirmwareToDeviceAsync(Guid jobId, Device device, Action<int> updateProgress, IBuffer firmwareBuffer)
        {
            // The device passed by the job is matched to its helper with ==, and the first match
            // wins.
            var helper = _firmwareDownloadHelpers.FirstOrDefault(h => h.Device == device);
            if (helper == null)
            {
                return new DeviceJobManipulationResult(DeviceJobManipulationResultType.InternalException, "No firmware item found!", jobId);
            }
            try
            {
                // The stream is disposed when the block ends, including on the early returns
                // inside it. Seekable streams are reset first so the write starts from the
                // beginning of the shared buffer.
                using (var stream = firmwareBuffer.Open())
                {
                    if (stream.CanSeek)
                    {
                        stream.Reset();
                    }
                    helper.FirmwareDownloadStatus = FirmwareDownloadStatus.Transferring;
                    Log.Info("Start transferring firmware for " + device.Name);

                    var firmwareDeviceFunc = helper.Device.GetDeviceFunction<IFirmwareUpdate>();
                    // Devices recorded for a similar-device transfer use
                    // FirmwareUpdateFlags.Similar, and all others use Preventive. Interfaces are
                    // tried from IFirmwareUpdate5 down to IFirmwareUpdate3.
                    if (_similarDevicesToUpdate.Contains(device))
                    {
                        if (firmwareDeviceFunc is IFirmwareUpdate5 firmwareUpdate5)
                        {
                            await firmwareUpdate5.UpdateFirmwareAsync(stream, firmwareBuffer.Name, _fwPassword, FirmwareUpdateFlags.Similar, new Progress<int>(i =>
                            {
                                // Each progress report is shown as a percentage text; for example,
                                // 42 becomes "42%".
                                helper.ProgressValue = i + "%";
                                updateProgress.Invoke(i);
                            }));
                        }
                        else if (firmwareDeviceFunc is IFirmwareUpdate4 firmwareUpdate)
                        {
                            await firmwareUpdate.UpdateFirmwareAsync(stream, firmwareBuffer.Name, _fwPassword, FirmwareUpdateFlags.Similar, new Progress<int>(i =>
                            {
                                helper.ProgressValue = i + "%";
                                updateProgress.Invoke(i);
                            }));
                        }
                        else if (firmwareDeviceFunc is IFirmwareUpdate3 firmwareUpdate3)
                        {
                            // IFirmwareUpdate3 takes no password, so _fwPassword is not used on
                            // this path.
                            await firmwareUpdate3.UpdateFirmwareAsync(stream, firmwareBuffer.Name, FirmwareUpdateFlags.Similar, new Progress<int>(i =>
                            {
                                helper.ProgressValue = i + "%";
                                updateProgress.Invoke(i);
                            }));
                        }
                        else
                        {
                            // In the Similar path, a device with only the base IFirmwareUpdate
                            // function gets this error. The Preventive path falls back to the base
                            // interface instead.
                            return new DeviceJobManipulationResult(DeviceJobManipulationResultType.InternalException, "Device does not support firmware update! (should never happen)", jobId);
                        }
                    }
                    else
                    {
                        {
                            if (firmwareDeviceFunc is IFirmwareUpdate5 iFirmwareUpdate5)
                            {
                                await iFirmwareUpdate5.UpdateFirmwareAsync(stream, firmwareBuffer.Name, _fwPassword, FirmwareUpdateFlags.Preventive, new Progress<int>(i =>
                                {
                                    helper.ProgressValue = i + "%";
                                    updateProgress.Invoke(i);
                                }));
                            }
                            else if (firmwareDeviceFunc is IFirmwareUpdate4 firmwareUpdate)
                            {
                                await firmwareUpdate.UpdateFirmwareAsync(stream, firmwareBuffer.Name, _fwPassword, FirmwareUpdateFlags.Preventive, new Progress<int>(i =>
                                {
                                    helper.ProgressValue = i + "%";
                                    updateProgress.Invoke(i);
                                }));
                            }
                            else if (firmwareDeviceFunc is IFirmwareUpdate3 firmwareUpdate3)
                            {
                                await firmwareUpdate3.UpdateFirmwareAsync(stream, firmwareBuffer.Name, FirmwareUpdateFlags.Preventive, new Progress<int>(i =>
                                {
                                    helper.ProgressValue = i + "%";
                                    updateProgress.Invoke(i);
                                }));
                            }
                            else if (firmwareDeviceFunc != null)
                            {
                                // The base interface receives only the stream and the progress
                                // callback, with no file name, password or flags.
                                await firmwareDeviceFunc.UpdateFirmwareAsync(stream, new Progress<int>(i =>
                                {
                                    helper.ProgressValue = i + "%";
                                    updateProgress.Invoke(i);
                                }));
                            }
                            else
                            {
                                return new DeviceJobManipulationResult(DeviceJobManipulationResultType.InternalException, "Device does not support firmware update! (should never happen)", jobId);
                            }
                        }
                    }
                }
                // Reached only after the update call completes without throwing.
                ExecuteFirmwareTodeviceSuccess = true;
                return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, string.Format(Resources.SuiteCore_FirmwareTransferToDeviceSuccessful, helper.Name, helper.Device.Name), jobId);
            }
            catch (NullReferenceException ex)
            {
                Log.Error($"Updating firmware failed for {device?.Name}", ex);
                Exceptionmessage = $"Updating firmware failed for {device?.Name}{Environment.NewLine}{ex}";
                ExecuteFirmwareTodeviceSuccess = false;
                string exceptionMessage = string.Format(Resources.SuiteCore_FirmwareTransferUnableToConnect, device?.Name);
                return new DeviceJobManipulationResult(DeviceJobManipulationResultType.InternalException, exceptionMessage, jobId);
            }
            catch (AggregateException ex)
            {
                Log.Error($"Updating firmware failed for {device.Name}", ex);
                Exceptionmessage = $"Updating firmware failed for {device.Name}{Environment.NewLine}{ex}";
                ExecuteFirmwareTodeviceSuccess = false;
                // Only the message of the first inner exception is reported.
                return new DeviceJobManipulationResult(DeviceJobManipulationResultType.InternalException, ex.InnerExceptions[0].Message, jobId);
            }
            catch (Exception ex)
            {
                Log.Error($"Updating firmware failed for {device.Name}", ex);
                Exceptionmessage = $"Updating firmware failed for {device.Name}{Environment.NewLine}{ex}";
                ExecuteFirmwareTodeviceSuccess = false;
                // Messages ending in "could not be established." are wrapped in the
                // transfer-failed text with the firmware name; every other message is passed on
                // unchanged.
                var exceptionMessage = ex.Message.EndsWith("could not be established.") ? string.Format(Resources.SuiteCore_FirmwareTransferFailed, FirmwareInfo.Name, ex.Message) : ex.Message;
                return new DeviceJobManipulationResult(DeviceJobManipulationResultType.InternalException, exceptionMessage, jobId);
            }
        }


        #endregion Firmware Functions

        #region Helpers

        /// <summary>
        /// Returns true as soon as any helper's device has a matching sibling, and false for an
        /// empty list.
        /// </summary>
        private bool HasAnySubnetSimilarDevices()
        {
            foreach (var downloadHelper in _firmwareDownloadHelpers)
            {
                if (AreSimilarDevicesInSubnetOfDevice(downloadHelper.Device))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool AreSimilarDevicesInSubnetOfDevice(Device device)
        {
            // A device without a parent has no subnet, so it has no similar devices.
            if (device?.Parent == null)
            {
                return false;
            }
            foreach (var currentDevice in device.Parent.SubDevices)
            {
                // The device itself is skipped, compared with ==.
                if (currentDevice == device)
                {
                    continue;
                }
                // Search firmware update function and return true for the sibling/subnet with the same PartNumber
                var deviceFunctions = currentDevice.GetDeviceFunction<IFirmwareUpdate>();
                // A sibling counts only when it exposes IFirmwareUpdate and has the same
                // PartNumber.
                if (deviceFunctions != null && currentDevice.PartNumber == device.PartNumber)
                {
                    return true;
                }
            }
            return false;
        }

        private void UpdateDownloadHelpersForSimilarDeviceTransfer()
        {
            // To disable transfer to other AP-subnet device in Firmware transfer/download.
            var subnetByRootGroups = _firmwareDownloadHelpers.GroupBy(g => g.Device.GetRoot());
            // Helpers are grouped by root device, and the first helper of each group, in list
            // order, is kept. For example, helpers A and B under root R1 and C under R2 leave A
            // and C.
            var firstDevicesInEachSubnet = subnetByRootGroups.Select(i => i.First()).ToHashSet();

            // Iterating over a ToList snapshot allows removing items from the original list inside
            // the loop.
            foreach (var downloadHelper in _firmwareDownloadHelpers.ToList().Where(downloadHelper => !firstDevicesInEachSubnet.Contains(downloadHelper)))
            {
                _firmwareDownloadHelpers.Remove(downloadHelper); // Keep only the first device of each subnet
            }

            // To speed up transfer to similar device
            foreach (var downloadHelper in _firmwareDownloadHelpers)
            {
                // Only remaining devices that are SubScanDevice instances get the Similar flag;
                // any other remaining device is still transferred, with the Preventive flag.
                if (downloadHelper.Device is SubScanDevice subScanDevice)
                {
                    _similarDevicesToUpdate.Add(subScanDevice);
                }
            }
        }

        #endregion
    }
}
