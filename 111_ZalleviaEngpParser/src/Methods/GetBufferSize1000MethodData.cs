/*
 * Decodes the 6-byte method data of a method 1000 response into a return code and a buffer size.
 * Unlike the other responses, the result type is a class, which is created before the length
 * check.
 */
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;
using System;
using System.IO;

namespace Zallevia.Engp.Parser.Methods
{
    /// <summary>
    /// A reference type, so callers share the returned instance rather than getting a copy.
    /// </summary>
    public class GetBufferSize1000MethodDataResponse
    {
        public UInt16 ReturnCode { get; set; }

        public UInt32 BufferSize { get; set; }
    }

    public class GetBufferSize1000MethodDataResponseParser : IMethodDataResponseParser<GetBufferSize1000MethodDataResponse>
    {

        public static GetBufferSize1000MethodDataResponseParser Default { get; } = new GetBufferSize1000MethodDataResponseParser();

        public GetBufferSize1000MethodDataResponse Parse(byte[] responseMethodData)
        {
            var data = new GetBufferSize1000MethodDataResponse();
            // The 2-byte return code plus the 4-byte buffer size gives 6.
            var expectedMethodDataSize = 6;
            // Null or any length other than 6 is rejected before reading, outside the try.
            if (responseMethodData == null || responseMethodData.Length != expectedMethodDataSize)
            {
                throw new ParseEngpFrameException(String.Format("Expected method data size: {0}, got: {1} bytes", expectedMethodDataSize, responseMethodData?.Length));
            }

            try
            {
                using (var stream = new MemoryStream(responseMethodData))
                {
                    using (BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.ASCII))
                    {

                        data.ReturnCode = reader.ReadUInt16();
                        // Bytes 2-5, little-endian.
                        data.BufferSize = reader.ReadUInt32();
                    }
                }

                return data;
            }
            catch (Exception ex)
            {
                // The cause is kept as the inner exception.
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: getBufferSize, id: 1000.", ex);
            }
        }
    }
}
