using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Log;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.Sys;
using Zallevia.Engp.Services.Workflows.Sys;
using Zallevia.Plugin.Annotations;

namespace Zallevia.Engp.Services.Sys
{
    /// <summary>
    /// Facade over the system workflows; it adds argument checks and converts workflow results into
    /// service results.
    /// </summary>
    [AddinPluginInterface]
    public class SystemService : ISystemService
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("SystemService");

        private readonly IEngpPackageIdProvider _packageIdProvider;

        /// <summary>
        /// Method id used to query the device buffer size.
        /// </summary>
        internal const uint MethodIdGetBufferSize1000 = 1000;

        public SystemService(IEngpPackageIdProvider packageIdProvider)
        {
            _packageIdProvider = packageIdProvider ?? throw new ArgumentNullException(nameof(packageIdProvider));
        }

        /// <summary>
        /// Throws ArgumentNullException for a null device; protocol failures come back in the
        /// result instead.
        /// </summary>
        public async Task<IEngpServiceResultExt<GetBufferSizeResult>> GetBufferSizeAsync(IEngpDevice engpDevice, EngpMethodTarget target = null, CancellationToken ct = default(CancellationToken))
        {
            if (engpDevice == null)
            {
                throw new ArgumentNullException(nameof(engpDevice));
            }

            var workflowResult = await new GetBufferSizeWorkflow(_packageIdProvider).ExecuteAsync(engpDevice, target, ct);
            return EngpServiceResultExtHelper.CreateFrom(workflowResult);
        }

        /// <summary>
        /// Restarts through the gateway device given; a null target is passed on to the workflow
        /// unchanged.
        /// </summary>
        public async Task<IEngpServiceResultExt> RestartSystemAsync(IEngpDevice gatewayDevice, EngpMethodTarget target = null, CancellationToken ct = default(CancellationToken))
        {
            if (gatewayDevice == null)
            {
                throw new ArgumentNullException(nameof(gatewayDevice));
            }

            var workflowResult = await new RestartSystemWorkflow(_packageIdProvider).ExecuteAsync(gatewayDevice, target, ct);
            return EngpServiceResultExtHelper.CreateFrom(workflowResult);
        }
    }
}
