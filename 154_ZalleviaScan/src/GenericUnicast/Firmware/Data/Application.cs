/*
 * Wraps one deserialized application entry and, on request, turns its base64, gzip-compressed text
 * payload into a temporary file. GetApplicationDataAsFile writes the requested index as a
 * four-byte prefix, then appends the decompressed payload. It caches the resulting path for that
 * index, so repeated calls with the same index reuse one file, while a call with another index
 * first deletes the previous file. The instance owns that file: Dispose deletes whichever one is
 * current, so callers must not rely on a path after disposing.
 */
using System;
using System.IO;
using System.IO.Compression;
using Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data
{
    public class Application : IDisposable
    {
        protected Proxy.ApplicationProxy ApplicationProxy { get; }
        /// <summary>
        /// Null until the first successful write and again after a failed one. Together with
        /// _applicationIndex it forms a one-entry cache.
        /// </summary>
        private string _applicationDataFile;
        private int _applicationIndex;

        public string Compressed { get { return ApplicationProxy?.Compressed; } }
        public string SupportedIdentifiers { get { return ApplicationProxy?.SupportedIdentifiers; } }
        public string Version { get { return ApplicationProxy?.Version; } }

        public Application(Proxy.ApplicationProxy applicationProxy)
        {
            ApplicationProxy = applicationProxy;
        }

        /// <summary>
        /// Extract the from string representated domain id's and convert it to an uint array
        /// </summary>
        public uint[] GetIdentifiers()
        {
            // No ids gives null rather than an empty array. Ids are split on single spaces, so "3
            // 7" gives {3, 7}. A doubled space yields an empty token, and Convert.ToUInt32 throws
            // FormatException on that or on any non-numeric token.
            if (string.IsNullOrEmpty(SupportedIdentifiers) || SupportedIdentifiers.Length == 0) return null;
            string[] identifiers = SupportedIdentifiers.Split(' ');
            uint[] domainIds = new uint[identifiers.Length];
            int iterator = 0;
            foreach (string id in identifiers)
            {
                domainIds[iterator++] = Convert.ToUInt32(id);
            }
            return domainIds;
        }

        public string GetApplicationDataAsFile(int index)
        {
            if (ApplicationProxy == null) return string.Empty;
            string dataInBase64 = ApplicationProxy.Data;
            if (string.IsNullOrEmpty(dataInBase64)) return string.Empty;

            // The cached path is returned without checking that the file still exists.
            if ((_applicationIndex == index) && !string.IsNullOrEmpty(_applicationDataFile)) return _applicationDataFile;
            if (!string.IsNullOrEmpty(_applicationDataFile) && File.Exists(_applicationDataFile)) File.Delete(_applicationDataFile);
            _applicationIndex = index;
            _applicationDataFile = Path.GetTempFileName();

            if (File.Exists(_applicationDataFile))
                File.Delete(_applicationDataFile);
            // BitConverter uses machine byte order, so on a little-endian machine index 2 becomes
            // 02 00 00 00 ahead of the payload. WriteAllBytes creates the file that the append
            // below extends.
            File.WriteAllBytes(_applicationDataFile, BitConverter.GetBytes(index));

            // Invalid base64 or gzip data throws here; the partial file is then deleted and the
            // cache field cleared before the exception is passed on.
            long writtenBytes;
            try
            {
                // Compressed is not consulted: the payload is always decoded as base64 and then
                // gunzipped.
                writtenBytes = AppendDecompressedDataToFile(Convert.FromBase64String(dataInBase64), _applicationDataFile);
            }
            catch
            {
                if (File.Exists(_applicationDataFile)) File.Delete(_applicationDataFile);
                _applicationDataFile = null;
                throw;
            }
            if (writtenBytes == -1) return string.Empty;
            return _applicationDataFile;
        }

        /// <summary>
        /// Reads the gzip stream in 4096-byte chunks until Read returns zero and appends each chunk
        /// to the file. It returns the count of decompressed bytes, which excludes the index prefix
        /// already written.
        /// </summary>
        private static long AppendDecompressedDataToFile(byte[] gzipCompressedData, string rootedFile)
        {
            using (MemoryStream memoryStream = new MemoryStream(gzipCompressedData))
            using (GZipStream zip = new GZipStream(memoryStream, CompressionMode.Decompress))
            {
                byte[] buffer = new byte[4096];
                long fileSize = 0;

                using (FileStream targetStream = new FileStream(rootedFile, FileMode.Append))
                {
                    int readBytes;
                    do
                    {
                        readBytes = zip.Read(buffer, 0, 4096);
                        fileSize += readBytes;
                        if (readBytes > 0)
                        {
                            targetStream.Write(buffer, 0, readBytes);
                        }
                    }
                    while (readBytes > 0);
                }
                return fileSize;
            }
        }

        public void Dispose()
        {
            try
            {
                // File.Exists returns false for a null path, so disposing before any file was
                // written does nothing.
                if (File.Exists(_applicationDataFile)) File.Delete(_applicationDataFile);
            }
            catch
            {
                //We really can not do anything in this case.
            }
        }
    }
}
