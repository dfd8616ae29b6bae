/*
 * Defines the request, response and value types a standard service exchanges over an SDR stream.
 * Each type implements ISdrElem with a Write that emits its fields in declaration order and a Read
 * that consumes them in the same order. Fixed fields go straight to SdrWriter and SdrReader, and
 * bounded strings pass the same length limit on both sides. Variable arrays are sent as a uint
 * count followed by the elements, checked against Int32.MaxValue by SdrBase before writing and
 * after reading the count. TStdSvcBasicValue and TStdSvcBasicOversizeValue are tagged unions in
 * which an enum tag, written first, selects how the boxed payload is encoded, and the oversize
 * union wraps a nested TStdSvcBasicValue for every tag other than string, wide string and byte
 * block.
 */
namespace Evvario.Communication.Sdr {
using System;
using System.Net;
using System.Collections;
using System.Collections.Generic;
using Evvario.Communication.Sdr;
/// <summary>
/// Request carrying a path and an attribute value; Write and Read must both keep the path first and
/// the enum second, since the stream has no field markers.
/// </summary>
public class TStdSvcSetAttribRequ: ISdrElem {
  public string path;                               // element length: 502
  public TStdSvcAttributes attr;
  public void Write(SdrWriter aWriter) {
    // The 502 bound equals cStdSvcPathNameSize and must stay identical to the bound in Read, or
    // the two sides disagree about the string field.
    aWriter.WriteString(path, 502);
    aWriter.WriteEnum(attr);                      
  }
  public void Read(SdrReader aReader) {
    this.path = aReader.ReadString(502);
    this.attr = (TStdSvcAttributes)aReader.ReadEnum(typeof(TStdSvcAttributes));
  }
}
/// <summary>
/// Request body holding only a path, encoded with the same 502 bound as TStdSvcSetAttribRequ.
/// </summary>
public class TStdSvcPathName: ISdrElem {
  public string path;                               // element length: 502
  public void Write(SdrWriter aWriter) {
    aWriter.WriteString(path, 502);
  }
  public void Read(SdrReader aReader) {
    this.path = aReader.ReadString(502);
  }
}
/// <summary>
/// Response listing directory entries as a count-prefixed array.
/// </summary>
public class TStdSvcGetEntriesResp: ISdrElem {
  public IList allEntries;                          // variable array with max. length 2147483647
  public void Write(SdrWriter aWriter) {
    // The length check runs before any byte of this element is written; the count then goes out as
    // a uint and is followed by exactly that many entries.
    SdrBase.CheckVLength(allEntries, Int32.MaxValue);
    aWriter.WriteUInt((uint)allEntries.Count);
    // foreach casts each item to TStdSvcDirEntry, so an item of any other type throws
    // InvalidCastException after the count has already been written.
    foreach (TStdSvcDirEntry aVal in allEntries) {
      aVal.Write(aWriter);
    }
  }
  public void Read(SdrReader aReader) {
    uint allEntriesLen = aReader.ReadUInt();
    // The count from the stream is checked before the loop, so a huge value is examined before any
    // entries are allocated.
    SdrBase.CheckLength(allEntriesLen, Int32.MaxValue);
    List<TStdSvcDirEntry> entries = new List<TStdSvcDirEntry>();
    for (uint idx=0;idx < allEntriesLen; idx++) {
      TStdSvcDirEntry entry = new TStdSvcDirEntry();
      entry.Read(aReader);
      entries.Add(entry);
    }
    // The IList ends up backed by an array, so it is fixed-size and Add or Remove on allEntries
    // after Read throws NotSupportedException; a count of zero gives an empty array, not null.
    allEntries = entries.ToArray();
  }
}
/// <summary>
/// The done flag comes first on the wire, while TStdSvcSysTimeRequ starts directly with sec; both
/// share the sec-then-usec order.
/// </summary>
public class TStdSvcSysTimeResp: ISdrElem {
  public bool done;                                 // element length: 1
  public int sec;                                   // element length: 4
  public uint usec;                                 // element length: 4
  public void Write(SdrWriter aWriter) {
    aWriter.WriteBool(done);
    aWriter.WriteInt(sec);
    aWriter.WriteUInt(usec);
  }
  public void Read(SdrReader aReader) {
    this.done = aReader.ReadBool();
    this.sec = aReader.ReadInt();
    this.usec = aReader.ReadUInt();
  }
}
public class TStdSvcSysTimeRequ: ISdrElem {
  public int sec;
  public uint usec;
  public void Write(SdrWriter aWriter) {
    aWriter.WriteInt(sec);
    aWriter.WriteUInt(usec);
  }
  public void Read(SdrReader aReader) {
    sec = aReader.ReadInt();
    usec = aReader.ReadUInt();
  }
}
/// <summary>
/// Error code followed by a string bounded at 256, the same value as cStdSvcStringSize.
/// </summary>
public class TStdSvcStringResp: ISdrElem {
  public int errCode;                               // element length: 4
  public string data;                               // element length: 256
  public void Write(SdrWriter aWriter) {
    aWriter.WriteInt(errCode);
    aWriter.WriteString(data, 256);
  }
  public void Read(SdrReader aReader) {
    this.errCode = aReader.ReadInt();
    this.data = aReader.ReadString(256);
  }
}
/// <summary>
/// Error code, then an unsigned value; TStdSvcHoursCountResp uses the same two-field layout.
/// </summary>
public class TStdSvcRevNumberResp: ISdrElem {
  public int errCode;                               // element length: 4
  public uint revNumber;                            // element length: 4
  public void Write(SdrWriter aWriter) {
    aWriter.WriteInt(errCode);
    aWriter.WriteUInt(revNumber);
  }
  public void Read(SdrReader aReader) {
    this.errCode = aReader.ReadInt();
    this.revNumber = aReader.ReadUInt();
  }
}
public class TStdSvcHoursCountResp: ISdrElem {
  public int errCode;                               // element length: 4
  public uint hoursCount;                           // element length: 4
  public void Write(SdrWriter aWriter) {
    aWriter.WriteInt(errCode);
    aWriter.WriteUInt(hoursCount);
  }
  public void Read(SdrReader aReader) {
    this.errCode = aReader.ReadInt();
    this.hoursCount = aReader.ReadUInt();
  }
}
/// <summary>
/// mCount is written and read as its own field ahead of the array's own count, and nothing here
/// ties the two together.
/// </summary>
public class TStdSvcServiceListResp: ISdrElem {
  public uint mCount;
  public IList mpServices;                          // variable array with max. length 2147483647
  public void Write(SdrWriter aWriter) {
    aWriter.WriteUInt(mCount);
    SdrBase.CheckVLength(mpServices, Int32.MaxValue);
    aWriter.WriteUInt((uint)mpServices.Count);
    // Elements must be boxed uint; a boxed int, for example, fails the unboxing cast with
    // InvalidCastException.
    foreach (uint aVal in mpServices) {
      aWriter.WriteUInt(aVal);
    }
  }
  public void Read(SdrReader aReader) {
    this.mCount = aReader.ReadUInt();
    uint mpServicesLen = aReader.ReadUInt();
    SdrBase.CheckLength(mpServicesLen, Int32.MaxValue);
    List<uint> services = new List<uint>();
    for (uint idx=0;idx < mpServicesLen; idx++) {
      services.Add(aReader.ReadUInt());
    }
    // As with directory entries, Read leaves a fixed-size uint[] behind the IList.
    mpServices = services.ToArray();
  }
}
public class TStdSvcPrioRequ: ISdrElem {
  public bool mPrio;
  public void Write(SdrWriter aWriter) {
    aWriter.WriteBool(mPrio);
  }
  public void Read(SdrReader aReader) {
    mPrio = aReader.ReadBool();
  }
}
/// <summary>
/// Handle first, then return code, both signed 32-bit values.
/// </summary>
public class TStdSvcIOHdlResp: ISdrElem {
  public int catHdl;                                // element length: 4
  public int retCode;                               // element length: 4
  public void Write(SdrWriter aWriter) {
    aWriter.WriteInt(catHdl);
    aWriter.WriteInt(retCode);
  }
  public void Read(SdrReader aReader) {
    this.catHdl = aReader.ReadInt();
    this.retCode = aReader.ReadInt();
  }
}
/// <summary>
/// Two strings, each bounded at 256; name is always encoded before relPath.
/// </summary>
public class TStdSvcIoHdlRequ: ISdrElem {
  public string name;
  public string relPath;
  public void Write(SdrWriter aWriter) {
    aWriter.WriteString(name, 256);
    aWriter.WriteString(relPath, 256);
  }
  public void Read(SdrReader aReader) {
    name = aReader.ReadString(256);
    relPath = aReader.ReadString(256);
  }
}
/// <summary>
/// Each of these classes wraps a single integer constant; the path-name size 502 and the string
/// size 256 equal the literal bounds used by the serializers in this file.
/// </summary>
public class cStdSvcNameSizeClass {
  public const int cStdSvcNameSize = 32;
}
public class cStdSvcVersionStringSizeClass {
  public const int cStdSvcVersionStringSize = 64;
}
public class cStdSvcStringSizeClass {
  public const int cStdSvcStringSize = 256;
}
public class cStdSvcFilePathSizeClass {
  public const int cStdSvcFilePathSize = 1020;
}
public class cStdSvcFileBlockSizeClass {
  public const int cStdSvcFileBlockSize = 1016;
}
public class cStdSvcEchoDataSizeClass {
  public const int cStdSvcEchoDataSize = 1022;
}
public class cStdSvcMaxRoutesRespondClass {
  public const int cStdSvcMaxRoutesRespond = 127;
}
public class cStdSvcMaxLogRespondClass {
  public const int cStdSvcMaxLogRespond = 35;
}
public class cStdSvcMaxChangeRespondClass {
  public const int cStdSvcMaxChangeRespond = 100;
}
public class cStdSvcMaxNodeinfoRespondClass {
  public const int cStdSvcMaxNodeinfoRespond = 20;
}
public class cStdSvcMaxPropertyRespondClass {
  public const int cStdSvcMaxPropertyRespond = 25;
}
public class cStdSvcMaxReadPropertiesClass {
  public const int cStdSvcMaxReadProperties = 85;
}
public class cStdSvcMaxWritePropertiesClass {
  public const int cStdSvcMaxWriteProperties = 48;
}
public class cStdSvcPathSizeClass {
  public const int cStdSvcPathSize = 470;
}
public class cStdSvcPathNameSizeClass {
  public const int cStdSvcPathNameSize = 502;
}
/// <summary>
/// Index then subindex, both ushort; this is the payload of the eStdSvc_PARAMETER case of
/// TStdSvcBasicValue.
/// </summary>
public class TStdSvcParameter: ISdrElem {
  public ushort index;                              // element length: 2
  public ushort subindex;                           // element length: 2
  public void Write(SdrWriter aWriter) {
    aWriter.WriteUShort(index);
    aWriter.WriteUShort(subindex);
  }
  public void Read(SdrReader aReader) {
    this.index = aReader.ReadUShort();
    this.subindex = aReader.ReadUShort();
  }
}
/// <summary>
/// Node then property, both uint; this is the payload of the eStdSvc_PROPERTY case of
/// TStdSvcBasicValue.
/// </summary>
public class TStdSvcPropertyRef: ISdrElem {
  public uint node;                                 // element length: 4
  public uint property;                             // element length: 4
  public void Write(SdrWriter aWriter) {
    aWriter.WriteUInt(node);
    aWriter.WriteUInt(property);
  }
  public void Read(SdrReader aReader) {
    this.node = aReader.ReadUInt();
    this.property = aReader.ReadUInt();
  }
}
/// <summary>
/// Tagged union: type names the live member and __mElem holds it boxed, and only Read and the
/// indexer setter change type.
/// </summary>
public class TStdSvcBasicValue: ISdrElem {
  TStdSvcBasicType type;
  Object __mElem;
  public void Write(SdrWriter aWriter) {
    // The tag goes out before the payload, and Read depends on reading it first to choose the
    // payload format.
    aWriter.WriteEnum(this.type);
    switch (this.type) {
      // Each case unboxes __mElem to exactly the named type, so a boxed int stored under
      // eStdSvc_UINT16, for example, throws InvalidCastException.
      case TStdSvcBasicType.eStdSvc_UINT8:
        aWriter.WriteUByte((System.Byte)__mElem);
        break;
      case TStdSvcBasicType.eStdSvc_UINT16:
        aWriter.WriteUShort((System.UInt16)__mElem);
        break;
      case TStdSvcBasicType.eStdSvc_UINT32:
        aWriter.WriteUInt((System.UInt32)__mElem);
        break;
      case TStdSvcBasicType.eStdSvc_UINT64:
        aWriter.WriteULong((System.UInt64)__mElem);
        break;
      case TStdSvcBasicType.eStdSvc_SINT8:
        aWriter.WriteByte((System.SByte)__mElem);
        break;
      case TStdSvcBasicType.eStdSvc_SINT16:
        aWriter.WriteShort((System.Int16)__mElem);
        break;
      case TStdSvcBasicType.eStdSvc_SINT32:
        aWriter.WriteInt((System.Int32)__mElem);
        break;
      case TStdSvcBasicType.eStdSvc_SINT64:
        aWriter.WriteLong((System.Int64)__mElem);
        break;
      case TStdSvcBasicType.eStdSvc_BOOL:
        aWriter.WriteBool((System.Boolean)__mElem);
        break;
      case TStdSvcBasicType.eStdSvc_FLOAT:
        aWriter.WriteFloat((System.Single)__mElem);
        break;
      case TStdSvcBasicType.eStdSvc_DOUBLE:
        aWriter.WriteDouble((System.Double)__mElem);
        break;
      // Composite payloads write their fields with no length prefix, so the reader must know their
      // layout from the tag alone.
      case TStdSvcBasicType.eStdSvc_PARAMETER:
        ((TStdSvcParameter)(__mElem)).Write(aWriter);
        break;
      case TStdSvcBasicType.eStdSvc_NODE:
        aWriter.WriteUInt((uint)__mElem);
        break;
      case TStdSvcBasicType.eStdSvc_PROPERTY:
        ((TStdSvcPropertyRef)(__mElem)).Write(aWriter);
        break;
      // INVALID carries only the tag and no payload bytes.
      case TStdSvcBasicType.eStdSvc_INVALID:   // INVALID
        break;
      // The four IEC time kinds share a 64-bit unsigned encoding and differ only in their tag.
      case TStdSvcBasicType.eStdSvc_IECTIME:
        aWriter.WriteULong((ulong)__mElem);
        break;
      case TStdSvcBasicType.eStdSvc_IECDATE:
        aWriter.WriteULong((ulong)__mElem);
        break;
      case TStdSvcBasicType.eStdSvc_IECTIMEOFDAY:
        aWriter.WriteULong((ulong)__mElem);
        break;
      case TStdSvcBasicType.eStdSvc_IECDATEANDTIME:
        aWriter.WriteULong((ulong)__mElem);
        break;
      // Tags with no case here, including the string, wide string and byte block kinds, raise
      // ProtocolViolationException.
      default: 
        throw new ProtocolViolationException();
    }
  }
  public void Read(SdrReader aReader) {
    // type is assigned before the switch, so if the default case throws, the object keeps the new
    // tag while __mElem still holds the earlier payload.
    this.type = (TStdSvcBasicType)aReader.ReadEnum(typeof(TStdSvcBasicType));
    switch (this.type) {
      case TStdSvcBasicType.eStdSvc_UINT8:
        __mElem = aReader.ReadUByte();
        break;
      case TStdSvcBasicType.eStdSvc_UINT16:
        __mElem = aReader.ReadUShort();
        break;
      case TStdSvcBasicType.eStdSvc_UINT32:
        __mElem = aReader.ReadUInt();
        break;
      case TStdSvcBasicType.eStdSvc_UINT64:
        __mElem = aReader.ReadULong();
        break;
      case TStdSvcBasicType.eStdSvc_SINT8:
        __mElem = aReader.ReadByte();
        break;
      case TStdSvcBasicType.eStdSvc_SINT16:
        __mElem = aReader.ReadShort();
        break;
      case TStdSvcBasicType.eStdSvc_SINT32:
        __mElem = aReader.ReadInt();
        break;
      case TStdSvcBasicType.eStdSvc_SINT64:
        __mElem = aReader.ReadLong();
        break;
      case TStdSvcBasicType.eStdSvc_BOOL:
        __mElem = aReader.ReadBool();
        break;
      case TStdSvcBasicType.eStdSvc_FLOAT:
        __mElem = aReader.ReadFloat();
        break;
      case TStdSvcBasicType.eStdSvc_DOUBLE:
        __mElem = aReader.ReadDouble();
        break;
      case TStdSvcBasicType.eStdSvc_PARAMETER:
        // A new instance is created before reading, so a previously stored TStdSvcParameter is
        // never changed in place.
        __mElem = new TStdSvcParameter();
        ((TStdSvcParameter)(__mElem)).Read(aReader);
        break;
      case TStdSvcBasicType.eStdSvc_NODE:
        __mElem = (uint)aReader.ReadUInt();
        break;
      case TStdSvcBasicType.eStdSvc_PROPERTY:
        __mElem = new TStdSvcPropertyRef();
        ((TStdSvcPropertyRef)(__mElem)).Read(aReader);
        break;
      case TStdSvcBasicType.eStdSvc_INVALID:    // INVALID
        // The payload is cleared so that a value from an earlier Read does not linger under the
        // INVALID tag.
        __mElem = null;
        break;
      case TStdSvcBasicType.eStdSvc_IECTIME:
        __mElem = (ulong)aReader.ReadULong();
        break;
      case TStdSvcBasicType.eStdSvc_IECDATE:
        __mElem = (ulong)aReader.ReadULong();
        break;
      case TStdSvcBasicType.eStdSvc_IECTIMEOFDAY:
        __mElem = (ulong)aReader.ReadULong();
        break;
      case TStdSvcBasicType.eStdSvc_IECDATEANDTIME:
        __mElem = (ulong)aReader.ReadULong();
        break;
      default:
        throw new ProtocolViolationException();
    }
  }
  /// <summary>
  /// The getter unboxes by the requested kind, not by UnionKind, so a mismatched kind throws
  /// InvalidCastException, and a value-type kind throws NullReferenceException when the payload is
  /// null.
  /// </summary>
  public Object this[TStdSvcBasicType atype] {
    get { 
      switch (atype) { 
        case TStdSvcBasicType.eStdSvc_UINT8:
          return (System.Byte)__mElem;
        case TStdSvcBasicType.eStdSvc_UINT16:
          return (System.UInt16)__mElem;
        case TStdSvcBasicType.eStdSvc_UINT32:
          return (System.UInt32)__mElem;
        case TStdSvcBasicType.eStdSvc_UINT64:
          return (System.UInt64)__mElem;
        case TStdSvcBasicType.eStdSvc_SINT8:
          return (System.SByte)__mElem;
        case TStdSvcBasicType.eStdSvc_SINT16:
          return (System.Int16)__mElem;
        case TStdSvcBasicType.eStdSvc_SINT32:
          return (System.Int32)__mElem;
        case TStdSvcBasicType.eStdSvc_SINT64:
          return (System.Int64)__mElem;
        case TStdSvcBasicType.eStdSvc_BOOL:
          return (System.Boolean)__mElem;
        case TStdSvcBasicType.eStdSvc_FLOAT:
          return (System.Single)__mElem;
        case TStdSvcBasicType.eStdSvc_DOUBLE:
          return (System.Double)__mElem;
        case TStdSvcBasicType.eStdSvc_PARAMETER:
          return (TStdSvcParameter)__mElem;
        case TStdSvcBasicType.eStdSvc_NODE:
          return (uint)__mElem;
        case TStdSvcBasicType.eStdSvc_PROPERTY:
          return (TStdSvcPropertyRef)__mElem;
        case TStdSvcBasicType.eStdSvc_INVALID:
          return null;
        case TStdSvcBasicType.eStdSvc_IECTIME:
          return (ulong)__mElem;
        case TStdSvcBasicType.eStdSvc_IECDATE:
          return (ulong)__mElem;
        case TStdSvcBasicType.eStdSvc_IECTIMEOFDAY:
          return (ulong)__mElem;
        case TStdSvcBasicType.eStdSvc_IECDATEANDTIME:
          return (ulong)__mElem;
        // Unknown kinds here give ArgumentOutOfRangeException, while unknown tags read from the
        // stream give ProtocolViolationException.
        default:
          throw new ArgumentOutOfRangeException("atype");
      }
    }
    // value must be boxed as the exact type for the kind: eStdSvc_UINT32 needs a uint such as 7u,
    // and passing 7 (an int) throws InvalidCastException, leaving type and __mElem unchanged.
    set { 
      switch (atype) { 
        case TStdSvcBasicType.eStdSvc_UINT8:
          __mElem = (System.Byte)value;
          break;
        case TStdSvcBasicType.eStdSvc_UINT16:
          __mElem = (System.UInt16)value;
          break;
        case TStdSvcBasicType.eStdSvc_UINT32:
          __mElem = (System.UInt32)value;
          break;
        case TStdSvcBasicType.eStdSvc_UINT64:
          __mElem = (System.UInt64)value;
          break;
        case TStdSvcBasicType.eStdSvc_SINT8:
          __mElem = (System.SByte)value;
          break;
        case TStdSvcBasicType.eStdSvc_SINT16:
          __mElem = (System.Int16)value;
          break;
        case TStdSvcBasicType.eStdSvc_SINT32:
          __mElem = (System.Int32)value;
          break;
        case TStdSvcBasicType.eStdSvc_SINT64:
          __mElem = (System.Int64)value;
          break;
        case TStdSvcBasicType.eStdSvc_BOOL:
          __mElem = (System.Boolean)value;
          break;
        case TStdSvcBasicType.eStdSvc_FLOAT:
          __mElem = (System.Single)value;
          break;
        case TStdSvcBasicType.eStdSvc_DOUBLE:
          __mElem = (System.Double)value;
          break;
        case TStdSvcBasicType.eStdSvc_PARAMETER:
          __mElem = (TStdSvcParameter)value;
          break;
        case TStdSvcBasicType.eStdSvc_NODE:
          __mElem = (uint)value;
          break;
        case TStdSvcBasicType.eStdSvc_PROPERTY:
          __mElem = (TStdSvcPropertyRef)value;
          break;
        case TStdSvcBasicType.eStdSvc_INVALID:
          __mElem = null;
          break;
        case TStdSvcBasicType.eStdSvc_IECTIME:
          __mElem = (ulong)value;
          break;
        case TStdSvcBasicType.eStdSvc_IECDATE:
          __mElem = (ulong)value;
          break;
        case TStdSvcBasicType.eStdSvc_IECTIMEOFDAY:
          __mElem = (ulong)value;
          break;
        case TStdSvcBasicType.eStdSvc_IECDATEANDTIME:
          __mElem = (ulong)value;
          break;
        default:
          throw new ArgumentOutOfRangeException("atype");
      }
      // The tag is updated only after the payload has been stored, so a failed cast changes
      // neither.
      this.type = atype;
    }
  }
  public TStdSvcBasicType UnionKind {
    get { return type; }
  }
}
/// <summary>
/// Wider union: strings, 16-bit character arrays and byte blocks are stored directly, and any other
/// tag wraps a nested TStdSvcBasicValue.
/// </summary>
public class TStdSvcBasicOversizeValue: ISdrElem {
  TStdSvcBasicType type;
  Object __mElem;
  public void Write(SdrWriter aWriter) {
    aWriter.WriteEnum(this.type);
    switch (this.type) {
      case TStdSvcBasicType.eStdSvc_STRING:
        // This uses the WriteString overload without a limit, unlike the fixed-bound strings in
        // the request and response types.
        aWriter.WriteString((string)__mElem);
        break;
      case TStdSvcBasicType.eStdSvc_WSTRING:
        // Wide strings are sent as a uint count of 16-bit units followed by each unit, and every
        // element must be a boxed ushort.
        SdrBase.CheckVLength((IList)__mElem, Int32.MaxValue);
        aWriter.WriteUInt((uint)((IList)__mElem).Count);
        foreach (ushort aVal in (IList)__mElem) {
          aWriter.WriteUShort(aVal);
        }
        break;
      case TStdSvcBasicType.eStdSvc_BYTE_BLOCK:
        // Byte blocks use the writer's variable-length opaque encoding with Int32.MaxValue as the
        // limit, matched by ReadVLenOpaque in Read.
        aWriter.WriteVLenOpaque((Byte[])__mElem, Int32.MaxValue);
        break;
      // The nested value writes its own tag, so the stream holds the outer tag, then the nested
      // tag, then the payload; __mElem must be a TStdSvcBasicValue or the cast throws.
      default: 
        ((TStdSvcBasicValue)(__mElem)).Write(aWriter);
        break;
    }
  }
  public void Read(SdrReader aReader) {
    this.type = (TStdSvcBasicType)aReader.ReadEnum(typeof(TStdSvcBasicType));
    switch (this.type) {
      case TStdSvcBasicType.eStdSvc_STRING:
        __mElem = aReader.ReadString();
        break;
      case TStdSvcBasicType.eStdSvc_WSTRING:
        // The count is read and checked before any unit is read, and the units end up in a
        // fixed-size ushort[] behind the IList.
        uint __mElemLen = aReader.ReadUInt();
        SdrBase.CheckLength(__mElemLen, Int32.MaxValue);
        List<ushort> wchars = new List<ushort>();
        for (uint idx=0; idx<__mElemLen; idx++) {
          wchars.Add(aReader.ReadUShort());
        }
        __mElem = wchars.ToArray();
        break;
      case TStdSvcBasicType.eStdSvc_BYTE_BLOCK:
        __mElem = aReader.ReadVLenOpaque(Int32.MaxValue);
        break;
      default: 
        // Every other outer tag leads here, and the nested Read then reads a second tag and
        // rejects unknown ones with ProtocolViolationException.
        __mElem = new TStdSvcBasicValue();
        ((TStdSvcBasicValue)(__mElem)).Read(aReader);
        break;
    }
  }
  /// <summary>
  /// For kinds other than the three variable-length ones, the getter returns the nested
  /// TStdSvcBasicValue, not the scalar inside it, so callers index that value again to reach it.
  /// </summary>
  public Object this[TStdSvcBasicType atype] {
    get {
      switch (atype) {
        case TStdSvcBasicType.eStdSvc_STRING:
          return (string)__mElem;
        case TStdSvcBasicType.eStdSvc_WSTRING:
          return (IList)__mElem;
        case TStdSvcBasicType.eStdSvc_BYTE_BLOCK:
          return (byte[])__mElem;
        default:
          return (TStdSvcBasicValue)__mElem;
      }
    }
    set {
      switch (atype) {
        case TStdSvcBasicType.eStdSvc_STRING:
          __mElem = (string)value;
          break;
        case TStdSvcBasicType.eStdSvc_WSTRING:
          // Any IList is accepted here, but Write later needs each of its elements to be a ushort.
          __mElem = (IList)value;
          break;
        case TStdSvcBasicType.eStdSvc_BYTE_BLOCK:
          __mElem = (byte[])value;
          break;
        default:
          __mElem = (TStdSvcBasicValue)value;
          break;
      }
      // The outer tag becomes atype even for wrapped kinds, and it is not compared with the nested
      // value's UnionKind.
      this.type = (TStdSvcBasicType)atype;
    }
  }
  public TStdSvcBasicType UnionKind {
    get { return type; }
  }
}
}
