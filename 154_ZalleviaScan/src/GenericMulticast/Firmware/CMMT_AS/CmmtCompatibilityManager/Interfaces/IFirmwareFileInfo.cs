/*
 * Read-only view of a firmware file's header data, implemented by CmmtFirmwareFileInfo. A file
 * carries a minimum and a maximum compatibility index, whereas a controller carries a single one.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager.Interfaces
{
    public interface IFirmwareFileInfo
    {
        string FileIdentifier { get; }
        bool IsFileIdentifierValid { get; }
        uint MajorVersion { get; }
        uint MinorVersion { get; }
        string FirmwareVersion { get; }
        uint BlockCount { get; }
        string NocCode { get; }
        uint Crc { get; }
        uint MinimumCompatibilityIndex { get; }
        uint MaximumCompatibilityIndex { get; }
    }
}
