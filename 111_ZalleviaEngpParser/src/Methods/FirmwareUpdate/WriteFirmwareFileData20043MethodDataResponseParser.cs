/*
 * Decodes the 19-byte method data of a writeFirmwareFileData response (method 20043) into
 * WriteFirmwareFileData20043MethodDataResponse, filling seven fields in wire order. The length is
 * checked before reading. Nothing in the payload marks field boundaries, so the fixed sequence of
 * reads must match the layout byte for byte.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;

namespace Zallevia.Engp.Parser.Methods.FirmwareUpdate
{
    public class WriteFirmwareFileData20043MethodDataResponseParser : IMethodDataResponseParser<WriteFirmwareFileData20043MethodDataResponse>
    {
        public static WriteFirmwareFileData20043MethodDataResponseParser Default { get; } =
            new WriteFirmwareFileData20043MethodDataResponseParser();

        public WriteFirmwareFileData20043MethodDataResponse Parse(byte[] responseMethodData)
        {
            // Field widths in read order are 2 + 1 + 1 + 1 + 2 + 8 + 4, which makes 19 bytes.
            int methodDataSize = 19;
            
            if (responseMethodData == null || responseMethodData.Length != methodDataSize)
            {
                throw new ParseEngpFrameException(string.Format("Expected method data size: {0}, got: {1} bytes",
                    methodDataSize, responseMethodData?.Length));
            }

            WriteFirmwareFileData20043MethodDataResponse methodDataResponse = new WriteFirmwareFileData20043MethodDataResponse();

            try
            {
                using (MemoryStream memoryStream = new MemoryStream(responseMethodData))
                using (BinaryReader reader = new BinaryReader(memoryStream, Encoding.ASCII))
                {
                    // Changing, adding or reordering a read shifts every later field, so
                    // methodDataSize must be updated to match.
                    methodDataResponse.ReturnCode = reader.ReadUInt16();
                    methodDataResponse.FirmwareUpdateState = reader.ReadByte();
                    methodDataResponse.OverallProgress = reader.ReadByte();
                    methodDataResponse.SubProgress = reader.ReadByte();
                    methodDataResponse.LogicAddress = reader.ReadUInt16();
                    // This 64-bit value occupies offsets 7 to 14, and the final 32-bit value takes
                    // offsets 15 to 18, ending exactly at the last byte.
                    methodDataResponse.FFWPOffset = reader.ReadUInt64();
                    methodDataResponse.FileDataLength = reader.ReadUInt32();
                }

                return methodDataResponse;
            }
            catch (Exception ex)
            {
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: writeFirmwareFileData, id: 20043.", ex);
            }
        }
    }
}
