namespace Zallevia.Engp.Parser.Interface
{
    using Zallevia.Common.Contract;

    /// <summary>
    /// Interface für den allgemeinen Parser von ENGP Frames
    /// </summary>
    public interface IEngpFrameParser
    {
        /// <summary>
        /// Parst einen ENGP Frame in der von ENGP definierten Struktur.
        /// </summary>
        /// <param name="engpFrame">Byte-Array des ENGP-Frames</param>
        IResult<EngpFrameParseResult> Parse(byte[] engpFrame);

        /// <summary>
        /// Parst einen ENGP Header in der von ENGP definierten Struktur.
        /// </summary>
        /// <param name="engpHeaderBytes">Byte-Array des ENGP-Headers</param>
        IResult<object> ParseHeader(byte[] engpHeaderBytes);
    }
}
