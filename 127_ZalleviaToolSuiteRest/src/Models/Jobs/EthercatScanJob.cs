/*
 * Scans an EtherCAT network through the given master device's IP address and returns each scanned
 * device wrapped as a CdsScannedDevice.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Zallevia.CoDeSys.Contract.Scan;
using Zallevia.ToolSuite.Rest.Models.Device.Scan;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class EthercatScanJob : Job
    {
        private ScanService _scanService;
        private IEnumerable<ICdsScannedDevice> _scannedDevices;
        List<CdsScannedDevice> scannedDevices;
        private IPAddress _masterDeviceIpAddress;

        public EthercatScanJob(ScanService scanService, IPAddress masterDeviceIpAddress)
        {
            _scanService = scanService;
            this._masterDeviceIpAddress = masterDeviceIpAddress;
        }

        protected override async Task Run()
        {
            // The list is recreated on each Run, so a repeated run replaces the earlier devices
            // instead of appending to them; if Run never ran, GetResultInternal returns null.
            scannedDevices = new List<CdsScannedDevice>();
            // The master address and the fixed value 64 are passed straight to the scan service.
            this._scannedDevices = await this._scanService.ScanEthercat(this._masterDeviceIpAddress, 64);
            foreach (var item in _scannedDevices)
            {
                scannedDevices.Add(new CdsScannedDevice(item));
            }
        }

        protected override JobResult GetResultInternal()
        {
            return new ObjectJobResult(scannedDevices);
        }
    }
}
