using System.Collections.Generic;

namespace Zallevia.Tool.Sdk.ZipContainerHandler
{
    public interface IZipContainerHandler
    {
        /// <summary>
        /// Extracts the 7zip or zip file and gives a dirctionary with the filename and byte[] content of all the files compressed.
        /// </summary>
        /// <param name="compressedFile"></param>
        /// <returns></returns>
        Dictionary<string, byte[]> Uncompress(byte[] compressedFile);
        /// <summary>
        /// Compresses the filenames and content in the dictionary to zip format (lzma compression).
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        byte[] ZipLZMACompress(Dictionary<string, byte[]> files);
        /// <summary>
        /// Compresses the filenames and content in the dictionary to zip format (deflate compression).
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        byte[] ZipDeflateCompress(Dictionary<string, byte[]> files);
        /// <summary>
        /// Decompresses the content in the x86 specific lz compressed format.
        /// </summary>
        /// <param name="lzCompressedBytes"></param>
        /// <returns></returns>
        byte[] DecompressLzX86(byte[] lzCompressedBytes);
    }
}
