namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA
{
    /// <summary>
    /// CRC-32 (IEEE 802.3) over data read back in chunks: the first chunk starts the register at all ones,
    /// the last one gives the final (inverted) value, chunks in between carry the raw register on.
    /// </summary>
    internal static class Crc32
    {
        public static uint CalculateCrc32(byte[] data, int length, uint crc, bool first, bool last)
        {
            var register = first ? 0xFFFFFFFFu : crc;
            // Package.Adapter's Crc32.Compute inverts on the way in and out; inverting around it gives the raw register.
            register = ~Zallevia.Package.Adapter.Reader.Crc32.Compute(data, 0, length, ~register);
            return last ? ~register : register;
        }
    }
}
