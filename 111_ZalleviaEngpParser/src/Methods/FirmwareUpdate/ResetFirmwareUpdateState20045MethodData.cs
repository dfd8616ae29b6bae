/*
 * Decodes the method data of a method 20045 response, which is only a 2-byte return code. The
 * length is checked exactly before the read, and the shared Default parser holds no state.
 */
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;
using System;
using System.IO;

namespace Zallevia.Engp.Parser.Methods.FirmwareUpdate
{
    public struct ResetFirmwareUpdateState20045MethodDataResponse
    {
        public UInt16 ReturnCode { get; set; }
    }

    public class ResetFirmwareUpdateState20045MethodDataResponseParser : IMethodDataResponseParser<ResetFirmwareUpdateState20045MethodDataResponse>
    {

        public static ResetFirmwareUpdateState20045MethodDataResponseParser Default { get; } = new ResetFirmwareUpdateState20045MethodDataResponseParser();

        public ResetFirmwareUpdateState20045MethodDataResponse Parse(byte[] responseMethodData)
        {
            // The data is exactly the little-endian return code.
            var expectedMethodDataSize = 2;
            // Null, empty, one byte or more than two bytes all fail here, before the try, so this
            // error is not wrapped.
            if (responseMethodData == null || responseMethodData.Length != expectedMethodDataSize)
            {
                throw new ParseEngpFrameException(String.Format("Expected method data size: {0}, got: {1} bytes", expectedMethodDataSize, responseMethodData?.Length));
            }

            var data = new ResetFirmwareUpdateState20045MethodDataResponse();

            try
            {
                using (var stream = new MemoryStream(responseMethodData))
                {
                    using (BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.ASCII))
                    {
                        // Bytes 0-1, least significant byte first.
                        data.ReturnCode = reader.ReadUInt16();
                    }
                }

                return data;
            }
            catch (Exception ex)
            {
                // Adds the method's name and id while keeping the cause as the inner exception.
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: resetFirmwareUpdateState, id: 20045.", ex);
            }
        }
    }
}
