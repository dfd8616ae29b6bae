/*
 * Decodes the method data of a method 20021 response, which holds only a 2-byte little-endian
 * return code. The length is checked exactly before the read, and the shared Default parser holds
 * no state.
 */
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;
using System;
using System.IO;

namespace Zallevia.Engp.Parser.Methods
{
    public struct RestartSystem20021MethodDataResponse
    {
        public UInt16 ReturnCode { get; set; }
    }
    public class RestartSystem20021MethodDataResponseParser : IMethodDataResponseParser<RestartSystem20021MethodDataResponse>
    {

        public static RestartSystem20021MethodDataResponseParser Default { get; } = new RestartSystem20021MethodDataResponseParser();

        public RestartSystem20021MethodDataResponse Parse(byte[] responseMethodData)
        {
            // The data is exactly the return code.
            var expectedMethodDataSize = 2;
            // Null or any other length throws here, outside the try, so the error is not wrapped.
            if (responseMethodData == null || responseMethodData.Length != expectedMethodDataSize)
            {
                throw new ParseEngpFrameException(String.Format("Expected method data size: {0}, got: {1} bytes", expectedMethodDataSize, responseMethodData?.Length));
            }

            var data = new RestartSystem20021MethodDataResponse();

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
                // Adds the method name and id while keeping the cause as the inner exception.
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: restartSystem, id: 20021.", ex);
            }
        }
    }
}
