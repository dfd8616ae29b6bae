/*
 * Declares a zip service that expands an archive into a map of entry names to bytes and builds one
 * from such a map with LZMA or Deflate, plus its error values.
 */
namespace Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific
{
    using System.Collections.Generic;

    public interface IZipContainerHandler
    {
        Dictionary<string, byte[]> Uncompress(byte[] compressedFile);

        byte[] ZipLZMACompress(Dictionary<string, byte[]> files);
        byte[] ZipDeflateCompress(Dictionary<string, byte[]> files);
    }

    public enum ZipError
    {
        FileFormatNotSupported,
        FileNullOrEmpty,
        // The errors the binary client (061) tells a device description apart by.
        UnzippedFileUnrecognizable = FileFormatNotSupported,
        ZipFileEmpty = FileNullOrEmpty,
    }
}
