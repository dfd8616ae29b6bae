using System;

namespace Syritia.CommonRemoting.Internal
{
    /// <summary>
    /// Bits of a byte-sized header field; combine with | and test with &amp;.
    /// </summary>
    [Flags()]
    internal enum RemotingFlags : byte
    {
        None = 0x00,        // for Remoting v1
        NotFirst = 0x01,    // not the first segment
        NotLast = 0x02,     // not the last segment
        Secure = 0x08,      // send datagram in "secure" mode, e.g. with CRC32
        /// <summary>
        /// Declared out of bit order; 0x80 is the top bit and 0x40 below it.
        /// </summary>
        Datagramming = 0x80,// response comes in several portions
        DataTagging = 0x40, // datagram contains tags and/or context information
    }
}
