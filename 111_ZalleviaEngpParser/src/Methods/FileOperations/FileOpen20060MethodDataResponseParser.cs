/*
 * Decodes the four-byte method data of a fileOpen response (method 20060) into a return code and a
 * file handle id. The length is checked up front. The two fields are then read in wire order, and
 * read errors are rewrapped as ParseEngpFrameException with the original as the inner exception.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;

namespace Zallevia.Engp.Parser.Methods.FileOperations
{
    public struct FileOpen20060MethodDataResponse
    {
        public ushort ReturnCode { get; set; }

        public ushort FileHandleId { get; set; }
    }

    public class FileOpen20060MethodDataResponseParser : IMethodDataResponseParser<FileOpen20060MethodDataResponse>
    {
        public static FileOpen20060MethodDataResponseParser Default { get; } = new FileOpen20060MethodDataResponseParser();

        public FileOpen20060MethodDataResponse Parse(byte[] responseMethodData)
        {
            // Two 16-bit fields, return code then handle id, make up exactly 4 bytes, and any
            // other length is rejected.
            int methodDataSize = 4;

            if (responseMethodData == null || responseMethodData.Length != methodDataSize)
            {
                throw new ParseEngpFrameException(string.Format("Expected method data size: {0}, got: {1} bytes",
                    methodDataSize, responseMethodData?.Length));
            }

            FileOpen20060MethodDataResponse fileOpen20060MethodDataResponse = new FileOpen20060MethodDataResponse();

            try
            {
                using (MemoryStream memoryStream = new MemoryStream(responseMethodData))

                using (BinaryReader reader = new BinaryReader(memoryStream, Encoding.ASCII))
                {
                    fileOpen20060MethodDataResponse.ReturnCode = reader.ReadUInt16();
                    // The handle id follows the return code, so bytes 00 00 07 00 parse as return
                    // code 0 and handle id 7.
                    fileOpen20060MethodDataResponse.FileHandleId = reader.ReadUInt16();
                }

                return fileOpen20060MethodDataResponse;
            }
            catch (Exception ex)
            {
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: fileOpen, id: 20060.", ex);
            }
        }
    }
}
