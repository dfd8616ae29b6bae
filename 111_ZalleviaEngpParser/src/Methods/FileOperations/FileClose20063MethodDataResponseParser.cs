/*
 * Decodes the two-byte method data of a fileClose response (method 20063) into a struct holding
 * only a return code. Parse checks the exact length first, then reads with a BinaryReader, and
 * rewraps any read failure as ParseEngpFrameException so callers see one exception type.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;

namespace Zallevia.Engp.Parser.Methods.FileOperations
{
    public struct FileClose20063MethodDataResponse
    {
        public ushort ReturnCode { get; set; }
    }

    public class FileClose20063MethodDataResponseParser : IMethodDataResponseParser<FileClose20063MethodDataResponse>
    {
        /// <summary>
        /// Parse keeps no state between calls, so this one shared instance can serve every caller.
        /// </summary>
        public static FileClose20063MethodDataResponseParser Default { get; } = new FileClose20063MethodDataResponseParser();
        
        public FileClose20063MethodDataResponse Parse(byte[] responseMethodData)
        {
            // The whole payload is the 16-bit return code, so any other length, including null or
            // empty input, is rejected before any read.
            int methodDataSize = 2;
            
            if (responseMethodData == null || responseMethodData.Length != methodDataSize)
            {
                throw new ParseEngpFrameException(string.Format("Expected method data size: {0}, got: {1} bytes",
                    methodDataSize, responseMethodData?.Length));
            }

            FileClose20063MethodDataResponse fileClose20063MethodDataResponse = new FileClose20063MethodDataResponse();

            try
            {
                using (MemoryStream memoryStream = new MemoryStream(responseMethodData))
                using (BinaryReader reader = new BinaryReader(memoryStream, Encoding.ASCII))
                {
                    // BinaryReader reads little-endian, so bytes 01 00 give return code 1.
                    fileClose20063MethodDataResponse.ReturnCode = reader.ReadUInt16();
                }

                return fileClose20063MethodDataResponse;
            }
            catch (Exception ex)
            {
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: fileClose, id: 20063.", ex);
            }
        }
    }
}
