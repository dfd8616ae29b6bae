/*
 * Reads a device's AP system state by running GetApSystemStateMethod20040 once and exposing its
 * State as the workflow's data. RunAsync keeps the single method result as the only inner result.
 * GetApSystemStateAsync first looks for method id 20040 in the device's supported ids and returns
 * a message-only result when it is absent. In the finally block, the flag update over the
 * collected results and the token decides success, and Data is assigned only if that flag is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Services.Methods;
using Zallevia.Engp.Services.Methods.AP;
using Zallevia.Engp.Contract.Services.Ap;

namespace Zallevia.Engp.Services.Workflows.AP
{
    /// <summary>
    /// Retrieves the current ap system state
    /// </summary>
    public class GetApSystemStateWorkflow : EngpWorkflowBase<ApSystemState>
    {
        public GetApSystemStateWorkflow(IEngpPackageIdProvider packageIdProvider) : base(packageIdProvider) { }

        /// <inheritdoc/>
        public override string Description => "Get AP System State";

        /// <summary>
        /// Returns only the one needed method -without alternatives- <see cref="GetApSystemStateMethod20040"/>
        /// </summary>
        protected override IReadOnlyCollection<IReadOnlyCollection<EngpMethodDescription>> NeededMethods => new List<List<EngpMethodDescription>>()
        {
            new List<EngpMethodDescription>() { GetApSystemStateMethod20040.MethodDescription }
        };

        internal override async System.Threading.Tasks.Task<EngpWorkflowResult<ApSystemState>> RunAsync(IEngpDevice engpDevice, EngpMethodTarget target = default, System.Threading.CancellationToken ct = default)
        {
            var workflowResult = new EngpWorkflowResult<ApSystemState>();
            ApSystemState resultData = default;
            var innerMethodResults = new List<IEngpMethodResult>();
            try
            {
                // The device's own supported ENGP version is passed to the method, so the request
                // header uses that version.
                var getApSystemStateResult = await GetApSystemStateAsync(engpDevice.SupportedMethods, engpDevice.SupportedEngpVersion, engpDevice.ComChannel, target, ct);
                innerMethodResults.Add(getApSystemStateResult);

                // On cancellation or failure, the method's message is copied and the method
                // returns early. The finally block still runs, so InnerResults and the success
                // flag are set, and Data stays unset.
                if (ct.IsCancellationRequested || !getApSystemStateResult.Successful)
                {
                    workflowResult.Message = getApSystemStateResult.Message;
                    return workflowResult;
                }

                resultData = getApSystemStateResult.Data.State;
            }
            catch (Exception ex)
            {
                // Exceptions are turned into the workflow message instead of escaping, so callers
                // always get a result object back.
                workflowResult.Message = ex.ToString();
            }
            finally
            {
                workflowResult.InnerResults = innerMethodResults.ToArray();
                workflowResult.UpdateEngpWorkflowResultSuccessfulFlag(ct);
                if (workflowResult.Successful)
                {
                    workflowResult.Data = resultData;
                }
            }

            return workflowResult;
        }

        private async System.Threading.Tasks.Task<IEngpMethodResult<GetApSystemStateResult>> GetApSystemStateAsync(uint[] deviceSupportedMethods, EngpVersion version, IComChannel comChannel, EngpMethodTarget target, System.Threading.CancellationToken ct = default)
        {
            if (deviceSupportedMethods.Contains(GetApSystemStateMethod20040.MethodDescription.MethodId))
            {
                var getApSystemStateResult = await new GetApSystemStateMethod20040(PackageIdProvider, version).ExecuteAsync(comChannel, target, ct);
                var result = new EngpMethodResult<GetApSystemStateResult>();
                // InitFrom copies the method's header-based Successful flag, which is then
                // replaced on the next line.
                result.InitFrom(getApSystemStateResult);
                // Success is recomputed with the payload's return code. An ack of Success combined
                // with any non-zero return code, or a cancelled token, gives a failed result.
                result.Successful = result.IsMethodSuccessful(getApSystemStateResult.Data.ReturnCode) && !ct.IsCancellationRequested;
                if (result.Successful)
                {
                    // A new GetApSystemStateResult is built with only ReturnCode and State taken
                    // from the method data, and only on success.
                    result.Data = new GetApSystemStateResult()
                    {
                        ReturnCode = getApSystemStateResult.Data.ReturnCode,
                        State = getApSystemStateResult.Data.State
                    };
                }
                return result;
            }

            // When 20040 is not in the supported list, no request is sent. The result carries only
            // the message, which makes IsMethodSuccessful false.
            return new EngpMethodResult<GetApSystemStateResult>() { Message = ExceptionMsg_EngpMethodSupportedButNotImplemented };
        }
    }
}
