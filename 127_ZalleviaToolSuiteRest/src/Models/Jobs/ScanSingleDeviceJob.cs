/*
 * Scans one device addressed by a connection string and returns it wrapped as a ScannedDevice, the
 * same shape the full scan returns for each of its devices.
 */
using Zallevia.ToolSuite.Rest.Models.Device.Scan;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;
using Device = Zallevia.DeviceServices.Model.Device;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class ScanSingleDeviceJob : Job
    {
        private readonly ScanService _scanService;
        private readonly ConnectionString _connectionString;
        private Zallevia.DeviceServices.Model.Device _scannedDevice;

        public ScanSingleDeviceJob(ScanService scanService, ConnectionString connectionString)
        {
            _scanService = scanService;
            _connectionString = connectionString;
        }

        protected override async System.Threading.Tasks.Task Run()
        {
            _scannedDevice = await _scanService.ScanSingleDevice(_connectionString);
        }

        protected override JobResult GetResultInternal()
        {
            // A new ScannedDevice wrapper is built from the device stored by Run on every result
            // request.
            return new ObjectJobResult(new ScannedDevice(_scannedDevice));
        }
    }
}
