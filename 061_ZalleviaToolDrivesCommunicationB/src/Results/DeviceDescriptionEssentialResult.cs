/*
 * Holds a device description downloaded from a device, with its return code, error text,
 * compression format, format version and file size.
 */
using System;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;

namespace Zallevia.Tool.Drives.CommunicationBase.Results
{
    public class DeviceDescriptionEssentialResult : IDeviceDescriptionEssentialResult
    {
        /// <summary>
        /// An unfilled result reads as DD_INVALID with empty strings, size 0 and no data. FileSize
        /// is set separately and is never derived from the length of the array.
        /// </summary>
        public DeviceDescriptionEssentialResult()
        {
            ReturnCode = MethodReturnCode.DD_INVALID;
            ErrorMessage = String.Empty;

            CompressionFormat = string.Empty;
            FormatVersion = string.Empty;
            FileSize = 0;

            DeviceDescription = null;
        }

        public MethodReturnCode ReturnCode { get; set; }
        public String ErrorMessage { get; set; }

        public String CompressionFormat { get; set; }
        public String FormatVersion { get; set; }
        public UInt32 FileSize { get; set; }

        public byte[] DeviceDescription { get; set; }
    }
}
