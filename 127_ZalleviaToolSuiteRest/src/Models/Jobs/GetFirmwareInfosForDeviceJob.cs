/*
 * Lists the repository's firmware infos for one scanned device. Run takes the device from the scan
 * service's last result for the given ID and asks the firmware repository for infos filtered by
 * that device's part number. It stores the list in FirmwareInfos, which GetResultInternal wraps as
 * the job result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Rest.Services;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    /// <summary>
    /// Get FirmwareInfo Job
    /// </summary>
    public class GetFirmwareInfosForDeviceJob : Job
    {
        private readonly SystemInstancesBase _systemInstances;
        /// <summary>
        /// A scan for _deviceId must have been done through this service before the job starts.
        /// </summary>
        private readonly ScanService _scanService;
        private readonly Guid _deviceId;

        /// <summary>
        /// Returns the found Firmware Infos.
        /// </summary>
        public List<MyProjects.Facade.FirmwareModel> FirmwareInfos { get; private set; }

        /// <summary>
        /// Creates a new GetFirmwareInfosForDeviceJob
        /// </summary>
        public GetFirmwareInfosForDeviceJob(SystemInstancesBase systemInstancesBase, Guid deviceId, ScanService scanService)
        {
            _systemInstances = systemInstancesBase;
            _deviceId = deviceId;
            _scanService = scanService;
        }

        /// <summary>
        /// Executes the job
        /// </summary>
        protected override async Task Run()
        {
            // FirmwareInfos stays null until this await completes.
            this.FirmwareInfos = await this.FindFwInfo();
        }


        /// <summary>
        /// Returns the job result
        /// </summary>
        protected override Results.JobResult GetResultInternal()
        {
            // Job.GetResult calls this only after Succeeded, when FirmwareInfos has been set.
            return new Results.ObjectJobResult(FirmwareInfos);
        }

        private async Task<List<MyProjects.Facade.FirmwareModel>> FindFwInfo()
        {
            Zallevia.DeviceServices.Model.Device device = this._scanService.GetLastScanResultById(_deviceId).Device;
            // The device's part number is the filter, whereas GetFirmwareInfosJob passes null.
            return await _systemInstances.FirmwareRepositoryManager.GetFirmwareInfosAsync(device.PartNumber);

        }

    }
}
