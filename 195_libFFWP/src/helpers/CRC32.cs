using System;
using System.IO;
using System.Security.Cryptography;

namespace libFFWP.helpers{
/// <summary>
/// Table-driven CRC-32 using the reflected polynomial, so results match the common zlib CRC-32.
/// </summary>
public class CRC32 {
    private readonly uint[] ChecksumTable;
    private readonly uint Polynomial = 0xedb88320;

    public CRC32( ) {
        ChecksumTable = new uint[0x100];

        // Pre-calculate the table to speed up the checksum calculation
        // There is an option to make this table available as it is constant for CRC-32
        for ( uint i = 0; i < 0x100; ++ i ) {
            var item = i;
            for ( var j = 0; j < 8; ++ j )
                item = ( item & 1 ) != 0 ? Polynomial ^ ( item >> 1 ) : item >> 1;

            ChecksumTable [i] = item;
        }
    }

    /// <summary>
    /// Reads the stream from its current position to the end; the result is the inverted CRC in
    /// machine byte order.
    /// </summary>
    public byte[] ComputeHash( Stream stream ) {
        var crc32Result = 0xffffffff;

        int currentByte;
        while ( ( currentByte = stream.ReadByte() ) != -1 )
            crc32Result = ChecksumTable [( crc32Result & 0xff ) ^ ( ( byte )currentByte )] ^ ( crc32Result >> 8 );

        // Finalize the checksum and return the result
        return BitConverter.GetBytes( ~crc32Result );
    }

    public byte[] ComputeHash( byte[] data ) {
        using ( MemoryStream stream = new MemoryStream( data ) ) {
            byte[] pRes = ComputeHash( stream );
            return pRes;
        }
    }
}
}
