using System;
using System.IO;
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;

namespace Zallevia.Smi.Net
{
    /// <summary>
    ///     Default handler for creating and interpretation of SMI frames.
    /// </summary>
    public class SmiFrameHandler : IFrameHandler<SmiFrame>
    {
        /// <summary>
        ///     Gets the default SMI frame handler.
        /// </summary>
        public static SmiFrameHandler Default { get; } = new SmiFrameHandler();

        /// <summary>
        ///     Prevents a default instance of the <see cref="SmiFrameHandler" /> class from being created.
        /// </summary>
        private SmiFrameHandler() { }

        /// <summary>
        ///     Converts a stream of bytes to SMI frame.
        /// </summary>
        /// <param name="frameData">byte stream that represents a SMI frame</param>
        /// <returns>
        ///     <see cref="SmiFrame" />
        /// </returns>
        public SmiFrame ToFrame(byte[] frameData)
        {
            // The frame data must start with the 2-byte size field. It is read and discarded, not
            // checked against the array length.
            var frame = new SmiFrame();

            using (var reader = new SmiBinaryReader(new MemoryStream(frameData)))
            {
                reader.ReadUInt16();    // Frame Size
                frame.ReadFrom(reader);

                return frame;
            }
        }

        /// <summary>
        ///     Converts a SMI frame to a stream of bytes.
        /// </summary>
        /// <param name="frame">A SMI frame</param>
        /// <returns>
        ///     A stream of bytes describing the SMI frame
        /// </returns>
        public byte[] ToFrameData(SmiFrame frame)
        {
            using (var stream = new MemoryStream(100))
            {
                using (var writer = new SmiBinaryWriter(stream))
                {
                    var startPos = stream.Position;

                    // A 0 placeholder is written first and overwritten once the total length is
                    // known.
                    writer.Write((ushort)0);   // Frame Size
                    frame.WriteTo(writer);

                    // The size counts the size field itself; for example, a 10-byte body gives a
                    // size value of 12.
                    long stopPos = stream.Position - startPos;
                    // The size field is 16 bits, so frames longer than 65535 bytes cannot be
                    // represented and are rejected.
                    if (stopPos > 0xFFFF)
                    {
                        throw new OverflowException("Frame too long!!");
                    }

                    ushort frameSize = (ushort)stopPos;

                    // Seeking back and rewriting the size leaves the bytes after it unchanged.
                    stream.Position = startPos;
                    writer.Write(frameSize);

                    return stream.ToArray();
                }
            }
        }

        /// <summary>
        ///     Checks if the request and the response are valid regarding the SMI specifications (e.g. if the device
        ///     address in the request matches the one in the response.
        /// </summary>
        /// <param name="request">Request <see cref="SmiFrame" /></param>
        /// <param name="response">Response <see cref="SmiFrame" /></param>
        /// <returns><see langword="true" /> if both frames match, <see langword="false" /> if not.</returns>
        /// <exception cref="System.ArgumentNullException">request - request is null
        /// or
        /// response - response is null</exception>
        public bool CheckResponse(SmiFrame request, SmiFrame response)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            if (response == null)
            {
                throw new ArgumentNullException(nameof(response));
            }

            var requestDeviceAddress = request.DeviceAddress;
            var requestPayload = request.Payload;

            var responseDeviceAddress = response.DeviceAddress;

            // A response matches when its service is the request service with the Response flag
            // set and its device address is the same; the payload type is not checked.
            return (response.Payload.Service == (requestPayload.Service | ServiceId.Response)) &&
                   (responseDeviceAddress.CompareTo(requestDeviceAddress) == 0);
        }
    }
}
