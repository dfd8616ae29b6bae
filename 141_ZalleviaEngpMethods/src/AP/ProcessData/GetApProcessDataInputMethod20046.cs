/*
 * Executes ENGP method 20046 with an empty request and decodes the reply by hand with a
 * BinaryReader. The reply holds a two-byte return code, a status byte, a two-byte input data
 * length and then exactly that many input data bytes. The payload length must equal the five fixed
 * bytes plus that count. Every failure, including the size check, is rethrown as a
 * ParseEngpFrameException that embeds the original exception's text.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser.Interface;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using Zallevia.Engp.Parser.Interface.Exceptions;
using Zallevia.Engp.Parser.Methods;

namespace Zallevia.Engp.Methods.AP.ProcessData
{
    public class GetApProcessDataInputMethod20046 : ExecutableEngpMethodBase<GetApProcessDataInputMethod20046Result>
    {
        public static readonly EngpMethodDescription MethodDescription =
            new EngpMethodDescription(20046, "GetApProcessDataInput");

        private byte[] _requestPayload;

        public GetApProcessDataInputMethod20046(IEngpPackageIdProvider packageIdProvider, EngpVersion version)
            : base(packageIdProvider, version)
        {
        }

        public override byte[] RequestPayload
        {
            get { return _requestPayload ?? (_requestPayload = new byte[0]); }
        }

        protected override uint MinimumResponsePayloadLength
        {
            // Five fixed bytes: the return code (2), the status byte (1) and the data length (2).
            get { return 2 + 1 + 2; }
        }

        public override EngpMethodDescription Description
        {
            get { return MethodDescription; }
        }

        protected override GetApProcessDataInputMethod20046Result ParseResponsePayload(byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            // Stays UInt16.MaxValue unless parsing completes.
            engpMethodReturnCode = UInt16.MaxValue;

            var result = new GetApProcessDataInputMethod20046Result();
            try
            {
                using (var ms = new MemoryStream(responsePayload))
                using (var br = new BinaryReader(ms, Encoding.ASCII))
                {
                    result.ReturnCode = br.ReadUInt16();
                    result.StatusByte = br.ReadByte();
                    var deviceInputDataByteCount = br.ReadUInt16();

                    // Example: a length field of 3 requires a payload of exactly 8 bytes, so 7 or
                    // 9 bytes throw. A payload shorter than the five fixed bytes fails earlier, in
                    // the reads above.
                    var expectedPayloadSize = MinimumResponsePayloadLength + deviceInputDataByteCount;
                    if (responsePayload.Length != expectedPayloadSize)
                    {
                        throw new ParseEngpFrameException(
                            string.Format("Expected method data size: {0}, ", expectedPayloadSize) +
                            string.Format("got: {0} byte", responsePayload.Length));
                    }

                    // The size check ensures enough bytes remain, so ReadBytes returns the full
                    // count.
                    result.InputData = br.ReadBytes(deviceInputDataByteCount);
                }

                // The return code is passed out only after the whole payload has been read and
                // checked.
                engpMethodReturnCode = result.ReturnCode;
                return result;
            }

            catch (Exception e)
            {
                throw new ParseEngpFrameException(
                    string.Format("Failed to parse response method data for ENGP method: {0}\n", Description) +
                    string.Format("{0}", e));
            }
        }
    }
}
