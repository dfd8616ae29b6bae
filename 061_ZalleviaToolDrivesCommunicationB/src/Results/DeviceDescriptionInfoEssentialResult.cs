/*
 * Holds the metadata of a device description, namely its compression format, format version and
 * file size, with a return code and error text but without the description bytes.
 */
using System;

using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;

namespace Zallevia.Tool.Drives.CommunicationBase.Results
{
    public class DeviceDescriptionInfoEssentialResult : IDeviceDescriptionInfoEssentialResult
    {
        /// <summary>
        /// Only ReturnCode and ErrorMessage get starting values; CompressionFormat and
        /// FormatVersion stay null and FileSize stays 0 until they are set.
        /// </summary>
        public DeviceDescriptionInfoEssentialResult()
        {
            ReturnCode = MethodReturnCode.DD_INVALID;
            ErrorMessage = String.Empty;
        }

        public MethodReturnCode ReturnCode
        {
            get;
            set;
        }

        public String ErrorMessage
        {
            get;
            set;
        }

        public String CompressionFormat
        {
            get;
            set;
        }

        public String FormatVersion
        {
            get;
            set;
        }

        public UInt32 FileSize
        {
            get;
            set;
        }
    }
}
