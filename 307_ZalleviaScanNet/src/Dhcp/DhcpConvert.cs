/*
 * Converts between raw DHCP option payloads and typed values, and between whole DhcpMessage
 * objects and their wire bytes. Each option reader checks the payload length first and throws
 * InvalidOperationException on a mismatch. The ToOption overloads build the matching payloads, so
 * a value written with ToOption(code, int) reads back with ToInt. Message conversion wraps a
 * MemoryStream and leaves the layout to DhcpMessageSerializer.Default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Zallevia.Scan.Net.Utils;

namespace Zallevia.Scan.Net.Dhcp
{
    public static class DhcpConvert
    {
        /// <summary>
        /// A null option or null data gives null instead of throwing. Text is decoded with
        /// Encoding.Default, the same encoding ToOption(code, string) uses, so the pair round-trips
        /// on one runtime.
        /// </summary>
        public static string ToString(DhcpOption option)
        {
            var data = option?.Data;
            return data != null ? Encoding.Default.GetString(data) : null;
        }

        public static IPAddress ToIpAddress(DhcpOption option)
        {
            var data = option.Data;

            if (data.Length != 4)
            {
                throw new InvalidOperationException("Invalid address length!");
            }

            return new IPAddress(data);
        }

        public static IPAddress[] ToIpAddresses(DhcpOption option)
        {
            var data = option.Data;

            // An empty payload is rejected, as is any length not divisible by four. For example, 8
            // bytes yield two addresses and 6 bytes throw.
            if ((data.Length == 0) || ((data.Length % 4) != 0))
            {
                throw new InvalidOperationException("Invalid address length!");
            }

            var addresses = new List<IPAddress>();
            var count = data.Length / 4;
            var destinationData = new byte[4];

            for (var i = 0; i < count; ++i)
            {
                // Address i starts at byte 4*i, so i = 1 reads bytes 4 to 7.
                var index = i * 4;
                Buffer.BlockCopy(data, index, destinationData, 0, 4);
                addresses.Add(new IPAddress(destinationData));
            }

            return addresses.ToArray();
        }

        /// <summary>
        /// Returns the single payload byte widened to int, in the range 0 to 255.
        /// </summary>
        public static int ToByte(DhcpOption option)
        {
            var data = option.Data;

            if (data.Length != 1)
            {
                throw new InvalidOperationException("Invalid data length!");
            }

            return option.Data[0];
        }

        public static int ToInt(DhcpOption option)
        {
            var data = option.Data;

            if (data.Length != 4)
            {
                throw new InvalidOperationException("Invalid data length!");
            }

            // The four bytes are read as big-endian network order, so 00 00 0E 10 becomes 3600
            // whatever the host's byte order.
            return IPAddress.NetworkToHostOrder(BitConverter.ToInt32(option.Data, 0));
        }

        public static uint ToUInt(DhcpOption option)
        {
            var data = option.Data;

            if (data.Length != sizeof(uint))
            {
                throw new InvalidOperationException("Invalid data length!");
            }

            // This is the unsigned counterpart of ToInt, so values above int.MaxValue survive; FF
            // FF FF FF reads back as 4294967295.
            return ByteOrder.NetworkToHostOrder(BitConverter.ToUInt32(option.Data, 0));
        }

        public static byte[] ToByteArray(DhcpMessage message)
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                DhcpMessageSerializer.Default.Serialize(message, writer);
                // ToArray is taken inside the using block, before the writer and stream are
                // disposed.
                return stream.ToArray();
            }
        }

        public static DhcpOption ToOption(DhcpOptionCode code, byte value)
        {
            return new DhcpOption(code, new[] {value});
        }

        public static DhcpOption ToOption(DhcpOptionCode code, int value)
        {
            // Stored in network order as four bytes, which is the length ToInt requires.
            return new DhcpOption(code, BitConverter.GetBytes(IPAddress.HostToNetworkOrder(value)));
        }

        public static DhcpOption ToOption(DhcpOptionCode code, uint value)
        {
            return new DhcpOption(code, BitConverter.GetBytes(ByteOrder.HostToNetworkOrder(value)));
        }

        public static DhcpOption ToOption(DhcpOptionCode code, IPAddress value)
        {
            return new DhcpOption(code, value.GetAddressBytes());
        }

        public static DhcpOption ToOption(DhcpOptionCode code, params IPAddress[] values)
        {
            // Concatenates each address's bytes in argument order. An empty argument list gives an
            // empty payload, which ToIpAddresses would then reject.
            return new DhcpOption(code, values.SelectMany(v => v.GetAddressBytes()).ToArray());
        }

        public static DhcpOption ToOption(DhcpOptionCode code, string value)
        {
            // A null string gives null data, which the DhcpOption constructor replaces with an
            // empty payload.
            return new DhcpOption(code, value != null ? Encoding.Default.GetBytes(value) : null);
        }

        public static DhcpMessage ToMessage(byte[] dhcpMessage)
        {
            using (var stream = new MemoryStream(dhcpMessage))
            using (var reader = new BinaryReader(stream))
            {
                return DhcpMessageSerializer.Default.Deserialize(reader);
            }
        }
    }
}
