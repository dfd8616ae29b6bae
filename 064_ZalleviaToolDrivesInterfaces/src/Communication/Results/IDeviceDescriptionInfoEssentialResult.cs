/*
 * Essential result with only the compression format, format version and file size of a device
 * description, and none of its bytes.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    public interface IDeviceDescriptionInfoEssentialResult : IEssentialResult
    {
        string CompressionFormat { get; set; }

        string FormatVersion { get; set; }

        uint FileSize { get; set; }
    }
}
