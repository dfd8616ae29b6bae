/*
 * Executes ENGP method 20047 with an empty request and decodes the reply by hand with a
 * BinaryReader. The reply holds a two-byte return code, a control byte, a two-byte output data
 * length and then exactly that many output data bytes. The payload length must equal the five
 * fixed bytes plus that count. Every failure, including the size check, is rethrown as a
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
    public class GetApProcessDataOutputMethod20047 : ExecutableEngpMethodBase<GetApProcessDataOutputMethod20047Result>
    {
        public static readonly EngpMethodDescription MethodDescription =
            new EngpMethodDescription(20047, "GetApProcessDataOutput");

        private byte[] _requestPayload;

        public GetApProcessDataOutputMethod20047(IEngpPackageIdProvider packageIdProvider, EngpVersion version) :
            base(packageIdProvider, version)
        {
        }

        public override byte[] RequestPayload
        {
            get { return _requestPayload ?? (_requestPayload = new byte[0]); }
        }

        protected override uint MinimumResponsePayloadLength
        {
            // Five fixed bytes: the return code (2), the control byte (1) and the data length (2).
            get { return 2 + 1 + 2; }
        }

        public override EngpMethodDescription Description
        {
            get { return MethodDescription; }
        }

        protected override GetApProcessDataOutputMethod20047Result ParseResponsePayload(byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            // Stays UInt16.MaxValue unless parsing completes.
            engpMethodReturnCode = UInt16.MaxValue;

            var result = new GetApProcessDataOutputMethod20047Result();
            try
            {
                using (var ms = new MemoryStream(responsePayload))
                using (var br = new BinaryReader(ms, Encoding.ASCII))
                {
                    result.ReturnCode = br.ReadUInt16();
                    result.ControlByte = br.ReadByte();
                    // Despite its name, deviceInputDataByteCount holds the length of the output
                    // data that follows.
                    var deviceInputDataByteCount = br.ReadUInt16();

                    // Example: a length field of 4 requires a payload of exactly 9 bytes, so any
                    // other size throws before the data is read.
                    var expectedPayloadSize = MinimumResponsePayloadLength + deviceInputDataByteCount;
                    if (responsePayload.Length != expectedPayloadSize)
                    {
                        throw new ParseEngpFrameException(
                            string.Format("Expected method data size: {0}, ", expectedPayloadSize) +
                            string.Format("got: {0} byte", responsePayload.Length));
                    }

                    result.OutputData = br.ReadBytes(deviceInputDataByteCount);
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
