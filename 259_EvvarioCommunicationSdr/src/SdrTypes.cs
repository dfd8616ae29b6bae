/*
 * Serializes a set of fixed-layout message records, each implementing ISdrElem with a
 * Write(SdrWriter) that emits its fields and a Read(SdrReader) that consumes them in the same
 * order. Nothing in the stream tags or delimits a field, so each value's position depends on
 * everything before it, and a type's Write and Read must change together. Larger records embed
 * smaller ones by calling their Write and Read inline, and Read creates each embedded object anew
 * before filling it. Variable lists go out as a uint count followed by the elements, checked
 * against a per-type cMaxLen constant through SdrBase in both directions. Strings and opaque byte
 * data pass the same limit to the writer and the reader.
 */
using System;
using Evvario.Communication.Tsh;
using System.Collections;

namespace Evvario.Communication.Sdr
{
	/// <summary>
	/// Flat record of four byte fields followed by six uint fields. Write emits them in declaration
	/// order and Read consumes them in exactly that order, so reordering one side shifts every
	/// later value by the width of the moved field.
	/// </summary>
	public class TStdSvcHwInfo : ISdrElem
	{
		public byte hardwareVersion;
		public byte hardwareRevision;
		public byte functionVariant;
		public byte reserved;
		public uint printNumber;
		public uint serialNumber;
		public uint orderNumber;
		public uint deviceNumber;
		public uint timeOfFirstStartup;
		public uint runTime;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			// Unsigned byte fields use WriteUByte, matching ReadUByte in Read; the sbyte fields of
			// other records go through the signed WriteByte and ReadByte instead.
			aWriter.WriteUByte(hardwareVersion);
			aWriter.WriteUByte(hardwareRevision);
			aWriter.WriteUByte(functionVariant);
			aWriter.WriteUByte(reserved);
			aWriter.WriteUInt(printNumber);
			aWriter.WriteUInt(serialNumber);
			aWriter.WriteUInt(orderNumber);
			aWriter.WriteUInt(deviceNumber);
			aWriter.WriteUInt(timeOfFirstStartup);
			aWriter.WriteUInt(runTime);
		}

		/// <summary>
		/// Overwrites every field starting at the reader's current position and leaves the reader
		/// just past this record, which is what lets TStdSvcDeviceInfo.Read carry on with
		/// biosVersion right after reading hardware.
		/// </summary>
		public void Read(SdrReader aReader)
		{
			hardwareVersion = aReader.ReadUByte();
			hardwareRevision = aReader.ReadUByte();
			functionVariant = aReader.ReadUByte();
			reserved = aReader.ReadUByte();
			printNumber = aReader.ReadUInt();
			serialNumber = aReader.ReadUInt();
			orderNumber = aReader.ReadUInt();
			deviceNumber = aReader.ReadUInt();
			timeOfFirstStartup = aReader.ReadUInt();
			runTime = aReader.ReadUInt();
		}
		#endregion
	}

	/// <summary>
	/// Two ushort fields followed by one uint. The width of each write must match the read in Read,
	/// so changing a field's type means changing both calls.
	/// </summary>
	public class TStdSvcMemInfo : ISdrElem
	{
		public ushort ram;
		public ushort flash;
		public uint sram;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUShort(ram);
			aWriter.WriteUShort(flash);
			aWriter.WriteUInt(sram);
		}

		public void Read(SdrReader aReader)
		{
			ram = aReader.ReadUShort();
			flash = aReader.ReadUShort();
			sram = aReader.ReadUInt();
		}
		#endregion
	}

	/// <summary>
	/// Composite record mixing bounded strings, a uint, two embedded records and a trailing ulong.
	/// The embedded records are written inline with no length or marker, so their own layouts
	/// become part of this one.
	/// </summary>
	public class TStdSvcDeviceInfo : ISdrElem
	{
		public string cpuType;
		public string deviceType;
		public uint addrSwitch;
		public TStdSvcHwInfo hardware;
		public string biosVersion;
		public string bootSysVersion;
		public string firmwareVersion;
		public TStdSvcMemInfo memory;
		public ulong uniqueBootId;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			// Each string limit here is passed identically to ReadString in Read: 256 and 256,
			// then 64 three times. A limit changed on one side only makes the two sides disagree
			// about the string.
			aWriter.WriteString(cpuType, 256);
			aWriter.WriteString(deviceType, 256);
			aWriter.WriteUInt(addrSwitch);
			// Write calls straight into hardware and memory, so both must be assigned before
			// serializing.
			hardware.Write(aWriter);
			aWriter.WriteString(biosVersion, 64);
			aWriter.WriteString(bootSysVersion, 64);
			aWriter.WriteString(firmwareVersion, 64);
			memory.Write(aWriter);
			aWriter.WriteULong(uniqueBootId);
		}

		public void Read(SdrReader aReader)
		{
			cpuType = aReader.ReadString(256);
			deviceType = aReader.ReadString(256);
			addrSwitch = aReader.ReadUInt();
			// Read builds a new hardware object instead of filling the existing one, so a
			// reference to the previous hardware object is left unchanged.
			hardware = new TStdSvcHwInfo();
			hardware.Read(aReader);
			biosVersion = aReader.ReadString(64);
			bootSysVersion = aReader.ReadString(64);
			firmwareVersion = aReader.ReadString(64);
			memory = new TStdSvcMemInfo();
			memory.Read(aReader);
			uniqueBootId = aReader.ReadULong();
		}
		#endregion
	}

	/// <summary>
	/// A ulong followed by a uint, written and read in the same order.
	/// </summary>
	public class TStdSvcReset : ISdrElem
	{
		public ulong uniqueBootId;
		public uint delay;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteULong(uniqueBootId);
			aWriter.WriteUInt(delay);
		}

		public void Read(SdrReader aReader)
		{
			uniqueBootId = aReader.ReadULong();
			delay = aReader.ReadUInt();
		}
		#endregion
	}

	/// <summary>
	/// Three sbyte fields via the signed WriteByte/ReadByte pair, then a uint.
	/// </summary>
	public class TStdSvcRouteEntry : ISdrElem
	{
		public sbyte recvStation;
		public sbyte nextStation;
		public sbyte interfaceIndex;
		public uint channel;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteByte(recvStation);
			aWriter.WriteByte(nextStation);
			aWriter.WriteByte(interfaceIndex);
			aWriter.WriteUInt(channel);
		}

		public void Read(SdrReader aReader)
		{
			recvStation = aReader.ReadByte();
			nextStation = aReader.ReadByte();
			interfaceIndex = aReader.ReadByte();
			channel = aReader.ReadUInt();
		}
		#endregion
	}

	/// <summary>
	/// Count-prefixed list: Write emits the element count as a uint and then each element, and Read
	/// reads the count first and sizes the array with it. For three entries the stream holds 3
	/// followed by three encoded entries; Read allocates a TStdSvcRouteEntry[3] and fills it in
	/// stream order.
	/// </summary>
	public class TStdSvcRouteEntries : ISdrElem
	{
		public const int cMaxLen_entries = 127;
		/// <summary>
		/// Declared as IList so callers may assign any list, but Read always replaces it with a new
		/// TStdSvcRouteEntry array.
		/// </summary>
		public IList entries = null;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			// The list and cMaxLen_entries (127) go to SdrBase.CheckVLength before the count is
			// written, so nothing of this record reaches the writer until that call returns.
			SdrBase.CheckVLength(entries, cMaxLen_entries);
			aWriter.WriteUInt((uint)entries.Count);
			// foreach casts every element to TStdSvcRouteEntry, so the list must hold only that
			// type.
			foreach (TStdSvcRouteEntry c in entries)
			{
				c.Write(aWriter);
			}
		}

		public void Read(SdrReader aReader)
		{
			uint lLen = aReader.ReadUInt();
			// The count read from the stream goes with the same limit to SdrBase.CheckLength
			// before it sizes the array allocation below.
			SdrBase.CheckLength(lLen, cMaxLen_entries);
			entries = new TStdSvcRouteEntry[lLen];
			for (uint lIdx = 0; lIdx < lLen; lIdx++)
			{
				((TStdSvcRouteEntry[])entries)[lIdx] = new TStdSvcRouteEntry();
				((TStdSvcRouteEntry[])entries)[lIdx].Read(aReader);
			}
		}
		#endregion
	}

	/// <summary>
	/// Log entry with a fixed-length arg array. Unlike the list records no count is written, so
	/// both sides rely on exactly three values following code.
	/// </summary>
	public class TStdSvcCommLogEntry : ISdrElem
	{
		public ulong time;
		public uint code;
		public uint[] arg = null;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteULong(time);
			aWriter.WriteUInt(code);
			// CheckFLength receives arg and 3. Read always takes exactly three uints, so any other
			// number of values written here would misalign everything after this entry.
			SdrBase.CheckFLength(arg, 3);
			foreach (uint c in arg)
			{
				aWriter.WriteUInt(c);
			}
		}

		public void Read(SdrReader aReader)
		{
			time = aReader.ReadULong();
			code = aReader.ReadUInt();
			// arg is reallocated with three slots on every Read, replacing any array already
			// assigned.
			arg = new uint[3];
			for (uint lIdx = 0; lIdx < 3; lIdx++)
			{
				arg[lIdx] = aReader.ReadUInt();
			}
		}
		#endregion
	}

	/// <summary>
	/// Same count-prefixed layout as TStdSvcRouteEntries, with TStdSvcCommLogEntry elements and a
	/// limit of 35.
	/// </summary>
	public class TStdSvcCommLog : ISdrElem
	{
		public const int cMaxLen_entries = 35;
		public IList entries = null;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			SdrBase.CheckVLength(entries, cMaxLen_entries);
			aWriter.WriteUInt((uint)entries.Count);
			foreach (TStdSvcCommLogEntry c in entries)
			{
				c.Write(aWriter);
			}
		}

		public void Read(SdrReader aReader)
		{
			uint lLen = aReader.ReadUInt();
			SdrBase.CheckLength(lLen, cMaxLen_entries);
			entries = new TStdSvcCommLogEntry[lLen];
			for (uint lIdx = 0; lIdx < lLen; lIdx++)
			{
				((TStdSvcCommLogEntry[])entries)[lIdx] = new TStdSvcCommLogEntry();
				((TStdSvcCommLogEntry[])entries)[lIdx].Read(aReader);
			}
		}
		#endregion
	}

	/// <summary>
	/// Three uints in fixed order; TStdSvcWorkloadResp below has the same shape with different
	/// fields.
	/// </summary>
	public class TStdSvcWorkloadRequ : ISdrElem
	{
		public uint timeWorkload;
		public uint cpuStressFactor;
		public uint desiredPriority;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(timeWorkload);
			aWriter.WriteUInt(cpuStressFactor);
			aWriter.WriteUInt(desiredPriority);
		}

		public void Read(SdrReader aReader)
		{
			timeWorkload = aReader.ReadUInt();
			cpuStressFactor = aReader.ReadUInt();
			desiredPriority = aReader.ReadUInt();
		}
		#endregion
	}

	public class TStdSvcWorkloadResp : ISdrElem
	{
		public uint retCode;
		public uint timeTaken;
		public uint grantedPriority;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(retCode);
			aWriter.WriteUInt(timeTaken);
			aWriter.WriteUInt(grantedPriority);
		}

		public void Read(SdrReader aReader)
		{
			retCode = aReader.ReadUInt();
			timeTaken = aReader.ReadUInt();
			grantedPriority = aReader.ReadUInt();
		}
		#endregion
	}

	/// <summary>
	/// A ulong followed by two strings, each passed a limit of 32 on both Write and Read.
	/// </summary>
	public class TStdSvcLoginRequ : ISdrElem
	{
		public ulong toolId;
		public string user;
		public string password;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteULong(toolId);
			aWriter.WriteString(user, 32);
			aWriter.WriteString(password, 32);
		}

		public void Read(SdrReader aReader)
		{
			toolId = aReader.ReadULong();
			user = aReader.ReadString(32);
			password = aReader.ReadString(32);
		}
		#endregion
	}

	/// <summary>
	/// Two uints in fixed order; used as the element type of TStdSvcViewChangesResp.changes.
	/// </summary>
	public class TStdSvcChange : ISdrElem
	{
		public uint node;
		public uint changeInfo;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(node);
			aWriter.WriteUInt(changeInfo);
		}

		public void Read(SdrReader aReader)
		{
			node = aReader.ReadUInt();
			changeInfo = aReader.ReadUInt();
		}
		#endregion
	}

	/// <summary>
	/// Mixes ulong and uint fields, so the read calls must keep the same widths as the writes:
	/// ulong, uint, uint, ulong, ulong.
	/// </summary>
	public class TStdSvcViewChangesRequ : ISdrElem
	{
		public ulong uniqueBootId;
		public uint user;
		public uint view;
		public ulong knownTime;
		public ulong requestTime;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteULong(uniqueBootId);
			aWriter.WriteUInt(user);
			aWriter.WriteUInt(view);
			aWriter.WriteULong(knownTime);
			aWriter.WriteULong(requestTime);
		}

		public void Read(SdrReader aReader)
		{
			uniqueBootId = aReader.ReadULong();
			user = aReader.ReadUInt();
			view = aReader.ReadUInt();
			knownTime = aReader.ReadULong();
			requestTime = aReader.ReadULong();
		}
		#endregion
	}

	/// <summary>
	/// A list followed by two trailing scalars. The position of newRequestTime and result depends
	/// on the count written first, so Read must consume every change before them. With two changes
	/// the stream holds 2, two TStdSvcChange records, then newRequestTime and result.
	/// </summary>
	public class TStdSvcViewChangesResp : ISdrElem
	{
		public const int cMaxLen_changes = 100;
		public IList changes = null;
		public ulong newRequestTime;
		public sbyte result;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			SdrBase.CheckVLength(changes, cMaxLen_changes);
			aWriter.WriteUInt((uint)changes.Count);
			foreach (TStdSvcChange c in changes)
			{
				c.Write(aWriter);
			}
			aWriter.WriteULong(newRequestTime);
			// result is an sbyte, so it goes through the signed WriteByte, mirrored by ReadByte in
			// Read.
			aWriter.WriteByte(result);
		}

		public void Read(SdrReader aReader)
		{
			uint lLen = aReader.ReadUInt();
			SdrBase.CheckLength(lLen, cMaxLen_changes);
			changes = new TStdSvcChange[lLen];
			for (uint lIdx = 0; lIdx < lLen; lIdx++)
			{
				((TStdSvcChange[])changes)[lIdx] = new TStdSvcChange();
				((TStdSvcChange[])changes)[lIdx].Read(aReader);
			}
			newRequestTime = aReader.ReadULong();
			result = aReader.ReadByte();
		}
		#endregion
	}

	/// <summary>
	/// A list of plain uints rather than records. Each element is written directly with WriteUInt
	/// after the count, and the limit is 20.
	/// </summary>
	public class TStdSvcNodeInfoRequ : ISdrElem
	{
		public const int cMaxLen_nodes = 20;
		public IList nodes = null;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			SdrBase.CheckVLength(nodes, cMaxLen_nodes);
			aWriter.WriteUInt((uint)nodes.Count);
			// foreach unboxes each element as uint; Read fills a uint[] to match.
			foreach (uint c in nodes)
			{
				aWriter.WriteUInt(c);
			}
		}

		public void Read(SdrReader aReader)
		{
			uint lLen = aReader.ReadUInt();
			SdrBase.CheckLength(lLen, cMaxLen_nodes);
			nodes = new uint[lLen];
			for (uint lIdx = 0; lIdx < lLen; lIdx++)
			{
				((uint[])nodes)[lIdx] = aReader.ReadUInt();
			}
		}
		#endregion
	}

	/// <summary>
	/// A string with limit 32, an sbyte, then three uints, read back in that order.
	/// </summary>
	public class TStdSvcNodeInfo : ISdrElem
	{
		public string name;
		public sbyte attribute;
		public uint type;
		public uint parent;
		public uint view;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteString(name, 32);
			aWriter.WriteByte(attribute);
			aWriter.WriteUInt(type);
			aWriter.WriteUInt(parent);
			aWriter.WriteUInt(view);
		}

		public void Read(SdrReader aReader)
		{
			name = aReader.ReadString(32);
			attribute = aReader.ReadByte();
			type = aReader.ReadUInt();
			parent = aReader.ReadUInt();
			view = aReader.ReadUInt();
		}
		#endregion
	}

	/// <summary>
	/// Count-prefixed list of TStdSvcNodeInfo records with a limit of 20, built the same way as the
	/// other list records.
	/// </summary>
	public class TStdSvcNodeInfoResp : ISdrElem
	{
		public const int cMaxLen_infos = 20;
		public IList infos = null;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			SdrBase.CheckVLength(infos, cMaxLen_infos);
			aWriter.WriteUInt((uint)infos.Count);
			foreach (TStdSvcNodeInfo c in infos)
			{
				c.Write(aWriter);
			}
		}

		public void Read(SdrReader aReader)
		{
			uint lLen = aReader.ReadUInt();
			SdrBase.CheckLength(lLen, cMaxLen_infos);
			infos = new TStdSvcNodeInfo[lLen];
			for (uint lIdx = 0; lIdx < lLen; lIdx++)
			{
				((TStdSvcNodeInfo[])infos)[lIdx] = new TStdSvcNodeInfo();
				((TStdSvcNodeInfo[])infos)[lIdx].Read(aReader);
			}
		}
		#endregion
	}

	/// <summary>
	/// Ends with a TStdSvcBasicType enum written through WriteEnum.
	/// </summary>
	public class TStdSvcPropertyInfo : ISdrElem
	{
		public uint id;
		public string name;
		public sbyte attribute;
		public TStdSvcBasicType type;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(id);
			aWriter.WriteString(name, 32);
			aWriter.WriteByte(attribute);
			aWriter.WriteEnum(type);
		}

		public void Read(SdrReader aReader)
		{
			id = aReader.ReadUInt();
			name = aReader.ReadString(32);
			attribute = aReader.ReadByte();
			// ReadEnum takes the enum's Type and returns a value that is cast back to
			// TStdSvcBasicType, so the Type passed here must be the field's own enum type.
			type = (TStdSvcBasicType)aReader.ReadEnum(typeof(TStdSvcBasicType));
		}
		#endregion
	}

	/// <summary>
	/// Two uints, type then lastReceivedProperty, in fixed order.
	/// </summary>
	public class TStdSvcPropertiesOfTypeRequ : ISdrElem
	{
		public uint type;
		public uint lastReceivedProperty;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(type);
			aWriter.WriteUInt(lastReceivedProperty);
		}

		public void Read(SdrReader aReader)
		{
			type = aReader.ReadUInt();
			lastReceivedProperty = aReader.ReadUInt();
		}
		#endregion
	}

	/// <summary>
	/// Three uints in fixed order: user, node, lastReceivedProperty.
	/// </summary>
	public class TStdSvcPropertiesOfNodeRequ : ISdrElem
	{
		public uint user;
		public uint node;
		public uint lastReceivedProperty;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(user);
			aWriter.WriteUInt(node);
			aWriter.WriteUInt(lastReceivedProperty);
		}

		public void Read(SdrReader aReader)
		{
			user = aReader.ReadUInt();
			node = aReader.ReadUInt();
			lastReceivedProperty = aReader.ReadUInt();
		}
		#endregion
	}

	/// <summary>
	/// Count-prefixed list of TStdSvcPropertyInfo records (limit 25) followed by the bool done.
	/// WriteBool and ReadBool handle done only after all properties.
	/// </summary>
	public class TStdSvcPropertiesResp : ISdrElem
	{
		public const int cMaxLen_properties = 25;
		public IList properties = null;
		public bool done;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			SdrBase.CheckVLength(properties, cMaxLen_properties);
			aWriter.WriteUInt((uint)properties.Count);
			foreach (TStdSvcPropertyInfo c in properties)
			{
				c.Write(aWriter);
			}
			aWriter.WriteBool(done);
		}

		public void Read(SdrReader aReader)
		{
			uint lLen = aReader.ReadUInt();
			SdrBase.CheckLength(lLen, cMaxLen_properties);
			properties = new TStdSvcPropertyInfo[lLen];
			for (uint lIdx = 0; lIdx < lLen; lIdx++)
			{
				((TStdSvcPropertyInfo[])properties)[lIdx] = new TStdSvcPropertyInfo();
				((TStdSvcPropertyInfo[])properties)[lIdx].Read(aReader);
			}
			done = aReader.ReadBool();
		}
		#endregion
	}

	/// <summary>
	/// user comes before the count, so the list starts one uint later than in the pure list
	/// records; Read mirrors this by reading user before lLen.
	/// </summary>
	public class TStdSvcReadPropertiesRequ : ISdrElem
	{
		public const int cMaxLen_properties = 85;
		public uint user;
		public IList properties = null;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(user);
			SdrBase.CheckVLength(properties, cMaxLen_properties);
			aWriter.WriteUInt((uint)properties.Count);
			foreach (TStdSvcPropertyRef c in properties)
			{
				c.Write(aWriter);
			}
		}

		public void Read(SdrReader aReader)
		{
			user = aReader.ReadUInt();
			uint lLen = aReader.ReadUInt();
			SdrBase.CheckLength(lLen, cMaxLen_properties);
			properties = new TStdSvcPropertyRef[lLen];
			for (uint lIdx = 0; lIdx < lLen; lIdx++)
			{
				((TStdSvcPropertyRef[])properties)[lIdx] = new TStdSvcPropertyRef();
				((TStdSvcPropertyRef[])properties)[lIdx].Read(aReader);
			}
		}
		#endregion
	}

	/// <summary>
	/// An sbyte result followed by an embedded TStdSvcBasicValue. Write calls value.Write directly,
	/// so value must be assigned first.
	/// </summary>
	public class TStdSvcReadPropertyValue : ISdrElem
	{
		public sbyte result;
		public TStdSvcBasicValue value;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteByte(result);
			value.Write(aWriter);
		}

		public void Read(SdrReader aReader)
		{
			result = aReader.ReadByte();
			value = new TStdSvcBasicValue();
			value.Read(aReader);
		}
		#endregion
	}

	/// <summary>
	/// Count-prefixed list of TStdSvcReadPropertyValue records with a limit of 85.
	/// </summary>
	public class TStdSvcReadPropertiesResp : ISdrElem
	{
		public const int cMaxLen_values = 85;
		public IList values = null;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			SdrBase.CheckVLength(values, cMaxLen_values);
			aWriter.WriteUInt((uint)values.Count);
			foreach (TStdSvcReadPropertyValue c in values)
			{
				c.Write(aWriter);
			}
		}

		public void Read(SdrReader aReader)
		{
			uint lLen = aReader.ReadUInt();
			SdrBase.CheckLength(lLen, cMaxLen_values);
			values = new TStdSvcReadPropertyValue[lLen];
			for (uint lIdx = 0; lIdx < lLen; lIdx++)
			{
				((TStdSvcReadPropertyValue[])values)[lIdx] = new TStdSvcReadPropertyValue();
				((TStdSvcReadPropertyValue[])values)[lIdx].Read(aReader);
			}
		}
		#endregion
	}

	/// <summary>
	/// Same shape as TStdSvcReadPropertyValue, but the embedded value is a
	/// TStdSvcBasicOversizeValue, so the two types cannot be read in place of each other.
	/// </summary>
	public class TStdSvcReadOversizePropertyValue : ISdrElem
	{
		public sbyte result;
		public TStdSvcBasicOversizeValue value;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteByte(result);
			value.Write(aWriter);
		}

		public void Read(SdrReader aReader)
		{
			result = aReader.ReadByte();
			value = new TStdSvcBasicOversizeValue();
			value.Read(aReader);
		}
		#endregion
	}

	/// <summary>
	/// Count-prefixed list of TStdSvcReadOversizePropertyValue records, also limited to 85.
	/// </summary>
	public class TStdSvcReadOversizePropertiesResp : ISdrElem
	{
		public const int cMaxLen_values = 85;
		public IList values = null;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			SdrBase.CheckVLength(values, cMaxLen_values);
			aWriter.WriteUInt((uint)values.Count);
			foreach (TStdSvcReadOversizePropertyValue c in values)
			{
				c.Write(aWriter);
			}
		}

		public void Read(SdrReader aReader)
		{
			uint lLen = aReader.ReadUInt();
			SdrBase.CheckLength(lLen, cMaxLen_values);
			values = new TStdSvcReadOversizePropertyValue[lLen];
			for (uint lIdx = 0; lIdx < lLen; lIdx++)
			{
				((TStdSvcReadOversizePropertyValue[])values)[lIdx] = new TStdSvcReadOversizePropertyValue();
				((TStdSvcReadOversizePropertyValue[])values)[lIdx].Read(aReader);
			}
		}
		#endregion
	}

	/// <summary>
	/// Pairs a property reference with a value, each embedded inline in that order. Both must be
	/// assigned before Write, and Read creates fresh instances of each.
	/// </summary>
	public class TStdSvcWritePropertyValue : ISdrElem
	{
		public TStdSvcPropertyRef property;
		public TStdSvcBasicValue value;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			property.Write(aWriter);
			value.Write(aWriter);
		}

		public void Read(SdrReader aReader)
		{
			property = new TStdSvcPropertyRef();
			property.Read(aReader);
			value = new TStdSvcBasicValue();
			value.Read(aReader);
		}
		#endregion
	}

	/// <summary>
	/// user precedes a count-prefixed list of TStdSvcWritePropertyValue records, limited to 48.
	/// </summary>
	public class TStdSvcWritePropertiesRequ : ISdrElem
	{
		public const int cMaxLen_properties = 48;
		public uint user;
		public IList properties = null;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(user);
			SdrBase.CheckVLength(properties, cMaxLen_properties);
			aWriter.WriteUInt((uint)properties.Count);
			foreach (TStdSvcWritePropertyValue c in properties)
			{
				c.Write(aWriter);
			}
		}

		public void Read(SdrReader aReader)
		{
			user = aReader.ReadUInt();
			uint lLen = aReader.ReadUInt();
			SdrBase.CheckLength(lLen, cMaxLen_properties);
			properties = new TStdSvcWritePropertyValue[lLen];
			for (uint lIdx = 0; lIdx < lLen; lIdx++)
			{
				((TStdSvcWritePropertyValue[])properties)[lIdx] = new TStdSvcWritePropertyValue();
				((TStdSvcWritePropertyValue[])properties)[lIdx].Read(aReader);
			}
		}
		#endregion
	}

	/// <summary>
	/// Count-prefixed list of sbyte values with a limit of 48.
	/// </summary>
	public class TStdSvcWritePropertiesResp : ISdrElem
	{
		public const int cMaxLen_result = 48;
		public IList result = null;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			SdrBase.CheckVLength(result, cMaxLen_result);
			aWriter.WriteUInt((uint)result.Count);
			// foreach unboxes each element as sbyte; Read fills an sbyte[] to match.
			foreach (sbyte c in result)
			{
				aWriter.WriteByte(c);
			}
		}

		public void Read(SdrReader aReader)
		{
			uint lLen = aReader.ReadUInt();
			SdrBase.CheckLength(lLen, cMaxLen_result);
			result = new sbyte[lLen];
			for (uint lIdx = 0; lIdx < lLen; lIdx++)
			{
				((sbyte[])result)[lIdx] = aReader.ReadByte();
			}
		}
		#endregion
	}

	/// <summary>
	/// Same layout as TStdSvcWritePropertyValue, but with a TStdSvcBasicOversizeValue as the value.
	/// </summary>
	public class TStdSvcWriteOversizePropertyValue : ISdrElem
	{
		public TStdSvcPropertyRef property;
		public TStdSvcBasicOversizeValue value;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			property.Write(aWriter);
			value.Write(aWriter);
		}

		public void Read(SdrReader aReader)
		{
			property = new TStdSvcPropertyRef();
			property.Read(aReader);
			value = new TStdSvcBasicOversizeValue();
			value.Read(aReader);
		}
		#endregion
	}

	/// <summary>
	/// user precedes a count-prefixed list of TStdSvcWriteOversizePropertyValue records, limited to
	/// 48.
	/// </summary>
	public class TStdSvcWriteOversizePropertiesRequ : ISdrElem
	{
		public const int cMaxLen_properties = 48;
		public uint user;
		public IList properties = null;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(user);
			SdrBase.CheckVLength(properties, cMaxLen_properties);
			aWriter.WriteUInt((uint)properties.Count);
			foreach (TStdSvcWriteOversizePropertyValue c in properties)
			{
				c.Write(aWriter);
			}
		}

		public void Read(SdrReader aReader)
		{
			user = aReader.ReadUInt();
			uint lLen = aReader.ReadUInt();
			SdrBase.CheckLength(lLen, cMaxLen_properties);
			properties = new TStdSvcWriteOversizePropertyValue[lLen];
			for (uint lIdx = 0; lIdx < lLen; lIdx++)
			{
				((TStdSvcWriteOversizePropertyValue[])properties)[lIdx] = new TStdSvcWriteOversizePropertyValue();
				((TStdSvcWriteOversizePropertyValue[])properties)[lIdx].Read(aReader);
			}
		}
		#endregion
	}

	/// <summary>
	/// A string with limit 32, a uint, then an sbyte result written last.
	/// </summary>
	public class TStdSvcTypeInfoResp : ISdrElem
	{
		public string name;
		public uint super;
		public sbyte result;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteString(name, 32);
			aWriter.WriteUInt(super);
			aWriter.WriteByte(result);
		}

		public void Read(SdrReader aReader)
		{
			name = aReader.ReadString(32);
			super = aReader.ReadUInt();
			result = aReader.ReadByte();
		}
		#endregion
	}

	/// <summary>
	/// A string with limit 256 followed by a TStdSvcAttributes enum.
	/// </summary>
	public class TStdSvcDirEntry : ISdrElem
	{
		public string entryName;
		public TStdSvcAttributes attr;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteString(entryName, 256);
			aWriter.WriteEnum(attr);//file attributes
		}

		public void Read(SdrReader aReader)
		{
			entryName = aReader.ReadString(256);
			attr = (TStdSvcAttributes)aReader.ReadEnum(typeof(TStdSvcAttributes));
		}
		#endregion
	}

	/// <summary>
	/// Four uints followed by a TStdSvcAttributes enum; embedded inline by TStdSvcGetAttribResp.
	/// </summary>
	public class TFileSystemEntry : ISdrElem
	{
		public uint fileSize;
		public uint modifiedDate;
		public uint accessDate;
		public uint creationDate;
		public TStdSvcAttributes attr;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(fileSize);
			aWriter.WriteUInt(modifiedDate);
			aWriter.WriteUInt(accessDate);
			aWriter.WriteUInt(creationDate);
			aWriter.WriteEnum(attr);//file attributes
		}

		public void Read(SdrReader aReader)
		{
			fileSize = aReader.ReadUInt();
			modifiedDate = aReader.ReadUInt();
			accessDate = aReader.ReadUInt();
			creationDate = aReader.ReadUInt();
			attr = (TStdSvcAttributes)aReader.ReadEnum(typeof(TStdSvcAttributes));
		}
		#endregion
	}

	/// <summary>
	/// path is passed a limit of 502 on both sides, followed by a TStdSvcFileMode enum.
	/// </summary>
	public class TStdSvcFileOpenRequ : ISdrElem
	{
		public string path;
		public TStdSvcFileMode mode;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteString(path, 502);
			aWriter.WriteEnum(mode);
		}

		public void Read(SdrReader aReader)
		{
			path = aReader.ReadString(502);
			mode = (TStdSvcFileMode)aReader.ReadEnum(typeof(TStdSvcFileMode));
		}
		#endregion
	}

	/// <summary>
	/// Two uints with result written last, whereas TStdSvcFileSeekResp puts its result first. Each
	/// record keeps its own order, so one can't be assumed from another.
	/// </summary>
	public class TStdSvcFileOpenResp : ISdrElem
	{
		public uint pHdl;
		public uint fileSize;
		public TStdSvcResultSet result;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(pHdl);
			aWriter.WriteUInt(fileSize);
			aWriter.WriteEnum(result);
		}

		public void Read(SdrReader aReader)
		{
			pHdl = aReader.ReadUInt();
			fileSize = aReader.ReadUInt();
			result = (TStdSvcResultSet)aReader.ReadEnum(typeof(TStdSvcResultSet));
		}
		#endregion
	}

	/// <summary>
	/// Both strings use the same limit of 502, and Read takes them in the same order: path, then
	/// newName.
	/// </summary>
	public class TStdSvcRenameRequ : ISdrElem
	{
		public string path;
		public string newName;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteString(path, 502);
			aWriter.WriteString(newName, 502);
		}

		public void Read(SdrReader aReader)
		{
			path = aReader.ReadString(502);
			newName = aReader.ReadString(502);
		}
		#endregion
	}

	/// <summary>
	/// offset is a signed int handled by WriteInt/ReadInt, so it can carry negative values, unlike
	/// the uint pHdl before it.
	/// </summary>
	public class TStdSvcFileSeekRequ : ISdrElem
	{
		public uint pHdl;
		public int offset;
		public TStdSvcOrigin origin;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(pHdl);
			aWriter.WriteInt(offset);
			aWriter.WriteEnum(origin);
		}

		public void Read(SdrReader aReader)
		{
			pHdl = aReader.ReadUInt();
			offset = aReader.ReadInt();
			origin = (TStdSvcOrigin)aReader.ReadEnum(typeof(TStdSvcOrigin));
		}
		#endregion
	}

	/// <summary>
	/// result comes before newPosition here, the reverse of the uint-then-result order in
	/// TStdSvcFileOpenResp and TStdSvcFileWriteResp.
	/// </summary>
	public class TStdSvcFileSeekResp : ISdrElem
	{
		public TStdSvcResultSet result;
		public uint newPosition;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteEnum(result);
			aWriter.WriteUInt(newPosition);
		}

		public void Read(SdrReader aReader)
		{
			result = (TStdSvcResultSet)aReader.ReadEnum(typeof(TStdSvcResultSet));
			newPosition = aReader.ReadUInt();
		}
		#endregion
	}

	/// <summary>
	/// pHdl followed by variable-length opaque data.
	/// </summary>
	public class TStdSvcFileWriteRequ : ISdrElem
	{
		public const int cMaxLen_data = 1016;
		public uint pHdl;
		public byte[] data = null;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(pHdl);
			// WriteVLenOpaque receives cMaxLen_data (1016), and Read passes the same constant to
			// ReadVLenOpaque, so both directions share one limit.
			aWriter.WriteVLenOpaque(data, cMaxLen_data);
		}

		public void Read(SdrReader aReader)
		{
			pHdl = aReader.ReadUInt();
			data = aReader.ReadVLenOpaque(cMaxLen_data);
		}
		#endregion
	}

	/// <summary>
	/// writtenBytes as a uint, then the result enum.
	/// </summary>
	public class TStdSvcFileWriteResp : ISdrElem
	{
		public uint writtenBytes;
		public TStdSvcResultSet result;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(writtenBytes);
			aWriter.WriteEnum(result);
		}

		public void Read(SdrReader aReader)
		{
			writtenBytes = aReader.ReadUInt();
			result = (TStdSvcResultSet)aReader.ReadEnum(typeof(TStdSvcResultSet));
		}
		#endregion
	}

	/// <summary>
	/// Two uints, pHdl then dataSize, in fixed order.
	/// </summary>
	public class TStdSvcFileReadRequ : ISdrElem
	{
		public uint pHdl;
		public uint dataSize;
	
		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteUInt(pHdl);
			aWriter.WriteUInt(dataSize);
		}

		public void Read(SdrReader aReader)
		{
			pHdl = aReader.ReadUInt();
			dataSize = aReader.ReadUInt();
		}
		#endregion
	}

	/// <summary>
	/// Opaque data first, limited to 1016 as in TStdSvcFileWriteRequ, then the result enum.
	/// </summary>
	public class TStdSvcFileReadResp : ISdrElem
	{
		public const int cMaxLen_data = 1016;
		public byte[] data = null;
		public TStdSvcResultSet result;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteVLenOpaque(data, cMaxLen_data);
			aWriter.WriteEnum(result);
		}

		public void Read(SdrReader aReader)
		{
			data = aReader.ReadVLenOpaque(cMaxLen_data);
			result = (TStdSvcResultSet)aReader.ReadEnum(typeof(TStdSvcResultSet));
		}
		#endregion
	}

	/// <summary>
	/// An embedded TFileSystemEntry followed by the result enum. Write calls entry.Write directly,
	/// so entry must be assigned; Read builds a new TFileSystemEntry before reading the result.
	/// </summary>
	public class TStdSvcGetAttribResp : ISdrElem
	{
		public TFileSystemEntry entry;
		public TStdSvcResultSet result;

		#region ISdrElem Members
		public void Write(SdrWriter aWriter)
		{
			entry.Write(aWriter);
			aWriter.WriteEnum(result);
		}

		public void Read(SdrReader aReader)
		{
			entry = new TFileSystemEntry();
			entry.Read(aReader);
			result = (TStdSvcResultSet)aReader.ReadEnum(typeof(TStdSvcResultSet));
		}
		#endregion
	}
}
