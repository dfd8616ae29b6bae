/*
 * Turns a firmware application section, held as base64 gzip text, into a temporary file that other
 * code can consume. GetApplicationData decodes the text and has Decompress inflate it into one
 * temporary file. It then writes a second temporary file holding the four bytes of Index followed
 * by the inflated bytes, and returns that file's path wrapped in a DataObjectContainer. Both
 * methods log failures and delete their temporary files before rethrowing, so only the final file
 * stays on disk.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using Zallevia.Data;
using Zallevia.Scan.Protocol.Multicast.CommandLayer;

namespace Zallevia.Scan.GenericUnicast.Firmware
{
    public class Application
    {
        private const string Layer = "GenericUnicast.Firmware.Application";
        /// <summary>
        /// Base64 text of the gzip-compressed section; it is decoded only when GetApplicationData
        /// runs, so malformed text raises a FormatException there rather than in the constructor.
        /// </summary>
        private readonly string data;

        public int Id { get; private set; }
        /// <summary>
        /// Written as the first four bytes of the file built by GetApplicationData.
        /// </summary>
        public int Index { get; private set; }
        public bool Compressed { get; private set; }
        public string Version { get; private set; }

        public Application(string data, int id, int index, bool compressed)
        {
            this.data = data;
            Id = id;
            Index = index;
            Compressed = compressed;
        }

        /// <summary>
        /// Same as the four-argument constructor but also sets Version; without it Version stays
        /// null.
        /// </summary>
        public Application(string data, int id, int index, bool compressed, string version) : this(data, id, index, compressed)
        {
            Version = version;
        }

        public DataObjectContainer GetApplicationData()
        {
            GenericUnicastLogger.Log(MessageType.Operation, Layer, MethodBase.GetCurrentMethod().Name, "Getting the applition section from a firmware file.");
            // Path.GetTempFileName creates an empty file, so it is removed here;
            // FileMode.CreateNew in Decompress fails if the file already exists.
            var decompressedFile = Path.GetTempFileName();
            if (File.Exists(decompressedFile))
                File.Delete(decompressedFile);
            var decompressedLength = Decompress(Convert.FromBase64String(data), decompressedFile);
            if (decompressedLength == -1)
            {
                GenericUnicastLogger.Log(MessageType.Error, Layer, MethodBase.GetCurrentMethod().Name, "Error while decompressing the application data from a firmware file.");
                return null;
            }
            var applicationFile = Path.GetTempFileName();
            if (File.Exists(applicationFile)) File.Delete(applicationFile);
            try
            {
                // BitConverter uses the machine's byte order, so on a little-endian host an Index
                // of 3 becomes 03 00 00 00 ahead of the payload.
                var indexBytes = BitConverter.GetBytes(Index);
                File.WriteAllBytes(applicationFile, indexBytes);
                // Append mode keeps the index bytes just written and places the copied payload
                // after them.
                using (var header = new FileStream(applicationFile, FileMode.Append, FileAccess.Write, FileShare.None))
                {
                    using (var source = new FileStream(decompressedFile, FileMode.Open))
                    {
                        int readBytes;
                        var buffer = new byte[8 * 1024];
                        do
                        {
                            // A read of 0 marks the end of the source; the zero-length write that
                            // follows does nothing, and then the loop stops.
                            readBytes = source.Read(buffer, 0, 8 * 1024);
                            header.Write(buffer, 0, readBytes);
                        }
                        while (readBytes > 0);
                    }
                    // The intermediate file is deleted only after its stream is closed; if copying
                    // fails it is deleted when the error is handled.
                    File.Delete(decompressedFile);
                }
            }
            catch (Exception ex)
            {
                GenericUnicastLogger.Log(MessageType.Error, Layer, MethodBase.GetCurrentMethod().Name, "Error while returning the decompressed application section from a firmware file.", ex);
                if (File.Exists(decompressedFile)) File.Delete(decompressedFile);
                if (File.Exists(applicationFile)) File.Delete(applicationFile);
                throw;
            }
            // The file is not deleted here; whoever holds the returned container is left with it.
            return new DataObjectContainer(applicationFile, DataObjectContainer.DataTypes.RootedFilePath);
        }

        private static long Decompress(byte[] gzip, string decompressedFile)
        {
            try
            {
                // Disposing the GZipStream also disposes the MemoryStream it wraps, since it owns
                // that stream by default.
                using (var gzipStream = new GZipStream(new MemoryStream(gzip), CompressionMode.Decompress))
                {
                    const int size = 4096;
                    byte[] buffer = new byte[size];
                    if (File.Exists(decompressedFile)) File.Delete(decompressedFile);
                    long decompressedLength = 0;
                    using (FileStream destination = new FileStream(decompressedFile, FileMode.CreateNew))
                    {
                        int count;
                        do
                        {
                            count = gzipStream.Read(buffer, 0, size);
                            // The total counts inflated bytes, not input bytes; a 1 KB gzip input
                            // that inflates to 10 KB returns 10240.
                            decompressedLength += count;
                            if (count > 0)
                            {
                                destination.Write(buffer, 0, count);
                            }
                        }
                        while (count > 0);
                    }
                    return decompressedLength;
                }
            }
            catch (Exception ex)
            {
                // The partial output file is removed before the error propagates, so a failed
                // inflate leaves no file behind.
                GenericUnicastLogger.Log(MessageType.Error, Layer, MethodBase.GetCurrentMethod().Name, "Error while decompressing the application section from a firmware file.", ex);
                if (File.Exists(decompressedFile)) File.Delete(decompressedFile);
                throw;
            }
        }
    }
}
