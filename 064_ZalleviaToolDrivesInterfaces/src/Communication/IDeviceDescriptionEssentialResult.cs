/*
 * Essential result carrying a device description as bytes, together with its compression format,
 * format version and file size, all settable.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using CommonLibBase;

    public interface IDeviceDescriptionEssentialResult : IEssentialResult
    {
        #region Public Properties

        string CompressionFormat { get; set; }

        string FormatVersion { get; set; }

        uint FileSize { get; set; }

        byte[] DeviceDescription { get; set; }

        #endregion Public Properties
    }
}
