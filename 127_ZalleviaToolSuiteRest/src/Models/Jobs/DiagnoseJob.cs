/*
 * Reads diagnostic notifications from a scanned device and returns them converted to the REST
 * notification model, with progress from the device call fed into the job state.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class DiagnoseJob : Job
    {
        private readonly ScanService _scanService;
        private readonly Guid _deviceId;
        private DeviceNotification[] _deviceNotifications;

        public DiagnoseJob(ScanService scanService, Guid deviceId)
        {
            _scanService = scanService;
            _deviceId = deviceId;
        }

        protected override async Task Run()
        {
            // The returned array is kept for GetResultInternal, which can use it only after Run
            // has stored it.
            _deviceNotifications = await _scanService
                .GetLastScanResultById(_deviceId)
                .Device
                .GetDeviceFunction<IDeviceDiagnosis>()
                .GetDeviceNotificationsAsync(new Progress<int>(i => State = State.ChangeProgress(i)));
        }

        protected override JobResult GetResultInternal()
        {
            // The conversion is deferred: each device notification becomes a REST model only when
            // the result is enumerated.
            return new ObjectJobResult(_deviceNotifications.Select(dn => new Zallevia.ToolSuite.Rest.Models.Device.DeviceNotification(dn)));
        }
    }
}
