/*
 * Converts workflow-layer results into service-layer results. A workflow result becomes an
 * extended result that carries its Data, and each inner method result becomes a plain service
 * result with its message, method address and acknowledge code.
 */
using System.Linq;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Services.Methods;
using Zallevia.Engp.Services.Workflows;
using Zallevia.Plugin.Annotations;

namespace Zallevia.Engp.Services
{
    [AddinPluginInterface]
    public static class EngpServiceResultExtHelper
    {
        public static IEngpServiceResultExt<TData> CreateFrom<TData>(IEngpWorkflowResult<TData> wfResult)
        {
            // The inner results are converted at once by ToArray, so the returned object holds no
            // deferred query over the workflow result.
            var result = new EngpServiceResultExt<TData>
            {
                Successful = wfResult.Successful, Message = wfResult.Message, Data = wfResult.Data,
                InnerResults = wfResult.InnerResults.Select(CreateFrom).ToArray()
            };
            return result;
        }

        public static IEngpServiceResult CreateFrom(IEngpMethodResult methodResult)
        {
            // The acknowledge code is cast to ushort to fill EngpReturnCode.
            return new EngpServiceResult {Successful = methodResult.Successful, Message = methodResult.Message, MethodAddress = methodResult.MethodAddress, EngpReturnCode = (ushort) methodResult.AckCode};
        }
    }
}
