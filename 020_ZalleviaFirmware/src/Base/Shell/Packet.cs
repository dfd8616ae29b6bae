/*
 * Builds and parses a binary frame made of a 2-byte command, a 16-byte device id, a 2-byte
 * big-endian data length and then the data. GetData writes this layout and SetData reads it back,
 * checking the size and refusing some commands before any field changes. Both directions use the
 * same command, id and data buffers, so a parsed packet can be sent again. Id helpers compare ids
 * as they are or after reversing the first 8 bytes.
 */
using System;
using Zallevia.Scan.Net;
namespace Zallevia.Firmware.Base.Shell
{
	public class Packet
	{
		/// <summary>
		/// Checks only the first 16 bytes, so a shorter array throws IndexOutOfRangeException; it
		/// returns true only when every one of them is zero.
		/// </summary>
		public static bool IsDeviceIdNull(byte[] deviceId)
		{
			bool isNull = true;
			for (int i = 0; i<idLength;i++)
				if (deviceId[i] != 0)
				{
					isNull = false; 
					break;
				}
			return isNull;
		}

	// Properties
		public string Command {
			get
			{
				return Zallevia.Scan.Net.Data.Base.Convert(command, (byte)0);
			}
			set
			{
				// Only 2-character strings reach the 2-byte buffer; any other length throws
				// PacketException.
				if (value.Length == 2)
					Zallevia.Scan.Net.Data.Base.Copy(value, command);
				else
					throw new PacketException("Command.length must be 2!");
			}
		}

		public byte[] Data {
			get
			{
				return data;
			}
			set
			{
				data = new byte[value.Length];
				value.CopyTo(data, 0);
			}
		}

		public byte[] DeviceId {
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
			return Zallevia.Scan.Net.Data.Base.Convert(deviceId,"X2", " ");
		}
	// Functions

		public Packet()
		{
		}

		public Packet(string command, byte[] deviceId): 
			this()
		{
			Command=command;
			// Stores the caller's array itself, not a copy, so later SetData or SetDeviceId calls
			// write into that array.
			this.deviceId=deviceId;
		}

		public Packet(string command, byte[] deviceId, byte[] data): 
			this(command, deviceId)
		{
			Data=data;
		}
		public static void SetDeviceId(byte[] sourceId, byte[] destinationId)
		{
			sourceId.CopyTo(destinationId,0);
		}

        public void SetDeviceId(byte[] deviceId)
        {
            SetDeviceId(deviceId, this.deviceId);
        }

		public byte[] GetData()
		{
			// Example: 300 data bytes give a 320-byte buffer, with the command at 0-1, the id at
			// 2-17, the length at 18-19 and the data from 20.
			byte[] buffer=new byte[data.Length+4+idLength]; //4 bytes for the command, and datalength
			buffer[0]=command[0];
			buffer[1]=command[1];
			for (int i=0;i<idLength; i++)
				buffer[2+i]=deviceId[i];
			int length=data.Length;
			// The length is written high byte first, so 300 becomes 0x01 then 0x2C; only the low
			// 16 bits are kept.
			buffer[2+idLength]=(byte)((length>>8)&0xff);
			buffer[3+idLength]=(byte)((length)&0xff);

			for (int i=0;i<data.Length; i++)
				buffer[4+i+idLength]=data[i];
			return buffer;
		}

		public void SetData(byte[] data)
		{
			if (data==null)
				throw new PacketException("Data must not be null.");
			if (data.Length<4+idLength)
				throw new PacketException("Data must not be less than "+(4+idLength).ToString()+".");
			if (data[0]==(byte)'B' && data[1]==(byte)'D') //Bootloader Device
				throw new PacketException("Command must not be 'BD'.");
            if ('Q' == (char)data[0] && 'Y' == (char)data[1] && 'C' == (char)data[2] && 'O' == (char)data[3] && 'I' == (char)data[4])
				throw new PacketException("Command must not be QYCOI");
			// Example: bytes 0x01 and 0x2C at offsets 18 and 19 give 256 + 44 = 300.
			int packetLength=data[2+idLength]<<8;
			packetLength+=data[3+idLength];
			if (data.Length<packetLength+4+idLength) //not enough data
			{
                throw new PacketException("Incorrect data length:" + data.Length + " should be:" + (packetLength + 4 + idLength));
			}
			// Every check runs before this point, so a rejected frame leaves the command, id and
			// data unchanged.
			command[0]=data[0];
			command[1]=data[1];
			for (int i=0;i<idLength;i++)
				deviceId[i]=data[i+2];
			if (packetLength<=data.Length-(4+idLength))
			{
				this.data = new byte[packetLength];
				for (int i = 0; i < packetLength; i++)
				{
					this.data[i] = data[i + 4 + idLength];
				}
			}
		}

		//Converts Cboxdevice64 LittleEndian DeviceId to BigEndian DeviceId
		//Can be used for receiving and sending packets
		//Solves communication with older devices which have DeviceId as UInt64 (Little Endian Order)
		private byte[] HackByteOrder(byte[] deviceId)
		{
			// Returns a new array as long as the input, with the first 8 bytes reversed and the
			// rest zero; for example 01 02 … 08 becomes 08 07 … 01. Input shorter than 8 bytes
			// throws.
			long len=deviceId.LongLength;
			int Count=8;
			byte[]temp=new byte[len];
			temp.Initialize();
			for (int i=0; i<Count;i++)
				temp[i]=deviceId[Count-i-1];
			return temp;
		}

		private bool CompareDeviceId(byte[] deviceId)
		{
			if (deviceId.Length < idLength)
				return false;
			for (int i = 0; i < idLength; i++)
				if (this.deviceId[i] != deviceId[i])
					return false;
			return true;
		}

		public bool IsSameDeviceId(byte[] deviceId)
		{
			return CompareDeviceId(deviceId);
		}

		public bool IsSameDeviceIdSwapped(byte[] deviceId)
		{
			// Matches only when this packet's id holds the reversed first 8 bytes followed by zero
			// bytes, and the given id is at least 16 bytes long.
			return CompareDeviceId(HackByteOrder(deviceId));
		}



		private byte[] command=new byte[2];
		private byte[] deviceId=new byte[16];
		private byte[] data=new byte[0];
		private static readonly int idLength=16;
	}

	[Serializable]
	public class PacketException: Exception 
	{
		public PacketException() : base("EShell PacketException exception") {}
		public PacketException(string message): base(message) 
		{
		}

		public PacketException(string message, Exception innerException): base (message,innerException) 
		{
		}

		protected PacketException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
	}
}
