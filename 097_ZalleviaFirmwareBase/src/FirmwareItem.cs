/*
 * Describes one firmware release: its version, date and German and English release texts, the
 * hardware types, hardware revisions, application types and device IDs it may be installed on, and
 * its list of flash blocks. IsSupported is the entry point for matching a device. It reads the
 * ZALLEVIA_CONFIG_1 block from the device's config dictionary and chains the hardware type,
 * hardware revision, software ID and unique ID checks. Hardware lists are kept internally as
 * string collections and converted to numbers when read. Every constructor calls Initialize first,
 * which registers the serialized values through the base class's Add.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.Serialization;
using Zallevia.Common;
using Zallevia.Data;
using Zallevia.Firmware.Base.Packets;
using Zallevia.Firmware.Base.Serialization.Binary;
using Zallevia.FirmwareInterfaces;

namespace Zallevia.Firmware.Base
{
	[Serializable]
	public class FirmwareItem : ObjectSerializer, IFirmwareItem
	{
		/// <summary>
		/// Wildcard value: an entry equal to it in the hardware type, hardware revision or software
		/// ID list matches any device.
		/// </summary>
		public static readonly uint VersionToForce = 9999u;

		#region private members
		// serializing fields
		protected DateTime					releaseDate = DateTime.Now;
		protected string					releaseInfo = "";
		protected Version					releaseVersion	= new Version(0, 0, 0, 0);
		protected string					shortInfoTextEN	= "unnamed"; // on download dialog
		protected string					longInfoTextEN = "Please enter detailed description, e.g. Changes, BugFix";
		protected string					shortInfoTextDE	= "unnamed"; // on download dialog
		protected string					longInfoTextDE = "Please enter detailed description, e.g. Changes, BugFix";
		protected StringCollection			supportedHardwareVersions = new StringCollection();
		protected StringCollection			supportedHardwareTypeVersions = new StringCollection();
		protected int[]						supportedSoftwareIDs = new int[0];
		protected long[]					supportedUniqueIDs = new long[0];
		protected FlashBlockList			flashblockList = new FlashBlockList();
		protected int						errorDownloadFirmwareStep = -1;
		// not serializing fields
		protected MessageHandler			messageHandler;
		/// <summary>
		/// Guards the registration block in Initialize, so the Add calls run only once per instance
		/// even if Initialize is called again.
		/// </summary>
		protected bool						initialized = false;
		/// <summary>
		/// When false, IsHardwareVersionSupported accepts every device and reports the revision
		/// list as empty, so GetMostSuitableFirmware ranks the item only as a fallback.
		/// </summary>
		protected bool						hardwareVersionCheckOnDownload = true;
		#endregion

		#region constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// 
		public FirmwareItem()
		{
			Initialize(null, false);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="messageQueue"></param>
		/// <param name="trace"></param>
		public FirmwareItem(Queue<Message> messageQueue, bool trace)
		{
			Initialize(messageQueue, trace);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="serializationInfo"></param>
		/// <param name="streamingContext"></param>
		protected FirmwareItem(SerializationInfo serializationInfo, StreamingContext streamingContext)
		{
			// The data is read in base class constructor directly out of derived class's serializationInfo,
			// so we can not use here Initialize(1) with messageQueue.
			Initialize(null, false);
			// Initialize runs first so that messageHandler exists and the values are registered
			// before Deserialize is called.
			Deserialize(serializationInfo, streamingContext); 
		}
		#endregion

		#region proteced/internal methods
		/// <summary>
		/// Initializes the item.
		/// </summary>
		/// <param name="messageQueue">The queue the messages are added to</param>
		/// <param name="trace">Switch on/off debugging messages</param>
		protected void Initialize (Queue<Message> messageQueue, bool trace)
		{
			// A queue passed in is shared, so this item's messages end up alongside those of other
			// objects writing to it; otherwise the handler gets a private queue, readable only
			// through Messages.
			if (messageQueue != null)
			{
				// Part of a combined queue
				messageHandler = new MessageHandler("FirmwareItem", messageQueue);
				messageHandler.EnableDebugConsoleOutput = trace;
			}
			else
			{
				// not part of a combined queue
				messageHandler = new MessageHandler("FirmwareItem", new Queue<Message>());
				messageHandler.EnableDebugConsoleOutput = trace;
			}

			if (initialized == false)
			{
				initialized = true;
				Add ("ReleaseDate", DateTime.Now);
				Add ("ReleaseVersion", new Version (0, 0, 0, 0));
				Add ("ReleaseInfo", "");
				Add ("shortInfoTextEN", "ShortInfoText_EN", "");
				Add ("longInfoTextEN", "LongInfoText_EN", "");
				Add ("shortInfoTextDE", "ShortInfoText_DE", "");
				Add ("longInfoTextDE", "LongInfoText_DE", "");
				Add ("SupportedHardwareVersions", new StringCollection ());
				Add ("SupportedHardwareTypeVersions", new StringCollection ());
				Add ("SupportedSoftwareIDs", new int [0]);
				Add ("flashblockList", "FirmwareStepList", new FlashBlockList ());
				Add ("SupportedUniqueIDs", new long [0]);
			}
		}

		/// <summary>
		/// Checks if the given uniqueID is supported.
		/// </summary>
		/// <param name="uniqueID">Unique ID of the device</param>
		/// <returns></returns>
		internal bool IsUniqueIDSupported(long uniqueID)
		{
			// Device IDs 0 and -1 skip the check, and an empty list allows every device; inside
			// the list, 0 and -1 act as wildcards. With the list {1234, 5678}, ID 1234 passes and
			// ID 42 fails.
			if ((uniqueID == 0) || (uniqueID == -1))
					return true;
			if (SupportedUniqueIDs.Length == 0)
				return true;
			foreach (long id in SupportedUniqueIDs)
			{
				if (id == uniqueID || id == -1 || id == 0)
					return true;
			}

			return false;
		}

		private static string Normalize(string tag) 
		{
			// Line feeds become spaces and both ends are trimmed, so " 12" followed by a line feed
			// reads as "12" before it is parsed.
			return tag.Replace('\n', ' ').TrimStart().TrimEnd();
		}

		protected internal virtual bool IsSoftwareSupported(Dictionary<string, object> configBlocks)
		{
			// The config dictionary is keyed by the enum member's name, so it must hold a
			// ZalleviaConfig1 under "ZALLEVIA_CONFIG_1". A missing key throws
			// KeyNotFoundException, and a value of another type throws InvalidCastException.
			int applicationType = ((ZalleviaConfig1) configBlocks[Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_1)]).ApplicationType;

			// Unlike the unique ID check, an empty software ID list supports nothing, and the
			// method returns false.
			foreach (int supportedSoftwareID in SupportedSoftwareIDs)
			{
				if (supportedSoftwareID == applicationType || supportedSoftwareID == VersionToForce)
					return true;
			}

			return false;
		}

		protected internal virtual bool IsHardwareSupported(Dictionary<string, object> configBlocks) 
		{
			uint hardwaretype		= ((ZalleviaConfig1) configBlocks[Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_1)]).HardwareTypeId;
			
			// The getter returns null for an empty list, so the ?? fallback makes an empty
			// hardware list reject every device.
			foreach (uint supportedHardwareVersion in SupportedHardwareVersions ?? new uint[0])
			{
				if ((supportedHardwareVersion == hardwaretype) || (supportedHardwareVersion == VersionToForce))
					return true;
			}

			return false;
		}

		protected internal virtual bool IsHardwareVersionSupported(Dictionary<string, object> configBlocks,
			out bool empty)
		{
			// Starts as true so that, when the check is switched off, the caller sees the item as
			// having no revision list.
			empty = true;

			uint hardwareVersion = ((ZalleviaConfig1) configBlocks[Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_1)]).HardwareRevision;

			if (HardwareVersionCheckOnDownload)
			{
				empty = ((SupportedHardwareTypeVersions == null) || (SupportedHardwareTypeVersions.GetLength(0) == 0));
				if (SupportedHardwareTypeVersions != null)
				{
					foreach (string supportedHardwareTypeVersion in SupportedHardwareTypeVersions)
					{
						// Entries come back normalized from the getter and are parsed on every
						// comparison; a non-numeric entry throws FormatException.
						if ((Convert.ToUInt32 (supportedHardwareTypeVersion) == hardwareVersion) ||
							(Convert.ToUInt32(supportedHardwareTypeVersion) == VersionToForce))
							return true;
					}
				}
			}
			else
				return true;

			// When nothing matched, the device is accepted only if the list is null or empty, and
			// that same flag tells the caller to treat the item as a fallback.
			return empty;
		}
		#endregion

		#region public methods
		public void Add(IFlashBlock flashblock)
		{
			flashblockList.Add(flashblock);
		}

		public bool IsSupported(Dictionary<string, object> configBlocks, long uniqueID, out bool hardwareVersionListEmpty)
		{
			hardwareVersionListEmpty = false;
			// The && chain stops at the first failing check. If the hardware type check fails,
			// hardwareVersionListEmpty keeps its reset value false. The unique ID check always
			// runs last.
			var result = IsHardwareSupported(configBlocks)
								&& IsHardwareVersionSupported(configBlocks, out hardwareVersionListEmpty)
				                && IsSoftwareSupported(configBlocks)
								&& IsUniqueIDSupported(uniqueID);

			return result;
		}
		#endregion

		#region public properties
		public DateTime ReleaseDate
		{
			set {releaseDate = value;}
			get {return releaseDate;}
		}

		public string ReleaseInfo
		{
			set {releaseInfo = value;}
			get {return releaseInfo;}
		}

		public Version ReleaseVersion
		{
			set {releaseVersion = value;}
			get {return releaseVersion;}
		}

		/// <summary>
		/// The Formatted properties return display text built by FormatText, while the plain
		/// properties return the stored text unchanged.
		/// </summary>
		public string FormattedShortInfoTextEN
		{
			get { return FormatText(shortInfoTextEN); }
		}

		public string ShortInfoTextEN
		{
			set {shortInfoTextEN = value;}
			get {return shortInfoTextEN;}
		}

		public string FormattedLongInfoTextEN
		{
			get { return FormatText(longInfoTextEN);}
		}

		public string LongInfoTextEN
		{
			set {longInfoTextEN = value;}
			get {return longInfoTextEN;}
		}

		public string FormattedShortInfoTextDE
		{
			get { return FormatText(shortInfoTextDE);}
		}

		public string ShortInfoTextDE
		{
			set {shortInfoTextDE = value;}
			get {return shortInfoTextDE;}
		}

		public string FormattedLongInfoTextDE
		{
			get { return FormatText(longInfoTextDE); }
		}

		public string LongInfoTextDE	
		{
			set {longInfoTextDE = value;}
			get {return longInfoTextDE;}
		}

		public uint[] SupportedHardwareVersions
		{
			set
			{
				// remove all previous entries
				supportedHardwareVersions.Clear();

				if (value == null)
					return;

				// Numbers are stored as decimal strings, so {3, 9999} becomes "3" and "9999"; a
				// null value only clears the list.
				for (long i = 0; i < value.GetLongLength(0); i++)
					supportedHardwareVersions.Add(Convert.ToString(value[i]));
			}
			get
			{
				// An empty list reads back as null, not as an empty array, so callers such as
				// IsHardwareSupported and FirmwareList.GetHash must test for null.
				if ((supportedHardwareVersions == null) || (supportedHardwareVersions.Count == 0))
					return null;

				uint[] result = new uint[supportedHardwareVersions.Count];
				int vcount = 0;
				foreach (string version in supportedHardwareVersions)
					result[vcount++] = Convert.ToUInt32(Normalize(version));

				return result;
			}
		}

		public string[] SupportedHardwareTypeVersions
		{
			set
			{
				// remove all previous entries
				supportedHardwareTypeVersions.Clear();

				if (value == null)
					return;
				for(long i = 0; i < value.GetLongLength(0); i++)
					supportedHardwareTypeVersions.Add(value[i]);
			}
			get
			{
				if ((supportedHardwareTypeVersions == null) || (supportedHardwareTypeVersions.Count == 0))
					return null;

				// The collection keeps the strings as they were set; only the returned copy is
				// normalized.
				string[] result = new string[supportedHardwareTypeVersions.Count];
				int vcount = 0;
				foreach (string version in supportedHardwareTypeVersions)
					result[vcount++] = Normalize(version);

				return result;
			}
		}

		public int[] SupportedSoftwareIDs
		{
			set {supportedSoftwareIDs = value;}
			get {return supportedSoftwareIDs;}
		}

		public long[] SupportedUniqueIDs
		{
			set {supportedUniqueIDs = value;}
			get {return supportedUniqueIDs;}
		}

		public bool HardwareVersionCheckOnDownload
		{
			set{hardwareVersionCheckOnDownload = value;}
			get{return hardwareVersionCheckOnDownload;}
		}

		public FlashBlockList FlashblockList
		{
			get {return flashblockList;}
		}

		public int ErrorDownloadFirmwareStep
		{
			get {return errorDownloadFirmwareStep;}
		}

		public Message[] Messages
		{
			get {return messageHandler.GetMessages();}
		}
		#endregion

		private static string FormatText(string text)
		{
			// strip CDATA markers and normalize line breaks
			var formattedText = text.Replace("<![CDATA[","").Replace("]]>","");
			// CRLF is collapsed to LF before LF is expanded, so existing CRLF pairs do not turn
			// into CR CR LF.
			formattedText = formattedText.Replace("\r\n", "\n").Replace("\n", "\r\n");
			// For example, "<![CDATA[a", LF, "b", LF, "]]>" ends up as "a", CRLF, "b".
			return formattedText.TrimEnd(' ', '\r', '\n');
		}
	}
}
