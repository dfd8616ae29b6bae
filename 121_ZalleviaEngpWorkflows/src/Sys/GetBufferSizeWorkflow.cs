using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Log;
using Zallevia.Engp.Methods;
using Zallevia.Common.Contract;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods.Sys;
using System.Threading;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;

namespace Zallevia.Engp.Workflows.Sys
{
    /// <summary>
    /// workflow to read the buffer size and ENGP version of the device
    /// </summary>
    public class GetBufferSizeWorkflow : EngpWorkflowBase<GetBufferSizeResult>
    {
        #region VARIABLEN

        /// <summary>
        /// the logger to use for logging 
        /// </summary>
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(GetBufferSizeWorkflow));

        /// <summary>
        /// List with methods used by this workflow
        /// </summary>
        private static readonly IReadOnlyCollection<MethodCategory> MethodCategories = new List<MethodCategory>()
        {
            new MethodCategory(GetBufferSizeMethod1000.MethodDescription),
        }.AsReadOnly();

        #endregion

        #region EXPOSED CONSTRUCTERS / FINALIZER

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="packageIdProvider"></param>
        public GetBufferSizeWorkflow(IEngpPackageIdProvider packageIdProvider)
            : base(packageIdProvider) {}

        /// <summary>
        /// Returns false so the workflow can run before the device's supported methods are known;
        /// the buffer size query is what establishes the version to use.
        /// </summary>
        protected override bool AssertAllNeededMethodsSupported => false;

        #endregion

        #region EXPOSED PROPERTIES

        /// <summary>
        /// specify the needed engp methods
        /// </summary>
        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => MethodCategories;

        /// <summary>
        /// Workflow description
        /// </summary>
        public override string Description => "Get Buffer Size";

        #endregion

        #region METHODS

        /// <summary>
        /// workflow execution
        /// may leave inner method results empty, if method results are not used in workflow, ... (eg. omitted in Finally, logged directly, ...)
        /// </summary>
        public override async Task<Result<GetBufferSizeResult>> InnerRunAsync(IEngpDevice engpDevice, List<IEngpMethodResult> innerMethodResults, EngpMethodTarget target = null, CancellationToken ct = default)
        {
            var resultData = new GetBufferSizeResult();

            // An empty or missing list is only logged, not treated as failure, because this query
            // is expected to run before that list is filled.
            if (engpDevice.SupportedMethods == null || !engpDevice.SupportedMethods.Any())
            {
                _logger.Info("No info about supported methods");
            }

            // The first request uses whatever version the device currently holds; the reply may
            // report a different one.
            var engpVersion = engpDevice.SupportedEngpVersion;

            var getBufferSizeMethod = new GetBufferSizeMethod1000(PackageIdProvider, engpVersion);
            // The result's Data is read right after this without checking Successful, so Data is
            // assumed non-null even on a failed call.
            var getBufferSizeMethodResult = await getBufferSizeMethod.ExecuteAsync(engpDevice.ComChannel, target, ct);

            // Check if ENGP version is provided - used to call appropriate version
            if (getBufferSizeMethodResult.Data.EngpVersion == null)
            {
                return new Result<GetBufferSizeResult>
                {
                    Successful = false,
                    Message = "Call to getting buffer size failed to return any ENGP version."
                };
            }
            else
            {
                // parse engp version - get appropriate version for device
                if (getBufferSizeMethodResult.Data.EngpVersion != engpVersion && getBufferSizeMethodResult.Data.EngpVersion.Major > 0)
                {
                    // Retry once with the version the device reported, so the final answer is
                    // parsed under the device's own version. A reported major version of 0 is not
                    // used for the retry.
                    getBufferSizeMethod = new GetBufferSizeMethod1000(PackageIdProvider, getBufferSizeMethodResult.Data.EngpVersion);
                    getBufferSizeMethodResult = await getBufferSizeMethod.ExecuteAsync(engpDevice.ComChannel, target, ct);
                }
            }

            // Only the final attempt is recorded; the first call under a mismatched version is
            // dropped.
            innerMethodResults.Add(getBufferSizeMethodResult);
            if (!getBufferSizeMethodResult.Successful)
            {
                return new Result<GetBufferSizeResult>
                {
                    Successful = false,
                    Message = getBufferSizeMethodResult.Message,
                };
            }

            // Copies the reply from the last attempt, so EngpVersion is the one actually used for
            // it.
            resultData.EngpVersion = getBufferSizeMethodResult.Data.EngpVersion;
            resultData.BufferSize = getBufferSizeMethodResult.Data.BufferSize;
            resultData.ReturnCode = getBufferSizeMethodResult.Data.ReturnCode;

            return new Result<GetBufferSizeResult>
            {
                Successful = true,
                Data = resultData
            };
        }

        #endregion
    }
}
