/*
 * Reasons a zip container is rejected: unsupported format, or a missing or empty file.
 */
namespace Zallevia.Commissioning.Common.ZipContainerHandler
{
    public enum ZipError
    {
        FileFormatNotSupported,
        FileNullOrEmpty
    }
}
