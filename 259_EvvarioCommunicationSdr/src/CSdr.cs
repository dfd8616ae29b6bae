/*
 * Holds IEC-style values as tagged unions and moves them to and from an SdrWriter/SdrReader
 * stream. Each union's Write emits its tag first and then a payload whose encoding that tag
 * selects. Read consumes the tag and then builds the matching payload. The indexer sets payload
 * and tag together, while its getter unboxes by the kind the caller asks for. SDRIecBasicValues_1
 * sends a list of basic values as a uint count followed by each element, capped at 100, and
 * SDRIecOversizeValue_1 carries strings, ids and byte arrays under the same tag scheme.
 */
#pragma warning disable 1591

namespace Evvario.Communication.Sdr
{
	using System;

	/// <summary>
	/// Class SDRIecBasicValue_1
	/// </summary>
	public class SDRIecBasicValue_1 : ISdrElem
	{
		/// <summary>
		/// Tag naming the boxed type in __mElem; Write and the indexer getter only work while the
		/// two agree.
		/// </summary>
		private SDRSovType type; // tag
		/// <summary>
		/// Boxed payload whose runtime type must be the exact type the tag casts to, e.g. eSV_WORD
		/// needs a boxed ushort, not an int.
		/// </summary>
		private object/*CHOICE*/ __mElem; //choice _m_Elem

		#region ISdrElem Members

		/// <summary/>
		public void Write(SdrWriter aWriter)
		{
			// The tag goes out before the payload so that Read, which follows the same order, can
			// pick the payload decoder.
			aWriter.WriteEnum(type);
			switch(type)
			{
				case SDRSovType.eSV_BOOL:
					aWriter.WriteBool((bool)__mElem);
					break;
				// Several tags share one encoding: BYTE/USINT, WORD/UINT, DWORD/UDINT and
				// LWORD/ULINT each differ only in the tag written before them.
				case SDRSovType.eSV_BYTE:
					aWriter.WriteUByte((byte)__mElem);
					break;
				case SDRSovType.eSV_SINT:
					aWriter.WriteByte((sbyte)__mElem);
					break;
				case SDRSovType.eSV_USINT:
					aWriter.WriteUByte((byte)__mElem);
					break;
				case SDRSovType.eSV_WORD:
					aWriter.WriteUShort((ushort)__mElem);
					break;
				case SDRSovType.eSV_INT:
					aWriter.WriteShort((short)__mElem);
					break;
				case SDRSovType.eSV_UINT:
					aWriter.WriteUShort((ushort)__mElem);
					break;
				case SDRSovType.eSV_DWORD:
					aWriter.WriteUInt((uint)__mElem);
					break;
				case SDRSovType.eSV_DINT:
					aWriter.WriteInt((int)__mElem);
					break;
				case SDRSovType.eSV_UDINT:
					aWriter.WriteUInt((uint)__mElem);
					break;
				case SDRSovType.eSV_LWORD:
					aWriter.WriteULong((ulong)__mElem);
					break;
				case SDRSovType.eSV_LINT:
					aWriter.WriteLong((long)__mElem);
					break;
				case SDRSovType.eSV_ULINT:
					aWriter.WriteULong((ulong)__mElem);
					break;
				case SDRSovType.eSV_REAL:
					aWriter.WriteFloat((float)__mElem);
					break;
				case SDRSovType.eSV_LREAL:
					aWriter.WriteDouble((double)__mElem);
					break;
				// All four time and date kinds travel as a plain 64-bit unsigned value; only the
				// tag tells them apart.
				case SDRSovType.eSV_TIME:
					aWriter.WriteULong((ulong)__mElem);
					break;
				case SDRSovType.eSV_DATE:
					aWriter.WriteULong((ulong)__mElem);
					break;
				case SDRSovType.eSV_TIME_OF_DAY:
					aWriter.WriteULong((ulong)__mElem);
					break;
				case SDRSovType.eSV_DATE_AND_TIME:
					aWriter.WriteULong((ulong)__mElem);
					break;
				case SDRSovType.eSV_REFERENCE:
					aWriter.WriteUInt((uint)__mElem);
					break;
				case SDRSovType.eSV_ENUM:
					aWriter.WriteUInt((uint)__mElem);
					break;
				// For eSV_INVALID the stored object must be a TSdrVoid, which both Read and the
				// setter supply.
				case SDRSovType.eSV_INVALID:
					((TSdrVoid)__mElem).Write(aWriter);
					break;
				// A tag with no case here, including the oversize kinds such as eSV_STRING, throws
				// instead of writing a payload.
				default:
					throw new System.Net.ProtocolViolationException();
			}
		}

		/// <summary/>
		public void Read(SdrReader aReader)
		{
			// The tag is stored before its payload is read, so if the payload read or the default
			// case throws, the object keeps the new tag with the old payload.
			type = (SDRSovType)aReader.ReadEnum(typeof(SDRSovType));
			switch(type)
			{
				case SDRSovType.eSV_BOOL:
					__mElem = aReader.ReadBool();
					break;
				case SDRSovType.eSV_BYTE:
					__mElem = aReader.ReadUByte();
					break;
				case SDRSovType.eSV_SINT:
					__mElem = aReader.ReadByte();
					break;
				case SDRSovType.eSV_USINT:
					__mElem = aReader.ReadUByte();
					break;
				case SDRSovType.eSV_WORD:
					__mElem = aReader.ReadUShort();
					break;
				case SDRSovType.eSV_INT:
					__mElem = aReader.ReadShort();
					break;
				case SDRSovType.eSV_UINT:
					__mElem = aReader.ReadUShort();
					break;
				case SDRSovType.eSV_DWORD:
					__mElem = aReader.ReadUInt();
					break;
				case SDRSovType.eSV_DINT:
					__mElem = aReader.ReadInt();
					break;
				case SDRSovType.eSV_UDINT:
					__mElem = aReader.ReadUInt();
					break;
				case SDRSovType.eSV_LWORD:
					__mElem = aReader.ReadULong();
					break;
				case SDRSovType.eSV_LINT:
					__mElem = aReader.ReadLong();
					break;
				case SDRSovType.eSV_ULINT:
					__mElem = aReader.ReadULong();
					break;
				case SDRSovType.eSV_REAL:
					__mElem = aReader.ReadFloat();
					break;
				case SDRSovType.eSV_LREAL:
					__mElem = aReader.ReadDouble();
					break;
				case SDRSovType.eSV_TIME:
					__mElem = aReader.ReadULong();
					break;
				case SDRSovType.eSV_DATE:
					__mElem = aReader.ReadULong();
					break;
				case SDRSovType.eSV_TIME_OF_DAY:
					__mElem = aReader.ReadULong();
					break;
				case SDRSovType.eSV_DATE_AND_TIME:
					__mElem = aReader.ReadULong();
					break;
				case SDRSovType.eSV_REFERENCE:
					__mElem = aReader.ReadUInt();
					break;
				case SDRSovType.eSV_ENUM:
					__mElem = aReader.ReadUInt();
					break;
				case SDRSovType.eSV_INVALID:
					__mElem = new TSdrVoid();
					((TSdrVoid)__mElem).Read(aReader);
					break;
				default:
					throw new System.Net.ProtocolViolationException();
			}
		}

		#endregion

		#region BasicValue


		/// <summary/>
		public object this[SDRSovType atype]
		{
			get
			{
				// Switches on the requested atype, not on the stored tag; asking for a kind other
				// than the stored one unboxes to the wrong type and throws InvalidCastException.
				switch(atype)
				{
					case SDRSovType.eSV_BOOL:
						return (bool)__mElem;
					case SDRSovType.eSV_BYTE:
						return (byte)__mElem;
					case SDRSovType.eSV_SINT:
						return (sbyte)__mElem;
					case SDRSovType.eSV_USINT:
						return (byte)__mElem;
					case SDRSovType.eSV_WORD:
						return (ushort)__mElem;
					case SDRSovType.eSV_INT:
						return (short)__mElem;
					case SDRSovType.eSV_UINT:
						return (ushort)__mElem;
					case SDRSovType.eSV_DWORD:
						return (uint)__mElem;
					case SDRSovType.eSV_DINT:
						return (int)__mElem;
					case SDRSovType.eSV_UDINT:
						return (uint)__mElem;
					case SDRSovType.eSV_LWORD:
						return (ulong)__mElem;
					case SDRSovType.eSV_LINT:
						return (long)__mElem;
					case SDRSovType.eSV_ULINT:
						return (ulong)__mElem;
					case SDRSovType.eSV_REAL:
						return (float)__mElem;
					case SDRSovType.eSV_LREAL:
						return (double)__mElem;
					case SDRSovType.eSV_TIME:
						return (ulong)__mElem;
					case SDRSovType.eSV_DATE:
						return (ulong)__mElem;
					case SDRSovType.eSV_TIME_OF_DAY:
						return (ulong)__mElem;
					case SDRSovType.eSV_DATE_AND_TIME:
						return (ulong)__mElem;
					case SDRSovType.eSV_REFERENCE:
						return (uint)__mElem;
					case SDRSovType.eSV_ENUM:
						return (uint)__mElem;
					// eSV_INVALID returns the stored object uncast, whatever its type.
					case SDRSovType.eSV_INVALID:
						return (__mElem);
					// eSV_OPENARRAY is rejected the same way as an unknown kind.
					case SDRSovType.eSV_OPENARRAY:
					default:
						throw new System.ArgumentOutOfRangeException("atype");
				}
			}
			set
			{
				// The value must be boxed as the exact target type: this[eSV_BYTE] = 5 boxes an
				// int, and unboxing it to byte throws InvalidCastException, while (byte)5 works.
				switch(atype)
				{
					case SDRSovType.eSV_BOOL:
						__mElem = (bool)value;
						break;
					case SDRSovType.eSV_BYTE:
						__mElem = (byte)value;
						break;
					case SDRSovType.eSV_SINT:
						__mElem = (sbyte)value;
						break;
					case SDRSovType.eSV_USINT:
						__mElem = (byte)value;
						break;
					case SDRSovType.eSV_WORD:
						__mElem = (ushort)value;
						break;
					case SDRSovType.eSV_INT:
						__mElem = (short)value;
						break;
					case SDRSovType.eSV_UINT:
						__mElem = (ushort)value;
						break;
					case SDRSovType.eSV_DWORD:
						__mElem = (uint)value;
						break;
					case SDRSovType.eSV_DINT:
						__mElem = (int)value;
						break;
					case SDRSovType.eSV_UDINT:
						__mElem = (uint)value;
						break;
					case SDRSovType.eSV_LWORD:
						__mElem = (ulong)value;
						break;
					case SDRSovType.eSV_LINT:
						__mElem = (long)value;
						break;
					case SDRSovType.eSV_ULINT:
						__mElem = (ulong)value;
						break;
					case SDRSovType.eSV_REAL:
						__mElem = (float)value;
						break;
					case SDRSovType.eSV_LREAL:
						__mElem = (double)value;
						break;
					case SDRSovType.eSV_TIME:
						__mElem = (ulong)value;
						break;
					case SDRSovType.eSV_DATE:
						__mElem = (ulong)value;
						break;
					case SDRSovType.eSV_TIME_OF_DAY:
						__mElem = (ulong)value;
						break;
					case SDRSovType.eSV_DATE_AND_TIME:
						__mElem = (ulong)value;
						break;
					case SDRSovType.eSV_REFERENCE:
						__mElem = (uint)value;
						break;
					case SDRSovType.eSV_ENUM:
						__mElem = (uint)value;
						break;
					case SDRSovType.eSV_OPENARRAY:
					default:
						throw new System.ArgumentOutOfRangeException("atype");
					// For eSV_INVALID the previous payload is replaced by an empty TSdrVoid.
					case SDRSovType.eSV_INVALID:
						__mElem = new TSdrVoid();
						break;
				}
				// The tag changes only after the cast and store succeed, so a failed set leaves
				// both tag and payload as they were.
				type = atype;
			}
		}

		/// <summary/>
		public SDRSovType UnionKind {get { return type;} }


		#endregion
	}


	/// <summary>
	/// Class cSDRMaxBasicValuesClass
	/// </summary>
	public class cSDRMaxBasicValuesClass
	{
		/// <summary/>
		public const int cSDRMaxBasicValues = 100;
	}


	/// <summary>
	/// Class SDRIecBasicValues_1
	/// </summary>
	public class SDRIecBasicValues_1 : ISdrElem
	{
		/// <summary/>
		public const int cMaxLen_value = cSDRMaxBasicValuesClass.cSDRMaxBasicValues;

		/// <summary/>
		public System.Collections.IList value;

		#region ISdrElem Members

		/// <summary/>
		public void Write(SdrWriter aWriter)
		{
			// variable size array "SDRIecBasicValue_1"
			SdrBase.CheckVLength(value, cMaxLen_value);
			// The count is written as a uint prefix so that Read knows how many elements follow.
			aWriter.WriteUInt((uint)value.Count);
			// Each element is cast to SDRIecBasicValue_1 while iterating, so a list holding any
			// other type throws InvalidCastException partway through, after some bytes are already
			// written.
			foreach (SDRIecBasicValue_1 item in value)
			{
				item.Write(aWriter);
			}
		}

		/// <summary/>
		public void Read(SdrReader aReader)
		{
			// variable size array "SDRIecBasicValue_1"
			uint length = aReader.ReadUInt();
			// The wire length is checked against the cap of 100 before the array is allocated, so
			// a large count from the stream is not used to size memory unchecked.
			SdrBase.CheckLength(length, cMaxLen_value);
			// Replaces any existing list with a fixed-size array; after Read, calling Add or
			// Remove on value throws NotSupportedException.
			value = new SDRIecBasicValue_1[length];
			for (uint i = 0; i < length; i++)
			{
				((SDRIecBasicValue_1[])value)[i] = new SDRIecBasicValue_1();
				((SDRIecBasicValue_1[])value)[i].Read(aReader);
			}
		}

		#endregion
	}


	/// <summary>
	/// Class SDRIecOversizeValue_1
	/// </summary>
	public class SDRIecOversizeValue_1 : ISdrElem
	{
		/// <summary/>
		public const int cMaxLen_wStringValue = 512;

		/// <summary>
		/// Same tag-plus-boxed-payload pairing as the basic value, but the payloads here are
		/// strings, SDRSovId_1 objects, byte arrays or TSdrVoid.
		/// </summary>
		private SDRSovType type; // tag
		private object/*CHOICE*/ __mElem; //choice _m_Elem

		#region ISdrElem Members

		/// <summary/>
		public void Write(SdrWriter aWriter)
		{
			aWriter.WriteEnum(type);
			switch(type)
			{
				case SDRSovType.eSV_TASK_REF:
					// Task references, plain strings and eSV_REFTO_SV references all go out as
					// strings bounded at 256, matching the 256 passed to ReadString.
					aWriter.WriteString((string)__mElem, 256);
					break;
				case SDRSovType.eSV_ALARM_REF:
					((SDRSovId_1)__mElem).Write(aWriter);
					break;
				case SDRSovType.eSV_EVENT_REF:
					((SDRSovId_1)__mElem).Write(aWriter);
					break;
				case SDRSovType.eSV_STRING:
					aWriter.WriteString((string)__mElem, 256);
					break;
				case SDRSovType.eSV_WSTRING:
					// Wide strings are carried as raw bytes of up to 512; converting them to and
					// from text is left to the caller.
					aWriter.WriteVLenOpaque((byte[])__mElem, cMaxLen_wStringValue);
					break;
				case SDRSovType.eSV_REFTO_SV:
					aWriter.WriteString((string)__mElem, 256);
					break;
				case SDRSovType.eSV_INVALID:
					((TSdrVoid)__mElem).Write(aWriter);
					break;
				default:
					throw new System.Net.ProtocolViolationException();
			}
		}

		/// <summary/>
		public void Read(SdrReader aReader)
		{
			type = (SDRSovType)aReader.ReadEnum(typeof(SDRSovType));
			switch(type)
			{
				case SDRSovType.eSV_TASK_REF:
					__mElem = aReader.ReadString(256);
					break;
				case SDRSovType.eSV_ALARM_REF:
					// Alarm and event references are read by creating an empty SDRSovId_1 and
					// letting its own Read fill it from the stream.
					__mElem = new SDRSovId_1();
					((SDRSovId_1)__mElem).Read(aReader);
					break;
				case SDRSovType.eSV_EVENT_REF:
					__mElem = new SDRSovId_1();
					((SDRSovId_1)__mElem).Read(aReader);
					break;
				case SDRSovType.eSV_STRING:
					__mElem = aReader.ReadString(256);
					break;
				case SDRSovType.eSV_WSTRING:
					__mElem = aReader.ReadVLenOpaque(cMaxLen_wStringValue);
					break;
				case SDRSovType.eSV_REFTO_SV:
					__mElem = aReader.ReadString(256);
					break;
				case SDRSovType.eSV_INVALID:
					__mElem = new TSdrVoid();
					((TSdrVoid)__mElem).Read(aReader);
					break;
				default:
					throw new System.Net.ProtocolViolationException();
			}
		}

		#endregion

		#region OversizeValue


		/// <summary/>
		public object this[SDRSovType atype]
		{
			get
			{
				// The getter returns the stored reference itself, so changing a returned byte[] or
				// SDRSovId_1 changes what a later Write sends.
				switch(atype)
				{
					case SDRSovType.eSV_TASK_REF:
						return (string)__mElem;
					case SDRSovType.eSV_ALARM_REF:
						return (SDRSovId_1)__mElem;
					case SDRSovType.eSV_EVENT_REF:
						return (SDRSovId_1)__mElem;
					case SDRSovType.eSV_STRING:
						return (string)__mElem;
					case SDRSovType.eSV_WSTRING:
						return (byte[])__mElem;
					case SDRSovType.eSV_REFTO_SV:
						return (string)__mElem;
					case SDRSovType.eSV_INVALID:
						return (__mElem);
					default:
						throw new System.ArgumentOutOfRangeException("atype");
				}
			}
			set
			{
				// These are reference conversions: an object of the wrong type throws
				// InvalidCastException, while null passes the cast and is stored as the payload.
				switch(atype)
				{
					case SDRSovType.eSV_TASK_REF:
						__mElem = (string)value;
						break;
					case SDRSovType.eSV_ALARM_REF:
						__mElem = (SDRSovId_1)value;
						break;
					case SDRSovType.eSV_EVENT_REF:
						__mElem = (SDRSovId_1)value;
						break;
					case SDRSovType.eSV_STRING:
						__mElem = (string)value;
						break;
					case SDRSovType.eSV_WSTRING:
						__mElem = (byte[])value;
						break;
					case SDRSovType.eSV_REFTO_SV:
						__mElem = (string)value;
						break;
					default:
						throw new System.ArgumentOutOfRangeException("atype");
					// Sets the tag to eSV_INVALID and replaces the stored payload with an empty TSdrVoid.
					case SDRSovType.eSV_INVALID:
						__mElem = new TSdrVoid();
						break;
				}
				// As in the basic value, the tag is assigned only after the payload has been
				// stored without an exception.
				type = atype;
			}
		}

		/// <summary/>
		public SDRSovType UnionKind {get { return type;} }


		#endregion
	}


}


#pragma warning restore 1591
