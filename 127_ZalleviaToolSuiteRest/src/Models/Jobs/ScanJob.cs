/*
 * Runs a device scan through the scan service and returns the list of scanned devices as JSON.
 */
using Zallevia.ToolSuite.Rest.Models.Device.Scan;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class ScanJob : Job
    {
        private readonly ScanService _scanService;
        private IList<ScannedDevice> _scannedDevices;

        public ScanJob(ScanService scanService)
        {
            _scanService = scanService;
        }

        protected override async System.Threading.Tasks.Task Run()
        {
            _scannedDevices = await _scanService.Scan();
        }

        /// <summary>
        /// Returns whatever Run stored; until Run has finished the list is null and serializes as
        /// null.
        /// </summary>
        protected override JobResult GetResultInternal()
        {
            return new ObjectJobResult(_scannedDevices);
        }
    }
}
