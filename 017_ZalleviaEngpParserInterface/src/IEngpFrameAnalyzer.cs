namespace Zallevia.Engp.Parser.Interface
{
    using System;

    /// <summary>
    /// Interface für die Analyse von ENGP Frames
    /// </summary>
    public interface IEngpFrameAnalyzer
    {
        /// <summary>
        /// Erkennt die ENGP-Version eines Frames ohne diesen Frame zu parsen.
        /// </summary>
        /// <param name="engpFrame">Byte-Array des ENGP-Frames</param>
        /// <param name="engpVersion">Erkannte ENGP-Version (falls vorhanden)</param>
        /// <returns>true, wenn die ENGP-Version erkannt wurde, ansonsten false.</returns>
        bool TryParseEngpVersion(byte[] engpFrame, out EngpVersion engpVersion);
    }
}
