/*
 * Runs a firmware update across one device's topology as a workflow. PreExecuteAsync asks the user
 * to disconnect online components and then marks the network busy. MainExecuteAsync schedules a
 * device job that loads every firmware image and runs the device's topology update function. When
 * the job ends it writes an HTML report, posts a notification for the outcome and triggers a
 * rescan. FinalizeAsync releases the busy handle taken in PreExecuteAsync. Progress is raised as
 * an event pairing the latest action text with a percentage.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.DeviceServices.Model;
using Zallevia.MyProjects.Facade;
using Zallevia.Notifications.Contract;
using Zallevia.Notifications.PlugInSide;
using Zallevia.ToolSuite.Core.Busy;
using Zallevia.ToolSuite.Core.DeviceServices;
using Zallevia.ToolSuite.Core.Managers;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.DeviceServices;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Core.Managers.Reports;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Busy;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using log4net;


namespace Zallevia.ToolSuite.Core.Workflows
{
    public class FirmwareTopologyUpdateWorkflow : FirmwareTransferWorkflowBase
    {
        private static readonly ILog Log = LogManager.GetLogger(nameof(FirmwareTopologyUpdateWorkflow));

        private readonly IDeviceJobScheduler _jobScheduler;
        private readonly IBusyService _busyService;
        private readonly ISuiteNotificationService _notificationService;
        private readonly RescanDeviceHandler _rescanHandler;
        private readonly IReportManager _reportManager;
        /// <summary>
        /// Pairs of device type and firmware, loaded in array order by LoadFirmwareAsync; the first
        /// pair's firmware name also appears in the cancel notification.
        /// </summary>
        private readonly (DeviceType DeviceType, FirmwareModel Firmware)[] _firmwareItems;

        private readonly IFirmwareRepositoryManager _repoManager;
        private readonly Device _device;
        /// <summary>
        /// Set in PreExecuteAsync and disposed in FinalizeAsync; it stays null if pre-execution
        /// stops before the busy call.
        /// </summary>
        private IDisposable _updateBusyHandle;
        /// <summary>
        /// Remembers the last action text, so percentage-only updates still carry a label.
        /// </summary>
        private string _currentProgressAction;


        public FirmwareTopologyUpdateWorkflow(IComponentManager componentManager,
            IDeviceJobScheduler jobScheduler,
            IDeviceServicesManager deviceServicesManager,
            IBusyService busyService,
            ISuiteNotificationService notificationService,
            RescanDeviceHandler rescanHandler,
            IReportManager reportManager,
            (DeviceType DeviceType, FirmwareModel Firmware)[] firmwareItems,
            IFirmwareRepositoryManager repoManager,
            Device device) : base(componentManager, deviceServicesManager)
        {
            _jobScheduler = jobScheduler;
            _busyService = busyService;
            _notificationService = notificationService;
            _rescanHandler = rescanHandler;
            _reportManager = reportManager;
            _firmwareItems = firmwareItems;
            _repoManager = repoManager;
            _device = device;
        }

        public event EventHandler<(string action, int completion)> Progress;
        public event EventHandler StartRescan;

        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            if (!await base.PreExecuteAsync(ct))
                return false;

            // The dialog covers only this device's connection string. Any answer other than Ok
            // aborts before the busy state is set, so there is nothing to release.
            var dialogResult = await DisconnectOnlineComponentsDialogProcedure(new[] {_device.ConnectionString.Value});
            if (dialogResult != MessageOption.Ok)
                return false;

            _updateBusyHandle = _busyService.SetBusy(new NetworkReason("Firmware Topology Update", _device.ConnectionString));

            return true;
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            bool result = true;

            await TaskContext.ToThreadPool(); // switch to the thread pool (to avoid running on UI thread)

            var jobCts = new CancellationTokenSource();
            // jobCts is cancelled by the job's cancel callback. Linking it with the workflow token
            // lets InnerExecuteAsync stop when either side cancels.
            var combinedCts = CancellationTokenSource.CreateLinkedTokenSource(ct, jobCts.Token);

            // The first delegate runs the whole download and update, and reports Ok only if
            // InnerExecuteAsync completes without throwing. The second handles a cancel request
            // from the scheduler.
            var jobResult = _jobScheduler.AddJob(
                new RelayDeviceJobFunction(
                    _device, 
                    _device.FirmwareTopologyUpdateFunction, 
                    async id =>
                    {
                        await InnerExecuteAsync(combinedCts.Token);
                        return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, string.Empty, id);
                    }, 
                    id =>
                    {
                        // Cancel can throw ObjectDisposedException if the request arrives after
                        // the finally block disposed jobCts. Any exception is swallowed, so the
                        // callback still reports Ok.
                        try
                        {
                            jobCts.Cancel();
                        }
                        catch { }

                        return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, string.Empty, id);
                    } ));

            try
            {
                string fileLocation;

                // On a scheduling failure this returns false, but the finally block still runs and
                // removes the job id.
                if (jobResult.Result != DeviceJobManipulationResultType.Ok)
                {
                    await this.MessageHandler.ShowMessageAsync(string.Empty, Resources.SuiteCore_UnableToScheduleJobCaption, SeverityLevel.Error);
                    return false;
                }

                var downloadJob = _jobScheduler.GetJob(jobResult.JobId);

                var task = downloadJob.GetTask();

                try
                {
                    await task;
                }
                catch (OperationCanceledException)
                {
                    // A cancellation that neither token requested returns false without a report.
                    // A requested one falls through, so a report is still produced.
                    if (!combinedCts.IsCancellationRequested)
                        return false;
                }
                catch (Exception)
                {
                    // ignore
                }
                // Only IFirmwareTopologyUpdate2 exposes per-device results. Otherwise an empty
                // sequence is used and the report is built with no device rows.
                var infos = (_device.FirmwareTopologyUpdateFunction as IFirmwareTopologyUpdate2)?.FirmwareUpdateDeviceInformation
                            ?? Enumerable.Empty<FirmwareUpdateDeviceInformation>();

                // Materialized once so the state handler and report generator enumerate the same
                // items.
                var deviceInfos = infos as FirmwareUpdateDeviceInformation[] ?? infos.ToArray();
                var stateHandler = new FirmwareStateHandler(deviceInfos, downloadJob.Conclusion, null);
                fileLocation = _reportManager.GenerateHtmlReport(_device, deviceInfos, stateHandler, "Topology");

                var showReportAction = new SimpleNotificationAction(Resources.SuiteCore_FwReport_ShowReport, () => Process.Start(fileLocation));

                // Cancellation is checked before errors and returns right away, which also skips
                // the waiting progress and the rescan below. An error only sets result to false
                // and still rescans.
                if (downloadJob.State == DeviceJobStateType.Canceled)
                {
                    Log.Info($"Transfer canceled for {_device.Name}");
                    _notificationService.AddSuiteNotification(Resources.SuiteCore_FirmwareDownload,
                        string.Format(Resources.SuiteCore_FirmwareTransferToDeviceCancel, _firmwareItems.FirstOrDefault().Firmware?.Name, _device.Name), showReportAction);
                    return false;
                }

                if (stateHandler.HasError)
                {
                    Log.Info($"Error during transfer for {_device.Name}");
                    _notificationService.AddSuiteNotification(Resources.SuiteCore_FirmwareDownload,
                        string.Format(Resources.SuiteCore_FirmwareTransferToDeviceFailed, _device.Name,stateHandler.GetOverallConclusion()), showReportAction);

                    result = false;
                }
                else
                {
                    Log.Info($"Transfer finished for {_device.Name}");
                    _notificationService.AddSuiteNotification(Resources.SuiteCore_FirmwareDownload,
                        Resources.SuiteCore_FirmwareTransferToTopologySuccessful, showReportAction);
                }
            }
            finally
            {
                // Runs on every exit from the try block, so the scheduler never keeps this job
                // after the workflow leaves.
                combinedCts.Dispose();
                jobCts.Dispose();
                _jobScheduler.RemoveJob(jobResult.JobId);
            }

            // Passes -1 instead of a percentage while the device applies the changes.
            OnProgress(-1, Resources.SuiteCore_WaitingForChangesToBeApplied);

            StartRescan?.Invoke(this, EventArgs.Empty);

            if (_rescanHandler != null)
            {
                // Only the out value is used. It selects 20 rather than 2 as the first numeric
                // argument to the rescan handler.
                _device.TryGetEngpOverEngtSupported(out bool engpOverEngt);

                // Rescan failures are logged by the error callback and do not change the returned
                // result.
                await RemotingHelper.SafeInvokeAsync(() => _rescanHandler(_device, engpOverEngt ? 20 : 2, 10,
                        RescanReason.Finished), null,
                    ex =>
                    {
                        Log.Error($"Rescan failed '{ex.Message}'", ex);
                        return true;
                    }, null);
            }

            return result;
        }

        protected override Task FinalizeAsync(bool result)
        {
            // The null check covers runs where PreExecuteAsync returned before taking the busy
            // handle.
            _updateBusyHandle?.Dispose();
            _updateBusyHandle = null;

            return base.FinalizeAsync(result);
        }

        private async Task InnerExecuteAsync(CancellationToken ct)
        {
            var updateFunction = _device.FirmwareTopologyUpdateFunction;

            // All firmware is loaded before the update starts. Progress then restarts at 0 under
            // the updating label.
            await LoadFirmwareAsync(ct);

            OnProgress(0, Resources.SuiteCore_UpdatingFirmware);
            // Each reported percentage keeps the current action text, because OnProgress gets no
            // action here.
            var progress = new Progress<int>(i => OnProgress(i));

            await updateFunction.UpdateFirmwareAsync(progress, ct);
        }

        private async Task LoadFirmwareAsync(CancellationToken ct)
        {
            // With no items, nothing is loaded and no progress is raised.
            if (!_firmwareItems.Any())
                return;
            int steps = _firmwareItems.Length;
            for (int step = 0; step < _firmwareItems.Length; step++)
            {
                var firmwareItem = _firmwareItems[step];
                // Items whose device type has no data loader named FirmwareLoader are skipped
                // without any message.
                var firmwareLoader = firmwareItem.DeviceType.GetAllDeviceFunctions()
                    .OfType<IDataLoader>().FirstOrDefault(dl => dl.Name == "FirmwareLoader");
                if (firmwareLoader != null)
                {
                    // Each item owns an equal slice of the range. With 3 items, step 1 starts at 1
                    // * 100 / 3 = 33.
                    OnProgress(step * 100 / steps, string.Format(Resources.SuiteCore_LoadingFirmwareForDeviceType, firmwareItem.DeviceType.Name));
                    // Download progress d is scaled into the current slice. For step 1 of 3 with d
                    // = 50, that is 33.3 + 16.7, which casts to 50, assuming d runs from 0 to 100.
                    var firmware = await _repoManager.DownloadFirmwareAsync(firmwareItem.Firmware, d => OnProgress((int)(step * 100.0 / steps + d / steps)));
                    // The token is checked only around the load. TaskCanceledException is an
                    // OperationCanceledException, so it reaches the job task and the handler in
                    // MainExecuteAsync.
                    if (ct.IsCancellationRequested)
                        throw new TaskCanceledException();
                    // The stream is opened per item and disposed as soon as LoadDataAsync
                    // finishes.
                    using (var fwStream = firmware.Data.Open())
                    {
                        await firmwareLoader.LoadDataAsync(fwStream, firmwareItem.Firmware.Name);
                    }
                    if (ct.IsCancellationRequested)
                        throw new TaskCanceledException();
                }
            }
        }
        
        private void OnProgress(int value, string action = null)
        {
            // A null action keeps the previous label, so a bare percentage update does not clear
            // it.
            if(action != null)
                _currentProgressAction = action;

            Progress?.Invoke(this, (_currentProgressAction, value));
        }
    }
}
