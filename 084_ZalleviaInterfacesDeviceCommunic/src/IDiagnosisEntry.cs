using System;
using Zallevia.Interfaces.DeviceCommunication.Enums;

namespace Zallevia.Interfaces.DeviceCommunication
{
    /// <summary>
    /// Diagnosis entry of device
    /// </summary>
    public interface IDiagnosisEntry : IComparable
    {
        /// <summary>
        ///   Type of Entry (Error, Waning..)
        /// </summary>
        DiagnosisEntryTypes? Type { get; set; }

        /// <summary>
        ///   Number of occurring error
        /// </summary>
        string FaultNumber { get; set; }

        /// <summary>
        ///   Fault constant belonging to error number
        /// </summary>
        string Constant { get; set; }

        /// <summary>
        ///   Freeparameter (Alarm or warning entry)
        /// </summary>
        string FreeParameter { get; set; }

        /// <summary>
        ///   Timestamp as readonly string
        /// </summary>
        string Timestamp { get; }

        /// <summary>
        ///   System timestamp of device in milliseconds
        /// </summary>
        uint TimestampRaw { set; }

        /// <summary>
        ///   Diagnosis for this entry
        /// </summary>
        int Diagnosis { get; set; }

        /// <summary>
        ///   raw Crc of current Diagnosis
        /// </summary>
        uint RawCrc { get; set; }

        /// <summary>
        ///   Version of the array format of the diagnosis entry
        /// </summary>
        int FormatVersion { get; }
    }
}
