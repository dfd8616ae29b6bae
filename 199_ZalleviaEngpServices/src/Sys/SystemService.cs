/*
 * Offers system-level device calls: querying the device's buffer size and protocol version, and
 * restarting a gateway. Each method rejects a null device and runs a new workflow built with the
 * shared package id provider against the converted device and optional target. It then turns the
 * workflow result into an extended service result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Log;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.Sys;
using Zallevia.Engp.Engt;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.Sys;
using IEngpDevice = Zallevia.Engp.Contract.IEngpDevice;
using GetBufferSizeResult = Zallevia.Engp.Contract.Services.Sys.GetBufferSizeResult;
using Zallevia.Plugin.Annotations;

namespace Zallevia.Engp.Services.Sys
{
    [AddinPluginInterface]
    public class SystemService : ISystemService
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("SystemService");

        private readonly IEngpPackageIdProvider _packageIdProvider;

        internal const uint MethodIdGetBufferSize1000 = 1000;

        public SystemService(IEngpPackageIdProvider packageIdProvider)
        {
            _packageIdProvider = packageIdProvider ?? throw new ArgumentNullException(nameof(packageIdProvider));
        }

        public async Task<IEngpServiceResultExt<GetBufferSizeResult>> GetBufferSizeAsync(IEngpDevice engpDevice, EngpMethodTarget target = null, CancellationToken ct = default(CancellationToken))
        {
            if (engpDevice == null)
            {
                throw new ArgumentNullException(nameof(engpDevice));
            }

            var workflowResult = await new GetBufferSizeWorkflow(_packageIdProvider).ExecuteAsync(engpDevice.ToWorkflowDevice(), target.ToWorkflowTarget(), ct);
            // The version is rebuilt in the contract type from Format, Major and Minor, and a null
            // workflow version stays null.
            return EngpServiceResultConversion.CreateFrom(workflowResult, data => new GetBufferSizeResult
            {
                ReturnCode = data.ReturnCode,
                BufferSize = data.BufferSize,
                EngpVersion = data.EngpVersion == null ? null : new EngpVersion(data.EngpVersion.Format, data.EngpVersion.Major, data.EngpVersion.Minor)
            });
        }

        /// <summary>
        /// Only a null device is rejected here; the device and target are passed to the restart
        /// workflow as given.
        /// </summary>
        public async Task<IEngpServiceResultExt> RestartSystemAsync(IEngpDevice gatewayDevice, EngpMethodTarget target = null, CancellationToken ct = default(CancellationToken))
        {
            if (gatewayDevice == null)
            {
                throw new ArgumentNullException(nameof(gatewayDevice));
            }

            var workflowResult = await new RestartSystemWorkflow(_packageIdProvider).ExecuteAsync(gatewayDevice.ToWorkflowDevice(), target.ToWorkflowTarget(), ct);
            return EngpServiceResultExtHelper.CreateFrom(workflowResult);
        }
    }
}
