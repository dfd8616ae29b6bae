using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;

namespace Zallevia.Scan.Protocol.NFSNetscan.Messages.V2
{
    public class UpdateNetworksettingsMessageV2 : UpdateNetworksettingsMessage
    {
        /// <summary>
        /// Constructor for input message
        /// </summary>
        /// <param name="physicalAddress"></param>
        /// <param name="ipConfiguration"></param>
        /// <param name="userDeviceName"></param>
        public UpdateNetworksettingsMessageV2(PhysicalAddress physicalAddress, IpConfiguration ipConfiguration, string userDeviceName)
        {
            // Add two zero bytes at the beginning
            byte[] temp = new byte[8];
            Array.Copy(physicalAddress.GetAddressBytes(), 0, temp, 2, 6);
            // 6 byte mac address followed by two filler bytes.
            Array.Reverse(temp);
            PhysicalAddress = new PhysicalAddress(temp);
            // The device name goes into the update, so its name is rewritten on the device with
            // the value given here.
            DeviceName = userDeviceName;
            if (ipConfiguration.IpMode == IpMode.Dchp || ipConfiguration.IpMode == IpMode.AutoIp)
            {
                IpAddress = new IPAddress(0);
                SubnetMask = new IPAddress(0);
                Gateway = new IPAddress(0);
                DNS = new IPAddress(0);
            }
            else
            {
                IpAddress = IPAddress.Parse(ipConfiguration.IPAddress);
                SubnetMask = IPAddress.Parse(ipConfiguration.SubnetMask);
                Gateway = IPAddress.Parse(ipConfiguration.Gateway);
                DNS = IPAddress.Parse(ipConfiguration.DNS);
            }
            this.IpMode = ipConfiguration.IpMode;
            Port = ipConfiguration.Port;
            Password = ipConfiguration.Password;
            SuperPassword = ipConfiguration.Password;
            Version = 2;
        }


        /// <summary>
        /// Domain name server 
        /// </summary>
        public IPAddress DNS { get; private set; }

        /// <summary>
        /// New user defined device name
        /// </summary>
        public string DeviceName { get; private set; }

        /// <summary>
        /// Writes NFSNetscan version 2 message to byte array
        /// </summary>
        public override byte[] ToArray()
        {
            using (MemoryStream stream = new MemoryStream(256))
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    // Header
                    WriteHeader(writer);

                    // Valve parameters
                    writer.Write(ReverseBytes(this.IpAddress.GetAddressBytes()));              // IP-address
                    writer.Write(ReverseBytes(this.SubnetMask.GetAddressBytes()));             // Subnet mask
                    writer.Write(ReverseBytes(this.Gateway.GetAddressBytes()));                // Default gateway
                    writer.Write(this.Port);                                                   // Port
                    writer.Write((byte)this.IpMode);                                           // NetScanMode
                    writer.Write((byte)0);                                                     // filler byte

                    // Valve password
                    char[] passwordField = this.Password.PadRight(16, Convert.ToChar(0)).ToCharArray();
                    writer.Write(passwordField);

                    // Unused parameter, just to provide compatibility
                    char[] superPassword = this.SuperPassword.PadRight(16, Convert.ToChar(0)).ToCharArray();
                    writer.Write(superPassword);

                    // DNS server
                    writer.Write(ReverseBytes(this.DNS.GetAddressBytes()));

                    // Valve User Defined Device Id
                    writer.Write(DeviceName.PadRight(32, Convert.ToChar(0)).ToCharArray());

                    // Filler bytes
                    writer.Write(new byte[176]);
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Parses the NFSNetscan version 2 update message from byte array 
        /// </summary>
        public override void Parse(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    // Header
                    ParseHeader(reader);

                    // Valve parameter
                    IPAddress ip = new IPAddress(ReverseBytes(reader.ReadBytes(4)));
                    IPAddress subnet = new IPAddress(ReverseBytes(reader.ReadBytes(4)));
                    IPAddress defaultGateway = new IPAddress(ReverseBytes(reader.ReadBytes(4)));
                    ushort port = reader.ReadUInt16();
                    IpMode netScanMode = (IpMode)reader.ReadByte();
                    // 0 means the device accepted the change; the device reply is read with the
                    // version 1 layout, without DNS or name.
                    Acknowledge = reader.ReadByte();

                    // Valve password
                    string password = ConvertCharactersToString(reader.ReadChars(16));

                    // Unused parameter, just to provide compatibility
                    string superPassword = ConvertCharactersToString(reader.ReadChars(16));

                    // Filler bytes
                    reader.ReadBytes(176);
                }
            }
        }
    }
}
