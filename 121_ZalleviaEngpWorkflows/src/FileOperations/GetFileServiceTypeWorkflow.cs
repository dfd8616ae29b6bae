/*
 * Wraps one device call that reports a file service profile as a workflow. The static constructor
 * declares a single method category holding GetFileServiceTypeMethod20102 as the needed method.
 * InnerRunAsync hands the device's supported method ids, protocol version and channel to
 * GetFileServiceTypeAsync, records the method result in the caller's list, and converts it into a
 * workflow result. The call is sent only when the device lists the method's id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.FileOperations;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;

namespace Zallevia.Engp.Workflows.FileOperations
{

    public class GetFileServiceTypeWorkflow : EngpWorkflowBase<GetFileServiceTypeResult>
    {
        public GetFileServiceTypeWorkflow(IEngpPackageIdProvider packageIdProvider) : base(packageIdProvider)
        {
        }

        public override string Description => "Get File Service Type";

        /// <summary>
        /// Built once in the static constructor and shared by every instance, so
        /// NeededMethodCategories returns the same read-only list each time.
        /// </summary>
        private static readonly IReadOnlyCollection<MethodCategory> MethodCategories;

        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => MethodCategories;

        static GetFileServiceTypeWorkflow()
        {
            var methodCategories = new List<MethodCategory>
            {
                new MethodCategory(new[] { GetFileServiceTypeMethod20102.MethodDescription }),
            };
            MethodCategories = methodCategories.AsReadOnly();
        }

        public override async Task<Result<GetFileServiceTypeResult>> InnerRunAsync(IEngpDevice engpDevice, List<IEngpMethodResult> innerMethodResults, EngpMethodTarget target = null, CancellationToken ct = default)
        {
            var getFileServiceTypeResult = await GetFileServiceTypeAsync(engpDevice.SupportedMethods, engpDevice.SupportedEngpVersion, engpDevice.ComChannel, target, ct);

            // The method result is added before conversion, so the caller keeps the per-method
            // outcome even when the workflow result reports failure.
            innerMethodResults.Add(getFileServiceTypeResult);

            return getFileServiceTypeResult.ToResult();
        }

        private async Task<IEngpMethodResult<GetFileServiceTypeResult>> GetFileServiceTypeAsync(uint[] deviceSupportedMethods, EngpVersion version, IComChannel comChannel, EngpMethodTarget target, CancellationToken ct = default)
        {
            var result = new EngpMethodResult<GetFileServiceTypeResult>();

            var resultData = new GetFileServiceTypeResult();
            // When the device does not list this method id, nothing is sent and result stays a
            // freshly created EngpMethodResult that was never initialised from a call.
            if (deviceSupportedMethods.Contains(GetFileServiceTypeMethod20102.MethodDescription.MethodId))
            {
                var method = new GetFileServiceTypeMethod20102(PackageIdProvider, version);
                var methodResult = await method.ExecuteAsync(comChannel, target, ct);
                // A failed call leaves result uninitialised and resultData at its defaults; only a
                // successful call copies the status through InitFrom and copies both data fields.
                if (methodResult.Successful)
                {
                    result.InitFrom(methodResult);
                    resultData.ReturnCode = methodResult.Data.ReturnCode;
                    resultData.FileServiceProfile = methodResult.Data.FileServiceProfile;
                }

            }

            // Success is decided by IsMethodSuccessful on the wrapper rather than read from
            // methodResult. Data is attached only when that check passes, so an unsuccessful
            // result carries no partially filled data.
            result.Successful = result.IsMethodSuccessful();
            if (result.Successful)
            {
                result.Data = resultData;
            }

            return result;
        }
    }
}
