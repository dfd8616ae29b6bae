/*
 * Internal helpers that fill a plain service result from another result or from a protocol header
 * object. They also set its Successful flag from the message, cancellation and a method return
 * code.
 */
using System.Threading;
using Zallevia.Engp.Contract;

namespace Zallevia.Engp.Services
{
    internal static class EngpServiceResultExtensions
    {
        public static void InitFrom(this EngpServiceResult target, IEngpServiceResult source)
        {
            EngpServiceResultHelper.InitFrom(ref target, source);
        }

        public static void InitFrom(this EngpServiceResult serviceResult, object engpHeaderObject)
        {
            // The header is turned into a temporary result and then copied. Only Successful,
            // EngpReturnCode and MethodAddress are taken, and an unsupported header type throws
            // ArgumentException.
            serviceResult.InitFrom(EngpServiceResultHelper.CreateFrom(engpHeaderObject));
        }

        public static void UpdateEngpServiceResultSuccessfulFlag<T>(this EngpServiceResult<T> serviceResult, ushort engpMethodReturnCode, CancellationToken ct)
        {
            // Casts to the base type so the generic and plain results share one success rule.
            UpdateEngpServiceResultSuccessfulFlag((EngpServiceResult) serviceResult, engpMethodReturnCode, ct);
        }

        public static void UpdateEngpServiceResultSuccessfulFlag(this EngpServiceResult serviceResult, ushort engpMethodReturnCode, CancellationToken ct)
        {
            // Success needs an empty message, no cancellation and return code zero; for example,
            // code 0x0005 gives false even with an empty message.
            serviceResult.Successful = serviceResult.Message.IsDefaultOrEmpty && !ct.IsCancellationRequested && engpMethodReturnCode == 0x0000u;
        }
    }
}
