/*
 * Describes one firmware file: its identifier and validity flag, version numbers and version
 * string, block count, order-code string, CRC and a compatibility-index range. Every property is
 * get-only, so the values are fixed by whichever of the two constructors is used.
 */
using System;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager.Interfaces;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager
{
    public class CmmtFirmwareFileInfo : IFirmwareFileInfo
    {
        /// <summary>
        /// Strings become empty and numbers zero, while IsFileIdentifierValid and both
        /// compatibility bounds keep their type defaults of false and 0.
        /// </summary>
        public CmmtFirmwareFileInfo()
        {
            FileIdentifier = String.Empty;
            MajorVersion = 0;
            MinorVersion = 0;
            FirmwareVersion = String.Empty;
            BlockCount = 0;
            NocCode = String.Empty;
            Crc = 0;
        }

        /// <summary>
        /// Stores the arguments as given, putting minCompIndex and maxCompIndex into the two bounds
        /// without checking that the minimum is not above the maximum.
        /// </summary>
        public CmmtFirmwareFileInfo(string fileIdentifier, bool isFileIdentifierValid, uint majorVersion,
            uint minorVersion, string firmwareVersion, uint blockCount, string nocCode, uint crc, uint minCompIndex,
            uint maxCompIndex)
        {
            FileIdentifier = fileIdentifier;
            IsFileIdentifierValid = isFileIdentifierValid;
            MajorVersion = majorVersion;
            MinorVersion = minorVersion;
            FirmwareVersion = firmwareVersion;
            BlockCount = blockCount;
            NocCode = nocCode;
            Crc = crc;
            MinimumCompatibilityIndex = minCompIndex;
            MaximumCompatibilityIndex = maxCompIndex;
        }

        public string FileIdentifier { get; }
        public bool IsFileIdentifierValid { get; }
        public uint MajorVersion { get; }
        public uint MinorVersion { get; }
        public string FirmwareVersion { get; }
        public uint BlockCount { get; }
        public string NocCode { get; }
        public uint Crc { get; }
        public uint MinimumCompatibilityIndex { get; }
        public uint MaximumCompatibilityIndex { get; }
    }
}
