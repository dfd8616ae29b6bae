/*
 * Essential result with only the compression format, format version and file size of a device
 * description.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    public interface IDeviceDescriptionInfoEssentialResult : IEssentialResult
    {
        #region Public Properties

        string CompressionFormat { get; set; }

        string FormatVersion { get; set; }

        uint FileSize { get; set; }

        #endregion Public Properties
    }
}
