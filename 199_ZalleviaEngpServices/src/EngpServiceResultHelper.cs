/*
 * Builds and copies plain service results, either from a protocol header object, where only
 * EngpHeader1_0 is recognised, or as a new object holding another result's status fields.
 */
using System;
using Zallevia.Engp.Contract;

namespace Zallevia.Engp.Services
{
    public static class EngpServiceResultHelper
    {
        public static void InitFrom(ref EngpServiceResult target, IEngpServiceResult source)
        {
            // Only status, return code and address are copied; the target's Message is left as it
            // was.
            target.Successful = source.Successful;
            target.EngpReturnCode = source.EngpReturnCode;
            target.MethodAddress = source.MethodAddress;
        }

        public static EngpServiceResult CreateFrom(EngpHeader1_0 header)
        {
            // Success means AckCode equals EngpAck.NoError, and the raw acknowledge code is kept
            // as EngpReturnCode either way.
            return new EngpServiceResult {Successful = header.AckCode == EngpAck.NoError, EngpReturnCode = (ushort) header.AckCode, MethodAddress = header.MethodAddress};
        }

        public static EngpServiceResult CreateFrom(object headerObject)
        {
            // Any header of another type falls through to an ArgumentException that names its
            // runtime type.
            if (headerObject is EngpHeader1_0)
            {
                var engpHeader10 = (EngpHeader1_0) headerObject;
                return CreateFrom(engpHeader10);
            }

            throw new ArgumentException($"ENGP header not supported yet: {headerObject.GetType()}");
        }

        public static IEngpServiceResult CopyFrom<TData>(IEngpServiceResult<TData> source)
        {
            // Any Data payload is dropped, and the copy holds only the base status fields.
            return CopyFrom((IEngpServiceResult) source);
        }

        public static IEngpServiceResult CopyFrom(IEngpServiceResult source)
        {
            return new EngpServiceResult {Successful = source.Successful, Message = source.Message, EngpReturnCode = source.EngpReturnCode, MethodAddress = source.MethodAddress};
        }
    }
}
