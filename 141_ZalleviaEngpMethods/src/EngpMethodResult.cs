using System;
using Zallevia.Common.Contract;

using Zallevia.Engp.Parser.Interface;

namespace Zallevia.Engp.Methods
{
    [Serializable]
    public class EngpMethodResult : Result, IEngpMethodResult
    {
        /// <summary>
        /// Gets or sets the complete request data (all segments) of this ENGP method in a byte array for future usage (i.e. hash calculation).
        /// </summary>
        public byte[] Request { get; set; }

        /// <summary>
        /// Gets or sets the complete returned data (all segments) of this ENGP method in a byte array for for future usage (i.e. hash calculation).
        /// </summary>
        public byte[] Response { get; set; }

        public DateTime ResponseReceivedTime { get; set; }

        /// <summary>
        /// Gets or sets the return value of this ENGP method.
        /// 0 means success, any other return code indicates a failure with the cause specific to this ENGP method.
        /// Defaults to <see cref="ushort.MaxValue"/> which is invalid and indicates the method failed without specific return code.
        /// </summary>
        public ushort MethodSpecificReturnCode { get; set; } = ushort.MaxValue;

        /// <summary>
        /// Gets the ENGP method address to which this ENGP method was sent.
        /// </summary>
        public EngpMethodAddress MethodAddress { get; set; }

        public EngpAck AckCode { get; set; }

        public ComChannelError Error{ get; set; }
    }

    [Serializable]
    public class EngpMethodResult<TData> : EngpMethodResult, IEngpMethodResult<TData>
    {
        public TData Data { get; set; }
    }

    public static class EngpMethodResultExtensions
    {
        public static void InitFromHeader(this EngpMethodResult toInit, EngpHeader1_0 header)
        {
            EngpMethodResultHelper.InitFrom(ref toInit, header);
        }

        public static void InitFromHeader(this EngpMethodResult methodResult, object engpHeaderObject)
        {
            if (engpHeaderObject is EngpHeader1_0 header)
            {
                methodResult.InitFromHeader(header);
            }
            else
            {
                throw new ArgumentException($"ENGP header not supported yet: {engpHeaderObject.GetType()}");
            }
        }

        public static void InitFrom(this EngpMethodResult target, IEngpMethodResult source)
        {
            EngpMethodResultHelper.InitFrom(ref target, source);
        }

        /// <summary>
        /// Ignores Successful; only the ack code and the method return code decide.
        /// </summary>
        public static bool IsMethodSuccessful(this EngpMethodResult methodResult)
        {
            return methodResult.AckCode == EngpAck.NoError && methodResult.MethodSpecificReturnCode == 0;
        }

        public static Result<TResultData> ToResult<TResultData>(this IEngpMethodResult<TResultData> methodResult)
        {
            return new Result<TResultData>
            {
                Data = methodResult.Data,
                Message = methodResult.Message,
                Successful = methodResult.Successful
            };
        }
    }

    internal static class EngpMethodResultHelper
    {
        /// <summary>
        /// Sets Successful from the ack alone and leaves MethodSpecificReturnCode untouched.
        /// </summary>
        public static void InitFrom(ref EngpMethodResult toInit, EngpHeader1_0 header)
        {
            toInit.Successful = header.AckCode == EngpAck.NoError;
            toInit.AckCode = header.AckCode;
            toInit.MethodAddress = header.MethodAddress;
        }

        /// <summary>
        /// Copies every base field except typed Data, which the caller has to move itself.
        /// </summary>
        public static void InitFrom(ref EngpMethodResult target, IEngpMethodResult source)
        {
            target.Successful = source.Successful;
            target.AckCode = source.AckCode;
            target.MethodSpecificReturnCode = source.MethodSpecificReturnCode;
            target.MethodAddress = source.MethodAddress;
            target.Request = source.Request;
            target.Response = source.Response;
            target.Message = source.Message;
            target.ResponseReceivedTime = source.ResponseReceivedTime;
            target.Error = source.Error;
        }

        public static EngpMethodResult CreateFrom(EngpHeader1_0 header)
        {
            var methodResult = new EngpMethodResult
            {
                Successful = header.AckCode == EngpAck.NoError,
                AckCode = header.AckCode,
                MethodAddress = header.MethodAddress
            };

            return methodResult;
        }

        public static EngpMethodResult CreateFrom(object headerObject)
        {
            if (headerObject is EngpHeader1_0 header)
            {
                return CreateFrom(header);
            }
            else
            {
                throw new ArgumentException($"ENGP header not supported yet: {headerObject.GetType()}");
            }
        }
    }
}
