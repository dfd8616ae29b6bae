/*
 * Decodes the eight-byte method data of a fileWrite response (method 20062) into a return code, a
 * file handle id and a block id, read in that order. The exact length is enforced before reading.
 * The reads inside the try can then fail only for stream reasons, and those failures are rewrapped
 * as ParseEngpFrameException.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;

namespace Zallevia.Engp.Parser.Methods.FileOperations
{
    public struct FileWrite20062MethodDataResponse
    {
        public ushort ReturnCode { get; set; }

        public ushort FileHandleId { get; set; }

        public uint BlockId { get; set; }
    }

    public class FileWrite20062MethodDataResponseParser : IMethodDataResponseParser<FileWrite20062MethodDataResponse>
    {
        public static FileWrite20062MethodDataResponseParser Default { get; } = new FileWrite20062MethodDataResponseParser();

        public FileWrite20062MethodDataResponse Parse(byte[] responseMethodData)
        {
            // A 2-byte return code, a 2-byte handle id and a 4-byte block id make 8 bytes; this is
            // the same layout as the fileRead header without its byte count.
            int methodDataSize = 8;

            if (responseMethodData == null || responseMethodData.Length != methodDataSize)
            {
                throw new ParseEngpFrameException(string.Format("Expected method data size: {0}, got: {1} bytes",
                    methodDataSize, responseMethodData?.Length));
            }

            FileWrite20062MethodDataResponse fileWrite20062MethodDataResponse = new FileWrite20062MethodDataResponse();

            try
            {
                using (MemoryStream memoryStream = new MemoryStream(responseMethodData))

                using (BinaryReader reader = new BinaryReader(memoryStream, Encoding.ASCII))
                {
                    fileWrite20062MethodDataResponse.ReturnCode = reader.ReadUInt16();
                    fileWrite20062MethodDataResponse.FileHandleId = reader.ReadUInt16();
                    // The block id is a little-endian 32-bit value at offsets 4 to 7, so bytes 02
                    // 00 00 00 read as 2.
                    fileWrite20062MethodDataResponse.BlockId = reader.ReadUInt32();
                }

                return fileWrite20062MethodDataResponse;
            }
            catch (Exception ex)
            {
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: fileWrite, id: 20062.", ex);
            }
        }
    }
}
