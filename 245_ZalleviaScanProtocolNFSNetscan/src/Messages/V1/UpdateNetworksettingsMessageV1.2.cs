/*
 * Builds and reads the V1 update-network-settings message. The constructor copies a MAC address
 * and an IP configuration into inherited properties. ToArray writes them after the shared header
 * as a fixed binary layout, and Parse reads that layout back, storing the acknowledge byte.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;

namespace Zallevia.Scan.Protocol.NFSNetscan.Messages.V1
{
    public class UpdateNetworksettingsMessageV1 : UpdateNetworksettingsMessage
    {
        public UpdateNetworksettingsMessageV1(PhysicalAddress physicalAddress, IpConfiguration ipConfiguration)
        {
            // The six MAC bytes go into positions 2 to 7, and then the whole buffer is reversed,
            // so 00-11-22-33-44-55 becomes 55-44-33-22-11-00-00-00. Array.Copy throws if the
            // address has fewer than six bytes.
            var address = new byte[8];
            Array.Copy(physicalAddress.GetAddressBytes(), 0, address, 2, 6);
            Array.Reverse(address);
            PhysicalAddress = new PhysicalAddress(address);

            // Both DHCP modes send all-zero addresses. Every other mode value, StaticIPAddress
            // included, parses the configured strings, and that throws on a malformed or null
            // string.
            switch (ipConfiguration.IpMode)
            {
                case IpMode.DHCPServer:
                case IpMode.DHCPClient:
                    IpAddress = new IPAddress(0);
                    SubnetMask = new IPAddress(0);
                    Gateway = new IPAddress(0);
                    break;
                default:
                    IpAddress = IPAddress.Parse(ipConfiguration.IPAddress);
                    SubnetMask = IPAddress.Parse(ipConfiguration.SubnetMask);
                    Gateway = IPAddress.Parse(ipConfiguration.Gateway);
                    break;
            }

            IpMode = ipConfiguration.IpMode;
            Port = ipConfiguration.Port;
            Password = ipConfiguration.Password;
            SuperPassword = ipConfiguration.Password;
            Version = 1;
        }

        public override Service Service
        {
            get { return Messages.Service.UpdateNetworksettings; }
        }

        public override byte[] ToArray()
        {
            using (var stream = new MemoryStream(256))
            {
                using (var writer = new BinaryWriter(stream))
                {
                    WriteHeader(writer);

                    // After the header come three 4-byte addresses, the port, the mode byte and a
                    // zero byte, which sits where Parse reads Acknowledge.
                    writer.Write(ReverseBytes(IpAddress.GetAddressBytes()));
                    writer.Write(ReverseBytes(SubnetMask.GetAddressBytes()));
                    writer.Write(ReverseBytes(Gateway.GetAddressBytes()));
                    writer.Write(Port);
                    writer.Write((byte)IpMode);
                    writer.Write((byte)0);

                    // PadRight fills with NUL characters up to 16 but never shortens, so a longer
                    // password writes more characters and shifts every later field.
                    var passwordBytes = Password.PadRight(16, Convert.ToChar((byte)0)).ToCharArray();
                    writer.Write(passwordBytes);

                    var superPasswordBytes = SuperPassword.PadRight(16, Convert.ToChar((byte)0)).ToCharArray();
                    writer.Write(superPasswordBytes); // Passwort
                    writer.Write(new byte[176]);
                }

                return stream.ToArray();
            }
        }

        public override void Parse(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
            {
                using (var reader = new BinaryReader(stream))
                {
                    ParseHeader(reader);
                    // The fields are read in the same order and widths that ToArray writes them,
                    // so the two methods must be changed together.
                    var ipAddress = new IPAddress(ReverseBytes(reader.ReadBytes(4)));
                    var subnetMask = new IPAddress(ReverseBytes(reader.ReadBytes(4)));
                    var gateway = new IPAddress(ReverseBytes(reader.ReadBytes(4)));
                    var port = reader.ReadUInt16();
                    var ipMode = (IpMode)reader.ReadByte();
                    Acknowledge = reader.ReadByte();
                    var password = ConvertCharactersToString(reader.ReadChars(16));
                    var superPassword = ConvertCharactersToString(reader.ReadChars(16));
                    reader.ReadBytes(176);
                }
            }
        }
    }
}
