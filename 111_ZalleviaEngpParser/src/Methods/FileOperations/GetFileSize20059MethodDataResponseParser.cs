/*
 * Decodes the six-byte method data of a getFileSize response (method 20059) into a return code and
 * a 32-bit file size. Parse validates the exact length and reads both fields with a little-endian
 * BinaryReader. Any failure is reported as ParseEngpFrameException.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;

namespace Zallevia.Engp.Parser.Methods.FileOperations
{
    public struct GetFileSize20059MethodDataResponse
    {
        public ushort ReturnCode { get; set; }

        public uint FileSize { get; set; }
    }

    public class GetFileSize20059MethodDataResponseParser : IMethodDataResponseParser<GetFileSize20059MethodDataResponse>
    {
        public static GetFileSize20059MethodDataResponseParser Default { get; } = new GetFileSize20059MethodDataResponseParser();

        public GetFileSize20059MethodDataResponse Parse(byte[] responseMethodData)
        {
            // A 2-byte return code plus a 4-byte size make 6 bytes; the unsigned 32-bit field caps
            // the reported size at uint.MaxValue.
            int methodDataSize = 6;

            if (responseMethodData == null || responseMethodData.Length != methodDataSize)
            {
                throw new ParseEngpFrameException(string.Format("Expected method data size: {0}, got: {1} bytes",
                    methodDataSize, responseMethodData?.Length));
            }

            GetFileSize20059MethodDataResponse getFileSize20059MethodDataResponse = new GetFileSize20059MethodDataResponse();

            try
            {
                using (MemoryStream memoryStream = new MemoryStream(responseMethodData))
                using (BinaryReader reader = new BinaryReader(memoryStream, Encoding.ASCII))
                {
                    getFileSize20059MethodDataResponse.ReturnCode = reader.ReadUInt16();
                    // The size starts at offset 2, so the payload 00 00 00 10 00 00 gives return
                    // code 0 and size 0x1000, which is 4096.
                    getFileSize20059MethodDataResponse.FileSize = reader.ReadUInt32();
                }

                return getFileSize20059MethodDataResponse;
            }
            catch (Exception ex)
            {
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: getFileSize, id: 20059.", ex);
            }
        }
    }
}
