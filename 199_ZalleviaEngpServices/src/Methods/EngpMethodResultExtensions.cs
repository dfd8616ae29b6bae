/*
 * Fills and checks EngpMethodResult objects from ENGP frame data. EngpMethodResultExtensions is
 * the call surface and forwards to EngpMethodResultHelper, which does the field copying. Results
 * are built from a version 1.0 header, or from another method result when a workflow wraps a
 * method's outcome. IsMethodSuccessful sets the success rule that ExecuteAsync and the workflows
 * apply.
 */
using System;
using Zallevia.Common.Contract;
using Zallevia.Engp.Contract;

namespace Zallevia.Engp.Services.Methods
{
    internal static class EngpMethodResultExtensions
    {
        /// <summary>
        /// Sets only Successful, AckCode and MethodAddress. Request, Response, Message and Data are
        /// left as they are.
        /// </summary>
        public static void InitFromHeader(this EngpMethodResult toInit, EngpHeader1_0 header)
        {
            EngpMethodResultHelper.InitFrom(ref toInit, header);
        }

        /// <summary>
        /// Only EngpHeader1_0 is accepted; any other header type throws ArgumentException.
        /// </summary>
        public static void InitFromHeader(this EngpMethodResult methodResult, object engpHeaderObject)
        {
            if (engpHeaderObject is EngpHeader1_0 header1_0)
            {
                methodResult.InitFromHeader(header1_0);
            }
            else
            {
                throw new ArgumentException($"ENGP header not supported yet: {engpHeaderObject.GetType()}");
            }
        }

        /// <summary>
        /// Copies every IEngpMethodResult field except Data, which the typed caller has to assign
        /// itself.
        /// </summary>
        public static void InitFrom(this EngpMethodResult target, IEngpMethodResult source)
        {
            EngpMethodResultHelper.InitFrom(ref target, source);
        }

        /// <summary>
        /// Check if this ENGP result is successful or if an exception occured.
        /// </summary>
        /// <param name="engpMethodReturnCode">The return code of the method</param>
        public static bool IsMethodSuccessful(this EngpMethodResult methodResult, ushort engpMethodReturnCode)
        {
            // All three conditions must hold. ExecuteAsync starts its return code at
            // ushort.MaxValue, so a run that never parsed a payload fails here even when the
            // header ack was Success.
            return methodResult.Message.IsDefaultOrEmpty && methodResult.AckCode == EngpAck.Success && engpMethodReturnCode == 0;
        }
    }

    internal static class EngpMethodResultHelper
    {
        /// <summary>
        /// Successful is true exactly when the header ack is EngpAck.Success; the method's return
        /// code is not checked at this stage.
        /// </summary>
        public static void InitFrom(ref EngpMethodResult toInit, EngpHeader1_0 header)
        {
            toInit.Successful = header.AckCode == EngpAck.Success;
            toInit.AckCode = header.AckCode;
            toInit.MethodAddress = header.MethodAddress;
        }

        public static void InitFrom(ref EngpMethodResult target, IEngpMethodResult source)
        {
            target.Successful = source.Successful;
            target.AckCode = source.AckCode;
            target.MethodAddress = source.MethodAddress;
            target.Request = source.Request;
            target.Response = source.Response;
            target.Message = source.Message;
        }

        /// <summary>
        /// Builds a fresh result from the same three header fields used by InitFrom.
        /// </summary>
        public static EngpMethodResult CreateFrom(EngpHeader1_0 header)
        {
            return new EngpMethodResult()
            {
                Successful = header.AckCode == EngpAck.Success,
                AckCode = header.AckCode,
                MethodAddress = header.MethodAddress
            };
        }

        public static EngpMethodResult CreateFrom(object headerObject)
        {
            if (headerObject is EngpHeader1_0 header1_0)
            {
                return CreateFrom(header1_0);
            }
            throw new ArgumentException($"ENGP header not supported yet: {headerObject.GetType()}");
        }
    }
}
