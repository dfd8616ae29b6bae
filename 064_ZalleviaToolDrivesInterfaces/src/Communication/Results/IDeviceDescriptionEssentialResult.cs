/*
 * Essential result that carries a device description as bytes, with its compression format, format
 * version and file size, all settable.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    public interface IDeviceDescriptionEssentialResult : IEssentialResult
    {
        string CompressionFormat { get; set; }

        string FormatVersion { get; set; }

        uint FileSize { get; set; }

        byte[] DeviceDescription { get; set; }
    }
}
