/*
 * Declares unpacking a byte array into string-keyed byte arrays, and packing those back with two
 * methods.
 */
namespace Zallevia.Commissioning.Common.Interfaces.ZipContainerHandler
{
    using System.Collections.Generic;

    public interface IZipContainerHandler
    {
        Dictionary<string, byte[]> Decompress(byte[] compressedFile);

        byte[] ZipLZMACompress(Dictionary<string, byte[]>  files);

        byte[] ZipDeflateCompress(Dictionary<string, byte[]> files);
    }
}
