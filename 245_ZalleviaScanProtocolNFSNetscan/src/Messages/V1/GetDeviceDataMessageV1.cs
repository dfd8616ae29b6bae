using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;

namespace Zallevia.Scan.Protocol.NFSNetscan.Messages.V1
{
    /// <summary>
    /// Message to get device data, protocol version 1.
    /// </summary>
    public class GetDeviceDataMessageV1 : GetDeviceDataMessage
    {
        public GetDeviceDataMessageV1()
        {
            PhysicalAddress = new PhysicalAddress(new byte[] { 255, 255, 255, 255, 255, 255, 255, 255 });
            IpAddress = new IPAddress(0);
            SubnetMask = new IPAddress(0);
            Gateway = new IPAddress(0);
            DeviceType = string.Empty;
            UserDeviceName = string.Empty;
            ProductKey = string.Empty;
            Version = 1;
        }

        /// <summary>
        /// Used only to parse a reply; properties are left unset until Parse runs, and the id must
        /// equal the request's for ParseHeader to accept it.
        /// </summary>
        public GetDeviceDataMessageV1(uint messageId)
        {
            MessageId = messageId;
        }

        /// <summary>
        /// Parses the NFSNetscan version 1 message from byte array 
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
                    reader.ReadBytes(1);                     // filler bytes
                    HardwareTypeId = reader.ReadUInt32();
                    reader.ReadByte();                       // Add. Status 0, is not used, only for compatibility
                    reader.ReadByte();                       // Add. Status 1, is not used, only for compatibility
                    reader.ReadByte();                       // Add. Status 2, is not used, only for compatibility
                    reader.ReadByte();                       // Add. Status 3, is not used, only for compatibility
                    reader.ReadByte();                       // MAC offset, is not used, only for compatibility
                    reader.ReadByte();                       // IP-address offset, is not used, only for compatibility
                    reader.ReadByte();                       // Subnet mask offset, is not used, only for compatibility
                    reader.ReadByte();                       // Default gateway offset, is not used, only for compatibility
                    reader.ReadUInt16();                     // Port offset, is not used, only for compatibility
                    reader.ReadByte();                       // NetScanMode offset, is not used, only for compatibility
                    reader.ReadByte();                       // Software error offset, is not used, only for compatibility
                    reader.ReadByte();                       // Password offset, is not used, only for compatibility
                    reader.ReadBytes(46);                    // Filler bytes
                    // Read as UTF-8 chars, unlike the user name below, which maps each byte to one
                    // char.
                    DeviceType = ConvertCharactersToString(reader.ReadChars(32));
                    byte[] userDeviceNameBytes = reader.ReadBytes(32);
                    char[] userDeviceNameChars = new char[userDeviceNameBytes.Length];
                    for (int i = 0; i < userDeviceNameBytes.Length; i++)
                    {
                        userDeviceNameChars[i] = (char)userDeviceNameBytes[i];
                    }
                    UserDeviceName = ConvertCharactersToString(userDeviceNameChars);
                    ProductKey = ConvertCharactersToString(reader.ReadChars(11));
                    reader.ReadBytes(5);                     // Filler bytes
                    PasswordStatus = reader.ReadUInt32();
                    FirmwareVersion = new Version(reader.ReadUInt16(), reader.ReadUInt16(), reader.ReadUInt16(), reader.ReadUInt16()).ToString();
                    reader.ReadBytes(52);                    // Filler bytes
                }
            }
        }
    }
}
