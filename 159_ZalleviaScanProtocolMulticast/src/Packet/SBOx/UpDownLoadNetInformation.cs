using System;
using System.IO;
using System.Net;
using System.Text;

namespace Zallevia.Scan.Protocol.Multicast.Packet.SBOx
{
    /// <summary>
    /// The network information of an SBOx device, read from its answer and written back to change the settings
    /// (same record both ways): application type u32, address type u8, reserved[3], mac[6], reserved[2], ip[4],
    /// mask[4], gateway[4], device name char[32], display version char[16], serial number char[16].
    /// </summary>
    public class UpDownLoadNetInformation
    {
        public const int Length = 4 + 4 + 8 + 12 + 32 + 16 + 16;

        public UpDownLoadNetInformation()
        {
            NetInformation = new NetInformationData();
        }

        public UpDownLoadNetInformation(UpDownLoadNetInformation source) : this()
        {
            if (source != null)
                NetInformation = source.NetInformation.Clone();
        }

        public NetInformationData NetInformation { get; private set; }

        public static UpDownLoadNetInformation Parse(byte[] data)
        {
            if (data == null || data.Length < Length)
                return null;
            UpDownLoadNetInformation result = new UpDownLoadNetInformation();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
            {
                NetInformationData info = result.NetInformation;
                info.ApplicationType = reader.ReadUInt32();
                info.IPAddressType = (IPAddressType)reader.ReadByte();
                reader.ReadBytes(3);
                info.MACAddress = BitConverter.ToString(reader.ReadBytes(6)).Replace('-', ':');
                reader.ReadBytes(2);
                info.IPv4Address = new IPAddress(reader.ReadBytes(4)).ToString();
                info.IPv4Netmask = new IPAddress(reader.ReadBytes(4)).ToString();
                info.IPv4Gateway = new IPAddress(reader.ReadBytes(4)).ToString();
                info.DeviceName = Text(reader.ReadBytes(32));
                info.DisplayVersion = Text(reader.ReadBytes(16));
                info.SerialNumber = Text(reader.ReadBytes(16));
            }
            return result;
        }

        public byte[] ToArray()
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                NetInformationData info = NetInformation;
                writer.Write(info.ApplicationType);
                writer.Write((byte)info.IPAddressType);
                writer.Write(new byte[3]);
                writer.Write(Mac(info.MACAddress));
                writer.Write(new byte[2]);
                writer.Write(Address(info.IPv4Address));
                writer.Write(Address(info.IPv4Netmask));
                writer.Write(Address(info.IPv4Gateway));
                writer.Write(Fixed(info.DeviceName, 32));
                writer.Write(Fixed(info.DisplayVersion, 16));
                writer.Write(Fixed(info.SerialNumber, 16));
                writer.Flush();
                return stream.ToArray();
            }
        }

        private static string Text(byte[] bytes)
        {
            return Encoding.ASCII.GetString(bytes).TrimEnd('\0');
        }

        private static byte[] Fixed(string text, int length)
        {
            byte[] bytes = new byte[length];
            byte[] ascii = Encoding.ASCII.GetBytes(text ?? string.Empty);
            Array.Copy(ascii, bytes, Math.Min(ascii.Length, length - 1));
            return bytes;
        }

        private static byte[] Address(string text)
        {
            IPAddress address;
            return IPAddress.TryParse(text ?? string.Empty, out address) ? address.GetAddressBytes() : new byte[4];
        }

        private static byte[] Mac(string text)
        {
            byte[] mac = new byte[6];
            string[] parts = (text ?? string.Empty).Split(':', '-');
            for (int i = 0; i < parts.Length && i < 6; i++)
                byte.TryParse(parts[i], System.Globalization.NumberStyles.HexNumber, null, out mac[i]);
            return mac;
        }

        /// <summary>
        /// The fields of the record.
        /// </summary>
        public class NetInformationData
        {
            public uint ApplicationType { get; set; }

            public IPAddressType IPAddressType { get; set; }

            public string MACAddress { get; set; }

            public string IPv4Address { get; set; }

            public string IPv4Netmask { get; set; }

            public string IPv4Gateway { get; set; }

            public string DeviceName { get; set; }

            public string DisplayVersion { get; set; }

            public string SerialNumber { get; set; }

            public NetInformationData Clone()
            {
                return (NetInformationData)MemberwiseClone();
            }
        }
    }
}
