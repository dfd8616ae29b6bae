/*
 * Writes one connection string to a scanned device through its communication-settings function and
 * reports a fixed OK.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;
using System;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class DevicePropertiesUpdateJob : Job
    {
        private readonly ScanService _scanService;
        private readonly Guid _deviceId;
        private readonly ConnectionString _connectionString;

        public DevicePropertiesUpdateJob(ScanService scanService, Guid deviceId, ConnectionString connectionString)
        {
            _scanService = scanService;
            _deviceId = deviceId;
            _connectionString = connectionString;
        }

        protected override async Task Run()
        {
            // Run uses whatever the last scan result holds for this id.
            IChangeCommunicationSettings deviceFunction = _scanService
                .GetLastScanResultById(_deviceId)
                .Device
                .GetDeviceFunction<IChangeCommunicationSettings>();

            await deviceFunction.WriteCommunicationSettingsAsync(_connectionString);
        }

        protected override JobResult GetResultInternal()
        {
            // The OK text is constant: it does not look at what the write did.
            return new ObjectJobResult("OK");
        }
    }
}
