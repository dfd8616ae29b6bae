/*
 * Makes a previously scanned device run its say-hello function in one of three ways, chosen by the
 * requested state: on, off, or the plain SayHello call. The result is a fixed "OK".
 */
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;
using System;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class PingJob : Job
    {
        private readonly ScanService _scanService;
        private readonly Guid _deviceId;
        private readonly string _state;

        public PingJob(ScanService scanService, Guid deviceId, string State)
        {
            _scanService = scanService;
            _deviceId = deviceId;
            _state = State;
        }

        protected override async System.Threading.Tasks.Task Run()
        {
            // The device comes from the last scan result for this id, so it must have been scanned
            // before the job runs.
            var device = _scanService.GetLastScanResultById(_deviceId).Device;
            var blinkFunction = device.GetDeviceFunction<Connection.Contract.Device.DeviceFunctions.ISayHelloDevice>();
            // Matching is case-sensitive: "On" and "on" switch on, "Off" and "off" switch off, and
            // anything else, such as "ON" or null, calls SayHelloAsync.
            switch (_state)
            {
                case "On":
                case "on":
                    await blinkFunction.SayHelloOnAsync();
                    break;
                case "Off":
                case "off":
                    await blinkFunction.SayHelloOffAsync();
                    break;
                default:
                    await blinkFunction.SayHelloAsync();
                    break;
            }
        }

        protected override JobResult GetResultInternal()
        {
            return new ObjectJobResult("OK");
        }
    }
}
