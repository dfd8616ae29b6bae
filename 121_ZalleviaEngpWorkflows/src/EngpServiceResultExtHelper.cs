/*
 * Converts workflow and method results into service result objects. Both overloads copy the
 * success flag and message. The workflow overload also copies the data and converts each inner
 * result, while the method overload rebuilds the method address and sets the return code from the
 * acknowledgement code.
 */
using System.Linq;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;

namespace Zallevia.Engp.Workflows
{
    public static class EngpServiceResultExtHelper
    {
        public static IEngpServiceResultExt<TData> CreateFrom<TData>(IEngpWorkflowResult<TData> wfResult)
        {
            // InnerResults must not be null, because Select throws on a null source; the converted
            // inner results are gathered into a new array.
            return new EngpServiceResultExt<TData>()
            {
                Successful = wfResult.Successful,
                Message = wfResult.Message,
                Data = wfResult.Data,
                InnerResults = wfResult.InnerResults.Select(CreateFrom).ToArray(),
            };
        }

        public static IEngpServiceResult CreateFrom(IEngpMethodResult methodResult)
        {
            // The address and its target are built as new objects, and a null target stays null,
            // so the service result does not share the method result's address instances.
            return new EngpServiceResult()
            {
                Successful = methodResult.Successful,
                Message = methodResult.Message,
                MethodAddress = new EngpMethodAddress(methodResult.MethodAddress.MethodId, methodResult.MethodAddress.Target == null ? null
                    : new EngpMethodTarget(methodResult.MethodAddress.Target.SubSystem, methodResult.MethodAddress.Target.InstanceNo)),
                EngpReturnCode = (ushort)methodResult.AckCode,
            };
        }
    }
}
