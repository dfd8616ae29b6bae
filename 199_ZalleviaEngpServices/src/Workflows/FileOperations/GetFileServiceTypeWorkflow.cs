/*
 * Asks a device for its file service profile through one device method and wraps the answer in a
 * workflow result. RunAsync calls GetFileServiceTypeAsync, records that method result as the only
 * inner result, and in its finally block sets the inner results and the overall success flag,
 * copying the data only when that flag is set. GetFileServiceTypeAsync runs method 20102 when the
 * device lists it and throws NotImplementedException otherwise, which RunAsync turns into the
 * workflow's Message. The method's return code and profile are copied into the result, and success
 * then depends on that return code and on the token not being cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.File;
using Zallevia.Engp.Services.Methods;
using Zallevia.Engp.Services.Methods.FileOperations;

namespace Zallevia.Engp.Services.Workflows.FileOperations
{
    public class GetFileServiceTypeWorkflow : EngpWorkflowBase<GetFileServiceTypeResult>
    {
        public GetFileServiceTypeWorkflow(IEngpPackageIdProvider packageIdProvider)
            : base(packageIdProvider)
        {
        }

        public override string Description => "Get File Service Type";

        /// <summary>
        /// Declares the one device method this workflow needs, as a single group with one
        /// description.
        /// </summary>
        protected override IReadOnlyCollection<IReadOnlyCollection<EngpMethodDescription>> NeededMethods => new List<List<EngpMethodDescription>>
                                                                                                            {
                                                                                                                new List<EngpMethodDescription>
                                                                                                                {
                                                                                                                    GetFileServiceTypeMethod20102.MethodDescription
                                                                                                                }
                                                                                                            };

        internal override async Task<EngpWorkflowResult<GetFileServiceTypeResult>> RunAsync(IEngpDevice engpDevice, EngpMethodTarget target = null,
                                                                                             CancellationToken ct = default)
        {
            EngpWorkflowResult<GetFileServiceTypeResult> workflowResult = new EngpWorkflowResult<GetFileServiceTypeResult>();
            // A default struct has no return code set, so ReturnCode reads 0xFFFF until the method
            // result is copied in.
            GetFileServiceTypeResult resultData = default(GetFileServiceTypeResult);
            List<IEngpMethodResult> innerMethodResults = new List<IEngpMethodResult>();
            try
            {
                IEngpMethodResult<GetFileServiceTypeResult> getFileServiceTypeResult =
                    await GetFileServiceTypeAsync(engpDevice.SupportedMethods, engpDevice.SupportedEngpVersion, engpDevice.ComChannel, target, ct);
                innerMethodResults.Add(getFileServiceTypeResult);
                // Returning here still runs the finally block, which stores InnerResults and
                // computes the success flag while resultData is still the default.
                if (ct.IsCancellationRequested || !getFileServiceTypeResult.Successful)
                {
                    return workflowResult;
                }

                resultData = getFileServiceTypeResult.Data;
            }
            catch (Exception ex)
            {
                // The exception text becomes the Message; InnerResults and the success flag are
                // still set in finally.
                workflowResult.Message = ex.ToString();
            }
            finally
            {
                workflowResult.InnerResults = innerMethodResults.ToArray();
                workflowResult.UpdateEngpWorkflowResultSuccessfulFlag(ct);
                // Data is assigned only after the flag is computed from the inner results and the
                // token, so a failed run carries no profile.
                if (workflowResult.Successful)
                {
                    workflowResult.Data = resultData;
                }
            }

            return workflowResult;
        }

        private async Task<IEngpMethodResult<GetFileServiceTypeResult>> GetFileServiceTypeAsync(uint[] deviceSupportedMethods,
                                                                                                 EngpVersion version, IComChannel comChannel, EngpMethodTarget target, CancellationToken ct = default)
        {
            EngpMethodResult<GetFileServiceTypeResult> result = new EngpMethodResult<GetFileServiceTypeResult>();
            GetFileServiceTypeResult resultData = default(GetFileServiceTypeResult);
            // The device's supported-method list decides the path; a device without method 20102
            // causes NotImplementedException, which RunAsync catches.
            if (deviceSupportedMethods.Contains(GetFileServiceTypeMethod20102.MethodDescription.MethodId))
            {
                IEngpMethodResult<GetFileServiceTypeMethod20102Result> methodResult =
                    await new GetFileServiceTypeMethod20102(PackageIdProvider, version)
                          .ExecuteAsync(comChannel, target, ct);

                // If the call fails, InitFrom is skipped and resultData keeps its 0xFFFF return
                // code for the check below.
                if (methodResult.Successful)
                {
                    result.InitFrom(methodResult);
                    resultData.ReturnCode = methodResult.Data.ReturnCode;
                    resultData.FileServiceProfile = methodResult.Data.FileServiceProfile;
                }
            }
            else
            {
                throw new NotImplementedException();
            }

            // Success is decided from the copied return code and the token, not from
            // methodResult.Successful directly.
            result.Successful = result.IsMethodSuccessful(resultData.ReturnCode) && !ct.IsCancellationRequested;
            if (result.Successful)
            {
                result.Data = resultData;
            }

            return result;
        }
    }
}
