/*
 * Runs a gateway device scan by converting the caller's device and target into their workflow
 * forms, executing a scan workflow built from the injected package id provider and an optional
 * progress reporter, and wrapping the workflow's outcome as a service result. The provider is the
 * only state the service holds, and it is set once at construction.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Engp.Contract;
using IEngpDevice = Zallevia.Engp.Contract.IEngpDevice;
using Zallevia.Engp.Engt.Contract.Services;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.Engt;
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.Engp.Engt.Services
{
    /// <summary>
    /// Provides access to the Engt services for devices.
    /// </summary>
    public class EngtDeviceService : IEngtDeviceService
    {
        /// <summary>
        /// Never null after construction; it is shared by every scan workflow this service creates.
        /// </summary>
        private readonly IEngpPackageIdProvider _packageIdProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="EngtDeviceService"/> class.
        /// </summary>
        /// <param name="packageIdProvider">The EngineeringPackages package id contextual provider.</param>
        public EngtDeviceService(IEngpPackageIdProvider packageIdProvider)
        {
            // Rejecting null here makes a missing provider fail at construction instead of on the
            // first scan.
            _packageIdProvider = packageIdProvider ?? throw new ArgumentNullException(nameof(packageIdProvider));
        }

        /// <inheritdoc />
        public async Task<IEngpServiceResultExt<EngtDevice>> ScanEngtGatewayDeviceAsync(
            IEngpDevice engpDevice,
            EngpMethodTarget target = null,
            IProgress<EngtScanProgress> scanProgress = null,
            CancellationToken ct = default
        )
        {
            // Only the device is mandatory; target and scanProgress may stay null and are handed
            // on unchecked.
            if (engpDevice == null)
            {
                throw new ArgumentNullException(nameof(engpDevice));
            }

            // A new workflow is built on each call, so a progress reporter serves only this scan,
            // and ct is passed through so cancellation reaches the workflow.
            return EngpServiceResultExtHelper.CreateFrom(
                await new ScanEngtGatewayDeviceWorkflow(_packageIdProvider, scanProgress)
                    .ExecuteAsync(engpDevice.ToWorkflowDevice(), target.ToWorkflowTarget(), ct)
            );
        }
    }
}
