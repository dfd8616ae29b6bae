/*
 * Computes a 16-bit ones' complement sum over nShort 16-bit words, not bytes. CommandHeader stores
 * its complement on write and expects 0xffff on read.
 */
namespace Syritia.CommonRemoting.Internal
{
    internal static class IPCheckSum
    {
        internal unsafe static ushort MakeXSum(ushort* pData, ushort nShort)
        {
            uint checksum = 0;

            ushort* pEnd = pData + nShort;
            while (pData < pEnd)
            {
                checksum += *pData++;
            }

            // Two folds absorb every carry. Example: a raw sum of 0x1FFFF folds to 0x10000, then
            // to 0x10001, and is returned as 0x0001.
            checksum = (checksum & 0xFFFFu) + (ushort)(checksum >> 16);
            checksum += (ushort)(checksum >> 16);

            return (ushort)checksum;
        }
    }
}
