namespace Zallevia.ProductDefinition.IoddHandling
{
    // IODDManager compares the IODD's stamp with the CRC-32 (IEEE 802.3 polynomial) of the file content.

    internal static class CRC32
    {
        private static readonly uint[] Table = CreateTable();

        public static uint CalculateChecksum(byte[] data)
        {
            var crc = 0xFFFFFFFFu;
            foreach (var b in data)
            {
                crc = Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }

            return ~crc;
        }

        private static uint[] CreateTable()
        {
            var table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                var entry = i;
                for (var bit = 0; bit < 8; bit++)
                {
                    entry = (entry & 1) != 0 ? 0xEDB88320u ^ (entry >> 1) : entry >> 1;
                }

                table[i] = entry;
            }

            return table;
        }
    }
}
