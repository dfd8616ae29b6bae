using System.Collections.Generic;
using Zallevia.Package.Adapter.Reader;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Interfaces;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Data
{
    /// <summary>
    /// Firmware file info of a CMMT-AS-MP package, taken from the package head and product list the PCK firmware adapter read
    /// (Zallevia.Firmware.Adapter.PCK.AdapterFirmwareInfo). The file identifier is valid when it equals the one the loader expects.
    /// </summary>
    public class FirmwareFileInfo : IFirmwareFileInfo
    {
        private readonly string _expectedFileIdentifier;

        public FirmwareFileInfo(Zallevia.Firmware.Adapter.PCK.AdapterFirmwareInfo pckFirmwareInfo, string expectedFileIdentifier)
        {
            _expectedFileIdentifier = expectedFileIdentifier;
            FileIdentifier = pckFirmwareInfo.FileIdentifier;
            MajorVersion = pckFirmwareInfo.MajorVersion;
            MinorVersion = pckFirmwareInfo.MinorVersion;
            FirmwareVersion = pckFirmwareInfo.Version;
            BlockCount = pckFirmwareInfo.BlockCount;
            NOC = pckFirmwareInfo.NOC;
            Crc = pckFirmwareInfo.Crc;
            MinimumCompatibilityIndex = pckFirmwareInfo.MinimumCompatibilityIndex;
            MaximumCompatibilityIndex = pckFirmwareInfo.MaximumCompatibilityIndex;
            ProductIdentifiers = pckFirmwareInfo.ProductIdentifiers != null
                ? pckFirmwareInfo.ProductIdentifiers.AsReadOnly()
                : null;
        }

        public string FileIdentifier { get; }

        public bool IsFileIdentifierValid =>
            FileIdentifier != null && string.Equals(FileIdentifier.TrimEnd('\0'), _expectedFileIdentifier, System.StringComparison.OrdinalIgnoreCase);

        public uint MajorVersion { get; }

        public uint MinorVersion { get; }

        public string FirmwareVersion { get; }

        public uint BlockCount { get; }

        public string NOC { get; }

        public uint Crc { get; }

        public uint MinimumCompatibilityIndex { get; set; }

        public uint MaximumCompatibilityIndex { get; set; }

        public bool IsDeviceTypeCompatible { get; set; }

        public IReadOnlyCollection<ProductIdentifier> ProductIdentifiers { get; }
    }
}
