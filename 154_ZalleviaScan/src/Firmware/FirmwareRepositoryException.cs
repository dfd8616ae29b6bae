using System;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Firmware
{
    /// <summary>
    /// Carries the firmware file, its information and an error description, so a caller can report
    /// which file was rejected and why.
    /// </summary>
    public class FirmwareRepositoryException : Exception
    {
        /// <summary>
        /// Firmware file that resulted in the error.
        /// </summary>
        public string FirmwareFile { get; private set; }

        /// <summary>
        /// Firmware information on error.
        /// </summary>
        public IFirmwareInformation Info { get; private set; }

        /// <summary>
        /// Error description.
        /// </summary>
        public string Error { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareRepositoryException"/> class.
        /// </summary>
        /// <param name="firmwareFile">Firmware file that resulted in the error.</param>
        /// <param name="info">Firmware information on error.</param>
        /// <param name="error">Error description.</param>
        public FirmwareRepositoryException(string firmwareFile, IFirmwareInformation info, string error)
        {
            FirmwareFile = firmwareFile;
            Info = info;
            Error = error;
        }
    }
}
