using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;

namespace Zallevia.Scan.Protocol.NFSNetscan.Messages.V2
{
    /// <summary>
    /// Message to get device data, protocol version 2.
    /// </summary>
    public class GetDeviceDataMessageV2 : GetDeviceDataMessage
    {
        public GetDeviceDataMessageV2()
        {
            PhysicalAddress = new PhysicalAddress(new byte[] { 255, 255, 255, 255, 255, 255, 255, 255 });
            IpAddress = new IPAddress(0);
            SubnetMask = new IPAddress(0);
            Gateway = new IPAddress(0);
            DeviceType = string.Empty;
            UserDeviceName = string.Empty;
            ProductKey = string.Empty;
            FirmwareVersion = string.Empty;
            DNS = new IPAddress(0);
            Version = 2;
        }

        /// <summary>
        /// Used only to parse a reply; properties and DNS are left unset until Parse runs.
        /// </summary>
        public GetDeviceDataMessageV2(uint messageId)
        {
            MessageId = messageId;
        }

        /// <summary>
        /// Zallevia order number  
        /// </summary>
        public uint PartNumber { get; private set; }

        /// <summary>
        /// Domain name server
        /// </summary>
        public IPAddress DNS { get; private set; }

        /// <summary>
        /// Parses the NFSNetscan version 2 message from byte array 
        /// </summary>
        public override void Parse(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    // Header
                    ParseHeader(reader);

                    // Valve parameters
                    IpAddress = new IPAddress(ReverseBytes(reader.ReadBytes(4)));
                    SubnetMask = new IPAddress(ReverseBytes(reader.ReadBytes(4)));
                    Gateway = new IPAddress(ReverseBytes(reader.ReadBytes(4)));
                    Port = reader.ReadUInt16();
                    IpMode = (IpMode)reader.ReadByte();
                    reader.ReadBytes(1);              // filler bytes
                    HardwareTypeId = reader.ReadUInt32();
                    reader.ReadByte();                // Add. Status 0, is not used, only for compatibility
                    reader.ReadByte();                // Add. Status 1, is not used, only for compatibility
                    reader.ReadByte();                // Add. Status 2, is not used, only for compatibility
                    reader.ReadByte();                // Add. Status 3, is not used, only for compatibility
                    reader.ReadByte();                // MAC offset, is not used, only for compatibility
                    reader.ReadByte();                // IP-address offset, is not used, only for compatibility
                    reader.ReadByte();                // Subnet mask offset, is not used, only for compatibility
                    reader.ReadByte();                // Default gateway offset, is not used, only for compatibility
                    reader.ReadUInt16();              // Port offset, is not used, only for compatibility
                    reader.ReadByte();                // NetScanMode offset, is not used, only for compatibility
                    reader.ReadByte();                // Software error offset, is not used, only for compatibility
                    reader.ReadByte();                // Password offset, is not used, only for compatibility
                    reader.ReadBytes(46);             // Filler bytes
                    DeviceType = ConvertCharactersToString(reader.ReadChars(32));
                    byte[] userDeviceNameBytes = reader.ReadBytes(32);
                    char[] userDeviceNameChars = new char[userDeviceNameBytes.Length];
                    for(int i = 0; i < userDeviceNameBytes.Length; i++)
                    {
                        userDeviceNameChars[i] = (char)userDeviceNameBytes[i];
                    }
                    UserDeviceName = ConvertCharactersToString(userDeviceNameChars);
                    // Twelve characters here against eleven in version 1, followed by the part
                    // number, which version 1 does not carry.
                    ProductKey = ConvertCharactersToString(reader.ReadChars(12));
                    PartNumber = reader.ReadUInt32();
                    PasswordStatus = reader.ReadUInt32();
                    Version version = new Version(reader.ReadUInt16(), reader.ReadUInt16(), reader.ReadUInt16(), reader.ReadUInt16());
                    string postfix = ConvertCharactersToString(reader.ReadChars(16));
                    FirmwareVersion = version.ToString() + postfix;
                    // Read after the firmware text and stored in reverse like the other addresses.
                    DNS = new IPAddress(ReverseBytes(reader.ReadBytes(4)));
                    reader.ReadBytes(32);       // Filler bytes
                }
            }
        }
    }
}
