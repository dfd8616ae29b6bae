/*
 * Mutable record of a firmware file's header data: the identifier, major and minor version,
 * version string, block count, NOC code, CRC and the accepted compatibility index range, plus two
 * validation flags.
 */
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Interfaces;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Data
{
    public class CmmtFirmwareFileInfo : IFirmwareFileInfo
    {
        /// <summary>
        /// Both compatibility index bounds are left at their default of 0.
        /// </summary>
        public CmmtFirmwareFileInfo()
        {
            FileIdentifier = string.Empty;
            MajorVersion = 0;
            MinorVersion = 0;
            FirmwareVersion = string.Empty;
            BlockCount = 0;
            NocCode = string.Empty;
            Crc = 0;
        }

        /// <summary>
        /// minCompIndex and maxCompIndex fill MinimumCompatibilityIndex and
        /// MaximumCompatibilityIndex, and nothing checks that the minimum is not above the maximum.
        /// </summary>
        public CmmtFirmwareFileInfo(string fileIdentifier, uint majorVersion, uint minorVersion, string firmwareVersion,
            uint blockCount, string nocCode, uint crc, uint minCompIndex, uint maxCompIndex)
        {
            FileIdentifier = fileIdentifier;
            MajorVersion = majorVersion;
            MinorVersion = minorVersion;
            FirmwareVersion = firmwareVersion;
            BlockCount = blockCount;
            NocCode = nocCode;
            Crc = crc;
            MinimumCompatibilityIndex = minCompIndex;
            MaximumCompatibilityIndex = maxCompIndex;
        }

        public string FileIdentifier { get; set; }
        /// <summary>
        /// Neither constructor sets this flag or IsDeviceTypeCompatible, so both stay false until a
        /// caller assigns them.
        /// </summary>
        public bool IsFileIdentifierValid { get; set; }
        public bool IsDeviceTypeCompatible { get; set; }

        public uint MajorVersion { get; set; }
        public uint MinorVersion { get; set; }
        public string FirmwareVersion { get; set; }
        public uint BlockCount { get; set; }
        public string NocCode { get; set; }
        public uint Crc { get; set; }
        public uint MinimumCompatibilityIndex { get; set; }
        public uint MaximumCompatibilityIndex { get; set; }
    }
}
