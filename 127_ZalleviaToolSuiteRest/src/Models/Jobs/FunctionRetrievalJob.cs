using Zallevia.ToolSuite.Rest.Services;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    /// <summary>
    /// Represents a job that retrieves all functions of a device.
    /// </summary>
    internal class FunctionRetrievalJob : Job
    {
        private readonly ScanService _scanService;
        private readonly Guid _deviceId;

        private Device.DeviceFunction[] _deviceFunctions;

        /// <summary>
        /// Initializes the job.
        /// </summary>
        /// <param name="scanService">Scan service that has performed a scan on the specified <paramref name="deviceId"/>.</param>
        /// <param name="deviceId">The devices ID to call functions on.</param>
        public FunctionRetrievalJob(ScanService scanService, Guid deviceId)
        {
            this._scanService = scanService;
            this._deviceId = deviceId;
        }

        /// <summary>
        /// Executes the job.
        /// </summary>
        protected override Task Run()
        {
            // Runs on the thread pool; if the device has no scan result, the exception surfaces
            // through the task and the job becomes Failed.
            var tmp = Task.Run(() =>
            {
                _deviceFunctions = _scanService.GetLastScanResultById(_deviceId).Device.GetAllDeviceFunctions().Select(df => new Device.DeviceFunction(df)).ToArray();
            });
            return tmp;
        }

        /// <summary>
        /// Returns an <see cref="Results.ObjectJobResult"/> object containing all the functions of the device.
        /// </summary>
        /// <returns>Job result.</returns>
        protected override Results.JobResult GetResultInternal()
        {
            // Stays null until Run has completed.
            return new Results.ObjectJobResult(_deviceFunctions);
        }
    }
}
