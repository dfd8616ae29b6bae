/*
 * Reboots a device found by the last scan through its reboot device function, and returns "OK" as
 * its result.
 */
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;
using System;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class RebootJob : Job
    {
        private readonly ScanService _scanService;
        private readonly Guid _deviceId;

        public RebootJob(ScanService scanService, Guid deviceId)
        {
            _scanService = scanService;
            _deviceId = deviceId;
        }

        protected override async System.Threading.Tasks.Task Run()
        {
            // The id must match a device in the last scan result; the result text is fixed and
            // does not reflect how the reboot went.
            var device = _scanService.GetLastScanResultById(_deviceId).Device;
            var blinkFunction = device.GetDeviceFunction<Connection.Contract.Device.DeviceFunctions.IRebootDevice>();
            await blinkFunction.RebootDeviceAsync();
        }

        protected override JobResult GetResultInternal()
        {
            return new ObjectJobResult("OK");
        }
    }
}
