/*
 * Sets and reads the AP system state of a gateway device by running one workflow per call and
 * turning its result into a service result. Both methods check the device and convert the device
 * and optional target to their workflow forms. They then await the workflow with the caller's
 * token and map the returned data back to the contract enum.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Log;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.Ap;
using Zallevia.Engp.Engt;
using Zallevia.Engp.Workflows.AP;

namespace Zallevia.Engp.Services.Ap
{
    public class ApSystemService : IApSystemService
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(ApSystemService));

        private readonly IEngpPackageIdProvider _packageIdProvider;

        public ApSystemService(IEngpPackageIdProvider packageIdProvider)
        {
            if (packageIdProvider == null)
            {
                throw new ArgumentNullException(nameof(packageIdProvider));
            }

            _packageIdProvider = packageIdProvider;
        }

        public async Task<IEngpServiceResultExt<ApSystemState>> SetApSystemStateAsync(IEngpDevice gatewayDevice, ApSystemState state, EngpMethodTarget target = null, CancellationToken ct = default)
        {
            if (gatewayDevice == null)
            {
                throw new ArgumentNullException(nameof(gatewayDevice));
            }

            // The contract enum is cast to the method enum by its underlying number, and cast back
            // the same way in the converter, so the two enums must keep matching values.
            var innerWorkflow = new SetApSystemStateWorkflow(_packageIdProvider, (Methods.AP.ApSystemState)state);

            // Only the gateway device is checked, and a null target is passed on as it is.
            var innerResult =  await innerWorkflow.ExecuteAsync(gatewayDevice.ToWorkflowDevice(), target.ToWorkflowTarget(), ct);

            return EngpServiceResultConversion.CreateFrom(innerResult, data => (ApSystemState)data);
        }


        public async Task<IEngpServiceResultExt<ApSystemState>> GetApSystemStateAsync(IEngpDevice gatewayDevice, EngpMethodTarget target = null, CancellationToken ct = default)
        {
            if (gatewayDevice == null)
            {
                throw new ArgumentNullException(nameof(gatewayDevice));
            }

            var innerWorkflow = new GetApSystemStateWorkflow(_packageIdProvider);

            var innerResult = await innerWorkflow.ExecuteAsync(gatewayDevice.ToWorkflowDevice(), target.ToWorkflowTarget(), ct);

           
            return  EngpServiceResultConversion.CreateFrom(innerResult, data => (ApSystemState)data);
        }
    }
}
