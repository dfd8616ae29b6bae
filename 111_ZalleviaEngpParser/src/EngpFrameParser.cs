/*
 * Parses either a whole ENGP frame or just its header and reports the outcome as a result object
 * instead of throwing. Parse and ParseHeader both first require a readable null-terminated version
 * string at the start of the bytes, then hand the bytes to EngpFrameParser1_0, whatever version
 * was read. Any exception raised along the way is turned into the result's Message, and Successful
 * is true only when no Message was set and the delegated parse reported success. Both
 * collaborators are created in the constructor and kept in internal settable properties, so they
 * can be replaced before a call.
 */
using Zallevia.Common.Contract;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;
using System;

namespace Zallevia.Engp.Parser
{
    public class EngpFrameParser : IEngpFrameParser
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EngpFrameParser" /> class.
        /// </summary>
        public EngpFrameParser()
        {
            EngpFrameAnalyzer = new EngpFrameAnalyzer();
            EngpFrameParser1_0 = new EngpFrameParser1_0();
        }

        /// <summary>
        /// Used for every frame whose version string parses. The parsed version only decides
        /// whether parsing goes on, not which parser runs.
        /// </summary>
        internal EngpFrameParser1_0 EngpFrameParser1_0 { get; set; }

        /// <summary>
        /// Gets or sets the engp frame analyzer.
        /// </summary>
        /// <value>The engp frame analyzer.</value>
        internal IEngpFrameAnalyzer EngpFrameAnalyzer { get; set; }

        /// <summary>
        /// Parses the specified engp frame.
        /// </summary>
        /// <param name="engpFrame">The engp frame.</param>
        /// <returns>The parse result.</returns>
        public IResult<EngpFrameParseResult> Parse(byte[] engpFrame)
        {
            var result = new Result<EngpFrameParseResult>();

            // Returned in Data even when parsing fails, holding whichever fields were filled
            // before the error.
            EngpFrameParseResult engpFrameParseResult = default;

            var wasSuccessful = false;
            try
            {
                if (!this.EngpFrameAnalyzer.TryParseEngpVersion(engpFrame, out var engpVersion))
                {
                    // Thrown into this method's own catch, so the caller sees it only as Message
                    // text.
                    throw new Exception("Failed to parse ENGP version.");
                }

                engpFrameParseResult.EngpVersion = engpVersion;
                // Frames shorter than 30 bytes make this call throw instead of returning a
                // Message. That throw is caught below like any other.
                var parseResult = this.EngpFrameParser1_0.Parse(engpFrame);
                // A failure reported as Message is rethrown so it gets wrapped the same way as a
                // thrown exception.
                if (!parseResult.Message.IsDefaultOrEmpty)
                {
                    throw new Exception(parseResult.Message.Value);
                }

                wasSuccessful = parseResult.Successful;

                if ( parseResult.Successful )
                {
                    engpFrameParseResult.EngpMethodData = parseResult.Data.MethodData;
                    engpFrameParseResult.EngpHeaderData = parseResult.Data.HeaderData;
                }
            }
            catch (Exception ex)
            {
                // Exception.ToString includes the inner exception, so the text keeps the nested
                // messages and stack traces of every wrapped layer.
                result.Message = new ParseEngpFrameException("Error while parsing ENGP frame.", ex).ToString();
            }
            finally
            {
                // Runs on both paths, so Data is always set.
                result.Data = engpFrameParseResult;
                // Both conditions must hold. An error Message forces false, and so does a delegate
                // that returned without reporting success.
                result.Successful = result.Message.IsDefaultOrEmpty && wasSuccessful;
            }

            return result;
        }

        /// <summary>
        /// The parsed header object is returned boxed as object. The version read first is only
        /// checked and then discarded.
        /// </summary>
        public IResult<object> ParseHeader(byte[] engpHeaderBytes)
        {
            var result = new Result<object>();

            var wasSuccessful = false;
            try
            {
                if (!this.EngpFrameAnalyzer.TryParseEngpVersion(engpHeaderBytes, out var engpVersion))
                {
                    throw new Exception("Failed to parse ENGP version.");
                }

                // TryParseHeader reports failure by throwing, which lands in the catch below. The
                // raw header bytes it outputs are not used here.
                var parseResult = this.EngpFrameParser1_0.TryParseHeader(engpHeaderBytes, out var data, out var parsedHeaderData);
                if (!parseResult.Message.IsDefaultOrEmpty)
                {
                    throw new Exception(parseResult.Message.Value);
                }

                wasSuccessful = parseResult.Successful;
                // Reached only when no exception occurred, so on failure Data keeps whatever the
                // new Result started with.
                result.Data = parsedHeaderData;
            }
            catch (Exception ex)
            {
                result.Message = new ParseEngpFrameException("Error while parsing ENGP header.", ex).ToString();
            }
            finally
            {
                result.Successful = result.Message.IsDefaultOrEmpty && wasSuccessful;
            }

            return result;
        }
    }
}
