using System;

namespace Zallevia.Engp.Parser.Interface
{
    /// <summary>
    /// Ergebnis vom Parsen eines kompletten Engp-Frames
    /// </summary>
    public struct EngpFrameParseResult
    {
        /// <summary>
        /// Erkannte ENGP-Version
        /// </summary>
        public EngpVersion EngpVersion { get; set; }

        /// <summary>
        /// Byte-Daten des ENGP-Headers
        /// </summary>
        public byte[] EngpHeaderData { get; set; }

        /// <summary>
        /// Byte-Daten des ENGP-Methoden-Daten-Bereichs
        /// </summary>
        public byte[] EngpMethodData { get; set; }
    }
}
