/*
 * Decodes a getParameter (id 20007) response's little-endian method data: an 11-byte header, then
 * a payload whose length the header gives. Any failure, including a length mismatch, surfaces as a
 * wrapping ParseEngpFrameException.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;

namespace Zallevia.Engp.Parser.Methods.ParameterOperations
{
    public class GetParameter20007MethodDataResponseParser
        : IMethodDataResponseParser<GetParameter20007MethodDataResponse>
    {
        /// <summary>
        /// Shared instance, since parsing keeps no state between calls.
        /// </summary>
        public static GetParameter20007MethodDataResponseParser Default { get; } =
            new GetParameter20007MethodDataResponseParser();

        public GetParameter20007MethodDataResponse Parse(byte[] responseMethodData)
        {
            var response = new GetParameter20007MethodDataResponse();
            try
            {
                // A null or too-short array fails here or on a header read, and the catch below
                // wraps it.
                using (var memoryStream = new MemoryStream(responseMethodData))
                using (var binaryReader = new BinaryReader(memoryStream, Encoding.ASCII))
                {
                    response.ParameterAttributeId = binaryReader.ReadByte();
                    // Skipped byte, not stored on the response.
                    binaryReader.ReadByte();
                    response.ParameterId = binaryReader.ReadUInt32();
                    response.ParameterInstanceNo = binaryReader.ReadUInt16();
                    response.StatusCode = binaryReader.ReadByte();
                    var dataSize = binaryReader.ReadUInt16();
                    // The header is 1+1+4+2+1+2 = 11 bytes, so a dataSize of 5 needs exactly 16
                    // bytes.
                    var expectedResponseSize = 11 + dataSize;

                    // validate the message length
                    if (responseMethodData.Length != expectedResponseSize)
                    {
                        // This is also caught below and becomes the inner exception.
                        throw new ParseEngpFrameException(
                            $"Expected method data size: {expectedResponseSize}, got: {responseMethodData.Length} bytes");
                    }

                    response.Data = binaryReader.ReadBytes(dataSize);
                }

                return response;
            }
            catch (Exception ex)
            {
                throw new ParseEngpFrameException(
                    "Failed to parse response method data for ENGP method: getParameter, id: 20007.", ex);
            }
        }
    }
}
