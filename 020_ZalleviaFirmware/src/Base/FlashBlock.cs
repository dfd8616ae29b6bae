/*
 * Holds one firmware flash block image with its target addresses, import metadata and an optional
 * list of copy ranges that take bytes from data read off the current device. Load fills Data from
 * a file. UpdateArguments then receives the device bytes and copies each FlashBlockCopyArgument
 * range from its device offset to its block offset. For the EEPROM block it also rewrites the
 * checksum byte. GetLength and GetArgumentBlocksLength report how many bytes the block and its
 * device-side ranges span. The deserializing constructors call Initialize before Deserialize, so
 * the Add registrations exist first.
 */
namespace Zallevia.Firmware.Base
{
	using System;
	using System.IO;
	using System.Collections;
	using System.Globalization;
	using Zallevia.Scan.Protocol.Multicast;
	using Zallevia.Firmware.Base.Serialization;
	using Zallevia.FirmwareInterfaces;

	#region FlashBlock

	[Serializable]
	public class FlashBlock : ObjectSerializer, IFlashBlock
	{
		#region Private Fields
		private string remark = "Flash Block";
		private DateTime dateTimeOfImport = new DateTime(0);
		private Version versionOfImport = new Version(0,0,0,0);
		private string name = "";
		private uint startAddress = 0xFFFFFFFF;
		private uint flashBlock_Length = 0;
		private uint ramStartAddress = 0xFFFFFFFF;
		/// <summary>
		/// Kept non-null through the Data setter, which swaps null for an empty array.
		/// </summary>
		private byte[] data = new byte[0];
		private bool useCurrentDeviceDataForCopy = false;
		private string currentDeviceName = "";
		/// <summary>
		/// Replaced by the bytes passed to UpdateArguments; every copied range is read from here.
		/// </summary>
		private byte[] currentDeviceData = new byte[0];
		/// <summary>
		/// Meant to hold FlashBlockCopyArgument items; the as casts in UpdateArguments and
		/// GetArgumentBlocksLength skip elements of any other type.
		/// </summary>
		private readonly ArrayList flashBlockCopyArguments = new ArrayList();
		#endregion
		
		#region Public Properties
		/// <summary>
		/// Get, Set Remark <see cref="System.String"/>
		/// </summary>
		public string Remark
		{
			get { return this.remark; }
			set { remark = value; }
		}

		/// <summary>
		/// Get, Set DateTimeOfImport <see cref="System.DateTime"/>
		/// </summary>
		public DateTime DateTimeOfImport
		{
			get { return this.dateTimeOfImport; }
			set { this.dateTimeOfImport = value; }
		}

		/// <summary>
		/// Get, Set VersionOfImport <see cref="System.Version"/>
		/// </summary>
		public System.Version VersionOfImport
		{
			get { return this.versionOfImport; }
			set { this.versionOfImport = value; }
		}


		/// <summary>
		/// Get, Set Name <see cref="System.String"/>
		/// </summary>
		public string Name
		{
			get { return this.name; }
			set
			{ 
				// Null, empty or 255-plus-character values are ignored and the old name is kept.
				// Accepted names are stored in invariant upper case, which is what the EEPROM
				// comparison in UpdateArguments and the lookups in FlashTableList expect.
				if ((value != null) && (value.Length > 0) && (value.Length < 255))
					this.name = value.ToUpper(CultureInfo.InvariantCulture); 
			}
		}


		/// <summary>
		/// Get, Set FlashBlock_Start <see cref="System.UInt32"/>
		/// </summary>
		public uint FlashBlock_StartAddress 
		{
			get { return this.startAddress; }
			set { this.startAddress = value; }
		}


		/// <summary>
		/// Get, Set FlashBlock_Length <see cref="System.UInt32"/>
		/// </summary>
		public uint FlashBlock_Length 
		{
			get { return this.flashBlock_Length; }
			set { this.flashBlock_Length = value; }
		}

		/// <summary>
		/// Get, Set Length <see cref="System.UInt32"/>
		/// </summary>
		public uint DataLength 
		{
			get 
			{
				if (data == null)
					return 0;
				else
					return (uint) data.Length; 
			}
		}


		/// <summary>
		/// Get, Set ramStartAddress <see cref="System.UInt32"/>
		/// </summary>
		public uint RAMStartAddress 
		{
			get { return this.ramStartAddress; }
			set { this.ramStartAddress = value; }
		}


		/// <summary>
		/// Get, Set Data <see cref="System.Byte[]"/>
		/// </summary>
		public byte[] Data 
		{
			get { return this.data; }
			// Null becomes an empty array, so later reads of data.Length in UpdateArguments see 0
			// rather than a null reference.
			set	{ this.data = value ?? new byte[0]; }
		}


		/// <summary>
		/// Get, Set UseCurrentDeviceDataForCopy <see cref="System.Boolean"/>
		/// </summary>
		public bool UseCurrentDeviceDataForCopy 
		{
			get { return this.useCurrentDeviceDataForCopy; }
			set { this.useCurrentDeviceDataForCopy = value; }
		}


		/// <summary>
		/// Get, Set CurrentDeviceName <see cref="System.String"/>
		/// </summary>
		public string CurrentDeviceName 
		{
			get { return this.currentDeviceName; }
			set
			{ 
				if ((value != null) && (value.Length > 0) && (value.Length < 255))
					this.currentDeviceName = value.ToUpper(CultureInfo.InvariantCulture); 
			}
		}


		/// <summary>
		/// Get CurrentDeviceData <see cref="System.Byte[]"/>
		/// </summary>
		public byte[] CurrentDeviceData 
		{ 
			get { return this.currentDeviceData; }
		}


		/// <summary>
		/// Get FlashBlockCopyArguments <see cref="System.Collections.ArrayList"/>
		/// </summary>
		public ArrayList FlashBlockCopyArguments 
		{ 
			get { return this.flashBlockCopyArguments; }
		}
		#endregion

		#region Public Methods
		public FlashBlock()
		{
			this.Initialize();
		}

		protected FlashBlock(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext)
		{
			this.Initialize();
			// Initialize runs first so its Add registrations are in place before Deserialize is
			// called.
			this.Deserialize(serializationInfo, streamingContext);
		}
		#endregion

		#region Private Methods
        private void Initialize()
        {
			this.Add("Remark", "");
			this.Add("VersionOfImport", new System.Version(0,0,0,0)); 
			this.Add("DateTimeOfImport", new DateTime(0));
            this.Add("Name", "");
            this.Add("Data", new byte[0]);
            this.Add("StartAddress", 0xFFFFFFFF);
            this.Add("ramStartAddress", "RAMStartAddress", 0xFFFFFFFF);
            this.Add("useCurrentDeviceDataForCopy", "UseCurrentDevice_Data_ForCopy", false);
            this.Add("currentDeviceName", "CurrentDevice_Name", "");
            this.Add("flashBlockCopyArguments", "FlashBlockCopyArgument_List", new ArrayList());
        }
        #endregion

		#region IFlashBlock Members
		/// <summary>
		/// Returns null when the file is missing rather than throwing. The whole file is read into
		/// Data with one Read call and the import time is set to DateTime.Now. Every other field
		/// keeps its default, so addresses stay 0xFFFFFFFF until set.
		/// </summary>
		public static FlashBlock Load(string path)
		{
			if (! File.Exists(path))
				return null;

			FlashBlock flashblock = new FlashBlock();
			FileInfo fileInfo = new FileInfo(path);
			FileStream fileStream = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.Read);
			flashblock.data = new byte[fileInfo.Length];
			fileStream.Read(flashblock.data, 0, (int) fileInfo.Length);
			flashblock.dateTimeOfImport = DateTime.Now;
			fileStream.Close();
			return flashblock;
		}

		//(#301|16850) - Copy V1 Parameter
		public bool UpdateArguments(byte[] data, bool eeprom)
		{
			// Becomes true only when a range was copied while eeprom is true; it decides whether
			// the checksum is rewritten.
			bool eepromUpdated = false;

			// With device copy disabled there is nothing to merge, so the call reports success and
			// leaves data untouched.
			if (useCurrentDeviceDataForCopy == false)
				return true;

			currentDeviceData = data;
			int arguments = flashBlockCopyArguments.Count;
			for (int argumentIndex = 0; argumentIndex < arguments; argumentIndex ++)
			{
				FlashBlockCopyArgument arg = flashBlockCopyArguments[argumentIndex] as FlashBlockCopyArgument;
				if (arg != null)
				{
					// A range is copied only if it fits inside both the device bytes and the
					// block. For example, device length 0x80 with From 0x70 and Length 0x20 needs
					// 0x90, so the call returns false at once. Ranges already copied before that
					// point stay written.
					if (currentDeviceData.Length >= arg.StartAddressFrom + arg.Length &&
						this.data.Length >= arg.StartAddressTo + arg.Length)
					{
						if (data.Length < arg.Length)
						{
							byte[] oldData = new byte[arg.Length];
							data.CopyTo(oldData, 0);
							this.data = new byte[arg.Length];
							oldData.CopyTo(this.data, 0);
						}
						// Block offset StartAddressTo + i receives device offset StartAddressFrom
						// + i. For example, From 0x10, To 0x40, Length 4 copies device bytes
						// 0x10..0x13 into block bytes 0x40..0x43.
						for (int i = 0; i < arg.Length; i++)
						{
							this.data[i + arg.StartAddressTo] = currentDeviceData[i + arg.StartAddressFrom];
						}
						eepromUpdated = eeprom;
					}
					else
						return false;
				}
			}
			// Runs only for a block named EEPROM, and only after all ranges are merged, so the
			// checksum covers the final contents.
			if (eepromUpdated == true && Name == FlashTableList.FlashBlocks.EEPROM.ToString())
			{
				this.SetEEPROMChecksum();
			}
			return true;
		}

		/// <summary>
		/// Makes the byte sum of the whole block wrap to zero. Byte 126 is cleared first so its old
		/// value is left out of the sum, which wraps modulo 256. Storing 256 minus that sum closes
		/// it: a sum of 0x37 stores 0xC9, and 0x37 + 0xC9 = 0x100, which is 0 as a byte. A sum of 0
		/// gives 256, which the byte cast turns into 0. The block must be at least 127 bytes long.
		/// </summary>
		private void SetEEPROMChecksum()
		{
			data[126] = 0; // checksum position, must 0 when calc checksum
			byte sum = 0;
			
			for (int i = 0; i < data.Length; i++)
				sum += data[i];
			
			data[126]  = (byte)(256 - sum);
		}

		/// <summary>
		/// Returns eight display columns in a fixed order, with start address, data length and RAM
		/// address as eight-digit hex. The last column shows the device name only when device copy
		/// is enabled.
		/// </summary>
		public string[] GetDisplayNames()
		{
			string[] displaynames = new string[]
			{
				Remark,
				Name,
				string.Format("0x{0:X8}", FlashBlock_StartAddress),
				string.Format("0x{0:X8}", this.DataLength),
				string.Format("0x{0:X8}", RAMStartAddress),
				DateTimeOfImport.ToString(),
				VersionOfImport.ToString(),
				(this.UseCurrentDeviceDataForCopy) ? this.CurrentDeviceName : " -- "
			};
			return displaynames;
		}

		public long GetLength()
		{
			// Bytes this block accounts for: its own data plus the span of device data its copy
			// ranges read.
			return (DataLength + GetArgumentBlocksLength());
		}
		
		/// <summary>
		/// Returns the highest StartAddressFrom + Length over all ranges, which is how many leading
		/// device bytes the ranges need. Ranges (0x10, 0x20) and (0x40, 0x08) give max(0x30, 0x48)
		/// = 0x48. The result is 0 unless device copy is enabled and a device name is set.
		/// </summary>
		public uint GetArgumentBlocksLength()
		{
			uint length = 0;
			if (UseCurrentDeviceDataForCopy && CurrentDeviceName.Length > 0)
			{
				int arguments = flashBlockCopyArguments.Count;
				for (int argumentIndex = 0; argumentIndex < arguments; argumentIndex ++)
				{
					FlashBlockCopyArgument arg = flashBlockCopyArguments[argumentIndex] as FlashBlockCopyArgument;
					if (arg != null)
					{
						if (arg.StartAddressFrom + arg.Length > length)
							length = (uint) (arg.StartAddressFrom + arg.Length);
					}
				}
			}
			return length;
		}
		#endregion
	}
	#endregion

	#region FlashBlockCopyArgument
	[Serializable]
	public class FlashBlockCopyArgument : ObjectSerializer, IFlashBlockCopyArgument
	{
		#region Private Fields
		/// <summary>
		/// Guards Initialize so its Add calls happen once per instance.
		/// </summary>
		private bool initialized = false;
		private uint startAddressFrom = 0xFFFFFFFF;
		private uint length = 0;
		private uint startAddressTo = 0xFFFFFFFF;
		#endregion

		#region Public Properties

		/// <summary>
		/// Get, Set StartAddressFrom <see cref="System.UInt32"/>
		/// </summary>
		public uint StartAddressFrom 
		{
			get { return this.startAddressFrom; }
			set { this.startAddressFrom = value; }
		}


		/// <summary>
		/// Get, Set Length <see cref="System.UInt32"/>
		/// </summary>
		public uint Length 
		{
			get { return this.length; }
			set { this.length = value; }
		}


		/// <summary>
		/// Get, Set StartAddressTo <see cref="System.UInt32"/>
		/// </summary>
		public uint StartAddressTo 
		{
			get { return this.startAddressTo; }
			set { this.startAddressTo = value; }
		}
		#endregion

		#region Public Methods
		public FlashBlockCopyArgument()
		{
			this.Initialize();
		}

		/// <summary>
		/// Initialize runs before the fields are assigned, so the given values replace the
		/// defaults.
		/// </summary>
		public FlashBlockCopyArgument(uint startAddressFrom, uint length, uint startAddressTo)
		{
			this.Initialize();
			this.startAddressFrom = startAddressFrom;
			this.length = length;
			this.startAddressTo = startAddressTo;
		}
		#endregion

		#region Protected Methods
		protected FlashBlockCopyArgument(System.Runtime.Serialization.SerializationInfo oSerInfo, System.Runtime.Serialization.StreamingContext oStrmContext)
		{
			this.Initialize();
			this.Deserialize(oSerInfo, oStrmContext);
		}
        #endregion

		#region Private Methods
		private void Initialize()
		{
			if (! this.initialized)
			{
				initialized = true;
				this.Add("startAddressFrom", "StartAddress_From", 0xFFFFFFFF);
				this.Add("Length", 0);
				this.Add("startAddressTo", "StartAddress_To", 0xFFFFFFFF);
			}
		}
        #endregion

		#region IArgument Member
		public string[] GetDisplayNames()
		{
			return new string[] {
									string.Format("0x{0:X8}", this.StartAddressFrom),
									string.Format("0x{0:X8}", this.Length),
									string.Format("0x{0:X8}", this.StartAddressTo)
								};
		}
		#endregion
	}
	#endregion

	#region FlashBlockException
	[Serializable]
	public class FlashBlockException : Exception
	{
		public FlashBlockException() : base("FirmwareStep_FlashBlock exception")
		{
		}

		public FlashBlockException(string message) : base(message)
		{
		}

		public FlashBlockException(string message, Exception innerException) : base(message, innerException)
		{
		}
		
		protected FlashBlockException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
	#endregion
}
