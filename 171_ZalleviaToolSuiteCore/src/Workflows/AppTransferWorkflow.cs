/*
 * Installs one app on one or more devices and reports each device's outcome to the helpers and to
 * the notification service. PreExecuteAsync locks device scanning and checks that a job scheduler
 * exists. It then offers to disconnect components that are online at the devices' addresses, asks
 * the user to confirm the install, and marks every helper DownloadPending. TransferAsync fetches
 * the app buffer once and starts one scheduler job per device, skipping devices that already have
 * the app. Each job runs ExecuteTransferAppToDeviceAsync, and PostTransferAsync then reports the
 * result, removes the job and releases that device's busy handle. FinalizeAsync unlocks scanning,
 * and all jobs write the two public result fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using log4net;

using Zallevia.Common.ExtensionMethods;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.DeviceServices.Model;
using Zallevia.Notifications.Contract;
using Zallevia.ToolSuite.Core.Busy;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.AppRepository;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.DeviceServices;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK.Busy;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Implements the download and transfer of an app to a device.
    /// </summary>
    public class AppTransferWorkflow : Workflow
    {
        private static readonly ILog Log = LogManager.GetLogger("AppTransferWorkflow");

        /// <summary>
        /// Post-transfer continuations are scheduled on the default scheduler, so they run on the
        /// thread pool and not on the caller's context.
        /// </summary>
        private readonly TaskScheduler _scheduler;
        /// <summary>
        /// Optional callback that runs only from FailAllDownloads, after every helper has been
        /// concluded.
        /// </summary>
        private readonly Action _downloadFailedAction;
        private readonly IDeviceJobScheduler _jobScheduler;

        protected readonly IBusyService _busyService;
        protected readonly ISuiteNotificationService _notificationService;
        protected readonly List<AppDownloadHelperBase> _appDownloadHelpers;
        private readonly IComponentManager _componentManager;
        private readonly IDeviceServicesManager _deviceServicesManager;
        protected readonly IAppRepositoryManager _appRepositoryManager;

        /// <summary>
        /// Written only when a device install throws. Every parallel job shares it, so it holds the
        /// text of the last failure, and a later success does not clear it.
        /// </summary>
        public string Exceptionmessage;
        /// <summary>
        /// Set to true on each successful install and to false on each caught failure. With several
        /// devices it reflects whichever job wrote it last, not the overall result.
        /// </summary>
        public bool ExecuteAppTodeviceSuccess;
        /// <summary>
        /// Initializes a new instance of the <see cref="AppTransferWorkflow"/> class for downloading and applying an app to a device.
        /// </summary>
        /// <param name="componentManager">The component manager.</param>
        /// <param name="jobScheduler">The job scheduler for downloading.</param>
        /// <param name="deviceServicesManager">The PnP service manager.</param>
        /// <param name="busyService">The busy service.</param>
        /// <param name="notificationService">The notification service.</param>
        /// <param name="appDownloadHelpers">Helpers for downloading a firmware.</param>
        /// <param name="appRepositoryManager">The app repository manager.</param>
        /// <param name="downloadFailedAction">Action called when the download failed.</param>
        public AppTransferWorkflow(
            IComponentManager componentManager,
            IDeviceJobScheduler jobScheduler,
            IDeviceServicesManager deviceServicesManager,
            IBusyService busyService,
            ISuiteNotificationService notificationService,
            List<AppDownloadHelperBase> appDownloadHelpers,
            IAppRepositoryManager appRepositoryManager,
            Action downloadFailedAction = null)
        {
            _componentManager = componentManager;
            _deviceServicesManager = deviceServicesManager;
            _appDownloadHelpers = appDownloadHelpers;
            _jobScheduler = jobScheduler;
            _busyService = busyService;
            _notificationService = notificationService;
            _scheduler = TaskScheduler.Default;
            _downloadFailedAction = downloadFailedAction;
            _appRepositoryManager = appRepositoryManager;
        }

        /// <summary>
        /// Collects the online components whose connection string equals one of the given
        /// addresses. If there are none, it returns Ok without showing a dialog. Otherwise it lists
        /// the addresses and component names in an OK/Cancel warning and, on Ok, disconnects the
        /// components one after another. The caller aborts on any result other than Ok.
        /// </summary>
        protected async Task<MessageOption> DisconnectOnlineComponentsDialogProcedure(params string[] ipAddresses)
        {
            var onlineComponents = _componentManager.Components.Where(comp => comp.IsOnline && ipAddresses.Contains(comp.ConnectionServiceAdapter.ConnectionString.Value)).ToList();
            var resultCode = MessageOption.Ok;
            if (onlineComponents.Any())
            {
                var ips = string.Join("\n", ipAddresses);
                var names = string.Join("\n", onlineComponents.Select(c => c.Name));
                resultCode= await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_CancelConnectionBeforeAppDownload, ips, names), Resources.SuiteCore_TitleAppDownload, SeverityLevel.Warning, MessageOptions.OkCancel, MessageOption.Ok);
                if (resultCode == MessageOption.Ok)
                {
                    foreach (var onlineComponent in onlineComponents)
                    {
                        await onlineComponent.ConnectionServiceAdapter.DisconnectAsync();
                    }
                }
            }
            return resultCode;
        }

        /// <summary>
        /// The app is taken from the first helper only, so every helper is expected to carry the
        /// same app. The value is null when the list is null or empty.
        /// </summary>
        protected AppModel AppInfo => _appDownloadHelpers?.FirstOrDefault()?.AppModel;

        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            // Scanning is unlocked only in FinalizeAsync, so this lock pairs with that override
            // and not with the early returns below.
            _deviceServicesManager?.LockScan(this);
            if (!await base.PreExecuteAsync(ct))
            {
                return false;
            }

            if (_jobScheduler == null)
            {
                await MessageHandler.ShowMessageAsync(Resources.SuiteCore_FirwmareTransferJobSchedulerMissing, Resources.SuiteCore_TitleDownloadFailed, SeverityLevel.Error, MessageOptions.Ok);
                return false;
            }

            // Only the first connection string of each device is compared with the online
            // components.
            var result = await DisconnectOnlineComponentsDialogProcedure(_appDownloadHelpers.Select(h => h.Device.ConnectionStrings[0].Value).ToArray());
            if (result != MessageOption.Ok)
            {
                return false;
            }

            var devices = _appDownloadHelpers.Select(h => h.Device).ToList();
            // The acknowledgement is skipped when the first helper has no device. With two or more
            // devices the multi-device wording is used, and the device names are joined with ", ".
            if (devices.FirstOrDefault() != null)
            {
                var msg = string.Format(devices.Count > 1
                    ? Resources.SuiteCore_MessageMultiAppInstallAcknowledgement
                    : Resources.SuiteCore_MessageAppInstallAcknowledgement, AppInfo.Name, string.Join(", ", _appDownloadHelpers.Select(h => h.Device.Name)));

                result = await MessageHandler.ShowMessageAsync(msg, Resources.SuiteCore_AppInstall, SeverityLevel.Informational,
                    MessageOptions.OkCancel, MessageOption.Ok);

                // The user continues with either Yes or Ok, and any other choice cancels the
                // workflow before any status changes.
                if (result != MessageOption.Yes && result != MessageOption.Ok)
                {
                    return false;
                }
            }
            _appDownloadHelpers.ForEach(h => { h.AppDownloadStatus = AppDownloadStatus.DownloadPending; });
            return true;
        }

        protected override Task FinalizeAsync(bool result)
        {
            _deviceServicesManager?.UnlockScan(this);
            return base.FinalizeAsync(result);
        }

        protected override Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            return TransferAsync(ct);
        }

        protected virtual async Task<bool> TransferAsync(CancellationToken ct)
        {
            List<Task> transferTasks;
            // Download the package file
            try
            {
                // The buffer is fetched once and shared by every device job. A failure while
                // fetching or while starting jobs concludes every helper with the same error text,
                // runs the failure callback, posts one notification and returns false.
                var appBuffer = await _appRepositoryManager.GetAppLocallyAsync(AppInfo, ct);
                transferTasks = (await StartTransferAppsAsync(appBuffer, ct)).ToList();
            }
            catch (Exception e)
            {
                var errorText = string.Format(Resources.SuiteCore_AppTransferFailed,
                    AppInfo.Name, e.Message);
                FailAllDownloads(errorText);
                _notificationService.AddSuiteNotification(Resources.SuiteCore_AppDownload, errorText);
                return false;
            }

            // This awaits the post-transfer continuations, not just the jobs. It returns true even
            // when single device jobs end in Error, because those outcomes are reported through
            // the helpers and notifications.
            await Task.WhenAll(transferTasks);
            return true;            
        }
        /// <summary>
        /// Start the transfer of this app to all devices.
        /// </summary>
        /// <param name="appBuffer"></param>
        /// <param name="ct"></param>
        /// <returns>Enumerable of transfer tasks.</returns>
        protected async Task<IEnumerable<Task>> StartTransferAppsAsync(IBuffer appBuffer, CancellationToken ct)
        {
            var transferTasks = new List<Task>();
            // Every helper becomes TransferPending before the loop, including helpers that are
            // skipped or fail below, and those are then concluded individually.
            _appDownloadHelpers.ForEach(h => { h.AppDownloadStatus = AppDownloadStatus.TransferPending; });
            foreach (var helper in _appDownloadHelpers)
            {
                var device = helper.Device;
                // Check if the app is already installed on the device
                if (device.InstallAppFunction is IAppInstall2 downloadFunc &&
                    (await downloadFunc.GetInstalledAppsAsync(ct)).Any(a => a.Identifier == helper.AppModel.Identifier))
                {
                    var outputTextI = string.Format(Resources.SuiteCore_AppAlreadyInstalledOnDevice, helper.AppModel.Name, device.Name);
                    helper.ConcludeDownload(outputTextI, false, false);
                    _notificationService.AddSuiteNotification(Resources.SuiteCore_AppDownload, outputTextI);
                    continue;
                }
                // Download was ok, SetBusy prevents the user interactions during the parallel transfer!
                var transferBusyHandle = _busyService.SetBusy(new NetworkReason(Resources.SuiteCore_AppDownload, device.ConnectionString));
                CommandManager.InvalidateRequerySuggested();
                await TaskContext.ToThreadPool();
                // Create the transfer job for that device
                var result = _jobScheduler.AddJob(new AppDownloadJobFunction(device, ExecuteTransferAppToDeviceAsync, p => { }, appBuffer));

                // The job id is stored before the result is checked. PostTransferAsync sets it
                // back to Guid.Empty once the job has finished.
                helper.JobId = result.JobId;
                if (result.Result != DeviceJobManipulationResultType.Ok)
                {
                    transferBusyHandle.Dispose();
                    helper.ConcludeDownload(result.Conclusion, false, false);

                    _notificationService.AddSuiteNotification(Resources.SuiteCore_AppDownload, string.Format(Resources.SuiteCore_AppTransferFailed, helper.AppModel.Name, result.Conclusion));
                    continue;
                }

                // Add the transfer task to the list 
                var job = _jobScheduler.GetJob(result.JobId);
                var capturedHelper = helper;
                var jobTask = job.GetTask();
                jobTask.ApplyExceptionHandler(null);
                // The continuation has no options, so it runs whatever state the job ends in.
                // Unwrap makes the list entry finish only when PostTransferAsync itself has
                // completed.
                transferTasks.Add(jobTask.ContinueWith(t => PostTransferAsync(job, transferBusyHandle, capturedHelper), _scheduler).Unwrap());
            }

            return transferTasks;
        }

        /// <summary>
        /// Reports one notification for Error, Finished/Warning or Canceling, and none for any
        /// other state. The finally block removes the job from the scheduler and disposes the busy
        /// handle even if reporting throws. Afterwards the helper is concluded and its JobId is
        /// cleared even if concluding throws. The RemoveJob result is returned.
        /// </summary>
        protected async Task<DeviceJobManipulationResult> PostTransferAsync(IDeviceJob deviceJob, IDisposable transferBusyHandle, AppDownloadHelperBase helper)
        {
            // We need to remove the job from the scheduler to make the transfer restart able. This job is done from now on.
            var result = default(DeviceJobManipulationResult);
            var canceled = false;
            var deviceJobState = deviceJob.State;
            try
            {
                switch (deviceJobState)
                {
                    case DeviceJobStateType.Error:
                        {
                            Log.Info("Error during transfer for " + helper.Device.Name);
                            _notificationService.AddSuiteNotification(
                                Resources.SuiteCore_AppDownload,
                                string.Format(Resources.SuiteCore_AppTransferToDeviceFailed, helper.Device.Name, deviceJob.Conclusion));

                        }
                        break;
                    case DeviceJobStateType.Finished:
                    case DeviceJobStateType.Warning:
                        {
                            Log.Info("Transfer finished for " + helper.Device.Name);
                            _notificationService.AddSuiteNotification(Resources.SuiteCore_AppDownload, deviceJob.Conclusion);
                        }
                        break;
                    case DeviceJobStateType.Canceling:
                        {
                            Log.Info("Transfer canceled for " + helper.Device.Name);
                            _notificationService.AddSuiteNotification(
                                Resources.SuiteCore_AppDownload,
                                string.Format(Resources.SuiteCore_AppTransferToDeviceCancel, helper.Name, helper.Device.Name));
                            canceled = true;
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                Log.Error("Error in PostTransfer for " + helper.Device.Name, e);
            }
            finally
            {
                // RemoveJob is run through Task.Run, so the scheduler call stays off the
                // continuation's own thread.
                result = await Task.Run(() => _jobScheduler.RemoveJob(deviceJob.Id));
                transferBusyHandle.Dispose();
            }

            try
            {
                // A Finished job concludes with null. A Warning, Error or Canceling job passes its
                // Conclusion text, so a Warning still carries its message. Only Canceling sets
                // canceled to true.
                var finalState = deviceJobState == DeviceJobStateType.Finished ? null : deviceJob.Conclusion;
                helper.ConcludeDownload(finalState, canceled, false);
                return result;
            }
            finally
            {
                helper.JobId = Guid.Empty;
            }
        }

        /// <summary>
        /// Fails downloads for all helpers.
        /// </summary>
        /// <param name="errorText"></param>
        protected void FailAllDownloads(string errorText)
        {
            // Every helper is concluded with the same text, including any whose job was already
            // running.
            _appDownloadHelpers.ForEach(h => { h.ConcludeDownload(errorText, false, false); });
            _downloadFailedAction?.Invoke();
        }

        /// <summary>
        /// Job body for one device. The helper is found by comparing devices with ==, and when none
        /// matches an Error result is returned without touching the buffer. The stream is opened
        /// from the shared buffer and disposed after the install.
        /// </summary>
        private async Task<DeviceJobManipulationResult> ExecuteTransferAppToDeviceAsync(Guid jobId, Device device, Action<int> updateProgress, IBuffer appBuffer)
        {
            var helper = _appDownloadHelpers.FirstOrDefault(h => h.Device == device);
            if (helper == null)
            {
                return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Error, "No app item found!", jobId);
            }
            try
            {
                using (var stream = appBuffer.Open())
                {
                    if (stream.CanSeek)
                    {
                        stream.Reset();
                    }
                    helper.AppDownloadStatus = AppDownloadStatus.Transferring;
                    Log.Info($"Start transferring app for {device.Name}");
                    var appInstall = helper.Device.GetDeviceFunction<IAppInstall>();
                    if (appInstall != null)
                    {
                        // Each progress value is stored on the helper as a percentage string, for
                        // example 42 becomes "42%", and is also forwarded to the job's progress
                        // callback.
                        await appInstall.InstallAppAsync(stream, new Progress<int>(i =>
                        {
                            helper.ProgressValue = i + "%";
                            updateProgress(i);
                        }));
                    }
                    else
                    {
                        return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Error, "Device does not support app update! (should never happen)", jobId);
                    }
                }

                // This is reached only after InstallAppAsync returned. Its result carries the
                // success text built from the helper and device names.
                ExecuteAppTodeviceSuccess = true;
                return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, string.Format(Resources.SuiteCore_AppTransferToDeviceSuccessful, helper.Name, helper.Device.Name), jobId);
            }
            catch (NullReferenceException nullReferenceException)
            {
                Log.Error("Installing app failed for " + device?.Name, nullReferenceException);
                Exceptionmessage = "Installing app failed for " + device?.Name + Environment.NewLine + nullReferenceException;
                ExecuteAppTodeviceSuccess = false;
                var outputText = string.Format(Resources.SuiteCore_AppTransferUnableToConnect, device?.Name);
                return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Error, outputText, jobId);
            }
            catch (AggregateException aggregateException)
            {
                Log.Error("Installing app failed for " + device.Name, aggregateException);
                Exceptionmessage = "Installing app failed for " + device.Name + Environment.NewLine + aggregateException;
                ExecuteAppTodeviceSuccess = false;
                return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Error, aggregateException.InnerExceptions[0].Message, jobId);
            }
            catch (Exception ex)
            {
                Log.Error("Installing app failed for " + device.Name, ex);
                Exceptionmessage = "Installing app failed for " + device.Name + Environment.NewLine + ex;
                ExecuteAppTodeviceSuccess = false;
                // Messages ending in "could not be established." are wrapped with the app name in
                // the transfer-failed text. Any other exception message is passed on as it is.
                var msg = ex.Message.EndsWith("could not be established.") ? string.Format(Resources.SuiteCore_AppTransferFailed, helper.AppModel.Name, ex.Message) : ex.Message;
                return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Error, msg, jobId);
            }
        }
    }
}
