/*
 * Decodes the 3-byte method data of a method 20044 response: a little-endian return code followed
 * by one state byte. The length is checked exactly before reading, and the shared Default parser
 * keeps no state.
 */
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;
using System;
using System.IO;

namespace Zallevia.Engp.Parser.Methods.FirmwareUpdate
{
    public struct UpdateFirmware20044MethodDataResponse
    {
        public UInt16 ReturnCode { get; set; }

        public byte FirmwareUpdateState { get; set; }
    }


    public class UpdateFirmware20044MethodDataResponseParser : IMethodDataResponseParser<UpdateFirmware20044MethodDataResponse>
    {

        public static UpdateFirmware20044MethodDataResponseParser Default { get; } = new UpdateFirmware20044MethodDataResponseParser();

        public UpdateFirmware20044MethodDataResponse Parse(byte[] responseMethodData)
        {
            // The 2-byte return code plus the 1-byte state gives 3.
            var expectedMethodDataSize = 3;
            // Null or any other length is rejected before the try, so this exception reaches the
            // caller unwrapped.
            if (responseMethodData == null || responseMethodData.Length != expectedMethodDataSize)
            {
                throw new ParseEngpFrameException(String.Format("Expected method data size: {0}, got: {1} bytes", expectedMethodDataSize, responseMethodData?.Length));
            }

            var data = new UpdateFirmware20044MethodDataResponse();

            try
            {
                using (var stream = new MemoryStream(responseMethodData))
                {
                    using (BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.ASCII))
                    {
                        // Bytes 0-1 hold the return code, least significant byte first, and byte 2
                        // holds the state.
                        data.ReturnCode = reader.ReadUInt16();
                        data.FirmwareUpdateState = reader.ReadByte();
                    }
                }

                return data;
            }
            catch (Exception ex)
            {
                // Read errors are wrapped with the method name and id, and the cause is kept as
                // the inner exception.
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: updateFirmware, id: 20044.", ex);
            }
        }
    }
}
