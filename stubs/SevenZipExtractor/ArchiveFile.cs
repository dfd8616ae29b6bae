// Stand-in for SevenZipExtractor's ArchiveFile (the 7-Zip wrapper is not served): opens an archive
// read from a stream with SharpCompress (zip, 7z, tar, gzip, rar) and lists its file entries.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SharpCompress.Archives;
using SharpCompress.Readers;

namespace SevenZipExtractor
{
    public class ArchiveFile : IDisposable
    {
        private readonly IArchive _archive;

        /// <summary>
        /// Opens the archive in the stream, which stays open; a stream that holds no archive of a
        /// known format throws.
        /// </summary>
        public ArchiveFile(Stream archiveStream)
        {
            if (archiveStream == null)
            {
                throw new ArgumentNullException(nameof(archiveStream));
            }

            _archive = ArchiveFactory.Open(archiveStream, new ReaderOptions { LeaveStreamOpen = true });
            Entries = _archive.Entries.Where(e => !e.IsDirectory).Select(e => new Entry(e)).ToList();
        }

        public IList<Entry> Entries { get; }

        public void Dispose()
        {
            _archive.Dispose();
        }
    }
}
