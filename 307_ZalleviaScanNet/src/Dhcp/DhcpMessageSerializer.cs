/*
 * Writes and reads the fixed BOOTP header in wire order, followed by the options handled by
 * DhcpOptionsSerializer. The header holds four single bytes; the transaction id, seconds and flags
 * in network order; four IPv4 addresses; and the 16-byte hardware address, 64-byte server name and
 * 128-byte boot file fields. Serialize pads or truncates each fixed field so it keeps its size.
 * Deserialize reads the same sizes back, trims the hardware address to the stated length and cuts
 * the strings at their first zero byte.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using Zallevia.Scan.Net.Utils;

namespace Zallevia.Scan.Net.Dhcp
{
    public class DhcpMessageSerializer
    {
        #region Static Members

        public static readonly DhcpMessageSerializer Default = new DhcpMessageSerializer();

        #endregion

        #region Public Members

        #region Serializing

        public void Serialize(DhcpMessage message, BinaryWriter writer)
        {
            writer.Write((byte) message.Operation);
            writer.Write((byte) message.HardwareType);
            // Derived from ClientHardwareAddress, so it always equals the number of data bytes
            // written to the 16-byte field below.
            writer.Write(message.HardwareAddressLength);
            writer.Write(message.HardwareOptions);
            writer.Write(ByteOrder.HostToNetworkOrder(message.TransactionId));
            writer.Write(ByteOrder.HostToNetworkOrder(message.SecondsElapsed));
            writer.Write(ByteOrder.HostToNetworkOrder((ushort) message.Flags));

            Serialize(message.ClientIpAddress, writer);
            Serialize(message.YourIpAddress, writer);
            Serialize(message.NextServerIpAddress, writer);
            Serialize(message.RelayAgentIpAddress, writer);
            Serialize(message.ClientHardwareAddress, 16, writer);
            Serialize(message.ServerHostName, Encoding.Default, 64, writer);
            Serialize(message.BootFileName, Encoding.Default, 128, writer);

            // A message with no options still gets an options section, written from an empty
            // collection.
            DhcpOptionsSerializer.Default.Serialize(message.Options ?? new DhcpOptions(), writer, optionsOverload: false);
        }

        #endregion

        #region Deserializing

        public DhcpMessage Deserialize(BinaryReader reader)
        {
            var m = new DhcpMessage();

            m.Operation = (DhcpOperationCode) reader.ReadByte();
            m.HardwareType = (HardwareAddressType) reader.ReadByte();
            // Kept local because HardwareAddressLength is derived. It is used only to trim the
            // hardware-address bytes read below.
            var addressLength = reader.ReadByte();
            m.HardwareOptions = reader.ReadByte();
            m.TransactionId = ByteOrder.NetworkToHostOrder(BitConverter.ToUInt32(reader.ReadBytes(4), 0));
            m.SecondsElapsed = ByteOrder.NetworkToHostOrder(BitConverter.ToUInt16(reader.ReadBytes(2), 0));
            m.Flags = (DhcpFlags) ByteOrder.NetworkToHostOrder(BitConverter.ToUInt16(reader.ReadBytes(2), 0));
            m.ClientIpAddress = new IPAddress(reader.ReadBytes(4));
            m.YourIpAddress = new IPAddress(reader.ReadBytes(4));
            m.NextServerIpAddress = new IPAddress(reader.ReadBytes(4));
            m.RelayAgentIpAddress = new IPAddress(reader.ReadBytes(4));
            // All 16 bytes are consumed to keep the reader aligned, then only the first
            // addressLength are kept, for example 6 for an Ethernet MAC.
            m.ClientHardwareAddress = reader.ReadBytes(16).Take(addressLength).ToArray();
            m.ServerHostName = GetNullTerminatedString(reader.ReadBytes(64), Encoding.Default);
            m.BootFileName = GetNullTerminatedString(reader.ReadBytes(128), Encoding.Default);
            m.Options = DhcpOptionsSerializer.Default.Deserialize(reader);

            return m;
        }

        private string GetNullTerminatedString(byte[] data, Encoding encoding)
        {
            if (data == null)
            {
                return null;
            }

            // Stops at the first zero, so padding and anything after the terminator are dropped. A
            // field with no zero is decoded whole.
            for (var i = 0; i < data.Length; ++i)
            {
                if (data[i] == 0)
                {
                    return encoding.GetString(data, 0, i);
                }
            }

            return encoding.GetString(data);
        }

        #endregion

        #endregion

        #region Private Members

        private void Serialize(IPAddress ipAddress, BinaryWriter writer)
        {
            if (ipAddress != null)
            {
                writer.Write(ipAddress.GetAddressBytes());
            }
            else
            {
                // A null address is written as four zero bytes, which reads back as 0.0.0.0.
                Serialize(0, 4, writer);
            }
        }

        private void Serialize(PhysicalAddress address, BinaryWriter writer)
        {
            if (address != null)
            {
                // Copies at most 16 bytes and zero-fills the rest of the field. Null gives 16
                // zeros.
                var data = address.GetAddressBytes();
                var dataLength = Math.Min(data.Length, 16);
                writer.Write(data, 0, dataLength);
                if (dataLength < 16)
                {
                    writer.Write(new byte[16 - dataLength]);
                }
            }
            else
            {
                Serialize(0, 16, writer);
            }
        }

        private void Serialize(string text, Encoding encoding, int fieldLength, BinaryWriter writer)
        {
            // With fieldLength 64, "host" writes 4 bytes, a zero and 59 padding zeros. A
            // 70-character ASCII name is cut to 63 so the terminator still fits. Null writes a
            // zero and 63 padding zeros. Each case totals 64 bytes.
            var length = text?.Length ?? 0;

            if ((fieldLength > 0) && (length >= fieldLength))
            {
                length = fieldLength - 1;
            }

            if (length > 0)
            {
                writer.Write(encoding.GetBytes(text), 0, length);
            }

            writer.Write((byte) 0);
            // A fieldLength of 0 or less means unpadded: only the text and its terminator are
            // written.
            if (fieldLength > 0)
            {
                Serialize(0, fieldLength - length - 1, writer);
            }
        }

        private void Serialize(byte value, int count, BinaryWriter writer)
        {
            for (var i = 0; i < count; ++i)
            {
                writer.Write(value);
            }
        }

        private void Serialize(byte[] value, int fieldLength, BinaryWriter writer)
        {
            var length = value?.Length ?? 0;

            // Unlike the string overload, no terminator is reserved, so all 16 bytes can carry
            // data. A 6-byte MAC is followed by 10 zero bytes.
            if ((fieldLength > 0) && (length >= fieldLength))
            {
                length = fieldLength;
            }

            if (length > 0)
            {
                writer.Write(value, 0, length);
            }

            if (fieldLength > 0)
            {
                Serialize(0, fieldLength - length, writer);
            }
        }

        #endregion
    }
}
