/*
 * Immutable option code and payload. A null payload becomes a shared empty array. Payloads over
 * 255 bytes are rejected because a DHCP option's length is a single byte.
 */
using System;

namespace Zallevia.Scan.Net.Dhcp
{
    [Serializable]
    public class DhcpOption
    {
        public DhcpOption(DhcpOptionCode code, byte[] data = null)
        {
            Code = code;
            Data = data ?? DefaultData;

            if (Data.Length > 255)
            {
                throw new InvalidOperationException("Invalid data length");
            }
        }

        public DhcpOptionCode Code { get; }

        public byte[] Data { get; }

        private static readonly byte[] DefaultData = new byte[0];
    }
}
