using System;
using System.Linq;
using System.Net;
using System.Text;

namespace Zallevia.EthernetIp.Encapsulation
{
    // The identity a device answers a ListIdentity request with (251's EtherNet/IP scan reads it).

    /// <summary>
    /// The CIP identity item (type 0x0C) of a ListIdentity reply.
    /// </summary>
    public class CipIdentityItem
    {
        internal const ushort TypeId = 0x0C;

        private readonly IPAddress _socketAddress;
        private readonly IPAddress _senderAddress;
        private readonly ushort _vendorId;
        private readonly uint _serialNumber;

        private CipIdentityItem(IPAddress socketAddress, IPAddress senderAddress, ushort vendorId, ushort productCode,
            uint serialNumber, string productName)
        {
            _socketAddress = socketAddress;
            _senderAddress = senderAddress;
            _vendorId = vendorId;
            ProductCode1 = productCode;
            _serialNumber = serialNumber;
            ProductName1 = productName;
        }

        public string ProductName1 { get; }

        public int ProductCode1 { get; }

        /// <summary>
        /// The address the device gives in its socket address field; the sender's address when that field is empty.
        /// </summary>
        public string GetIpAddress()
        {
            return (_socketAddress == null || _socketAddress.Equals(IPAddress.Any) ? _senderAddress : _socketAddress).ToString();
        }

        /// <summary>
        /// A MAC-shaped key for devices that give no MAC address: the vendor id and the serial number, six bytes
        /// (e.g. 01-2A-00-00-10-FF).
        /// </summary>
        public string GetPseudoMacAddress()
        {
            var bytes = new[]
            {
                (byte)(_vendorId >> 8), (byte)_vendorId,
                (byte)(_serialNumber >> 24), (byte)(_serialNumber >> 16), (byte)(_serialNumber >> 8), (byte)_serialNumber
            };
            return string.Join("-", bytes.Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// Reads the item's data (after its type id and length), all numbers little-endian except the socket address.
        /// </summary>
        internal static CipIdentityItem Parse(byte[] data, int offset, int length, IPAddress sender)
        {
            if (length < 33)
                throw new FormatException("The identity item is too short.");
            // protocol version (2), socket address: family (2), port (2), address (4), zero (8)
            var socketAddress = new IPAddress(new[] { data[offset + 6], data[offset + 7], data[offset + 8], data[offset + 9] });
            int p = offset + 18;
            ushort vendorId = BitConverter.ToUInt16(data, p);
            ushort productCode = BitConverter.ToUInt16(data, p + 4);
            // revision (2), status (2)
            uint serialNumber = BitConverter.ToUInt32(data, p + 10);
            int nameLength = data[p + 14];
            if (p + 15 + nameLength > offset + length)
                throw new FormatException("The identity item's product name is longer than the item.");
            string productName = Encoding.ASCII.GetString(data, p + 15, nameLength);
            return new CipIdentityItem(socketAddress, sender, vendorId, productCode, serialNumber, productName);
        }
    }

    /// <summary>
    /// Carries one identity as it arrives during a ListIdentity request.
    /// </summary>
    public class CipIdentityItemEventArgs : EventArgs
    {
        public CipIdentityItemEventArgs(CipIdentityItem item)
        {
            Item = item;
        }

        public CipIdentityItem Item { get; }
    }
}
