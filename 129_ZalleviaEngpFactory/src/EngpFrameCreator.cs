/*
 * Builds a complete ENGP frame by placing already encoded header bytes first and method data bytes
 * right after them. Frame creation goes ahead only if the analyzer set in the constructor can
 * parse a version from the header.
 */
namespace Zallevia.Engp.Factory
{
    using System;
    using Zallevia.Engp.Factory.Interface;
    using Zallevia.Engp.Parser;
    using Zallevia.Engp.Parser.Interface;

    /// <summary>
    /// Contains functionality for creating an Engp frame
    /// </summary>
    public class EngpFrameCreator : IEngpFrameCreator
    {
        /// <summary>
        /// Constructor for the EngpFrameCreator.
        /// </summary>
        public EngpFrameCreator()
        {
            EngpFrameAnalyzer = new EngpFrameAnalyzer();
        }

        /// <summary>
        /// The EngpFrameAnalyzer for parsing the ENGP header version.
        /// </summary>
        internal IEngpFrameAnalyzer EngpFrameAnalyzer { get; set; }

        /// <inheritdoc/>
        public byte[] CreateEngpFrame(byte[] engpHeaderData, byte[] methodData)
        {
            // The parsed version is not used further; the parse only decides whether a frame is
            // built.
            if (this.EngpFrameAnalyzer.TryParseEngpVersion(engpHeaderData, out EngpVersion version))
            {
                byte[] engpFrame = null;

                int sizeOfMethodDataRequest = methodData.Length;
                // For example, a 12-byte header plus 2-byte method data gives a 14-byte frame.
                int bufferSize = engpHeaderData.Length + sizeOfMethodDataRequest;

                engpFrame = new byte[bufferSize];

                Buffer.BlockCopy(engpHeaderData, 0, engpFrame, 0, engpHeaderData.Length);
                // The method data starts exactly where the header ends.
                Buffer.BlockCopy(methodData, 0, engpFrame, engpHeaderData.Length, sizeOfMethodDataRequest);

                return engpFrame;
            }
            else
            {
                // When the version cannot be parsed, no frame is returned and the call throws
                // instead.
                throw new NotImplementedException("Failed to parse ENGP header version.");
            }
        }
    }
}
