/*
 * Decodes the variable-length method data of a method 20100 response: a return code, a 16-bit
 * filename length and that many ASCII bytes. The length field is read before the total size is
 * checked, and every failure, including the size mismatch, leaves the method wrapped in one
 * exception.
 */
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;
using System;
using System.IO;
using System.Text;

namespace Zallevia.Engp.Parser.Methods
{
    public struct StartEngtTopologyScan20100MethodDataResponse
    {
        public UInt16 ReturnCode { get; set; }

        /// <summary>
        /// Decoded as ASCII with nothing stripped, so a terminator inside the counted bytes stays
        /// in the string.
        /// </summary>
        public string TopologyFilename { get; set; }
    }

    public class StartEngtTopologyScan20100MethodDataResponseParser : IMethodDataResponseParser<StartEngtTopologyScan20100MethodDataResponse>
    {

        public static StartEngtTopologyScan20100MethodDataResponseParser Default { get; } = new StartEngtTopologyScan20100MethodDataResponseParser();

        public StartEngtTopologyScan20100MethodDataResponse Parse(byte[] responseMethodData)
        {
            // No check comes before the try. Null input fails in the MemoryStream constructor, and
            // data under 4 bytes fails in the reads. Both are wrapped below.
            try
            {
                var data = new StartEngtTopologyScan20100MethodDataResponse();

                using (var stream = new MemoryStream(responseMethodData))
                {
                    using (BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.ASCII))
                    {
                        data.ReturnCode = reader.ReadUInt16();
                        var topologyFilenameSize = reader.ReadUInt16();
                        // For example, a filename length of 5 requires exactly 9 bytes in total.
                        var expectedMethodDataSize = /*returncode:*/2 + /*filenameSize:*/2 + /*filename:*/topologyFilenameSize;

                        // Extra trailing bytes are rejected too, not ignored.
                        if (responseMethodData.Length != expectedMethodDataSize)
                        {
                            throw new ParseEngpFrameException(String.Format("Expected method data size: {0}, got: {1} bytes", expectedMethodDataSize, responseMethodData?.Length));
                        }

                        // The size check guarantees exactly topologyFilenameSize bytes from offset
                        // 4. Bytes outside ASCII decode as '?'.
                        data.TopologyFilename = Encoding.ASCII.GetString(reader.ReadBytes(topologyFilenameSize));
                    }
                }

                return data;
            }
            catch (Exception ex)
            {
                // The size mismatch error thrown above is also wrapped here.
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: startEngtTopologyScan, id: 20100.", ex);
            }
        }
    }
}
