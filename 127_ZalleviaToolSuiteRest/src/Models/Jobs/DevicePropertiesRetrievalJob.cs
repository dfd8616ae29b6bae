/*
 * Fetches a scanned device's connection strings sorted by name and returns each one wrapped as
 * DeviceProperties, with the debug flag passed to every wrapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.ToolSuite.Rest.Models.Device;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class DevicePropertiesRetrievalJob : Job
    {
        private readonly ScanService _scanService;
        private readonly Guid _deviceId;
        private readonly bool _debug;

        private IEnumerable<ConnectionString> _connectionStrings;

        public DevicePropertiesRetrievalJob(ScanService scanService, Guid deviceId, bool debug)
        {
            _scanService = scanService;
            _deviceId = deviceId;
            _debug = debug;
        }

        protected override Task Run()
        {
            // OrderBy is deferred, so sorting happens only when the result is enumerated. The key
            // ignores case, so names b, A, C come out as A, b, C.
            _connectionStrings =
                _scanService.GetLastScanResultById(_deviceId).Device.ConnectionStrings.OrderBy(setting =>
                    setting.Name.ToLowerInvariant());

            return Task.CompletedTask;
        }

        protected override JobResult GetResultInternal()
        {
            // Select is deferred as well, so the wrappers are built each time the result is
            // enumerated.
            return new ObjectJobResult(_connectionStrings.Select(cs => new DeviceProperties(cs, _debug)));
        }
    }
}
