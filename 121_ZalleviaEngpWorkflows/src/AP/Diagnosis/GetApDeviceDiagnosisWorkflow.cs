/*
 * Fetches one AP device's full diagnostic image with method 20027. InnerRunAsync passes the
 * device's supported method ids, version and channel to GetApDeviceDiagnosisFrameAsync. It records
 * that single method result in innerMethodResults and converts it to the workflow result. The
 * method runs only if the device lists its id; otherwise a result carrying
 * ExceptionMsg_EngpMethodSupportedButNotImplemented comes back without any communication.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.AP.Diagnosis;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;

namespace Zallevia.Engp.Workflows.AP.Diagnosis
{
    public class GetApDeviceDiagnosisWorkflow : EngpWorkflowBase<ApDeviceDiagnosisFrame>
    {
        /// <summary>
        /// Declared once and shared by all instances, since the needed method is fixed.
        /// </summary>
        private static readonly IReadOnlyCollection<MethodCategory> MethodCategories = new List<MethodCategory>
        {
            new MethodCategory(GetFullDiagnosticImageMethod20027.MethodDescription)
        }.AsReadOnly();

        public GetApDeviceDiagnosisWorkflow(IEngpPackageIdProvider packageIdProvider)
            : base(packageIdProvider)
        {
        }

        public override string Description => "Get AP Device Diagnosis";

        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => MethodCategories;

        public override async Task<Result<ApDeviceDiagnosisFrame>> InnerRunAsync(IEngpDevice engpDevice,
            List<IEngpMethodResult> innerMethodResults, EngpMethodTarget target = null,
            CancellationToken ct = default)
        {
            var getDiagFrameResult = await GetApDeviceDiagnosisFrameAsync(engpDevice.SupportedMethods,
                engpDevice.SupportedEngpVersion, engpDevice.ComChannel, target, ct);
            // The method result is recorded even when the method is unsupported and nothing was
            // sent.
            innerMethodResults.Add(getDiagFrameResult);

            return getDiagFrameResult.ToResult();
        }

        private async Task<IEngpMethodResult<ApDeviceDiagnosisFrame>> GetApDeviceDiagnosisFrameAsync(
            uint[] deviceSupportedMethods, EngpVersion version, IComChannel comChannel,
            EngpMethodTarget target,
            CancellationToken ct = default)
        {
            if (deviceSupportedMethods.Contains(GetFullDiagnosticImageMethod20027.MethodDescription.MethodId))
            {
                var method = new GetFullDiagnosticImageMethod20027(PackageIdProvider, version);

                var methodResult = await method.ExecuteAsync(comChannel, target, ct);

                var result = new EngpMethodResult<ApDeviceDiagnosisFrame>();
                // InitFrom takes over the method result's details first; Successful and Data are
                // then set below.
                result.InitFrom(methodResult);

                // A reply without data counts as a failure, and Data is only copied on success, so
                // a failed result carries no frame.
                result.Successful = methodResult.Successful && methodResult.Data != null;
                if (result.Successful)
                {
                    result.Data = methodResult.Data;
                }

                return result;
            }

            // Successful is not set here, so it keeps its default.
            return new EngpMethodResult<ApDeviceDiagnosisFrame>
            {
                Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
            };
        }
    }
}
