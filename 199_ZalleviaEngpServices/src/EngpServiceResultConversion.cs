using System;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Workflows;

namespace Zallevia.Engp.Services
{
    /// <summary>
    /// Turns a workflow result into the contract's service result, with the data converted to the
    /// contract's copy of its type.
    /// </summary>
    internal static class EngpServiceResultConversion
    {
        public static IEngpServiceResultExt<TData> CreateFrom<TWorkflowData, TData>(IEngpWorkflowResult<TWorkflowData> wfResult,
            Func<TWorkflowData, TData> convertData)
        {
            var result = EngpServiceResultExtHelper.CreateFrom(wfResult);
            return new EngpServiceResultExt<TData>
            {
                Successful = result.Successful,
                Message = result.Message,
                Data = convertData(result.Data),
                InnerResults = result.InnerResults,
            };
        }
    }
}
