/*
 * Implements IZipContainerHandler on top of SharpCompress, keeping no state between calls. The two
 * compress methods write each dictionary entry into an in-memory zip and differ only in
 * compression type. Uncompress first tries to read the input as 7z. If that throws, it retries
 * with SharpCompress's format-detecting reader and turns a second failure into ZipException. LZ
 * decompression is handed straight to LzCompression.
 */
using SharpCompress.Archives.SevenZip;
using SharpCompress.Common;
using SharpCompress.Readers;
using SharpCompress.Writers;
using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.Tool.Sdk.ZipContainerHandler
{
    public class ZipContainerHandler : IZipContainerHandler
    {
        /// <summary>
        /// Creates a zip archive (LZMA compression) of the passed files.
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        public byte[] ZipLZMACompress(Dictionary<string, byte[]> files)
        {
            // A null dictionary returns null instead of throwing; an empty one yields an archive
            // with no entries.
            if (files == null)
                return null;

            byte[] zippedBytes;
            using (var output = new MemoryStream())
            {
                using (var writer = WriterFactory.Open(output, ArchiveType.Zip,
                    new WriterOptions(CompressionType.LZMA)))
                {
                    // Only the file-name part of each key is kept, so "docs/a.txt" is stored as
                    // "a.txt".
                    foreach (var key in files)
                        writer.Write(Path.GetFileName(key.Key), new MemoryStream(key.Value));
                }

                // The bytes are read only after the writer is disposed, so the records it writes
                // on closing are included in the stream.
                zippedBytes = output.ToArray();
            }

            return zippedBytes;
        }

        /// <summary>
        /// Creates a deflate archive of the passed files.
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        public byte[] ZipDeflateCompress(Dictionary<string, byte[]> files)
        {
            if (files == null)
                return null;

            byte[] zippedBytes;
            using (var output = new MemoryStream())
            {
                // The flow is the same as ZipLZMACompress, but with Deflate compression.
                using (var writer = WriterFactory.Open(output, ArchiveType.Zip,
                    new WriterOptions(CompressionType.Deflate)))
                {
                    foreach (var key in files)
                        writer.Write(Path.GetFileName(key.Key), new MemoryStream(key.Value));
                }

                zippedBytes = output.ToArray();
            }

            return zippedBytes;
        }

        /// <summary>
        /// Decompresses bytes compressed with LZ (raw).
        /// </summary>
        /// <param name="lzCompressedBytes"></param>
        /// <returns></returns>
        public byte[] DecompressLzX86(byte[] lzCompressedBytes) => LzCompression.DecompressLzX86(lzCompressedBytes);

        /// <summary>
        /// Returns a Dictionary with the filenames and content 
        /// of all the files in the passed byte[] that needs to be zip or 7zip compressed.
        /// </summary>
        /// <param name="compressedFile"></param>
        /// <returns></returns>
        public Dictionary<string, byte[]> Uncompress(byte[] compressedFile)
        {
            // Null or empty input is rejected before any format is tried.
            if (compressedFile == null || compressedFile.Length == 0)
            {
                throw new ZipException(ZipError.FileNullOrEmpty);
            }

            // Any exception from the 7z attempt is swallowed so the same bytes get a second try
            // with the generic reader.
            try
            {
                return Read7ZipFile(compressedFile);
            }
            catch (Exception)
            {
                //ignored
            }

            try
            {
                return ReadCommonArchiveFile(compressedFile);
            }
            catch (Exception)
            {
                // The underlying exception is discarded, so callers see only
                // FileFormatNotSupported.
                throw new ZipException(ZipError.FileFormatNotSupported);
            }
        }

        private static Dictionary<string, byte[]> ReadCommonArchiveFile(byte[] compressedFile)
        {
            var fileContent = new Dictionary<string, byte[]>();

            using Stream stream = new MemoryStream(compressedFile);

            // The reader detects the format from the stream content and walks the entries forward
            // once.
            var reader = ReaderFactory.Open(stream);
            while (reader.MoveToNextEntry())
            {
                // Directory entries are skipped, so the dictionary holds only files.
                if (reader.Entry.IsDirectory) continue;
                byte[] byteArray = new byte[reader.Entry.Size];
                ReadEntry(reader.OpenEntryStream(), byteArray);
                // Add throws if two entries share a key, and Uncompress handles that like any
                // other read failure.
                fileContent.Add(reader.Entry.Key, byteArray);
            }

            return fileContent;
        }


        private static Dictionary<string, byte[]> Read7ZipFile(byte[] compressedFile)
        {
            var fileContent = new Dictionary<string, byte[]>();

            using Stream stream = new MemoryStream(compressedFile);

            var archive = SevenZipArchive.Open(stream);
            // Extracting through a forward reader lets the 7z path use the same entry loop as the
            // generic reader.
            var reader = archive.ExtractAllEntries();
            while (reader.MoveToNextEntry())
            {
                if (reader.Entry.IsDirectory) continue;
                byte[] byteArray = new byte[reader.Entry.Size];
                ReadEntry(reader.OpenEntryStream(), byteArray);
                fileContent.Add(reader.Entry.Key, byteArray);
            }

            return fileContent;
        }

        /// <summary>
        /// Read may return fewer bytes than requested, so the loop continues until the array is
        /// full or the stream ends. A short stream leaves trailing zeros, and a null stream leaves
        /// the array all zeros.
        /// </summary>
        private static void ReadEntry(Stream entryStream, byte[] byteArray)
        {
            if (entryStream == null) return;
            int offset = 0;
            int read;
            while (offset < byteArray.Length &&
                   (read = entryStream.Read(byteArray, offset, byteArray.Length - offset)) > 0)
                offset += read;
        }
    }
}
