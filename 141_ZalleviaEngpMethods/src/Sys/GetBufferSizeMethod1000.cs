/*
 * Implements method 1000, which sends an empty payload and reads a buffer size and return code
 * from the reply. It turns off the base version check and overrides frame handling, so the version
 * from the response header is copied into the result data whenever the header parses, even when
 * the device acknowledges with an error. Payload parsing is delegated to
 * GetBufferSize1000MethodDataResponseParser.
 */
using System;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser;
using Zallevia.Engp.Parser.Interface;
using EngpHeader1_0 = Zallevia.Engp.Parser.Interface.EngpHeader1_0;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using Zallevia.Engp.Parser.Methods;

namespace Zallevia.Engp.Methods.Sys
{
    using Zallevia.Common.Contract;

    public class GetBufferSizeMethod1000 : ExecutableEngpMethodBase<GetBufferSizeMethod1000Result>
    {
        #region Methods
        public static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(1000u, "GetBufferSize");

        public GetBufferSizeMethod1000(IEngpPackageIdProvider packageIdProvider, EngpVersion version)
            : base(packageIdProvider, version)
        {
        }
        #endregion Methods

        #region ENGP
        /// <summary>
        /// Off, so a response of any version is accepted and its version can be reported.
        /// </summary>
        protected override bool AssertEngpResponseVersion => false;

        private byte[] _requestPayload;
        public override byte[] RequestPayload
        {
            get
            {
                // Created once and reused, so every read returns the same empty array.
                if (this._requestPayload == null)
                {
                    this._requestPayload = new byte[0];
                }
                return this._requestPayload;
            }
        }

        public override EngpMethodDescription Description => MethodDescription;

        /// <summary>
        /// Processes the response to ENGP method 1000.
        /// The response ENGP version is not asserted; the version found in the response header is reported in the result.
        /// </summary>
        protected override void OnFrameParseResultSuccessful(object requestHeaderObject, IResult<EngpFrameParseResult> responseFrameParseResult, EngpMethodResult<GetBufferSizeMethod1000Result> result)
        {
            var parsedResult = this.EngpFrameParser.ParseHeader(responseFrameParseResult.Data.EngpHeaderData);

            if (!parsedResult.Successful)
            {
                throw new Exception(parsedResult.Message.Value);
            }

            var header = (EngpHeader1_0) parsedResult.Data;

            result.InitFromHeader(header);

            var data = new GetBufferSizeMethod1000Result()
            {
                EngpVersion = header.VersionInfo
            };

            // Set to 0 before the ack check, so an error ack leaves return code 0 and Data holding
            // only the version, while Successful stays false from InitFromHeader.
            result.MethodSpecificReturnCode = 0;
            result.Data = data;
            
            // parsing went fine, now assert that the package ids of request and response match.
            if (result.Successful)
            {
                // Here the package id check runs only for a NoError ack, whereas the base class
                // checks it before looking at the ack.
                AssertPackageIdMatch(requestHeaderObject, parsedResult.Data);

                var parsed = this.ParseResponsePayload(responseFrameParseResult.Data.EngpMethodData,
                   out var engpMethodReturnCode);

                data.BufferSize = parsed.BufferSize;
                data.ReturnCode = parsed.ReturnCode;
                result.MethodSpecificReturnCode = engpMethodReturnCode;
            }

            // Needed because GetBufferSizeMethod1000Result is a struct: the earlier assignment
            // stored a copy, so the buffer size and return code set on the local reach result.Data
            // only through this second assignment.
            result.Data = data;
        }
        protected override GetBufferSizeMethod1000Result ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var parsed = GetBufferSize1000MethodDataResponseParser.Default.Parse(responsePayload);

            // The parser's return code is used both as the method-specific return code and inside
            // the returned data.
            engpMethodReturnCode = parsed.ReturnCode;
            return new GetBufferSizeMethod1000Result()
            {
                BufferSize = parsed.BufferSize,
                ReturnCode = parsed.ReturnCode
            };
        }
        #endregion ENGP
    }

    public struct GetBufferSizeMethod1000Result
    {
        /// <summary>
        /// Nullable backing field, so an unset code reads as 0xFFFF;
        /// default(GetBufferSizeMethod1000Result).ReturnCode is 0xFFFF, not 0.
        /// </summary>
        private ushort? _returnCode;
        public ushort ReturnCode
        {
            get => this._returnCode ?? 0xFFFF;
            set => this._returnCode = value;
        }

        public uint BufferSize { get; set; }

        public EngpVersion EngpVersion { get; set; }
    }
}
