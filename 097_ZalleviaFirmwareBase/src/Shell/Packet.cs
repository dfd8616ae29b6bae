/*
 * Models a shell packet made of a two-byte command, a 16-byte device id and a payload, and
 * converts it to and from one byte frame. GetData writes command, device id, a big-endian two-byte
 * payload length and the payload. SetData parses such a frame back and rejects short frames, the
 * 'BD' command and a frame starting with the listed five-byte sequence. Device ids can be compared
 * directly or after the byte reordering done by HackByteOrder, and errors surface as
 * PacketException.
 */
using System;
using System.Runtime.Serialization;
using Zallevia.Data;
using Zallevia.Common.Logging;
using Zallevia.Common;

namespace Zallevia.Firmware.Base.Shell
{
    public class Packet
    {
        /// <summary>
        /// Returns true when the first 16 bytes are all zero; the array must hold at least 16 bytes
        /// or indexing throws.
        /// </summary>
        public static bool IsDeviceIdNull(byte[] deviceId)
        {
            var res = true;

            for (var n = 0; n < idLength; n++)
            {
                if (deviceId[n] != 0x0)
                {
                    res = false;
                    break;
                }
            }

            return res;
        }

        public string Command
        {
            get
            {
                return ConvertHelper.ToString(command, (byte)0);
            }
            set
            {
                // Only two-character strings are accepted, matching the fixed two-byte command
                // field.
                if (value.Length == 2)
                {
                    ConvertHelper.Copy(value, command);
                }
                else
                {
                    throw new PacketException("Command.length must be 2!");
                }
            }
        }

        public byte[] Data
        {
            get
            {
                return data;
            }
            // The setter stores a copy, but the getter hands out the internal array, so changes
            // through it alter the packet.
            set
            {
                data = new byte[value.Length];
                value.CopyTo(data, 0);
            }
        }

        public byte[] DeviceId
        {
            get
            {
                return deviceId;
            }
        }

        public string GetDeviceId()
        {
            return GetDeviceId(deviceId);
        }

        public static string GetDeviceId(byte[] deviceId)
        {
            return deviceId.ToString("X2", " ");
        }

        byte[] command = new byte[2];
        byte[] deviceId = new byte[16];

        byte[] data = new byte[0];

        public Packet()
        {
        }

        public Packet(string command, byte[] deviceId)
            : this()
        {
            Command = command;
            // Stores the caller's array itself, not a copy, unlike SetDeviceId which copies into
            // the existing 16-byte buffer.
            this.deviceId = deviceId;
        }

        public Packet(string command, byte[] deviceId, byte[] data)
            : this(command, deviceId)
        {
            Data = data;
        }

        public static void SetDeviceId(byte[] sourceId, byte[] destinationId)
        {
            sourceId.CopyTo(destinationId, 0);
        }
        
        public void SetDeviceId(byte[] deviceId)
        {
            SetDeviceId(deviceId, this.deviceId);
        }

        static readonly int idLength = 16; // byte[] DeviceId.Length
        
        public byte[] GetData()
        {
            // Frame layout: command (2), device id (16), length high and low bytes, then payload;
            // e.g. a 300-byte payload gives length bytes 0x01 0x2C and a 320-byte frame.
            byte[] data = new byte[this.data.Length + 4 + idLength];
            data[0] = command[0];
            data[1] = command[1];

            for (int n = 0; n < idLength; n++)
                data[n + 2] = deviceId[n];

            int len = this.data.Length;
            // Only the low 16 bits of the length are written, so a payload over 65535 bytes gets a
            // length field that no longer matches.
            data[2 + idLength] = (byte)((len >> 8) & 0xff);
            data[3 + idLength] = (byte)(len & 0xff);

            for (var n = 0; n < this.data.Length; n++)
                data[n + 4 + idLength] = this.data[n];

            return data;
        }

        public void SetData(byte[] data)
        {
            if (data == null)
                throw new PacketException("Data must not be null.");

            // 20 bytes is the smallest frame, one with an empty payload.
            if (data.Length < 4 + idLength)
            {
                logger.Info("Incorrect length" + data.Length + ". Received data:\n" + data.ToString("X2", " "));
                throw new PacketException("Data must not be less than " + (4 + idLength) + ".");
            }

            if (data[0] == 0x42 && data[1] == 0x44) // BD
                throw new PacketException("Command must not be 'BD'.");

            // Checks bytes 0 to 4, the sequence starting at the command position.
            if (0x51 == data[0] && 0x59 == data[1] && 0x43 == data[2]
                && 0x4F == data[3] && 0x49 == data[4])  //"QYCOI"
                throw new PacketException("Command must not be QYCOI");

            var payloadLength = (data[2 + idLength] << 8) + data[3 + idLength];
            // A frame longer than header plus declared payload is accepted and its trailing bytes
            // are ignored; only a shorter one throws.
            if (data.Length != payloadLength + 4 + idLength)
            {
                if (data.Length < (payloadLength + 4 + idLength))
                {
                    throw new PacketException("Incorrect data length:" + data.Length + " should be:" + (payloadLength + 4 + idLength));
                }
            }

            command[0] = data[0];
            command[1] = data[1];
            
            for (int n = 0; n < idLength; n++)
                deviceId[n] = data[n + 2];

            // After the length check this always holds, so the payload is replaced with exactly
            // payloadLength bytes.
            if (payloadLength <= data.Length - (4 + idLength))
            {
                this.data = new byte[payloadLength];
                for (var n = 0; n < payloadLength; n++)
                    this.data[n] = data[n + 4 + idLength];
            }
        }

        /// <summary>
        /// Copies the first eight bytes in reverse order and leaves the rest zero; e.g. 01 02 … 08
        /// becomes 08 07 … 01 followed by zeros.
        /// </summary>
        byte[] HackByteOrder(byte[] deviceId)
        {
            long length = deviceId.Length;
            int id_length = 8;
            byte[] result = new byte[length];
            result.Initialize();
            for (int i = 0; i < id_length; i++)
                result[i] = deviceId[id_length - i - 1];

            return result;
        }

        /// <summary>
        /// Compares all 16 bytes, so the argument must hold at least 16.
        /// </summary>
        bool CompareDeviceId(byte[] deviceId)
        {
            for (var n = 0; n < idLength; n++)
            {
                if (this.deviceId[n] != deviceId[n])
                    return false;
            }

            return true;
        }
        
        public bool IsSameDeviceId(byte[] deviceId)
        {
            return CompareDeviceId(deviceId);
        }

        /// <summary>
        /// Because the reordered array is zero past byte eight, a match also needs the stored id's
        /// last eight bytes to be zero.
        /// </summary>
        public bool IsSameDeviceIdSwapped(byte[] deviceId)
        {
            return CompareDeviceId(HackByteOrder(deviceId));
        }

        /// <summary>
        /// Shared by all packets; SetData logs through it before rejecting a short frame.
        /// </summary>
        static readonly ILogger logger = LoggerFactory.GetLogger("Shell.Packet");
    }

    [Serializable]
    public class PacketException : Exception
    {
        public PacketException()
            : base("EShell PacketException exception")
        {
        }

        public PacketException(string message)
            : base(message)
        {
        }

        public PacketException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Serialization constructor, needed together with [Serializable] so the exception can be
        /// rebuilt from SerializationInfo.
        /// </summary>
        protected PacketException(SerializationInfo info,
                                   StreamingContext context)
            : base(info, context)
        {
        }
    }
}
