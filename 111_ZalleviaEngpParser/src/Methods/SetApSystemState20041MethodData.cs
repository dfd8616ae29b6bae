/*
 * Decodes the 4-byte method data of a method 20041 response into a return code followed by a
 * system state. The layout matches the 20040 response: the length is checked exactly first, then
 * two little-endian 16-bit values are read. The shared Default parser holds no state.
 */
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;
using System;
using System.IO;

namespace Zallevia.Engp.Parser.Methods
{
    public struct SetApSystemState20041MethodDataResponse
    {
        public UInt16 ReturnCode { get; set; }
        public UInt16 SystemState { get; set; }
    }

    public class SetApSystemState20041MethodDataResponseParser : IMethodDataResponseParser<SetApSystemState20041MethodDataResponse>
    {

        public static SetApSystemState20041MethodDataResponseParser Default { get; } = new SetApSystemState20041MethodDataResponseParser();

        public SetApSystemState20041MethodDataResponse Parse(byte[] responseMethodData)
        {
            // The two 2-byte fields give 4.
            var expectedMethodDataSize = 4;
            // Only exactly 4 bytes pass. This check runs before the try, so its exception is not
            // wrapped.
            if (responseMethodData == null || responseMethodData.Length != expectedMethodDataSize)
            {
                throw new ParseEngpFrameException(String.Format("Expected method data size: {0}, got: {1} bytes", expectedMethodDataSize, responseMethodData?.Length));
            }

            var data = new SetApSystemState20041MethodDataResponse();

            try
            {
                using (var stream = new MemoryStream(responseMethodData))
                {
                    using (BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.ASCII))
                    {
                        data.ReturnCode = reader.ReadUInt16();
                        // Bytes 2-3, little-endian.
                        data.SystemState = reader.ReadUInt16();
                    }
                }

                return data;
            }
            catch (Exception ex)
            {
                // The cause is kept as the inner exception.
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: setApSystemState, id: 20041.", ex);
            }
        }
    }
}
