using Zallevia.Common.Contract;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser.Interface;
using System;

namespace Zallevia.Engp.Services.Methods.Sys
{
    /// <summary>
    /// The GetBufferSizeMethod
    /// <para/>
    /// Method structure devices with no multiple instances
    /// </summary>
    public class GetBufferSizeMethod1000 : EngpMethodBase<GetBufferSizeMethod1000Result>
    {
        /// <summary>
        /// The cached payload is empty, so the request frame has only the header.
        /// </summary>
        private byte[] _requestPayload;

        /// <inheritdoc/>
        public GetBufferSizeMethod1000(IEngpPackageIdProvider packageIdProvider, EngpVersion version) : base(packageIdProvider, version) { }

        /// <summary>
        /// This method should not assert, because we are anyway specific version 1.0
        /// its possible that the device answers in version 2.0 or newer
        /// </summary>
        protected override bool AssertEngpResponseVersion => false;

        /// <inheritdoc/>
        public override byte[] RequestPayload
        {
            get
            {
                if (_requestPayload == null)
                {
                    _requestPayload = new byte[] { };
                }

                return _requestPayload;
            }
        }

        /// <inheritdoc/>
        public override EngpMethodDescription Description => MethodDescription;

        /// <summary>
        /// This method should not assert, because we are anyway specific version 1.0
        /// its possible that the device answers in version 2.0 or newer
        /// </summary>
        protected override void OnFrameParseResultSuccessful(object requestHeaderObject, IResult<EngpFrameParseResult> responseFrameParseResult, EngpMethodResult<GetBufferSizeMethod1000Result> result, ref ushort engpMethodReturnCode)
        {
            var headerParseResult = EngpFrameParser.ParseHeader(responseFrameParseResult.Data.EngpHeaderData);
            if (!headerParseResult.Successful)
            {
                throw new Exception(headerParseResult.Message.Value);
            }
            // The response header is cast straight to 1.0; any other header type throws here and
            // is caught by ExecuteAsync.
            var header1_0 = (EngpHeader1_0)headerParseResult.Data;
            result.InitFromHeader(header1_0);
            var getBufferSize1000MethodResult = new GetBufferSizeMethod1000Result()
            {
                EngpVersion = header1_0.VersionInfo
            };
            // The return code is set to 0 up front so that a failed ack is judged on its ack code
            // alone. The version number is not part of that judgement.
            engpMethodReturnCode = 0;
            result.Data = getBufferSize1000MethodResult;

            if (result.Successful)
            {
                // Unlike the base class, the package id is checked only after a Success ack.
                AssertPackageIdMatch(requestHeaderObject, headerParseResult.Data);
                var methodResult = ParseResponsePayload(responseFrameParseResult.Data.EngpMethodData, out engpMethodReturnCode);
                getBufferSize1000MethodResult.BufferSize = methodResult.BufferSize;
                getBufferSize1000MethodResult.ReturnCode = methodResult.ReturnCode;
            }
            // This repeats the assignment above; the struct is a value type, so the fields set in
            // the if block reach the result only through this line.
            result.Data = getBufferSize1000MethodResult;
        }

        /// <inheritdoc/>
        protected override GetBufferSizeMethod1000Result ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var parser = Parser.Methods.GetBufferSize1000MethodDataResponseParser.Default;
            var response = parser.Parse(responsePayload);
            engpMethodReturnCode = response.ReturnCode;

            return new GetBufferSizeMethod1000Result()
            {
                BufferSize = response.BufferSize,
                ReturnCode = response.ReturnCode
            };
        }


        internal static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(1000, "GetBufferSize");
    }

    /// <summary>
    /// Result of the GetBufferSize method /1000/
    /// </summary>
    public struct GetBufferSizeMethod1000Result
    {
        /// <summary>
        /// A nullable field lets an unset ReturnCode read as ushort.MaxValue, which counts as
        /// failure.
        /// </summary>
        private ushort? _returnCode;

        /// <summary>
        /// Return code, indicates defined overall behaviour in case of successful execution
        /// feedback value for the caller 
        /// </summary>
        public ushort ReturnCode
        {
            // The default(struct) value reads as ushort.MaxValue rather than 0, so an empty result
            // is never taken as success.
            get => _returnCode ?? ushort.MaxValue;
            set => _returnCode = value;
        }

        /// <summary>
        /// Size of buffer reserved for targeted device operations according to the ENGP specification
        /// </summary>
        public uint BufferSize { get; set; }

        /// <summary>
        /// Needed to know if it is ENGP version 2.0 or higher (could be older possible though)
        /// </summary>
        public EngpVersion EngpVersion { get; set; }
    }
}
