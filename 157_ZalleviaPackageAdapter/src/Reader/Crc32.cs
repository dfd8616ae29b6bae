using System.IO;

namespace Zallevia.Package.Adapter.Reader
{
    /// <summary>
    /// CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320) of package data.
    /// </summary>
    public static class Crc32
    {
        private static readonly uint[] Table = CreateTable();

        private static uint[] CreateTable()
        {
            var table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                var c = i;
                for (var k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                table[i] = c;
            }
            return table;
        }

        public static uint Compute(byte[] data, int offset, int count, uint crc = 0)
        {
            crc = ~crc;
            for (var i = offset; i < offset + count; i++)
                crc = Table[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
            return ~crc;
        }

        /// <summary>
        /// Checksum of the stream from <paramref name="startPosition"/> to its end; the stream
        /// position is restored afterwards.
        /// </summary>
        public static uint GetFromStream(Stream stream, long startPosition = 0)
        {
            var origin = stream.Position;
            stream.Position = startPosition;
            uint crc = 0;
            var buffer = new byte[81920];
            int read;
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                crc = Compute(buffer, 0, read, crc);
            stream.Position = origin;
            return crc;
        }
    }
}
