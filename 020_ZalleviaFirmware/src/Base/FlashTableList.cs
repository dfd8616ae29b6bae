/*
 * Parses the flash partition table text reported by a device into FlashTableListEntry records and
 * answers lookups against them. Create uppercases the text, checks it for the header words and
 * splits it into lines with GetFlashTableLines. It then reads each line's name and four hex fields
 * through ParseName and Parse. GetEntry finds a named entry that is large enough for a requested
 * length. Validate, ValidateForCopying and Update use it to check a FlashBlock against the table
 * or to copy the entry's start address and length into it. GetEntry adds EEPROM and FRAM entries
 * when a fitting one is missing, so lookups can change the list.
 */
namespace Zallevia.Firmware.Base
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Globalization;
	using Zallevia.Firmware.Base.Serialization;

	#region FlashTableList
	[Serializable]
	public class FlashTableList : ObjectSerializer, IList, ICloneable
	{
		#region Public Definitions
		// The FirmwareBlocks Enumerator constants. (#172)
		public enum FlashBlocks
		{
			REDBOOT,
			BOOTFPGA,
			FIS_DIRECTORY,
			ZALLEVIA_CONFIG_0,
			ZALLEVIA_CONFIG_1,
			ZALLEVIA_CONFIG_2,
			EEPROM,
			FRAM,
			FISConfig,
			Version
		}
		#endregion

		#region Private Fields
		private ArrayList flashTableListEntries;
		#endregion

		#region Public Methods
		public FlashTableList()
		{
			this.Initialize();
		}
		#endregion

		#region Protected Methods
		protected FlashTableList(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			this.Initialize();
			this.Deserialize(info, context);
		}
		
		/// <summary>
		/// Registers the field only while the base reports it uninitialized, and creates the list
		/// only if it is still null, so a second call leaves the existing list in place.
		/// </summary>
		protected void Initialize()
		{
			if (! this.IsInitialized)
				this.Add("flashTableListEntries", new ArrayList());
			if (this.flashTableListEntries == null)
				this.flashTableListEntries = new ArrayList();
		}
		#endregion
		
		#region IDisposable Member
		public override void Dispose()
		{
			base.Dispose ();
			if (this.flashTableListEntries != null)
				this.flashTableListEntries.Clear();
		}
		#endregion
		
		#region FlashblockList Members
		public void Insert(int index, FlashTableListEntry value)
		{
			this.flashTableListEntries.Insert(index, value);
		}

		public void Remove(FlashTableListEntry value)
		{
			this.flashTableListEntries.Remove(value);
		}

		public bool Contains(FlashTableListEntry value)
		{
			return this.flashTableListEntries.Contains(value);
		}

		public int IndexOf(FlashTableListEntry value)
		{
			return this.flashTableListEntries.IndexOf(value);
		}

		public int Add(FlashTableListEntry value)
		{
			return this.flashTableListEntries.Add(value);
		}
		#endregion
		
		#region ICollection Interface
		#region ICollection Member
		public int Count
		{
			get { return this.flashTableListEntries.Count; }
		}
		#endregion
		#endregion
		
		#region IList Interface
		#region IList Member
		public bool IsReadOnly
		{
			get { return this.flashTableListEntries.IsReadOnly; }
		}

		public object this[int index]
		{
			get { return this.flashTableListEntries[index]; }
			set { this.flashTableListEntries[index] = value; }
		}

		public void RemoveAt(int index)
		{
			this.flashTableListEntries.RemoveAt(index);
		}
			
		public void Insert(int index, object value)
		{
			this.Insert(index, (FlashTableListEntry) value);
		}

		public void Remove(object value)
		{
			this.Remove((FlashTableListEntry) value);
		}

		public bool Contains(object value)
		{
			return this.Contains((FlashTableListEntry) value);
		}

		public void Clear()
		{
			this.flashTableListEntries.Clear();
		}

		public int IndexOf(object value)
		{
			return this.IndexOf((FlashTableListEntry) value);
		}

		public int Add(object value)
		{
			return this.Add((FlashTableListEntry) value);
		}

		public bool IsFixedSize
		{
			get { return this.flashTableListEntries.IsFixedSize; }
		}
		#endregion
		#endregion
		
		#region ICollection Interface
		#region ICollection Member
		public bool IsSynchronized
		{
			get { return this.flashTableListEntries.IsSynchronized; }
		}
			
		public void CopyTo(Array array, int index)
		{
			this.flashTableListEntries.CopyTo(array, index);
		}
			
		// The collection of values synchronizing the operations of an SyncRoot instance.
		public object SyncRoot
		{ 
			get { return this.flashTableListEntries.SyncRoot; }
		}
		#endregion
		#endregion
		
		#region IEnumerable Interface
		#region IEnumerable Member
		public IEnumerator GetEnumerator()
		{	
			return this.flashTableListEntries.GetEnumerator();
		}
		#endregion
		#endregion
		
		#region ICloneable Interface
		#region ICloneable Member	
		/// <summary>
		/// ArrayList.Clone is shallow: the clone has its own list, but the FlashTableListEntry
		/// objects are shared with the original.
		/// </summary>
		public object Clone()
		{
			FlashTableList clone = new FlashTableList();
			clone.flashTableListEntries = (ArrayList) this.flashTableListEntries.Clone();
			return clone;
		}
		#endregion
		#endregion

		#region Private Helper Functions
		/// <summary>
		/// Splits a line at the first "0X": the trimmed text before it is the block name, and
		/// remaining starts at that "0X". For "REDBOOT   0X00000000 ..." it returns "REDBOOT". The
		/// search is case-sensitive, so it depends on Create having upper-cased the text. With no
		/// "0X", both results are null.
		/// </summary>
		private static string ParseName(string input, out string remaining)
		{
			remaining = null;

			if (input == null || input.Length == 0)
				return null;

			int index = input.IndexOf("0X");
			if (index == -1)
				return null;

			remaining = input.Substring(index);
			return input.Substring(0, index).Trim();
		}
		/// <summary>
		/// Trims spaces at both ends and returns the first space-separated token. It sets remaining
		/// to the text after that token without leading spaces, or to null when the token was the
		/// last one. For "0X10 0X20" it returns "0X10" with remaining "0X20". After the last token,
		/// the next Parse call gets null and returns null.
		/// </summary>
		private static string Parse(string input, out string remaining)
		{
			remaining = null;

			if (input == null || input.Length == 0)
				return null;

			input = input.TrimStart(new char[]{' '}).TrimEnd(new char[]{' '});
			int index = input.IndexOf(' ');
			if (index != -1)
				remaining = input.Substring(index + 1).TrimStart(new char[]{' '});
			else
				index = input.Length;
			return input.Substring(0, index);
		}

		/// <summary>
		/// Splits the text on CRLF and drops empty lines and header lines, meaning any line that
		/// contains NAME, FLASH ADDR, LENGTH or FIS LIST. startpos moves two past each line end to
		/// skip the CRLF pair. When no CRLF remains, the rest of the text is the last line and the
		/// next startpos passes the end, which ends the loop.
		/// </summary>
		private static StringCollection GetFlashTableLines(string flashtable)
		{
			StringCollection flashTablesList = new StringCollection();	// Local list of flashtables

			for ( int startpos = 0, endpos = flashtable.Length - 1;
					startpos <= flashtable.Length && endpos > 0;
					startpos = endpos + 2)
			{
				endpos = flashtable.IndexOf("\r\n", startpos);
				if (endpos < 0)
					endpos = flashtable.Length;
					
				if (endpos > startpos)
				{
					// Get flashtable out of the complete input string
					string line = flashtable.Substring(startpos, endpos - startpos);

					if (line.IndexOf("NAME") < 0 && line.IndexOf("FLASH ADDR") < 0 &&
						line.IndexOf("LENGTH") < 0 && line.IndexOf("FIS LIST") < 0)
						flashTablesList.Add(line);
				}
			}
			return flashTablesList;
		}
		#endregion
		
		#region Public Methods to parse the flashtable from the device.
		/// <summary>
		/// Throws FlashTableListException when the input is under 40 characters, when a header word
		/// is missing, or at the first line that fails to parse. Otherwise every remaining line
		/// becomes one entry, in table order.
		/// </summary>
		public static FlashTableList Create(string flashtable) 
		{
			// All to Upper Case
			flashtable = flashtable.ToUpper(CultureInfo.InvariantCulture);

			if (flashtable.Length < 40 ) 
				throw new FlashTableListException("Length of tableOfDevice >= 40.");

			if (flashtable.IndexOf("NAME") < 0)
				throw new FlashTableListException("NAME not within '" + flashtable + "'");

			if (flashtable.IndexOf("FLASH ADDR") < 0)
				throw new FlashTableListException("FLASH ADDR not within '" + flashtable + "'");

			if (flashtable.IndexOf("LENGTH") < 0)
				throw new FlashTableListException("LENGTH not found within '" + flashtable + "'");

			FlashTableList flashTablesList = new FlashTableList();	// Local list of flashtables
			StringCollection flastTableLines = GetFlashTableLines(flashtable);
			string line;
			string rest;
			string name;
			string thestep;

			foreach (string element in flastTableLines) 
			{
				line = element;
				thestep = "";
				name = "";
				string nameToUpper;
				uint startAddress;
				uint length;
				try 
				{
					thestep = "Name";
					name = ParseName(line, out rest);
					nameToUpper = name;

					thestep = "Start address";
					// Each hex field is the next token with its leading "0X" cut off by
					// Substring(2), parsed as hex. The token is kept in name so the error message
					// shows the text that failed. On a line with too few fields, rest becomes
					// null, Parse returns null and Substring throws; the catch wraps that with the
					// step name.
					startAddress = uint.Parse((name = Parse(rest, out rest).Substring(2)), System.Globalization.NumberStyles.HexNumber);
					thestep = "Memory address";
					// The memory address and entry point are parsed only to confirm the line is
					// well formed; their values are discarded.
					uint.Parse((name = Parse(rest, out rest).Substring(2)), System.Globalization.NumberStyles.HexNumber);
					thestep = "Length";
					length = uint.Parse((name = Parse(rest, out rest).Substring(2)), System.Globalization.NumberStyles.HexNumber);
					thestep = "Entry point";
					uint.Parse((name = Parse(rest, out rest).Substring(2)), System.Globalization.NumberStyles.HexNumber);
				} 
				catch (Exception ex) 
				{
					string message = string.Format("Parsing '{0}' [{1}] caused an error at line '{2}'."
						, thestep
						, name
						, line);
					throw new FlashTableListException(message, ex);
				}

				// Beyond parse errors, a line is rejected if its name is empty, its start address
				// is 0xFFFFFFFF or its length is 0.
				if (! (nameToUpper.Length > 0))
				{
					throw new FlashTableListException(
						string.Format(
						"Name length error while parsing the line '{0}'", line));
				}
				if (startAddress == 0xFFFFFFFF)
				{
					throw new FlashTableListException(
						string.Format(
						"Start address error while parsing the line '{0}'", line));
				}
				if (length == 0)
				{
					throw new FlashTableListException(
						string.Format(
						"Length error while parsing the line '{0}'", line));
				}
				flashTablesList.Add(new FlashTableListEntry(nameToUpper, startAddress, length));
			}
			return flashTablesList;
		}

		public FlashTableListEntry GetEntry(string name)
		{
			return GetEntry(name, 0);
		}

		/// <summary>
		/// Matches names case-insensitively and returns the first entry whose Length is at least
		/// length; GetEntry(name) passes 0, so any entry with that name matches. A name match that
		/// is too short is remembered for the error message and the search goes on, so a later,
		/// longer entry with the same name can still win.
		/// </summary>
		public FlashTableListEntry GetEntry(string name, uint length)
		{
			bool exists = false;
			uint existingLength = 0;
			name = name.ToUpper(CultureInfo.InvariantCulture);
			
			int count = this.flashTableListEntries.Count;
			FlashTableListEntry flashTableListEntry = null;

			for (int i = 0; i < count; i++)
			{
				flashTableListEntry = this.flashTableListEntries[i] as FlashTableListEntry;
				
				if (flashTableListEntry != null)
				{
					if (flashTableListEntry.Name.ToUpper(CultureInfo.InvariantCulture) == name)
					{
						exists = true;
						existingLength = flashTableListEntry.Length;
						if (flashTableListEntry.Length >= length)
						{
							break;
						}
					}
					// Cleared after every entry that did not end the loop, so after the loop the
					// variable is non-null only if break was taken.
					flashTableListEntry = null;
				}
			}

			// (#171) The EEPROM & FRAM are special blocks and can not read with the V1 Api, but with protocol
			bool isEEPROM = name == FlashBlocks.EEPROM.ToString();
			bool isFRAM = name == FlashBlocks.FRAM.ToString();
			bool notFound = flashTableListEntry == null;
			// EEPROM and FRAM get an entry with start 0 and the requested length whenever no
			// fitting one is found, even if a shorter one exists. It is added to this list, so
			// later lookups find it.
			if (notFound && (isEEPROM || isFRAM))
			{
				flashTableListEntry = new FlashTableListEntry(name, 0, length);
				flashTableListEntries.Add(flashTableListEntry);
			}

			// Any other miss throws, with a message that tells a name that exists but is too short
			// apart from a name that is absent.
			if (flashTableListEntry == null)
				throw new FlashTableListException(
					(exists)
					? string.Format("'{0}' does exist within the flashtable list, but the length was not ok (entry-length:{1} length:{2}", name, existingLength, length)
					: string.Format("'{0}' does not exist within the flashtable list.", name));
			return flashTableListEntry;
		}
		/// <summary>
		/// Throws FlashTableListException when no entry with this name is at least length bytes
		/// long; on success it returns nothing.
		/// </summary>
		public void Exists(string name, uint length)
		{
			name = name.ToUpper(CultureInfo.InvariantCulture);
			this.GetEntry(name, length);
		}
		
		/// <summary>
		/// Always returns true; the result is in copy. A block without device copy gets copy false
		/// at once. Otherwise copy is true only if Validate succeeds, and any exception Validate
		/// throws is caught here.
		/// </summary>
		public bool ValidateForCopying(FlashBlock flashblock, out bool copy)
		{
			copy = false;
		
			// (#301) If UseCurrentDevice_Data_ForCopy is false validation has nothing to do
			if (!flashblock.UseCurrentDeviceDataForCopy)
				return true;
			
			try
			{
				copy = true;
				Validate(flashblock);
			}
			catch(Exception)
			{
				copy = false;
			}
			return true;
		}

		/// <summary>
		/// Requires a non-empty block name and a table entry of that name at least as long as the
		/// block's data; for example, 0x100 data bytes need an entry Length of 0x100 or more.
		/// </summary>
		public void Validate(FlashBlock flashblock)
		{
			if (! (flashblock.Name.Length > 0))
				throw new FlashTableListException(
					string.Format("The flashblock name length is less or equal 0 (blockname:'{0}', length:{1}",
					flashblock.Name, flashblock.Name.Length));

			this.Exists(flashblock.Name, (uint) flashblock.Data.Length);
		}
		
		/// <summary>
		/// Copies start address and length from the first entry with the block's name, whatever its
		/// length; throws FlashTableListException if there is none.
		/// </summary>
		public void Update(FlashBlock flashblock)
		{
			FlashTableListEntry flashTableListEntry = GetEntry(flashblock.Name);
			flashblock.FlashBlock_StartAddress = flashTableListEntry.StartAddress;
			flashblock.FlashBlock_Length = flashTableListEntry.Length;
		}
		#endregion
	}
	#endregion

	#region FlashTableListEntry
	[Serializable]
	public class FlashTableListEntry : ObjectSerializer
	{
		#region Private Fields
		private string name = "";
		private uint startAddress = 0xFFFFFFFF;
		private uint length = 0;
		#endregion
		
		#region Public Properties

		/// <summary>
		/// Get, Set Name <see cref="System.String"/>
		/// </summary>
		public string Name 
		{
			get { return this.name; }
			set
			{ 
				// Unlike FlashBlock.Name, an invalid name throws here instead of being ignored,
				// and the value is not upper-cased.
				if (value != null && value.Length > 0 && value.Length < 255)
                    this.name = value; 
				else
					throw new System.ArgumentException("Name must not be null, empty or length >= 255");
			}
		}


		/// <summary>
		/// Get, Set StartAddress <see cref="System.UInt32"/>
		/// </summary>
		public uint StartAddress 
		{
			get { return this.startAddress; }
			set { this.startAddress = value; }
		}


		/// <summary>
		/// Get, Set Length <see cref="System.UInt32"/>
		/// </summary>
		public uint Length 
		{
			get { return this.length; }
			set { this.length = value; }
		}
		#endregion
		
		#region Protected Methods
		/// <summary>
		/// Registers the serialized fields with their defaults; the other constructors chain here
		/// before they set values or deserialize.
		/// </summary>
		protected FlashTableListEntry()
		{
			this.Add("Name",         "");
			this.Add("StartAddress", 0xFFFFFFFF);
			this.Add("Length",       0);
		}

		/// <summary>
		/// Assigns the fields directly, so the Name setter's checks do not run; Create upper-cases
		/// names before they reach here.
		/// </summary>
		public FlashTableListEntry(string name, uint startAddress, uint length) : this()
		{
			this.name = name;
			this.startAddress = startAddress;
			this.length = length;
		}

		protected FlashTableListEntry(System.Runtime.Serialization.SerializationInfo oSerInfo, System.Runtime.Serialization.StreamingContext oStrmContext) : this()
		{
			this.Deserialize(oSerInfo, oStrmContext);
		}
		#endregion
	}
	#endregion
		
	#region FlashTableListException
	[Serializable]
	public class FlashTableListException : Exception
	{
		public FlashTableListException() : base("FlashTableList exception")
		{
		}

		public FlashTableListException(string message) : base(message)
		{
		}

		public FlashTableListException(string message, Exception innerException) : base(message, innerException)
		{
		}
		
		protected FlashTableListException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
	#endregion
}
