// Stand-in for SevenZipExtractor's Entry (the 7-Zip wrapper is not served): one file of an archive
// opened by ArchiveFile.
using System.IO;
using SharpCompress.Archives;

namespace SevenZipExtractor
{
    public class Entry
    {
        private readonly IArchiveEntry _entry;

        internal Entry(IArchiveEntry entry)
        {
            _entry = entry;
        }

        /// <summary>
        /// The entry's path inside the archive.
        /// </summary>
        public string FileName => _entry.Key;

        /// <summary>
        /// Writes the entry's uncompressed content to the stream.
        /// </summary>
        public void Extract(Stream stream)
        {
            _entry.WriteTo(stream);
        }
    }
}
