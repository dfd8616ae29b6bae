/*
 * Decodes frames laid out as a header followed by method data, whose length the header gives.
 * TryParseHeader reads the header fields in order with a little-endian BinaryReader and also
 * copies the first 30 raw bytes. Parse calls it, checks that the declared method data fits after
 * those 30 bytes, and copies exactly that many bytes. Parse reports most errors through its
 * result's Message, but a frame shorter than 30 bytes makes it throw to the caller.
 */
using Zallevia.Common.Contract;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;
using System;
using System.IO;
using System.Text;

namespace Zallevia.Engp.Parser
{
    /// <summary>
    /// Parses ENGP frames from version 1.0 up to undefined version XYZ.
    /// </summary>
    internal class EngpFrameParser1_0
    {
        /// <summary>
        /// The header size used for the length check, the raw header copy and the method data
        /// offset. The fixed fields after the version string take 22 bytes, so 30 bytes cover the
        /// header when the version string plus its terminator is 8 bytes.
        /// </summary>
        private const int EngpHeaderSize = 30;

        public Result<EngpFrameParseResult1_0> Parse(byte[] engpFrame)
        {
            // Checked outside the try, so this exception is not turned into a Message.
            if (engpFrame.Length < EngpHeaderSize)
            {
                throw new ParseEngpFrameException(String.Format("Invalid header. ENGP header size for v1.0 up to v<undefined> is at least {0} bytes. Got: {1} bytes", EngpHeaderSize, engpFrame.Length));
            }

            var result = new Result<EngpFrameParseResult1_0>();

            var wasSuccessful = false;
            try
            {
                // Header failures arrive as an exception from TryParseHeader and are caught below.
                var parseHeaderResult = TryParseHeader(engpFrame, out var data, out var parsedHeaderData);
                if (!parseHeaderResult.Message.IsDefaultOrEmpty)
                {
                    throw new Exception(parseHeaderResult.Message.Value);
                }

                wasSuccessful = parseHeaderResult.Successful;

                var frameData = new EngpFrameParseResult1_0
                {
                    HeaderObject = parsedHeaderData,
                    HeaderData = data,
                };


                // HeaderData is always 30 bytes long. For example, a 40-byte frame leaves 10
                // bytes, so a header declaring 12 bytes of method data is rejected.
                var availableMethodDataLength = engpFrame.Length - frameData.HeaderData.Length;
                // The uint and the int are compared as long values, so a very large declared
                // length is not wrapped to a negative number.
                if (frameData.HeaderObject.MethodDataLength > availableMethodDataLength)
                {
                    throw new ParseEngpFrameException(String.Format("Invalid method data length. Header specifies {0} bytes, but only {1} bytes are available.", frameData.HeaderObject.MethodDataLength, availableMethodDataLength));
                }

                using (var stream = new MemoryStream(engpFrame))
                {
                    // Allocated even for a zero length, so MethodData is an empty array rather
                    // than null. Any bytes past the declared length are ignored.
                    frameData.MethodData = new byte[frameData.HeaderObject.MethodDataLength];
                    if (frameData.HeaderObject.MethodDataLength != 0)
                    {
                        // Method data starts right after the 30-byte header.
                        stream.Seek(frameData.HeaderData.Length, SeekOrigin.Begin);
                        // The check above guarantees that this many bytes remain, so a single
                        // MemoryStream read fills the array.
                        stream.Read(frameData.MethodData, 0, (int)frameData.HeaderObject.MethodDataLength);
                    }

                }

                result.Data = frameData;
            }
            catch (Exception ex)
            {
                // A wrapped copy of the exception's text becomes Message, and Successful then
                // turns false in the finally block.
                result.Message = new ParseEngpFrameException("Error while parsing ENGP frame.", ex).ToString();
            }
            finally
            {
                result.Successful = result.Message.IsDefaultOrEmpty && wasSuccessful;
            }

            return result;
        }


        /// <summary>
        /// Despite its name, this method throws ParseEngpFrameException on any failure. The Result
        /// it returns always reports success.
        /// </summary>
        public Result TryParseHeader(
          byte[] engpFrame,
          out byte[] headerBytes,
          out EngpHeader1_0 headerObject)
        {
            var result = new Result();

            headerObject = default;
            headerBytes = new byte[EngpHeaderSize];

            try
            {
                using (var stream = new MemoryStream(engpFrame))
                {

                    using (BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.ASCII))
                    {
                        var ver = "";
                        // There is no end-of-stream check. A frame with no terminator makes
                        // ReadChar throw EndOfStreamException, which is then wrapped below.
                        while (true)
                        {
                            var b = reader.ReadChar();
                            ver += b;
                            if (b == EngpStringHelper.StringTerminationChar)
                            {
                                break;
                            }
                        }
                        if (!EngpVersion.TryParse(ver, out var version))
                        {
                            throw new ParseEngpFrameException($"Invalid ENGP header: {ver}. Expected ENGP header from v1.0 up to v<undefined>");
                        }

                        headerObject.VersionInfo = version;
                        // The enum casts do not check their values, so bytes that match no named
                        // member are kept as they are.
                        headerObject.State = (EngpState)(int)reader.ReadByte();
                        headerObject.AckCode = (EngpAck)(int)reader.ReadByte();
                        // BinaryReader reads multi-byte integers little-endian.
                        headerObject.PackageId = reader.ReadUInt32();
                        headerObject.MethodDataLength = reader.ReadUInt32();

                        // Read as a signed value and cast to unsigned, which keeps the bit
                        // pattern. For example, bytes FF FF read as -1 become 65535.
                        var targetType = (ushort)reader.ReadInt16();
                        var methodId = (uint)reader.ReadInt32();
                        var targetInstanceNo = (ushort)reader.ReadInt16();
                        // On the wire the order is target type, method id, then instance number.
                        // The constructor takes the method id first.
                        var methodAddress = new EngpMethodAddress(methodId, new EngpMethodTarget(targetType, targetInstanceNo));
                        headerObject.MethodAddress = methodAddress;
                        headerObject.BlockCount = reader.ReadUInt32();

                        // Rewinds the stream and copies the first 30 bytes raw, whatever length
                        // the version string had.
                        stream.Seek(0, SeekOrigin.Begin);
                        stream.Read(headerBytes, 0, EngpHeaderSize);
                    }
                }
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception.
                throw new ParseEngpFrameException("Error while parsing ENGP header.", ex);
            }
            finally
            {
                // Message is never set in this method, so this is always true when the method
                // returns.
                result.Successful = result.Message.IsDefaultOrEmpty;
            }

            return result;
        }



    }

    /// <summary>
    /// Carries the decoded header, its 30 raw bytes and the method data from Parse.
    /// </summary>
    internal struct EngpFrameParseResult1_0
    {
        public EngpHeader1_0 HeaderObject { get; set; }

        public byte[] HeaderData { get; set; }

        public byte[] MethodData { get; set; }

    }
}
