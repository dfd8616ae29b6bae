using System;

namespace Zallevia.Engp.Parser.Interface
{
    /// <summary>
    /// ENGP Header für Version 1.0
    /// </summary>
    [Serializable]
    public struct EngpHeader1_0
    {
        /// <summary>
        /// ENGP Versions-Header (1.byte)
        /// </summary>
        public EngpVersion VersionInfo { get; set; }

        /// <summary>
        /// Status (1.byte)
        /// </summary>
        public EngpState State { get; set; }

        /// <summary>
        /// ACK (1.byte)
        /// </summary>
        public EngpAck AckCode { get; set; }

        /// <summary>
        /// Paket ID (4.byte)
        /// </summary>
        public uint PackageId { get; set; }

        /// <summary>
        /// Länge der Methoden Daten (4.byte)
        /// </summary>
        public uint MethodDataLength { get; set; }

        /// <summary>
        /// Methoden Adresse (4.byte)
        /// </summary>
        public EngpMethodAddress MethodAddress { get; set; }

        /// <summary>
        /// Anzahl auszulesende Blöcke (4.byte)
        /// </summary>
        public uint BlockCount { get; set; }
    }
}
