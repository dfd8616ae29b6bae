/*
 * Base of every NFS Netscan UDP datagram: it writes the shared header, pads requests to a fixed
 * size with zeros, and checks the header of replies. Each instance draws a random 31-bit MessageId
 * when constructed. ParseHeader rejects a reply whose id differs, so a reply must be parsed by the
 * instance that sent the request or by one given the same id. Subclasses must set Version and
 * PhysicalAddress before ToArray, because WriteHeader reads both.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace Zallevia.Scan.Protocol.NFSNetscan.Messages
{
    public abstract class BroadcastMessage
    {
        protected const string Identifier = "NFSNetscan..";
        protected const byte Offset = 128;

        protected BroadcastMessage()
        {
            byte[] buffer = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(buffer);
            }
            // Masking clears the top bit, so ids range from 0 to 2147483647.
            uint messageId = BitConverter.ToUInt32(buffer, 0) & 0x7FFFFFFF;
            MessageId = messageId;
        }

        public abstract Service Service { get; }

        /// <summary>
        /// Byte value of the version of the NFS NetScan protocol
        /// </summary>
        public byte Version { get; protected set; }

        /// <summary>
        /// Value of the NFS NetScan message id
        /// </summary>
        public uint MessageId { get; protected set; }

        /// <summary>
        /// Value of the NFS NetScan MAC-Address
        /// </summary>
        public PhysicalAddress PhysicalAddress { get; protected set; }

        /// <summary>
        /// Provides a byte representation of the message.
        /// </summary>
        public virtual byte[] ToArray()
        {
            // With the 8-byte PhysicalAddress the subclasses build, the header is 12+1+1+4+8+6 =
            // 32 bytes, and the 224 filler bytes bring the datagram to 256.
            using (MemoryStream stream = new MemoryStream(256))
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    // Header
                    WriteHeader(writer);

                    // Filler bytes.
                    writer.Write(new byte[224]);
                }
                return stream.ToArray();
            }
        }

        protected void WriteHeader(BinaryWriter writer)
        {
            // Identifier is already exactly 12 characters, so the padding adds nothing.
            // BinaryWriter writes these ASCII characters as one byte each.
            char[] identifier = Identifier.PadRight(12, Convert.ToChar(0)).ToCharArray();
            writer.Write(identifier);                                       // Identifier
            writer.Write(Version);                                          // Version
            writer.Write((byte)Service);                                    // Service
            writer.Write(MessageId);                                        // MessageId
            writer.Write(PhysicalAddress.GetAddressBytes());                // PhysicalAddress
            writer.Write(new byte[6]);                                      // Filler bytes
        }

        protected void ParseHeader(BinaryReader reader)
        {
            string identifier = ConvertCharactersToString(reader.ReadChars(12));
            if(Identifier != identifier)
            {
                throw new ArgumentException("Invalid identifier", "bytes");
            }

            // Read protocol version and check if supported.
            byte version = reader.ReadByte();
            // Only version bytes up to 3 pass this check.
            if (0 > version || version > 3)
            {
                throw new ArgumentException("Invalid version", "bytes");
            }
            Version = version;

            // Read service and check if supported.
            byte service = reader.ReadByte();
            // A reply carries the request's service plus 128. For example, a GetDeviceData request
            // (2) is answered with 130.
            if(((byte)Service) != service - 128)
            {
                throw new ArgumentException("Invalid service", "bytes");
            }
            
            // Read messageId and check if supported.
            uint messageId = reader.ReadUInt32();
            // The reply must echo this instance's random id. Otherwise the reply is refused, which
            // keeps answers to other requests from being taken.
            if (MessageId != messageId)
            {
                throw new ArgumentException("Invalid messageId", "bytes");
            }

            // Read MAC Address
            this.PhysicalAddress = new PhysicalAddress(ReverseBytes(reader.ReadBytes(6)));

            // Filler bytes
            reader.ReadBytes(8);
        }

        /// <summary>
        /// Truncates at the first NUL character. If there is none, the whole array becomes the
        /// string.
        /// </summary>
        protected static string ConvertCharactersToString(char[] deviceType)
        {
            string result = new string(deviceType);
            int index = result.IndexOf(Convert.ToChar(0));
            if (index != -1)
            {
                result = result.Substring(0, index);
            }
            return result;
        }

        /// <summary>
        /// Reverses the given array in place and returns that same array, so the caller's buffer is
        /// changed.
        /// </summary>
        protected static byte[] ReverseBytes(byte[] bytes)
        {
            Array.Reverse(bytes);
            return bytes;
        }
    }
}
