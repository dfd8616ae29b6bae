/*
 * Reads a device's buffer size with GetBufferSizeMethod1000. The method is first tried with the
 * ENGP version the device claims. If the reply reports another version, it is run once more with
 * that one. Method support is not checked first, so the base ExecuteAsync runs this even when the
 * device lists no supported methods. The single method result becomes the inner result. Data is
 * set only when the shared success rule passes.
 */
namespace Zallevia.Engp.Services.Workflows.Sys
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Common.Contract.Log;
    using Zallevia.Engp.Contract;
    using Zallevia.Engp.Contract.Services.Sys;
    using Zallevia.Engp.Services.Methods;
    using Zallevia.Engp.Services.Methods.Sys;

    /// <summary>
    /// Represents Zallevia ENGP workflow 'system.sys_getBufferSize'.
    /// </summary>
    public class GetBufferSizeWorkflow : EngpWorkflowBase<GetBufferSizeResult>
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(GetBufferSizeWorkflow));

        /// <inheritdoc />
        protected override bool AssertAllNeededMethodsSupported => false;

        /// <inheritdoc />
        protected override IReadOnlyCollection<IReadOnlyCollection<EngpMethodDescription>> NeededMethods => new List<List<EngpMethodDescription>>()
        {
            new List<EngpMethodDescription>()
            {
                // This single alternative only names the method in NeededMethods. Since the
                // support check is turned off, it never blocks execution.
                GetBufferSizeMethod1000.MethodDescription
            }
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="GetBufferSizeWorkflow"/> class.
        /// </summary>
        public GetBufferSizeWorkflow(IEngpPackageIdProvider packageIdProvider) : base(packageIdProvider)
        {
        }

        /// <inheritdoc />
        public override string Description => "Get Buffer Size";

        /// <inheritdoc />
        internal override async Task<EngpWorkflowResult<GetBufferSizeResult>> RunAsync(
            IEngpDevice       engpDevice,
            EngpMethodTarget? target = null,
            CancellationToken ct     = default)
        {
            var workflowResult = new EngpWorkflowResult<GetBufferSizeResult>();
            // Stays default unless the method succeeds. The finally block copies it to Data only
            // when the workflow is successful.
            GetBufferSizeResult resultData = default;
            var innerMethodResults = new List<IEngpMethodResult>();

            try
            {
                var supportedMethods = engpDevice.SupportedMethods;

                // Missing or empty supported-method info is only logged. The method is sent
                // anyway.
                if (supportedMethods == null || !supportedMethods.Any())
                {
                    _logger?.Info("No info about supported methods");
                }

                var engpVersion = engpDevice.SupportedEngpVersion;

                var getBufferSizeMethodResult = await new GetBufferSizeMethod1000(PackageIdProvider, engpVersion).ExecuteAsync(engpDevice.ComChannel, target, ct);

                // Cancellation returns early with no inner result recorded. The finally block
                // still runs, and the success rule gives false because cancellation was requested.
                if (ct.IsCancellationRequested)
                {
                    return workflowResult;
                }

                // Example: the device claims version A and the reply says B, so the method runs
                // once more with B. Only the second result is kept, and a third mismatch is not
                // retried.
                if (getBufferSizeMethodResult.Data.EngpVersion != engpVersion)
                {
                    getBufferSizeMethodResult = await new GetBufferSizeMethod1000(PackageIdProvider, getBufferSizeMethodResult.Data.EngpVersion).ExecuteAsync(engpDevice.ComChannel, target, ct);
                }

                innerMethodResults.Add(getBufferSizeMethodResult);

                // The failing method's message is copied so that the workflow's own success rule
                // fails too.
                if (!getBufferSizeMethodResult.Successful)
                {
                    workflowResult.Message = getBufferSizeMethodResult.Message;
                    return workflowResult;
                }

                resultData.EngpVersion = getBufferSizeMethodResult.Data.EngpVersion;
                resultData.BufferSize  = getBufferSizeMethodResult.Data.BufferSize;
                resultData.ReturnCode  = getBufferSizeMethodResult.Data.ReturnCode;
            }
            catch (Exception ex)
            {
                // Exceptions, such as from ExecuteAsync, become the workflow message, which forces
                // the workflow to be unsuccessful.
                workflowResult.Message = ex.ToString();
            }
            finally
            {
                // This runs on every path, including early returns. InnerResults is never null
                // when the success flag is computed.
                workflowResult.InnerResults = innerMethodResults.ToArray();

                workflowResult.UpdateEngpWorkflowResultSuccessfulFlag(ct);

                if (workflowResult.Successful)
                {
                    workflowResult.Data = resultData;
                }
            }

            return workflowResult;
        }
    }
}
