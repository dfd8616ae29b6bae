/*
 * Holds one firmware application image as base64 text of gzip data, together with its id, index,
 * compression flag and optional version. GetApplicationData decodes and decompresses the image on
 * each call and then appends the index as four bytes, so every call builds a new array.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace Zallevia.Scan.FESF.Firmware
{
    public class Application
    {
        public int Id { get; private set; }
        public int Index { get; private set; }
        public bool Compressed { get; private set; }
        public string Version { get; private set; }

        private readonly string data;

        public Application(string data, int id, int index, bool compressed)
        {
            this.data = data;
            Id = id;
            Index = index;
            Compressed = compressed;
        }

        public Application(string data, int id, int index, bool compressed, string version) : this(data, id, index, compressed)
        {
            Version = version;
        }

        public byte[] GetApplicationData()
        {
            // Convert.FromBase64String throws on text that is not base64, and the gzip reader
            // throws on data that is not gzip; neither is caught here.
            var gzip = Convert.FromBase64String(data);
            var app = Decompress(gzip);

            // BitConverter uses the machine's byte order, so on a little-endian machine index 1
            // becomes 01 00 00 00.
            var index = BitConverter.GetBytes(Index);
            // The result is four bytes longer than the image; the trailing four bytes hold the
            // index.
            var bin = new byte[app.Length + index.Length];

            Buffer.BlockCopy(app, 0, bin, 0, app.Length);
            Buffer.BlockCopy(index, 0, bin, app.Length, index.Length);
            
            return bin;
        }

        private static byte[] Decompress(byte[] gzip)
        {
            // Create a GZIP stream with decompression mode.
            // ... Then create a buffer and write into while reading from the GZIP stream.
            using (GZipStream stream = new GZipStream(new MemoryStream(gzip),
                CompressionMode.Decompress))
            {
                const int size = 4096;
                var buffer = new byte[size];
                using (var memory = new MemoryStream())
                {
                    int count = 0;
                    do
                    {
                        // Each Read returns at most 4096 bytes and 0 only at the end of the
                        // stream, so a 10000-byte image is gathered over several reads until a 0
                        // ends the loop.
                        count = stream.Read(buffer, 0, size);
                        if (count > 0)
                        {
                            memory.Write(buffer, 0, count);
                        }
                    }
                    while (count > 0);
                    return memory.ToArray();
                }
            }
        }
    }
}
