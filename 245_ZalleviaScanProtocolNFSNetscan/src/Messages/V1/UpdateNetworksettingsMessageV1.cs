/*
 * Builds the version 1 update-network-settings request from a device MAC and an IpConfiguration,
 * serializes it as a 256-byte datagram, and reads the device's reply for its acknowledge byte. The
 * constructor converts the configuration. ToArray writes the header, the addresses, port, mode and
 * two 16-character password fields. Parse checks the reply header against this instance's
 * MessageId and Service, so it must run on the instance that was sent. Of the reply, only
 * Acknowledge is kept.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;

namespace Zallevia.Scan.Protocol.NFSNetscan.Messages.V1
{
    public class UpdateNetworksettingsMessageV1 : UpdateNetworksettingsMessage
    {
        /// <summary>
        /// Constructor for input message
        /// </summary>
        /// <param name="physicalAddress"></param>
        /// <param name="ipConfiguration"></param>
        public UpdateNetworksettingsMessageV1(PhysicalAddress physicalAddress, NFSNetscan.IpConfiguration ipConfiguration)
        {
            // Add two zero bytes at the beginning
            byte[] temp = new byte[8];
            // Copies the 6 MAC bytes into positions 2–7 of an 8-byte buffer and then reverses it,
            // so the MAC goes out reversed, followed by two zero bytes. For example,
            // 00-11-22-33-44-55 becomes 55-44-33-22-11-00-00-00. A MAC shorter than 6 bytes makes
            // Array.Copy throw.
            Array.Copy(physicalAddress.GetAddressBytes(), 0, temp, 2, 6);
            // 6 byte mac address followed by two filler bytes.
            Array.Reverse(temp);
            PhysicalAddress = new PhysicalAddress(temp);
            // In DHCP or AutoIP mode, zeros are sent for address, mask and gateway, and the
            // configuration's strings are ignored.
            if (ipConfiguration.IpMode != IpMode.Static)
            {
                IpAddress = new IPAddress(0);
                SubnetMask = new IPAddress(0);
                Gateway = new IPAddress(0);
            }
            else
            {
                // IPAddress.Parse throws on a null or malformed string, before any datagram is
                // built.
                IpAddress = IPAddress.Parse(ipConfiguration.IPAddress);
                SubnetMask = IPAddress.Parse(ipConfiguration.SubnetMask);
                Gateway = IPAddress.Parse(ipConfiguration.Gateway);
            }
            this.IpMode = ipConfiguration.IpMode;
            Port = ipConfiguration.Port;
            Password = ipConfiguration.Password;
            // The super password field repeats the same password.
            SuperPassword = ipConfiguration.Password;
            Version = 1;
        }

        /// <summary>
        /// Writes NFSNetscan version 1 message to byte array
        /// </summary>
        public override byte[] ToArray()
        {
            using (MemoryStream stream = new MemoryStream(256))
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    // Header
                    this.WriteHeader(writer);

                    // Valve parameters
                    writer.Write(ReverseBytes(this.IpAddress.GetAddressBytes()));              // IP-address
                    writer.Write(ReverseBytes(this.SubnetMask.GetAddressBytes()));             // Subnet mask
                    writer.Write(ReverseBytes(this.Gateway.GetAddressBytes()));                // Default gateway
                    // BinaryWriter writes the ushort little-endian. For example, port 502 (0x01F6)
                    // becomes F6 01.
                    writer.Write(Port);                                                        // Port
                    writer.Write((byte)this.IpMode);                                           // NetScanMode
                    // The reply uses this filler position as its acknowledge byte.
                    writer.Write((byte)0);                                                     // filler byte

                    // Valve password
                    char[] passwordField = this.Password.PadRight(16, Convert.ToChar(0)).ToCharArray();
                    // The layout reaches exactly 256 bytes (32+14+2+32+176) only when the password
                    // has at most 16 ASCII characters. PadRight never truncates a longer password,
                    // and non-ASCII characters take more than one byte.
                    writer.Write(passwordField);

                    // Unused parameter, just to provide compatibility
                    char[] superPassword = this.SuperPassword.PadRight(16, Convert.ToChar(0)).ToCharArray();
                    writer.Write(superPassword);

                    // Filler bytes
                    writer.Write(new byte[176]);
                }
                // MemoryStream.ToArray still works after the writer has closed the stream.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Parses the NFSNetscan version 1 update message from byte array 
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
                    // The reply mirrors the request layout. These values are read only to move the
                    // reader forward and are then discarded.
                    IPAddress subnet = new IPAddress(ReverseBytes(reader.ReadBytes(4)));
                    IPAddress defaultGateway = new IPAddress(ReverseBytes(reader.ReadBytes(4)));
                    ushort port = reader.ReadUInt16();
                    IpMode netScanMode = (IpMode)reader.ReadByte();
                    // Setting Acknowledge marks that a reply arrived. A value of zero signals
                    // success to the caller.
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
