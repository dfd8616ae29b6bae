/*
 * Stream extension readers shared by all the parsers. Integers are decoded with BitConverter, so
 * their byte order is the machine's, which is little-endian on common platforms. At end of stream,
 * the fixed-size readers leave missing bytes zero. The length-driven readers call CheckLength
 * first, so a bad length fails before any allocation.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace libFFWP.helpers {
    static class cLibFFWP_GlobalFunc {
        public static byte Read8BitUnsigned( this System.IO.Stream pData ) {
            byte[] pBytes = new byte[1];
            pData.Read( pBytes, 0, 1 );
            return pBytes[0];
        }

        public static UInt16 Read16BitUnsigned( this System.IO.Stream pData ) {
            byte[] pBytes = new byte[2];
            pData.Read( pBytes, 0, 2 );
            return System.BitConverter.ToUInt16( pBytes, 0 );
        }

        public static UInt32 Read32BitUnsigned( this System.IO.Stream pData ) {
            byte[] pBytes = new byte[4];
            pData.Read( pBytes, 0, 4 );
            return System.BitConverter.ToUInt32( pBytes, 0 );
        }

        public static Int16 Read16BitInteger( this System.IO.Stream pData ) {
            byte[] pBytes = new byte[2];
            pData.Read( pBytes, 0, 2 );
            return System.BitConverter.ToInt16( pBytes, 0 );
        }

        public static Int32 Read32BitInteger( this System.IO.Stream pData ) {
            byte[] pBytes = new byte[4];
            pData.Read( pBytes, 0, 4 );
            return System.BitConverter.ToInt32( pBytes, 0 );
        }

        /// <summary>
        /// The prefix is a signed 4-byte length, so values with the top bit set come out negative
        /// and are rejected by CheckLength.
        /// </summary>
        public static string ReadLengthStringField( this System.IO.Stream pData ) {
            int iLen;
            byte[] pBytes = new byte[4];
            pData.Read( pBytes, 0, 4 );
            iLen = System.BitConverter.ToInt32( pBytes, 0 );
            CheckLength( pData, iLen );
            pBytes = new byte[iLen];
            pData.Read( pBytes, 0, iLen );
            return System.Text.Encoding.UTF8.GetString( pBytes );
        }

        /// <summary>
        /// Four raw bytes decoded as UTF-8, as used for preambles, names and TLV types.
        /// </summary>
        public static string Read4ByteString( this System.IO.Stream pData ) {
            byte[] pBytes = new byte[4];
            pData.Read( pBytes, 0, 4 );
            return Encoding.UTF8.GetString( pBytes );
        }

        public static string ReadNByteString( this System.IO.Stream pData, int iLen ) {
            CheckLength( pData, iLen );
            byte[] pBytes = new byte[iLen];
            pData.Read( pBytes, 0, iLen );
            return System.Text.Encoding.UTF8.GetString( pBytes );
        }

        public static byte[] ReadNBytes( this System.IO.Stream pData, int iLen ) {
            CheckLength( pData, iLen );
            byte[] pBytes = new byte[iLen];
            pData.Read( pBytes, 0, iLen );
            return pBytes;
        }

        /// <summary>
        /// Needs a seekable stream for Length and Position. With 10 bytes left, a length of 12 or
        /// -1 throws InvalidDataException, while 0 passes and yields an empty result.
        /// </summary>
        private static void CheckLength( System.IO.Stream pData, int iLen ) {
            if ( iLen < 0 || iLen > pData.Length - pData.Position ) {
                throw new System.IO.InvalidDataException( "length field exceeds the remaining data: " + iLen.ToString() );
            }
        }
    }
}
