/*
 * Decodes the 4-byte method data of a method 20040 response into a return code and a system state.
 * The length is checked exactly before reading, and the shared Default parser has no state.
 */
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;
using System;
using System.IO;

namespace Zallevia.Engp.Parser.Methods
{
    /// <summary>
    /// Both fields are 16-bit, which gives the 4-byte size checked below.
    /// </summary>
    public struct GetApSystemState20040MethodDataResponse
    {
        public UInt16 ReturnCode { get; set; }
        public UInt16 SystemState { get; set; }
    }
    public class GetApSystemState20040MethodDataResponseParser : IMethodDataResponseParser<GetApSystemState20040MethodDataResponse>
    {

        public static GetApSystemState20040MethodDataResponseParser Default { get; } = new GetApSystemState20040MethodDataResponseParser();

        public GetApSystemState20040MethodDataResponse Parse(byte[] responseMethodData)
        {
            // Equals the two 2-byte fields.
            var expectedMethodDataSize = 4;
            // Only exactly 4 bytes pass. Null or any other length throws here, outside the try, so
            // the error is not wrapped.
            if (responseMethodData == null || responseMethodData.Length != expectedMethodDataSize)
            {
                throw new ParseEngpFrameException(String.Format("Expected method data size: {0}, got: {1} bytes", expectedMethodDataSize, responseMethodData?.Length));
            }

            var data = new GetApSystemState20040MethodDataResponse();

            try
            {
                using (var stream = new MemoryStream(responseMethodData))
                {
                    using (BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.ASCII))
                    {

                        // Little-endian reads. The return code takes bytes 0-1, and the system
                        // state takes bytes 2-3.
                        data.ReturnCode = reader.ReadUInt16();
                        data.SystemState = reader.ReadUInt16();
                    }
                }

                return data;
            }
            catch (Exception ex)
            {
                // Wraps read errors with the method name and id. After the exact size check, no
                // read should run past the end.
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: getApSystemState, id: 20040.", ex);
            }
        }
    }
}
