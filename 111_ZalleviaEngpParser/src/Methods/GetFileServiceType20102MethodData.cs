/*
 * Decodes the 6-byte method data of a method 20102 response into a return code and two file
 * service type values. The length is checked exactly first, then three little-endian 16-bit values
 * are read in order. The shared Default parser keeps no state.
 */
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;
using System;
using System.IO;

namespace Zallevia.Engp.Parser.Methods
{
    public struct GetFileServiceType20102MethodDataResponse
    {
        public UInt16 ReturnCode { get; set; }

        /// <summary>
        /// Both service types are 16-bit values read straight after the return code.
        /// </summary>
        public UInt16 PreferredFileServiceType { get; set; }
        public UInt16 AlternativeFileServiceType { get; set; }
    }

    public class GetFileServiceType20102MethodDataResponseParser : IMethodDataResponseParser<GetFileServiceType20102MethodDataResponse>
    {

        public static GetFileServiceType20102MethodDataResponseParser Default { get; } = new GetFileServiceType20102MethodDataResponseParser();

        public GetFileServiceType20102MethodDataResponse Parse(byte[] responseMethodData)
        {
            // Three 16-bit fields of 2 bytes each give 6.
            var expectedMethodDataSize = 6;
            // Null or a wrong length throws here, before the try, so the message is not wrapped.
            if (responseMethodData == null || responseMethodData.Length != expectedMethodDataSize)
            {
                throw new ParseEngpFrameException(String.Format("Expected method data size: {0}, got: {1} bytes", expectedMethodDataSize, responseMethodData?.Length));
            }

            var data = new GetFileServiceType20102MethodDataResponse();

            try
            {
                using (var stream = new MemoryStream(responseMethodData))
                {
                    using (BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.ASCII))
                    {
                        // Offsets 0-1, 2-3 and 4-5.
                        data.ReturnCode = reader.ReadUInt16();
                        data.PreferredFileServiceType = reader.ReadUInt16();
                        data.AlternativeFileServiceType = reader.ReadUInt16();
                    }
                }

                return data;
            }
            catch (Exception ex)
            {
                // Wraps any read failure with the method name and id.
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: getFileServiceType, id: 20102.", ex);
            }
        }
    }
}
