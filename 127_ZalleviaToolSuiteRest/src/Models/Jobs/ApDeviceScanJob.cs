/*
 * Runs a sub-device scan through the scan service, keeps the returned list, and hands it back as
 * the job result, or a fixed text message when the scan produced null.
 */
using Zallevia.ToolSuite.Rest.Models.Device.Scan;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class ApDeviceScanJob : Job
    {
        private readonly ScanService _scanService;
        private IList<ScannedSubDevices> _scannedDevices;

        public ApDeviceScanJob(ScanService scanService)
        {
            _scanService = scanService;
        }

        protected override async Task Run()
        {
            _scannedDevices = await _scanService.SubDeviceScan();
        }

        protected override JobResult GetResultInternal()
        {
            // Only null triggers the fallback text; an empty list is returned as an empty list,
            // not as the message.
            if (_scannedDevices != null)
            {
                return new ObjectJobResult(_scannedDevices);
            }
            return new ObjectJobResult("no devices found");
        }
    }
}
