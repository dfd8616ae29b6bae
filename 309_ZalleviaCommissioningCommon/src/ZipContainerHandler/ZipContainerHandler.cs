/*
 * Packs named byte arrays into an in-memory Zip archive with LZMA or Deflate compression through
 * SharpCompress writers, and reads archives back either whole or one entry at a time. Reading
 * first tries the bytes as a 7z archive and, if that throws, retries with the generic
 * ReaderFactory; only when both fail is a ZipException raised that carries both errors. Each read
 * path skips directory entries, copies content through ReadEntry and matches names ordinally, so
 * case matters. All work runs on MemoryStreams, so whole archives and their contents are held in
 * memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.ZipContainerHandler;
using SharpCompress.Archives.SevenZip;
using SharpCompress.Common;
using SharpCompress.Common.SevenZip;
using SharpCompress.Readers;
using SharpCompress.Writers;
using CommonCompressionType = SharpCompress.Common.CompressionType;

namespace Zallevia.Commissioning.Common.ZipContainerHandler
{
    public class ZipContainerHandler : IZipContainerHandler
    {
        /// <summary>
        /// Compresses files using the LZMA compression algorithm. 
        /// </summary>
        /// <param name="files">List of files. The key is the file name and the value is the content of the file</param>
        /// <returns>The compressed files. Returns null if input is null</returns>
        public byte[] ZipLZMACompress(Dictionary<string, byte[]> files)
        {
            if (files == null)
            {
                return null;
            }

            // ToArray is called only after the writer's using block ends, so everything the writer
            // emits on disposal is already in the stream.
            using (var tempMemoryStream = new MemoryStream())
            {
                using (var zip = WriterFactory.Open(tempMemoryStream, ArchiveType.Zip, CommonCompressionType.LZMA))
                {
                    foreach (var singleItem in files)
                    {
                        // Path.GetFileName drops any directory part of the key, so "a/x.txt" and
                        // "b/x.txt" are both written under the name x.txt; a null value throws
                        // from the MemoryStream constructor.
                        zip.Write(Path.GetFileName(singleItem.Key), new MemoryStream(singleItem.Value));
                    }
                }

                // ToArray copies the whole stream regardless of its position; an empty dictionary
                // still yields an archive, just with no entries.
                return tempMemoryStream.ToArray();
            }
        }

        /// <summary>
        /// Compresses files using the deflate compression algorithm. 
        /// </summary>
        /// <param name="files">List of files. The key is the file name and the value is the content of the file</param>
        /// <returns>The compressed files. Returns null if input is null</returns>
        public byte[] ZipDeflateCompress(Dictionary<string, byte[]> files)
        {
            if (files == null)
            {
                return null;
            }

            using (var tempMemoryStream = new MemoryStream())
            {
                using (var zip = WriterFactory.Open(tempMemoryStream, ArchiveType.Zip, CommonCompressionType.Deflate))
                {
                    foreach (var singleItem in files)
                    {
                        zip.Write(Path.GetFileName(singleItem.Key), new MemoryStream(singleItem.Value));
                    }
                }

                return tempMemoryStream.ToArray();
            }
        }

        /// <summary>
        /// Decompresses the archive file
        /// </summary>
        /// <param name="compressedFile">archive file</param>
        /// <exception cref="ZipException">Thrown when the archive is not supported or the file is null or empty.</exception>
        /// <returns>The decompressed files.</returns>
        public Dictionary<string, byte[]> Decompress(byte[] compressedFile)
        {
            // Null and empty input fail with FileNullOrEmpty before any format is tried, rather
            // than with FileFormatNotSupported.
            if (compressedFile == null || compressedFile.Length == 0)
            {
                throw new ZipException(ZipError.FileNullOrEmpty, "FileNullOrEmpty");
            }

            try
            {
                // Any exception from the 7z attempt, not only a format mismatch, leads to the
                // generic reader below; that first exception is kept for the ZipException.
                return Read7ZipFile(compressedFile);
            }
            catch (Exception ex7Zip)
            {
                try
                {
                    return ReadCommonArchiveFile(compressedFile);
                }
                catch (Exception exCommon)
                {
                    // Both failures become the InnerExceptions of the AggregateException-based
                    // ZipException, the 7z one first.
                    throw new ZipException(ZipError.FileFormatNotSupported, "FileFormatNotSupported", ex7Zip, exCommon);
                }
            }
        }

        /// <summary>
        /// Extracts a single file from an archive
        /// </summary>
        /// <param name="compressedFile">archive file</param>
        /// <param name="subFileName">File inside the archive</param>
        /// <exception cref="ZipException">Thrown when the archive is not supported or the file is null or empty.</exception>
        /// <returns>The decompressed file. Returns an empty tuple, if the subfile doesn't exist.</returns>
        public (string name, byte[] data) ExtractSingleFileFromZipFile(byte[] compressedFile, string subFileName)
        {
            if (compressedFile == null || compressedFile.Length == 0)
            {
                throw new ZipException(ZipError.FileNullOrEmpty, "FileNullOrEmpty");
            }

            try
            {
                // A 7z archive without the entry returns default here without throwing, so the
                // generic reader is not tried.
                return ExtractSingleFileFrom7ZipFile(compressedFile, subFileName);
            }
            catch (Exception ex7Zip)
            {
                try
                {
                    return ExtractSingleFileFromCommonFile(compressedFile, subFileName);
                }
                catch (Exception exCommon)
                {
                    throw new ZipException(ZipError.FileFormatNotSupported, "FileFormatNotSupported", ex7Zip, exCommon);
                }
            }
        }

        private static Dictionary<string, byte[]> ReadCommonArchiveFile(byte[] compressedFile)
        {
            var decompessedFiles = new Dictionary<string, byte[]>();
            using (Stream tempStream = new MemoryStream(compressedFile))
            {
                // The reader visits entries once, in archive order, so each entry's stream is read
                // to its end before moving to the next entry.
                var reader = ReaderFactory.Open(tempStream);
                while (reader.MoveToNextEntry())
                {
                    if (reader.Entry.IsDirectory == false)
                    {
                        byte[] decompressedData;
                        using (var tempOpenEntryStream = reader.OpenEntryStream())
                        {
                            decompressedData = ReadEntry(tempOpenEntryStream, reader.Entry.Size);
                        }

                        // Dictionary.Add throws on a repeated key, so an archive with two file
                        // entries of the same key fails here; in Decompress that ends in
                        // ZipException.
                        decompessedFiles.Add(reader.Entry.Key, decompressedData);
                    }
                }
            }

            return decompessedFiles;
        }

        private static (string name, byte[] data) ExtractSingleFileFromCommonFile(byte[] compressedFile, string subFileName)
        {
            using (Stream tempStream = new MemoryStream(compressedFile))
            {
                var reader = ReaderFactory.Open(tempStream);
                while (reader.MoveToNextEntry())
                {
                    // Returns the first file entry whose key equals subFileName exactly;
                    // directories and names differing only in case are passed over.
                    if (reader.Entry.IsDirectory == false && string.Equals(reader.Entry.Key, subFileName, StringComparison.Ordinal))
                    {
                        byte[] decompressedData;
                        using (var tempOpenentryStream = reader.OpenEntryStream())
                        {
                            decompressedData = ReadEntry(tempOpenentryStream, reader.Entry.Size);
                        }

                        return (reader.Entry.Key, decompressedData);
                    }
                }
            }

            // The default tuple is (null, null), which the caller receives when no entry matches.
            return default;
        }


        private static Dictionary<string, byte[]> Read7ZipFile(byte[] compressedFile)
        {
            var decompessedFiles = new Dictionary<string, byte[]>();
            using (Stream tempStream = new MemoryStream(compressedFile))
            {
                // ExtractAllEntries turns the random-access archive into a sequential reader, so
                // entries are read one after another like in the generic path.
                var reader = SevenZipArchive.Open(tempStream).ExtractAllEntries();
                while (reader.MoveToNextEntry())
                {
                    if (reader.Entry.IsDirectory == false)
                    {
                        byte[] decompressedData;
                        using (var tempOpenEntryStream = reader.OpenEntryStream())
                        {
                            decompressedData = ReadEntry(tempOpenEntryStream, reader.Entry.Size);
                        }

                        decompessedFiles.Add(reader.Entry.Key, decompressedData);
                    }
                }
            }

            return decompessedFiles;
        }

        private static (string name, byte[] data) ExtractSingleFileFrom7ZipFile(byte[] compressedFile, string subFileName)
        {
            using (Stream tempStream = new MemoryStream(compressedFile))
            {
                // Data that is not 7z makes this open or the entry enumeration below throw, which
                // sends the caller to the generic reader.
                var zipFile = SevenZipArchive.Open(tempStream);

                var zipEntry =
                    zipFile.Entries.FirstOrDefault(x => x.IsDirectory == false && string.Equals(x.Key, subFileName, StringComparison.Ordinal));

                if (zipEntry == null)
                {
                    return default;
                }

                byte[] decompressedData;
                using (var tempFileStream = zipEntry.OpenEntryStream())
                {
                    decompressedData = ReadEntry(tempFileStream, zipEntry.Size);
                }

                return (zipEntry.Key, decompressedData);
            }
        }

        private static byte[] ReadEntry(Stream stream, long size)
        {
            // Size is checked only for its sign and otherwise unused; the copy runs until Read
            // returns 0, so the result length comes from the stream. This exception also triggers
            // the fallback path in the callers.
            if (size < 0)
            {
                throw new InvalidDataException("Invalid entry size");
            }

            using (var output = new MemoryStream())
            {
                // 81920 bytes is Stream.CopyTo's default buffer size and stays below the large
                // object heap threshold.
                var buffer = new byte[81920];
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                }

                return output.ToArray();
            }
        }
    }
}
