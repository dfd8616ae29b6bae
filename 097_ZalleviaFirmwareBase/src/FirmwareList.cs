/*
 * Holds firmware items in an ArrayList and exposes them through IList by passing each call on to
 * that list. The list is registered for serialization with the ObjectSerializer base, and
 * FirmwareLoader reaches the same ArrayList through GetFirmwareItems. Beyond storage, the class
 * computes an MD5 fingerprint of the items' descriptive data and reports the first item's support
 * lists and release texts. It also makes renamed deep copies of items and picks the item that best
 * fits a device's config blocks, preferring explicit hardware revision matches and then the newest
 * release version.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using Zallevia.Firmware.Base.Serialization.Binary;
using Zallevia.FirmwareInterfaces;

namespace Zallevia.Firmware.Base
{
	[Serializable]
	public class FirmwareList : ObjectSerializer, IList, ICloneable, IFirmwareList
	{
		// serializing fields
		private ArrayList		firmwareItems;

		#region constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// 
		public FirmwareList() : this(null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="firmwareItems"></param>
		/// 
		protected internal FirmwareList(ArrayList firmwareItems)
		{
			// A null argument is replaced by an empty list in Initialize.
			this.firmwareItems = firmwareItems;
			Initialize();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected FirmwareList(SerializationInfo info, StreamingContext context) : this(null)
		{
			// Chaining to this(null) runs Initialize before Deserialize, so the value is
			// registered and a list exists before the stored data is read.
			Deserialize(info, context);
		}
		#endregion

		private void Initialize()
		{
			// add items to serialisation queue if not already done
			if (IsInitialized == false)
				Add("firmwareItems", "firmwareList", new ArrayList());

			if (firmwareItems == null)
				firmwareItems = new ArrayList();
		}

		#region overrides
		/// <summary>
		/// Cleanup objects
		/// </summary>
		/// 
		public override void Dispose()
		{
			base.Dispose();

			firmwareItems.Clear();
		}

		public void Insert(int index, FirmwareItem value)
		{
			firmwareItems.Insert(index, value);
		}

		public void Remove(FirmwareItem value)
		{
			firmwareItems.Remove(value);
		}

		public bool Contains(FirmwareItem value)
		{
			return (firmwareItems.Contains(value));
		}

		public int IndexOf(FirmwareItem value)
		{
			return (firmwareItems.IndexOf(value));
		}

		public int Add(IFirmwareItem value)
		{
			// Accepts any IFirmwareItem, but GetHash and GetMostSuitableFirmware cast each element
			// to FirmwareItem and throw InvalidCastException for other implementations.
			return (firmwareItems.Add(value));
		}

		public string GetHash()
		{
			StringBuilder sb = new StringBuilder();

			// Fields are appended in a fixed order for each item, so reordering the items changes
			// the hash. Flash block data is not included, so a change that touches only flash
			// content leaves the hash the same.
			foreach (FirmwareItem item in firmwareItems)
			{
				sb.Append(item.ReleaseVersion);
				if (item.SupportedHardwareTypeVersions != null)
					foreach (string version in item.SupportedHardwareTypeVersions)
						sb.Append(version);
				foreach (int supportedID in item.SupportedSoftwareIDs)
					sb.Append(supportedID);
				if (item.SupportedHardwareVersions != null)
					foreach (uint supportedVersion in item.SupportedHardwareVersions)
						sb.Append(supportedVersion);

				// The invariant culture keeps the date text, and so the hash, independent of the
				// current culture.
				sb.Append(item.ReleaseDate.ToString(System.Globalization.CultureInfo.InvariantCulture));
				sb.Append(item.ReleaseInfo);
				sb.Append(item.ShortInfoTextDE);
				sb.Append(item.ShortInfoTextEN);
				sb.Append(item.LongInfoTextDE);
				sb.Append(item.LongInfoTextEN);
			}

			MD5 md5 = new MD5CryptoServiceProvider();
			byte[] bytes; 
			byte[] tmpHash;

			// Code page 1252 fixes how non-ASCII characters in the release texts become bytes,
			// which keeps the hash the same from run to run.
			bytes = Encoding.GetEncoding(1252).GetBytes(sb.ToString());

			tmpHash = md5.ComputeHash(bytes);
			// The result is uppercase hex with the dashes removed: 32 characters for the 16-byte
			// digest.
			return BitConverter.ToString(tmpHash).Replace ("-", string.Empty);
		}

		public virtual void GetFirmwareInformation(Dictionary<string, object> informations, out DateTime releaseDate, 
			out string shortReleaseInformation, out string longReleaseInformation, string language)
		{
			// init default return values
			releaseDate = DateTime.MinValue;
			shortReleaseInformation = string.Empty;
			longReleaseInformation = string.Empty;

			// With no items, or a null first entry, the defaults are returned and informations is
			// left untouched. Only the first item is ever reported.
			if (firmwareItems.Count == 0 || firmwareItems[0] == null)
				return;

			// Dictionary.Add throws ArgumentException if informations already holds one of these
			// keys.
			informations.Add("SupportedDeviceTypes", FirmwareItemHelper.GetSupportedHardwareTypes((IFirmwareItem)firmwareItems[0]));
			informations.Add("SupportedCBUSRevisions", FirmwareItemHelper.GetSupportedHardwareVersions((IFirmwareItem)firmwareItems[0]));
			informations.Add("SupportedApplicationTypes", FirmwareItemHelper.GetSupportedApplicationTyes((IFirmwareItem)firmwareItems[0]));
			releaseDate = ((IFirmwareItem)firmwareItems[0]).ReleaseDate;

			// Any language other than "DE", in any casing, gets the English texts.
			shortReleaseInformation = language.ToUpperInvariant() == "DE" ? ((IFirmwareItem)firmwareItems[0]).ShortInfoTextDE : ((IFirmwareItem)firmwareItems[0]).ShortInfoTextEN;
			longReleaseInformation = language.ToUpperInvariant() == "DE" ? ((IFirmwareItem)firmwareItems[0]).LongInfoTextDE : ((IFirmwareItem)firmwareItems[0]).LongInfoTextEN;

			// normalize all line breaks to the platform's new line
			shortReleaseInformation = shortReleaseInformation.Replace("\r\n","\n").Replace("\r","\n").Replace("\n",Environment.NewLine);
			// CRLF is collapsed before lone CR, so each CRLF pair counts as one break: "a", CRLF,
			// "b", CR, "c" becomes three lines.
			longReleaseInformation = longReleaseInformation.Replace("\r\n","\n").Replace("\r","\n").Replace("\n",Environment.NewLine);
		}
		#endregion

		#region IList Members

		public bool IsReadOnly
		{
			get
			{
				return firmwareItems.IsReadOnly;
			}
		}

		public int Count
		{
			get
			{
				return firmwareItems.Count;
			}
		}

		public object this[int index]
		{
			get
			{
				return firmwareItems[index];
			}
			set
			{
				firmwareItems[index] = value;
			}
		}

		public void RemoveAt(int index)
		{
			firmwareItems.RemoveAt(index);
		}

		public void Insert(int index, object value)
		{
			// The cast to FirmwareItem makes inserting any other type throw InvalidCastException;
			// Add(object) casts the same way.
			Insert(index, (FirmwareItem)value);
		}

		public void Remove(object value)
		{
			firmwareItems.Remove(value);
		}

		public bool Contains(object value)
		{
			return firmwareItems.Contains(value);
		}

		public void Clear()
		{
			firmwareItems.Clear();
		}

		public int IndexOf(object value)
		{
			return firmwareItems.IndexOf(value);
		}

		public int Add(object value)
		{
			return (Add((IFirmwareItem) (FirmwareItem)value));
		}

		#endregion

		#region ICollection Members

		public bool IsFixedSize
		{
			get
			{
				return firmwareItems.IsFixedSize;
			}
		}

		public bool IsSynchronized
		{
			get
			{
				return firmwareItems.IsSynchronized;
			}
		}


		public void CopyTo(Array array, int index)
		{
			firmwareItems.CopyTo(array, index);
		}

		public object SyncRoot
		{
			get
			{
				return firmwareItems.SyncRoot;
			}
		}

		#endregion

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return firmwareItems.GetEnumerator();
		}
		#endregion

		#region ICloneable Members

		public object Clone()
		{
			// ArrayList.Clone is shallow, so the new list shares the same item objects.
			return new FirmwareList((ArrayList)firmwareItems.Clone());
		}

		#endregion

		/// <summary>
		/// Return codes: -2 for an empty list and -1 when no item supports the device. 0 means the
		/// choice comes from items whose hardware revision list names the device. 1 means only
		/// items with an empty revision list, or with the revision check switched off, matched.
		/// </summary>
		public int GetMostSuitableFirmware(Dictionary<string, object> configBlocks, long uniqueID, out IFirmwareItem firmwareItem)
		{
			firmwareItem = null;
			int result = 0;

			if (Count == 0) 
				return -2; // could not identify hardware - no firmwareList

			ArrayList usedItems = new ArrayList();
			ArrayList fallbackItems = new ArrayList();

			foreach (FirmwareItem item in this)
			{
				bool check;
				if (item.IsSupported(configBlocks, uniqueID, out check))
				{
					// check is true when the item accepted the device without a revision match, so
					// such items serve only as fallbacks.
					if(!check)
						usedItems.Add(item);
					else
						fallbackItems.Add(item);
				}
			}

			ArrayList bestItems;
			if (usedItems.Count > 0)
			{
				bestItems = usedItems;
				result = 0;
			}
			else
			{
				bestItems = fallbackItems;
				result = 1;
			}

			if (bestItems.Count == 0) 
				result = -1; // could not identify hardware
			else if (bestItems.Count == 1) 
				firmwareItem = (FirmwareItem)bestItems[0];
			else 
				firmwareItem = GetNewestFirmware(bestItems);

			return result;
		}

		public void CreateCopy(FirmwareItem item)
		{
			if (item == null)
				throw new FirmwareListException("Item must not be null.");

			// Serializing to a MemoryStream and reading it back makes a deep copy, so the new
			// item's lists and flash blocks are separate objects from the original's.
			MemoryStream m = new MemoryStream();
			BinaryFormatter b = new BinaryFormatter {AssemblyFormat = FormatterAssemblyStyle.Full};
			b.Serialize(m, item);
			m.Position = 0;

			var result = (FirmwareItem)b.Deserialize(m);
			m.Close();

			result.ShortInfoTextDE = "Kopie von " + item.ShortInfoTextDE;
			result.ShortInfoTextEN = "Copy of " + item.ShortInfoTextEN;

			// The copy gets the German and English copy prefixes on its short texts and is then
			// appended at the end of the list.
			Add(result);
		}

		protected internal ArrayList GetFirmwareItems()
		{
			// Returns the live list rather than a copy, so FirmwareLoader's serialization and any
			// changes a caller makes act on this instance's items.
			return firmwareItems;
		}

		private FirmwareItem GetNewestFirmware(ArrayList firmwareItems)
		{
			if (firmwareItems == null || firmwareItems.Count == 0)
				return null;

			FirmwareItem result = (FirmwareItem)firmwareItems[0];

			// If there are more than one with the newest version, the last one is returned
			foreach (FirmwareItem item in firmwareItems)
			{
				if (item.ReleaseVersion >= result.ReleaseVersion)
					result = item;
			}

			return result;
		}
	}
}
