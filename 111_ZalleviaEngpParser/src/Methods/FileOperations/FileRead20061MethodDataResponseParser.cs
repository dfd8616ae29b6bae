/*
 * Decodes a fileRead response (method 20061): a fixed 10-byte header followed by a data block
 * whose length the header states. There is no length check before reading. Instead the header is
 * read first and the total length is checked against the byte count it holds. Every failure leaves
 * Parse as a ParseEngpFrameException wrapping the cause, including the size mismatch thrown inside
 * the try.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;

namespace Zallevia.Engp.Parser.Methods.FileOperations
{
    public struct FileRead20061MethodDataResponse
    {
        public ushort ReturnCode { get; set; }

        public ushort FileHandleId { get; set; }

        public uint BlockId { get; set; }

        public byte[] DataBlock { get; set; }
    }

    public class FileRead20061MethodDataResponseParser : IMethodDataResponseParser<FileRead20061MethodDataResponse>
    {
        /// <summary>
        /// This is the sum of the header fields: return code 2, handle id 2, block id 4 and byte
        /// count 2 bytes.
        /// </summary>
        public const uint MinimumMethodDataResponseLength = 10;

        public static FileRead20061MethodDataResponseParser Default { get; } = new FileRead20061MethodDataResponseParser();

        public FileRead20061MethodDataResponse Parse(byte[] responseMethodData)
        {
            FileRead20061MethodDataResponse fileRead20061MethodDataResponse = new FileRead20061MethodDataResponse();

            try
            {
                // A null array makes the MemoryStream constructor throw, and fewer than 10 bytes
                // make a header read throw EndOfStreamException; both are caught below and
                // rewrapped.
                using (MemoryStream memoryStream = new MemoryStream(responseMethodData))

                using (BinaryReader reader = new BinaryReader(memoryStream, Encoding.ASCII))
                {
                    fileRead20061MethodDataResponse.ReturnCode = reader.ReadUInt16();
                    fileRead20061MethodDataResponse.FileHandleId = reader.ReadUInt16();
                    fileRead20061MethodDataResponse.BlockId = reader.ReadUInt32();
                    
                    ushort numOfBytes = reader.ReadUInt16();
                    // For example, a byte count of 5 gives an expected total of 15. The count is
                    // at most 65535, so the uint sum cannot overflow.
                    uint expectedMethodDataLength = MinimumMethodDataResponseLength + numOfBytes;
                    
                    if (responseMethodData.Length != expectedMethodDataLength)
                    {
                        throw new ParseEngpFrameException(string.Format("Expected method data size: {0}, got: {1} bytes",
                            expectedMethodDataLength, responseMethodData.Length));
                    }

                    // After the length check the stream holds exactly numOfBytes more bytes, so
                    // ReadBytes returns the full block; a count of 0 yields an empty array.
                    fileRead20061MethodDataResponse.DataBlock = reader.ReadBytes(numOfBytes);
                }

                return fileRead20061MethodDataResponse;
            }
            catch (Exception ex)
            {
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: fileRead, id: 20061.", ex);
            }
        }
    }
}
