/*
 * Decodes the variable-length method data of a method 20008 response. The parser reads an 11-byte
 * fixed part whose last field gives the length of the trailing data, and only then checks the
 * total size. Because of that order, data too short to hold the fixed part fails during the reads
 * rather than at the size check, and every error leaves the method wrapped in one exception.
 */
using System;
using System.IO;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;

namespace Zallevia.Engp.Parser.Methods.ParameterOperations
{
    public struct SetParameter20008MethodDataResponse
    {
        /// <summary>
        /// Read from byte 0. Byte 1 is skipped and stored nowhere.
        /// </summary>
        public byte ParameterAttribute { get; set; }
        public UInt32 ParameterId { get; set; }
        public UInt16 ParameterInstance { get; set; }
        public byte StatusCode { get; set; }
        public byte[] Data { get; set; }
    }

    public class SetParameter20008MethodDataResponseParser : IMethodDataResponseParser<SetParameter20008MethodDataResponse>
    {

        public static SetParameter20008MethodDataResponseParser Default { get; } = new SetParameter20008MethodDataResponseParser();

        public SetParameter20008MethodDataResponse Parse(byte[] responseMethodData)
        {
            // No size check comes before the try. A null input makes the MemoryStream constructor
            // throw, and that exception is wrapped below.
            var data = new SetParameter20008MethodDataResponse();

            try
            {
                using (var stream = new MemoryStream(responseMethodData))
                {
                    using (BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.ASCII))
                    {
                        data.ParameterAttribute = reader.ReadByte();

                        // Reads one byte and drops it, keeping the later fields at their offsets.
                        reader.ReadByte();

                        data.ParameterId = reader.ReadUInt32();
                        data.ParameterInstance = reader.ReadUInt16();

                        data.StatusCode = reader.ReadByte();

                        // A 16-bit length of the trailing data, at bytes 9-10.
                        var methodDataLength = reader.ReadUInt16();
                        // 9 fixed bytes plus the 2-byte length field plus the data. For example, a
                        // length of 4 requires exactly 15 bytes.
                        var expectedMethodDataSize = 9 + 2 + methodDataLength;

                        // Trailing bytes beyond the declared length are rejected as well, not
                        // ignored.
                        if (responseMethodData.Length != expectedMethodDataSize)
                        {
                            // Thrown inside the try, so the outer catch wraps it a second time.
                            throw new ParseEngpFrameException(String.Format("Expected method data size: {0}, got: {1} bytes", expectedMethodDataSize, responseMethodData?.Length));
                        }

                        // Takes the data from offset 11. The size check guarantees that it is
                        // exactly the declared length.
                        data.Data = reader.ReadBytes(methodDataLength);

                        return data;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure leaves the method as this single exception type, with the cause
                // inside it.
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: setParameter, id: 20008.", ex);
            }
        }
    }
}
