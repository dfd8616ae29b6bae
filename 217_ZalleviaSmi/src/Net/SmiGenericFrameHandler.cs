using System;
using System.IO;
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;

namespace Zallevia.Smi.Net
{
    /// <summary>
    ///     Default handler for creating and interpretation of SMI frames.
    /// </summary>
    public class SmiGenericFramehandler : IFrameHandler<SmiGenericFrame>
    {
        /// <summary>
        ///     Gets the default SMI frame handler.
        /// </summary>
        public static SmiGenericFramehandler Default { get; } = new SmiGenericFramehandler();

        /// <summary>
        ///     Converts a stream of bytes to SMI frame.
        /// </summary>
        /// <param name="frameData">byte stream that represents a SMI frame</param>
        /// <returns>
        ///     <see cref="SmiFrame" />
        /// </returns>
        public SmiGenericFrame ToFrame(byte[] frameData)
        {
            // The same layout as SmiFrameHandler.ToFrame: a 2-byte size prefix that is skipped,
            // then the frame body.
            var frame = new SmiGenericFrame();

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
        /// <param name="frame">A  SMI frame</param>
        /// <returns>
        ///     A stream of bytes describing the SMI frame
        /// </returns>
        public byte[] ToFrameData(SmiGenericFrame frame)
        {
            // Serializing and response checking are delegated to SmiFrameHandler, so both handlers
            // produce the same bytes and apply the same matching rule.
            return SmiFrameHandler.Default.ToFrameData(frame);
        }

        /// <summary>
        ///     Checks if the request and the response are valid regarding the SMI specifications (e.g. if the device
        ///     address in the request matches the one in the response.
        /// </summary>
        /// <param name="request">Request <see cref="SmiFrame" /></param>
        /// <param name="response">Response <see cref="SmiFrame" /></param>
        /// <returns><see langword="true" /> if both frames match, <see langword="false" /> if not.</returns>
        /// <exception cref="ArgumentNullException">request - request is null
        /// or
        /// response - response is null</exception>
        public bool CheckResponse(SmiGenericFrame request, SmiGenericFrame response)
        {
            // Null arguments throw ArgumentNullException from the delegated handler.
            return SmiFrameHandler.Default.CheckResponse(request, response);
        }
    }
}
