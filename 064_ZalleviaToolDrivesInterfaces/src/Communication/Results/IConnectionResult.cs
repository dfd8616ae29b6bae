/*
 * Read-only connection result: an online flag, the raw DeviceEngpXml bytes with their compression
 * format, format version and file size, and the NocCode and PartNumber strings.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    public interface IConnectionResult
    {
        bool IsOnline { get; }

        byte[] DeviceEngpXmlData { get; }

        string DeviceEngpXmlCompressionFormat { get; }

        string DeviceEngpXmlFormatVersion { get; }

        uint DeviceEngpXmlFileSize { get; }

        string NocCode { get; }

        string PartNumber { get; }
    }
}
