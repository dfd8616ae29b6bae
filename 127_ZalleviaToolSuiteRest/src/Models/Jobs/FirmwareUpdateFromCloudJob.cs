/*
 * Downloads a firmware image chosen by id from the firmware repository and transfers it to a
 * scanned device through a download-and-transfer workflow. Run looks up the firmware info and
 * resolves the device. When the device's firmware update function can execute, Run builds a
 * download helper, subscribes to its progress changes and runs the workflow. The workflow's
 * success flag and error text are copied into WorkFlowSuccess and Ex, from which GetResultInternal
 * builds a JobResultDetails together with the job status and the helper's progress.
 */
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.MyProjects.Facade;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;
using log4net;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class FirmwareUpdateFromCloudJob : Job
    {
        private readonly ScanService _scanService;
        private readonly Guid _firmWareId;
        private readonly string _password;
        private readonly Guid _deviceId;
        private readonly SystemInstancesBase _systemInstances;
        /// <summary>
        /// Run sets this from the repository list; it stays null when no entry matches the
        /// requested id.
        /// </summary>
        private FirmwareModel _searchedFirmwareInfo;
        private readonly ILog _logger;
        /// <summary>
        /// Holds the parsed helper progress; a failed parse leaves it at 0.
        /// </summary>
        private int _progress;

        /// <summary>
        /// These fields hold this job's own helper, outcome and message.
        /// </summary>
        public FirmwareDownloadHelperBase firmwareDownloadHelper;
        public bool WorkFlowSuccess;
        public string Ex;

        public FirmwareUpdateFromCloudJob(ScanService scanService, Guid deviceID, Guid firmWareId, string password, SystemInstancesBase systemInstancesBase, ILog logger)
        {
            _scanService = scanService;
            _firmWareId = firmWareId;
            _password = password;
            _deviceId = deviceID;
            _systemInstances = systemInstancesBase;
            _logger = logger;
        }

        protected override JobResult GetResultInternal()
        {
            // Both branches report the current job status. The failure branch uses Ex as the
            // message, which is null when the workflow never ran or threw before completing.
            var jobResult = new Rest.Models.Jobs.Results.JobResultDetails();
            // Both branches read firmwareDownloadHelper, which is null when the device lacks
            // firmware update support; the progress then reads as 0.
            if (WorkFlowSuccess)
            {
                jobResult.Message = "OK Status";
                jobResult.State = base.State.Status.ToString();
                int.TryParse(firmwareDownloadHelper?.ProgressValue, out _progress);
                base.State.ChangeProgress(_progress);
                jobResult.Progress = base.State.Progress.ToString();
                return new ObjectJobResult(jobResult);
            }
            else
            {
                jobResult.Message = Ex;
                jobResult.State = base.State.Status.ToString();
                int.TryParse(firmwareDownloadHelper?.ProgressValue, out _progress);
                base.State.ChangeProgress(_progress);
                base.State.ChangeMessage(Ex);
                jobResult.Progress = base.State.Progress.ToString();
                return new ObjectJobResult(jobResult);
            }
        }

        protected override async Task Run()
        {
            var firmwareReposotoryManager = await _systemInstances.FirmwareRepositoryManager.GetFirmwareInfosAsync(null);
            foreach (var item in firmwareReposotoryManager)
            {
                // Every item is checked, so if several share the id, the last match wins.
                if (item.DocumentId == _firmWareId) _searchedFirmwareInfo = item;
            }
            // A missing firmware id is logged and raised as a plain Exception, which ends Run
            // before any device lookup.
            if (_searchedFirmwareInfo == null)
            {
                _logger.Error($"Firmware with {_firmWareId} not found");
                throw new Exception($"Firmware with {_firmWareId} not found");
            }

            IDeviceJobScheduler deviceJobScheduler = _systemInstances.DeviceServicesManager.DeviceJobSchedulerService
                .GetDeviceJobScheduler(DeviceJobSchedulerId.Default);
            var device = _scanService.GetLastScanResultById(_deviceId).Device;
            if (device == null) 
            {
                _logger.Error($"Device with {_deviceId} not found");
                throw new Exception($"Firmware with {_deviceId} not found");
            }
            // When the function cannot execute, Run ends without error and WorkFlowSuccess stays
            // false, so the result takes the failure branch with Ex still null.
            if (!device.GetDeviceFunction<IFirmwareUpdate>().CanExecute)
            {
                _logger.Error("The device does not support the IFirmwareUpdate interface.");
                firmwareDownloadHelper = null;
            }
            else
            {
                firmwareDownloadHelper =
                       new FirmwareDownloadHelperBase(this._searchedFirmwareInfo, device);
                // The helper is the only entry in the workflow's list, and RequestPasswordAsync is
                // handed over as the delegate that supplies the stored password.
                var firmwareDownloadAndTransferWorkflow =
                   new FirmwareDownloadAndTransferWorkflow(_systemInstances.ComponentManager, _systemInstances.FirmwareRepositoryManager, deviceJobScheduler,
                    _systemInstances.DeviceServicesManager, _systemInstances.BusyService, _systemInstances.NotificationService, null,
                    new List<FirmwareDownloadHelperBase> { firmwareDownloadHelper },
                   _systemInstances.ReportManager, RequestPasswordAsync, null);
                firmwareDownloadHelper.PropertyChanged += FirmwareDownloadHelper_PropertyChanged;
                try
                {
                    await firmwareDownloadAndTransferWorkflow.ExecuteAsync(default);
                    // These fields are set only after ExecuteAsync completes. If it throws, they
                    // keep false and null, and the exception leaves Run once the finally block has
                    // detached the handler.
                    WorkFlowSuccess = firmwareDownloadAndTransferWorkflow.ExecuteFirmwareTodeviceSuccess;
                    Ex = firmwareDownloadAndTransferWorkflow.Exceptionmessage;
                }
                finally
                {
                    // Detached afterwards so the helper does not keep this job alive.
                    firmwareDownloadHelper.PropertyChanged -= FirmwareDownloadHelper_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Returns the password given to the constructor, unchanged and possibly null, as an
        /// already completed task.
        /// </summary>
        private Task<string> RequestPasswordAsync()
        {
            return Task.FromResult(_password);
        }

        private void FirmwareDownloadHelper_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only ProgressValue changes are handled, and a value that does not parse as an
            // integer is ignored. The sender must be a FirmwareDownloadHelperBase for the cast to
            // succeed.
            if (e.PropertyName == "ProgressValue")
                if (int.TryParse(((FirmwareDownloadHelperBase)sender).ProgressValue, out var i))
                {
                    State.ChangeProgress(i);
                }
        }
    }
}
