using System;
using System.Collections.Generic;

namespace Zallevia.Engp.Methods.AP.Diagnosis
{
    /// <summary>
    /// Decoded diagnosis image: a 12-byte header followed by a variable number of entries.
    /// </summary>
    public class ApDeviceDiagnosisFrame
    {
        /// <summary>
        ///     Gets the diagnosis frame version
        /// </summary>
        public byte Version { get; internal set; }

        /// <summary>
        ///     Gets the quality of the timestamp
        /// </summary>
        public DiagnosisTimestampQuality TimestampQuality { get; internal set; }

        /// <summary>
        ///     Gets the timestamp
        /// </summary>
        public UInt64 Timestamp { get; internal set; }

        /// <summary>
        ///     Gets the list of diagnosis entries
        /// </summary>
        public IReadOnlyList<ApDeviceDiagnosisEntry> Entries { get; internal set; }
    }
}
