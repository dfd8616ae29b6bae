/*
 * Decodes the 19-byte method data of a method 20042 response into a struct. The length is checked
 * exactly before any read, and the fields are then read little-endian in declaration order with no
 * gaps. The shared Default instance holds no state.
 */
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;
using System;
using System.IO;

namespace Zallevia.Engp.Parser.Methods.FirmwareUpdate
{
    /// <summary>
    /// Field order matches the wire order. The fields take 2, 1, 1, 1, 2, 8 and 4 bytes.
    /// </summary>
    public struct GetFirmwareFileDataRequest20042MethodDataResponse
    {
        public UInt16 ReturnCode { get; set; }
        public byte FirmwareUpdateState { get; set; }
        public byte OverallProgress { get; set; }
        public byte SubProgress { get; set; }
        public UInt16 LogicAddress { get; set; }
        public UInt64 FFWPOffset { get; set; }
        public UInt32 FileDataLength { get; set; }
    }
    public class GetFirmwareFileDataRequest20042MethodDataResponseParser : IMethodDataResponseParser<GetFirmwareFileDataRequest20042MethodDataResponse>
    {

        /// <summary>
        /// The parser has no fields, so one shared instance serves every caller.
        /// </summary>
        public static GetFirmwareFileDataRequest20042MethodDataResponseParser Default { get; } = new GetFirmwareFileDataRequest20042MethodDataResponseParser();

        public GetFirmwareFileDataRequest20042MethodDataResponse Parse(byte[] responseMethodData)
        {
            // The sum 2+1+1+1+2+8+4 gives the 19 bytes.
            var expectedMethodDataSize = 19;
            // Only an exact match is accepted. Both shorter and longer data throw before anything
            // is read.
            if (responseMethodData == null || responseMethodData.Length != expectedMethodDataSize)
            {
                // For a null input the count placeholder is formatted as empty text.
                throw new ParseEngpFrameException(String.Format("Expected method data size: {0}, got: {1} bytes", expectedMethodDataSize, responseMethodData?.Length));
            }

            var data = new GetFirmwareFileDataRequest20042MethodDataResponse();

            try
            {
                using (var stream = new MemoryStream(responseMethodData))
                {
                    using (BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.ASCII))
                    {
                        // Bytes 0-1, then single bytes at offsets 2, 3 and 4. LogicAddress takes
                        // bytes 5-6, the offset bytes 7-14 and the length bytes 15-18.
                        data.ReturnCode = reader.ReadUInt16();
                        data.FirmwareUpdateState = reader.ReadByte();
                        data.OverallProgress = reader.ReadByte();
                        data.SubProgress = reader.ReadByte();
                        data.LogicAddress = reader.ReadUInt16();
                        data.FFWPOffset = reader.ReadUInt64();
                        data.FileDataLength = reader.ReadUInt32();
                    }
                }

                return data;
            }
            catch (Exception ex)
            {
                // Wraps any read error with the method's name and id. The size check itself throws
                // outside this try, so it is not wrapped.
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: getFirmwareFileDataRequest, id: 20042.", ex);
            }
        }
    }
}
