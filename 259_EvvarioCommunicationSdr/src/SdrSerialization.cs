/*
 * SdrWriter collects values into an in-memory buffer: integers in a variable-length form whose top
 * two bits of the first byte give the size, floats as big-endian bit patterns, and strings and
 * byte arrays with a length prefix. A caller creates it with a text encoding, calls the Write
 * methods in the order the protocol expects, takes the bytes with ToArray and then disposes it.
 * SDRIecValue is a tagged union that holds one boxed value together with an SDRSovType tag. Its
 * Write emits the tag through WriteEnum and then the value through the matching writer method, and
 * Read decodes the same sequence through an SdrReader, so the two switch tables must stay in step
 * case by case. The indexer stores a value and its tag together, and the two size constants limit
 * string and wide-string payloads.
 */
using System;
using System.Text;
using System.IO;  
using System.Xml.Serialization;
using System.Net;

namespace Evvario.Communication.Sdr 
{
  #region public class SdrWriter : IDisposable 

  /// <summary>
  /// This class implements the interface sdrWriter. It encapsulates a System.IO.BinaryWriter.
  /// </summary>
  public class SdrWriter : IDisposable
  {                               
    /// <summary>
    /// Constructor of the class.
    /// </summary>
    public SdrWriter(Encoding Encoding)
    {
      // The MemoryStream grows as needed and no other reference to it is kept; ToArray reaches it
      // again through mWriter.BaseStream.
      MemoryStream Result = new MemoryStream();
      mWriter = new BinaryWriter(Result,Encoding);
    }
                           
    #region public void Dispose()

    /// <summary>
    /// Implements the interface Dispose of the interface System.IDisposable.
    /// </summary>
    public void Dispose() 
    {
      // Dispose(true) closes the writer and with it the memory stream, and SuppressFinalize keeps
      // the finalization queue from calling Dispose again.
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion public void Dispose()

    #region protected virtual void Dispose(bool disposing)

    /// <summary>
    /// Implements the work of the interface Dispose of the interface System.IDisposable.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      // The null check makes a second Dispose call do nothing; after disposal every Write method
      // and ToArray dereference the null field and throw NullReferenceException.
      if (mWriter != null)
      {
        // The writer is closed only on the disposing path; when disposing is false the field is
        // just dropped without touching the writer object.
        if (disposing) 
        {
          mWriter.Close();
        }
        mWriter = null;
      }
    }

    #endregion protected virtual void Dispose(bool disposing)
  
    /// <summary>
    /// Protected, so that derived classes overriding the virtual Write methods write into the same
    /// buffer; it is set once in the constructor and cleared only by Dispose.
    /// </summary>
    [Talteto.FxCop.Base.IAmTheOwner]
    protected BinaryWriter mWriter;

    /// <summary>
    /// Gets the first byte of an unsigned data type (32-Bit).
    /// </summary>
    private byte GetByte1(uint v)
    {
      // Casting to byte keeps the low eight bits, so GetByte1 is the least significant byte and
      // GetByte4 the most; for 0x12345678 they return 0x78, 0x56, 0x34 and 0x12. The writers call
      // them from 4 down to 1, so multi-byte fields come out most significant byte first.
      return(byte)v;
    }

    /// <summary>
    /// Gets the second byte of an unsigned data type (32-Bit).
    /// </summary>
    private byte GetByte2(uint v)
    {
      return(byte)(v >> 8);
    }

    /// <summary>
    /// Gets the third byte of an unsigned data type (32-Bit).
    /// </summary>
    private byte GetByte3(uint v)
    {
      return(byte)(v >> 16);
    }

    /// <summary>
    /// Gets the fourth byte of an unsigned data type (32-Bit).
    /// </summary>
    private byte GetByte4(uint v)
    {
      return(byte)(v >> 24);
    }

    /// <summary>
    /// Gets the first byte of a signed data type (32-Bit).
    /// </summary>
    private byte GetByte1(int v)
    {
      // The shift is arithmetic, but the byte cast drops the sign-filled upper bits, so -2
      // (0xFFFFFFFE) yields 0xFE, 0xFF, 0xFF, 0xFF just like its uint pattern. A short argument
      // binds to these overloads because short converts implicitly to int but not to uint.
      return(byte)v;
    }

    /// <summary>
    /// Gets the second byte of a signed data type (32-Bit).
    /// </summary>
    private byte GetByte2(int v)
    {
      return(byte)(v >> 8);
    }

    /// <summary>
    /// Gets the third byte of a signed data type (32-Bit).
    /// </summary>
    private byte GetByte3(int v)
    {
      return(byte)(v >> 16);
    }

    /// <summary>
    /// Gets the fourth byte of a signed data type (32-Bit).
    /// </summary>
    private byte GetByte4(int v)
    {
      return(byte)(v >> 24);
    }

    #region public virtual void WriteBool(bool Val)

    /// <summary>
    /// Implements sdrWriter::WriteBool(bool Val).
    /// Writes a bool value.
    /// </summary>
    public virtual void WriteBool(bool Val)
    {
      // BinaryWriter writes a bool as a single byte, 1 for true and 0 for false, with no length
      // prefix.
      mWriter.Write(Val);
    }

    #endregion public virtual void WriteBool(bool Val)

    #region public virtual void WriteEnum(System.Enum Val)

    /// <summary>
    /// Implements sdrWriter::WriteEnum(int Val), it is assumed that the System.Enum.GetUnderlyingtype(Val) is int.
    /// Writes an enum value.
    /// </summary>
    public virtual void WriteEnum(System.Enum Val)
    {
      if(Val == null)
      {
        throw new System.ArgumentNullException("Val");
      }
      // GetTypeCode reports the type code of the enum's underlying type, which is what the Int32
      // test below checks.
      Type Type = Val.GetType();
      TypeCode mTypeCode = Val.GetTypeCode();
      int val = (int)(object)Val;
      if(mTypeCode != TypeCode.Int32)
      {
        throw new System.SystemException("Enum not based on Int32 " + Type);
      }
      // The value goes through the variable-length integer form, so enum values from 0 to 31 take
      // a single byte.
      this.WriteInt(val);
    }

    #endregion public virtual void WriteEnum(System.Enum Val)

    #region public virtual void WriteByte(sbyte Val)

    /// <summary>
    /// Implements sdrWriter::WriteSByte(sbyte Val).
    /// Writes a byte value. 
    /// </summary>
    public virtual void WriteByte(sbyte Val)
    {
      // An sbyte is written as one raw two's-complement byte with no size prefix, so -1 becomes
      // 0xFF.
      mWriter.Write(Val);
    }

    #endregion public virtual void WriteByte(sbyte Val)

    #region public virtual void WriteUByte(byte Val)

    /// <summary>
    /// Implements sdrWriter::WriteUByte(byte Val).
    /// Writes an unsigned byte value. 
    /// </summary>
    public virtual void WriteUByte(byte Val)
    {
      // A byte is written unchanged as one byte, with no size prefix, unlike the variable-length
      // integer writers.
      mWriter.Write(Val);
    }

    #endregion public virtual void WriteUByte(byte Val)

    #region public virtual void WriteShort(short Val)

    /// <summary>
    /// Implements sdrWriter::WriteShort(short Val).
    /// Writes a short value in ASN.1 representation.
    /// </summary>
    public virtual void WriteShort(short Val)
    {
      // The top two bits of the first byte give the form: 00 is one byte, 01 is two bytes, and 10
      // is a marker. Shifting right by 5 leaves 0 or -1 only when every bit above bit 4 copies the
      // sign, that is for -32 to 31, which fits in six signed bits.
      if ((Val >> (7-2)) == 0 || (Val >> (7-2)) == -1) {
          // Masking with 63 keeps six two's-complement bits under prefix 00; 5 becomes 0x05 and -1
          // becomes 0x3F.
          this.mWriter.Write((Byte)(Val & 63));
      } else
      if ((Val >> (15-2)) == 0 || (Val >> (15-2)) == -1) {
          // Values from -8192 to 8191 fit in 14 signed bits: the first byte is the low six bits of
          // the high byte plus prefix 01 (64), followed by the low byte. For example, 100 becomes
          // 0x40 0x64 and -100 (0xFF9C) becomes 0x7F 0x9C.
          this.mWriter.Write((Byte)(GetByte2(Val) & 63 | 64));
          this.mWriter.Write((Byte)GetByte1(Val));
      } else {
          // Remaining shorts write the marker 128 followed by the full 16-bit value, high byte
          // first, three bytes in all; 10000 (0x2710) becomes 0x80 0x27 0x10.
          this.mWriter.Write((Byte)128);
          this.mWriter.Write((Byte)GetByte2(Val));
          this.mWriter.Write((Byte)GetByte1(Val));
      }
    }

    #endregion public virtual void WriteShort(short Val)

    #region public virtual void WriteUShort(ushort Val)

    /// <summary>
    /// Implements sdrWriter::WriteUShort(ushort Val).
    /// Writes a ushort value in ASN.1 representation.
    /// </summary>
    public virtual void WriteUShort(ushort Val)
    {
      // The unsigned form chooses its size by masking instead of sign shifts: any value below 64
      // is written as one byte with prefix 00.
      if ((Val & ~63) == 0) {
          this.mWriter.Write((Byte)Val);
      } else
      if ((Val & ~0x3fff) == 0) {
          // For 64 to 16383, ORing 0x4000 sets prefix 01 in the high byte; 300 (0x012C) becomes
          // 0x412C and is written as 0x41 0x2C.
          Val = (ushort)(Val | 16384);
          this.mWriter.Write((Byte)GetByte2(Val));
          this.mWriter.Write((Byte)GetByte1(Val));
      } else {
          // Values from 16384 to 65535 need all sixteen bits, so marker 128 precedes both bytes;
          // 40000 (0x9C40) becomes 0x80 0x9C 0x40.
          this.mWriter.Write((Byte)128);
          this.mWriter.Write((Byte)GetByte2(Val));
          this.mWriter.Write((Byte)GetByte1(Val));
      }
    }

    #endregion public virtual void WriteUShort(ushort Val)

    #region public virtual void WriteInt(int Val)

    /// <summary>
    /// Implements sdrWriter::WriteInt(int Val).
    /// Writes a int value in ASN.1 representation.
    /// </summary>
    public virtual void WriteInt(int Val)
    {
      // The scheme is the same as WriteShort's, extended with a three-byte 22-bit form and a
      // five-byte form, so the output is 1, 2, 3 or 5 bytes.
      if ((Val >> (7-2)) == 0 || (Val >> (7-2)) == -1) {
          this.mWriter.Write((Byte)(Val & 63));
      } else
      if ((Val >> (15-2)) == 0 || (Val >> (15-2)) == -1) {
          // Values from -8192 to 8191 use the two-byte prefix-01 form, byte for byte the same as
          // WriteShort.
          this.mWriter.Write((Byte)(GetByte2(Val) & 63 | 64));
          this.mWriter.Write((Byte)GetByte1(Val));
      } else
      if ((Val >> (23-2)) == 0 || (Val >> (23-2)) == -1) {
          // Values from -2097152 to 2097151 use prefix 10 (128) with the low six bits of byte 3,
          // then bytes 2 and 1; 100000 (0x0186A0) becomes 0x81 0x86 0xA0.
          this.mWriter.Write((Byte)(GetByte3(Val) & 63 | 128));
          this.mWriter.Write((Byte)GetByte2(Val));
          this.mWriter.Write((Byte)GetByte1(Val));
      } else {
        // Any other int writes marker 0xC0 (prefix 11) and then all four bytes; int.MinValue
        // becomes C0 80 00 00 00.
        this.mWriter.Write((Byte)192);
        this.mWriter.Write((Byte)GetByte4(Val));
        this.mWriter.Write((Byte)GetByte3(Val));
        this.mWriter.Write((Byte)GetByte2(Val));
        this.mWriter.Write((Byte)GetByte1(Val));
      }
    }

    #endregion public virtual void WriteInt(int Val)

    #region public virtual void WriteUInt(uint Val)

    /// <summary>
    /// Implements sdrWriter::WriteUInt(uint Val).
    /// Writes a uint value in ASN.1 representation.
    /// </summary>
    public virtual void WriteUInt(uint Val)
    {
      // The thresholds here are 64, 16384 and 4194304, tested by masking off the bits each form
      // can hold.
      if( (Val & ~(uint)63) == 0) {
          this.mWriter.Write((Byte)Val);
      } else
      if( (Val & ~(uint)0x3fff) == 0) {
          // ORing 0x4000 places prefix 01 in the top bits of the two-byte form; 300 becomes 0x41
          // 0x2C.
          Val |= 0x00004000;
          this.mWriter.Write((Byte)GetByte2(Val));
          this.mWriter.Write((Byte)GetByte1(Val));
      } else
      if( (Val & ~(uint)0x003fffff) == 0) {
          // ORing 0x800000 places prefix 10 in byte 3 of the three-byte form; 100000 (0x0186A0)
          // becomes 0x8186A0, written as 81 86 A0.
          Val |= 0x00800000;
          this.mWriter.Write((Byte)GetByte3(Val));
          this.mWriter.Write((Byte)GetByte2(Val));
          this.mWriter.Write((Byte)GetByte1(Val));
      } else {
          // Values of 4194304 and above write marker 0xC0 followed by four bytes; uint.MaxValue
          // becomes C0 FF FF FF FF.
          this.mWriter.Write((Byte)192);
          this.mWriter.Write((Byte)GetByte4(Val));
          this.mWriter.Write((Byte)GetByte3(Val));
          this.mWriter.Write((Byte)GetByte2(Val));
          this.mWriter.Write((Byte)GetByte1(Val));
      }
    }

    #endregion public virtual void WriteUInt(uint Val)

    #region public virtual void WriteLong(long Val)

    /// <summary>
    /// Implements sdrWriter::WriteLong(long Val).
    /// Writes a long value in ASN.1 representation.
    /// </summary>
    public virtual void WriteLong(long Val)
    {
      int High;

      // Only values in the 22-bit signed range, -2097152 to 2097151, go through WriteInt and take
      // 1 to 3 bytes. A long such as 5000000, though it fits in an int, takes the nine-byte form
      // here, so eight bytes follow this 0xC0 marker where WriteInt writes four.
      if ((Val >> 21) == 0 || (Val >> 21) == -1L) {
          this.WriteInt((int)Val);
      } else {
        this.mWriter.Write((Byte)192);

        // High keeps the upper 32 bits with their sign and is written first, and the low word
        // follows through the uint overloads. For example, 0x0000000100000000 becomes C0 00 00 00
        // 01 00 00 00 00.
        High  =(int)(Val >> 32);
        this.mWriter.Write((Byte)GetByte4(High));
        this.mWriter.Write((Byte)GetByte3(High));
        this.mWriter.Write((Byte)GetByte2(High));
        this.mWriter.Write((Byte)GetByte1(High));

        this.mWriter.Write((Byte)GetByte4((uint)Val));
        this.mWriter.Write((Byte)GetByte3((uint)Val));
        this.mWriter.Write((Byte)GetByte2((uint)Val));
        this.mWriter.Write((Byte)GetByte1((uint)Val));
      }
    }

    #endregion public virtual void WriteLong(long Val)

    #region public virtual void WriteULong(ulong Val)

    /// <summary>
    /// Implements sdrWriter::WriteULong(ulong Val).
    /// Writes an ulong value in ASN.1 representation.
    /// </summary>
    public virtual void WriteULong(ulong Val)
    {
      uint High;

      // The mask keeps only values below 0x400000 (22 bits) for WriteUInt's compact forms; larger
      // values get 0xC0 plus eight bytes, even when they would fit in a uint.
      if ((Val & 0xffffffffffc00000UL) == 0) {
          this.WriteUInt((uint)Val);
      } else {
        this.mWriter.Write((Byte)192);
  
        High = (uint)(Val >> 32);
        this.mWriter.Write((Byte)GetByte4(High));
        this.mWriter.Write((Byte)GetByte3(High));
        this.mWriter.Write((Byte)GetByte2(High));
        this.mWriter.Write((Byte)GetByte1(High));
        
        this.mWriter.Write((Byte)GetByte4((uint)Val));
        this.mWriter.Write((Byte)GetByte3((uint)Val));
        this.mWriter.Write((Byte)GetByte2((uint)Val));
        this.mWriter.Write((Byte)GetByte1((uint)Val));
      }
    }

    #endregion public virtual void WriteULong(ulong Val)

    #region public virtual void WriteFloat(float Val)

    /// <summary>
    /// Implements sdrWriter::WriteFloat(float Val).
    /// Writes a float value.
    /// </summary>
    public virtual void WriteFloat(float Val)
    {
      // GetBytes and ToUInt32 use the same machine byte order, so u is the IEEE 754 bit pattern on
      // any platform. It is written most significant byte first, with no compaction; 1.0f
      // (0x3F800000) becomes 3F 80 00 00.
      byte[] val = BitConverter.GetBytes(Val);
      uint u = BitConverter.ToUInt32(val,0);

      mWriter.Write((Byte)GetByte4(u));
      mWriter.Write((Byte)GetByte3(u));
      mWriter.Write((Byte)GetByte2(u));
      mWriter.Write((Byte)GetByte1(u));
    }

    #endregion public virtual void WriteFloat(float Val)

    #region public virtual void WriteDouble(double Val)

    /// <summary>
    /// Implements sdrWriter::WriteDouble(double Val).
    /// Writes a double value.
    /// </summary>
    public virtual void WriteDouble(double Val)
    {
      // The 64-bit pattern is split into two words that are written high word first, each
      // big-endian, so 1.0 becomes 3F F0 00 00 00 00 00 00.
      ulong v64 = (ulong)BitConverter.DoubleToInt64Bits(Val);
      uint u = (uint)(v64 >> 32);

      mWriter.Write((Byte)GetByte4(u));
      mWriter.Write((Byte)GetByte3(u));
      mWriter.Write((Byte)GetByte2(u));
      mWriter.Write((Byte)GetByte1(u));
      
      u = (uint)v64;
      mWriter.Write((Byte)GetByte4(u));
      mWriter.Write((Byte)GetByte3(u));
      mWriter.Write((Byte)GetByte2(u));
      mWriter.Write((Byte)GetByte1(u));
    }

    #endregion public virtual void WriteDouble(double Val)

    #region public virtual void WriteString(string Val)

    /// <summary>
    /// Implements sdrWriter::WriteString(string Val).
    /// Writes a string.
    /// </summary>
    public virtual void WriteString(string Val)
    {
      // No string can be longer than Int32.MaxValue, so this overload applies no length limit.
      WriteString(Val, Int32.MaxValue);
    }

    #endregion public virtual void WriteString(string Val)

    #region public virtual void WriteString(string Val, int aMaxLen)
    /// <summary>
    /// Implements sdrWriter::WriteString(string Val, int aMaxLen).
    /// Writes a string. Check the length agains aMaxLen.
    /// </summary>
    public virtual void WriteString(string Val, int aMaxLen)
    {
      // A null Val throws NullReferenceException at the Length access. The limit is compared with
      // the character count, so a string of exactly aMaxLen characters is accepted.
      if(Val.Length > aMaxLen)
      {
              throw new System.ArgumentException("String is longer than maximum");
      }
      // The prefix is the character count, not the byte count, so the two differ whenever the
      // encoding uses more than one byte per character; in UTF-8, "é" gets prefix 1 followed by
      // two bytes.
      WriteUInt((uint)Val.Length);
      // BinaryWriter.Write(char[]) encodes with the Encoding given to the constructor and adds no
      // length of its own.
      mWriter.Write(Val.ToCharArray());
    }

    #endregion public virtual void WriteString(string Val, int aMaxLen)

    #region public virtual void WriteFLenOpaque(byte[] val, int fixedLen)
    /// <summary>
    /// Implements sdrWriter::WriteFLenOpaque(byte[] val, int fixedLen).
    /// Writes an opaque byte array with fixed length. Check the length against fixedLen.
    /// </summary>
    public virtual void WriteFLenOpaque(byte[] val, int fixedLen)
    {
      // No length is written for a fixed-length array, so the reader must already know fixedLen;
      // exactly fixedLen bytes are copied, starting at offset 0.
      SdrBase.CheckFLength(val,fixedLen);
      this.mWriter.Write(val,0,fixedLen);
    }

    #endregion public virtual void WriteFLenOpaque(byte[] val, int fixedLen)

    #region public virtual void WriteVLenOpaque(byte[] Val, int aMaxLen)
    /// <summary>
    /// Implements sdrWriter::WriteVLenOpaque(byte[] Val, int aMaxLen).
    /// Writes a variable size opaque byte array. Writes an int value followed with the array.
    /// The maximum length is checked agains aMaxLen.
    /// </summary>
    public virtual void WriteVLenOpaque(byte[] Val, int aMaxLen)
    {
      SdrBase.CheckVLength(Val,aMaxLen);
      // The length goes through WriteInt rather than WriteUInt, so a length of 40 takes two bytes
      // here (0x40 0x28), where WriteUInt would write the single byte 0x28.
      this.WriteInt(Val.Length);
      this.mWriter.Write(Val,0,Val.Length);
    }

    #endregion public virtual void WriteVLenOpaque(byte[] Val, int aMaxLen)

    #region public byte[] ToArray()
    /// <summary>
    /// Provides access to the raw data. It does not begin with the start of the original stream but rather where the internal memory stream starts.
    /// </summary>
    public byte[] ToArray()
    {
      // MemoryStream.ToArray copies the whole buffer whatever the stream position, so it can be
      // called repeatedly and writing can continue afterwards; after Dispose the field is null and
      // this line throws NullReferenceException.
      MemoryStream Result = (MemoryStream)mWriter.BaseStream;
      return(Result.ToArray());
    }

    #endregion public byte[] ToArray()
  }

  #endregion public class SdrWriter : IDisposable 

  #region public class SDR_IecMaxWStringSizeClass

  /// <summary>
  /// This class implements the IEC constant SDR_IecMaxWStringSize.
  /// </summary>
  public class SDR_IecMaxWStringSizeClass
  {
    /// <summary>
    /// Write and Read pass this byte limit to the variable-length opaque methods for eSV_WSTRING
    /// values.
    /// </summary>
    public const int SDR_IecMaxWStringSize = 512;
  }

  #endregion public class SDR_IecMaxWStringSizeClass

  #region public class SDR_IecMaxStringSizeClass

  /// <summary>
  /// This class implements the IEC constant SDR_IecMaxStringSize.
  /// </summary>
  public class SDR_IecMaxStringSizeClass
  {
    /// <summary>
    /// Write and Read pass this character limit for the eSV_STRING, eSV_TASK_REF and eSV_REFTO_SV
    /// cases.
    /// </summary>
    public const int SDR_IecMaxStringSize = 256;
  }

  #endregion public class SDR_IecMaxStringSizeClass

  #region public class SDRIecValue : ISdrElem
  /// <summary>
  /// This class implements the IEC SDR union SDRIecValue.
  /// This envolopes all IEC datatype that are available on the system.
  /// </summary>
  public class SDRIecValue : ISdrElem
  {
    /// <summary>
    /// The underlying static IEC constant cMaxLen_wStringValue
    /// of the member imMaxLen_wStringValue,
    /// which is in the distributed system
    /// constant SDR_IecMaxwStringSize of type int.
    /// </summary>
    public const int cMaxLen_wStringValue = SDR_IecMaxWStringSizeClass.SDR_IecMaxWStringSize;

    /// <summary>
    /// The tag selects which case of Write, Read and the indexer applies to the stored value; only
    /// the indexer setter and Read change it.
    /// </summary>
    private SDRSovType type;
    /// <summary>
    /// This holds the boxed value, whose runtime type must match the tag's case exactly, because
    /// every access unboxes or casts it directly.
    /// </summary>
    private object __mElem;

    #region public void Write(SdrWriter aWriter)

    /// <summary>
    /// Implements ISdrElem.Write method. This method writes a class SDRIecValue to an SdrWriter instance.
    /// </summary>
    public void Write(SdrWriter aWriter)
    {
              // The tag is written first through WriteEnum, which throws unless SDRSovType is
              // based on Int32.
              aWriter.WriteEnum(type);
              switch(type)
              {
                      case(SDRSovType.eSV_BOOL):
                              // Unboxing needs the exact boxed type, so a stored value of any
                              // other type throws InvalidCastException here; the indexer setter
                              // applies the same casts when storing.
                              aWriter.WriteBool((System.Boolean)__mElem);
                              break;
                      // Several tags share one encoding: eSV_BYTE and eSV_USINT both write a raw
                      // byte, eSV_WORD and eSV_UINT both use WriteUShort, and so on, so only the
                      // preceding tag tells them apart on the wire.
                      case(SDRSovType.eSV_BYTE):
                              aWriter.WriteUByte((System.Byte)__mElem);
                              break;
                      case(SDRSovType.eSV_SINT):
                              aWriter.WriteByte((System.SByte)__mElem);
                              break;
                      case(SDRSovType.eSV_USINT):
                              aWriter.WriteUByte((System.Byte)__mElem);
                              break;
                      case(SDRSovType.eSV_WORD):
                              aWriter.WriteUShort((System.UInt16)__mElem);
                              break;
                      case(SDRSovType.eSV_INT):
                              aWriter.WriteShort((System.Int16)__mElem);
                              break;
                      case(SDRSovType.eSV_UINT):
                              aWriter.WriteUShort((System.UInt16)__mElem);
                              break;
                      case(SDRSovType.eSV_DWORD):
                              aWriter.WriteUInt((System.UInt32)__mElem);
                              break;
                      case(SDRSovType.eSV_DINT):
                              aWriter.WriteInt((System.Int32)__mElem);
                              break;
                      case(SDRSovType.eSV_UDINT):
                              aWriter.WriteUInt((System.UInt32)__mElem);
                              break;
                      case(SDRSovType.eSV_LWORD):
                              aWriter.WriteULong((System.UInt64)__mElem);
                              break;
                      case(SDRSovType.eSV_LINT):
                              aWriter.WriteLong((System.Int64)__mElem);
                              break;
                      case(SDRSovType.eSV_ULINT):
                              aWriter.WriteULong((System.UInt64)__mElem);
                              break;
                      case(SDRSovType.eSV_REAL):
                              aWriter.WriteFloat((System.Single)__mElem);
                              break;
                      case(SDRSovType.eSV_LREAL):
                              aWriter.WriteDouble((System.Double)__mElem);
                              break;
                      case(SDRSovType.eSV_TIME):
                              // The four time and date tags are carried as UInt64 through
                              // WriteULong, so values below 4194304 take at most three bytes.
                              aWriter.WriteULong((UInt64)__mElem);
                              break;
                      case(SDRSovType.eSV_DATE):
                              aWriter.WriteULong((UInt64)__mElem);
                              break;
                      case(SDRSovType.eSV_TIME_OF_DAY):
                              aWriter.WriteULong((UInt64)__mElem);
                              break;
                      case(SDRSovType.eSV_DATE_AND_TIME):
                              aWriter.WriteULong((UInt64)__mElem);
                              break;
                      case(SDRSovType.eSV_STRING):
                              // Strings are written with a character-count prefix and may have at
                              // most 256 characters; a longer string throws ArgumentException
                              // after the tag has already been written.
                              aWriter.WriteString((System.String)__mElem,SDR_IecMaxStringSizeClass.SDR_IecMaxStringSize);
                              break;
                      case(SDRSovType.eSV_WSTRING):
                              // A wide string is held and sent as a raw byte array with a
                              // variable-length prefix, and its 512 limit is passed to the opaque
                              // length check.
                              aWriter.WriteVLenOpaque((System.Byte[])__mElem,cMaxLen_wStringValue);
                              break;
                      case(SDRSovType.eSV_REFERENCE):
                              aWriter.WriteUInt((System.UInt32)__mElem);
                              break;
                      case(SDRSovType.eSV_TASK_REF):
                              aWriter.WriteString((System.String)__mElem,SDR_IecMaxStringSizeClass.SDR_IecMaxStringSize);
                              break;
                      // The referenced identifier writes itself after the tag; this class adds
                      // nothing between them.
                      case(SDRSovType.eSV_ALARM_REF):
                              ((SDRSovId_1)__mElem).Write(aWriter);
                              break;
                      case(SDRSovType.eSV_EVENT_REF):
                              ((SDRSovId_1)__mElem).Write(aWriter);
                              break;
                      case(SDRSovType.eSV_REFTO_SV):
                              aWriter.WriteString((System.String)__mElem,SDR_IecMaxStringSizeClass.SDR_IecMaxStringSize);
                              break;
                      case(SDRSovType.eSV_ENUM):
                              aWriter.WriteUInt((UInt32)__mElem);
                              break;
                      // An invalid value still writes its tag, followed by whatever the TSdrVoid
                      // element writes.
                      case(SDRSovType.eSV_INVALID):
                              ((TSdrVoid)__mElem).Write(aWriter);
                              break;
                      default:
                              // This is reached only after WriteEnum has already put the tag into
                              // the buffer, so the writer is left holding that partial data.
                              throw new System.Net.ProtocolViolationException();
              }
    }

    #endregion public void Write(SdrWriter aWriter)

    #region public void Read(SdrReader aReader) 

    /// <summary>
    /// Implements ISdrElem.Read method. This method reads a class SDRIecValue from an SdrReader instance.
    /// </summary>
    public void Read(SdrReader aReader) 
    {
              // The tag is assigned before the switch, so on an unknown tag the exception leaves
              // type holding that value, while __mElem keeps its previous content.
              type = (SDRSovType)aReader.ReadEnum(typeof(SDRSovType));
              // Each case must mirror the one in Write, with the reader method that matches the
              // writer method and the same length limit; for example, eSV_INT pairs WriteShort
              // with ReadShort.
              switch(type)
              {
                      case(SDRSovType.eSV_BOOL):
                              __mElem = aReader.ReadBool();
                              break;
                      case(SDRSovType.eSV_BYTE):
                              __mElem = aReader.ReadUByte();
                              break;
                      case(SDRSovType.eSV_SINT):
                              __mElem = aReader.ReadByte();
                              break;
                      case(SDRSovType.eSV_USINT):
                              __mElem = aReader.ReadUByte();
                              break;
                      case(SDRSovType.eSV_WORD):
                              __mElem = aReader.ReadUShort();
                              break;
                      case(SDRSovType.eSV_INT):
                              __mElem = aReader.ReadShort();
                              break;
                      case(SDRSovType.eSV_UINT):
                              __mElem = aReader.ReadUShort();
                              break;
                      case(SDRSovType.eSV_DWORD):
                              __mElem = aReader.ReadUInt();
                              break;
                      case(SDRSovType.eSV_DINT):
                              __mElem = aReader.ReadInt();
                              break;
                      case(SDRSovType.eSV_UDINT):
                              __mElem = aReader.ReadUInt();
                              break;
                      case(SDRSovType.eSV_LWORD):
                              __mElem = aReader.ReadULong();
                              break;
                      case(SDRSovType.eSV_LINT):
                              __mElem = aReader.ReadLong();
                              break;
                      case(SDRSovType.eSV_ULINT):
                              __mElem = aReader.ReadULong();
                              break;
                      case(SDRSovType.eSV_REAL):
                              __mElem = aReader.ReadFloat();
                              break;
                      case(SDRSovType.eSV_LREAL):
                              __mElem = aReader.ReadDouble();
                              break;
                      case(SDRSovType.eSV_TIME):
                              __mElem = aReader.ReadULong();
                              break;
                      case(SDRSovType.eSV_DATE):
                              __mElem = aReader.ReadULong();
                              break;
                      case(SDRSovType.eSV_TIME_OF_DAY):
                              __mElem = aReader.ReadULong();
                              break;
                      case(SDRSovType.eSV_DATE_AND_TIME):
                              __mElem = aReader.ReadULong();
                              break;
                      case(SDRSovType.eSV_STRING):
                              __mElem = aReader.ReadString(SDR_IecMaxStringSizeClass.SDR_IecMaxStringSize);
                              break;
                      case(SDRSovType.eSV_WSTRING):
                              __mElem = aReader.ReadVLenOpaque(cMaxLen_wStringValue);
                              break;
                      case(SDRSovType.eSV_REFERENCE):
                              __mElem = aReader.ReadUInt();
                              break;
                      case(SDRSovType.eSV_TASK_REF):
                              __mElem = aReader.ReadString(SDR_IecMaxStringSizeClass.SDR_IecMaxStringSize);
                              break;
                      case(SDRSovType.eSV_ALARM_REF):
                              // A fresh instance is created for each read and then fills itself
                              // from the reader; any previously stored object is replaced, not
                              // reused.
                              __mElem = new SDRSovId_1();
                              ((SDRSovId_1)__mElem).Read(aReader);
                              break;
                      case(SDRSovType.eSV_EVENT_REF):
                              __mElem = new SDRSovId_1();
                              ((SDRSovId_1)__mElem).Read(aReader);
                              break;
                      case(SDRSovType.eSV_REFTO_SV):
                              __mElem = aReader.ReadString(SDR_IecMaxStringSizeClass.SDR_IecMaxStringSize);
                              break;
                      case(SDRSovType.eSV_ENUM):
                              __mElem = aReader.ReadUInt();
                              break;
                      case(SDRSovType.eSV_INVALID):
                              // As in Write, an invalid value reads a new TSdrVoid element after
                              // its tag.
                              __mElem = new TSdrVoid();
                              ((TSdrVoid)__mElem).Read(aReader);
                              break;
                      default:
                              // Unknown tags are rejected the same way as in Write, with
                              // ProtocolViolationException.
                              throw new System.Net.ProtocolViolationException();
              }
    }

    #endregion public void Read(SdrReader aReader) 

    #region public object this[SDRSovType atype] Accessor

    /// <summary>
    /// The underlying member of the special member of the SDR union called _SdrValue.
    /// Implemented as a public class accessor of a .NET indexer property.
    /// All possible indices to the union are possible.
    /// Atype is the specific union value.
    /// </summary>
    public object this[SDRSovType atype]
    {
      // The getter casts to the type of the requested case without comparing atype with the stored
      // tag. A stored eSV_BYTE read as eSV_USINT therefore returns the byte, but read as eSV_WORD
      // it throws InvalidCastException. When __mElem is null, a value-type case throws
      // NullReferenceException and a reference-type case returns null.
      get{
              switch(atype)
              {
                                        case(SDRSovType.eSV_BOOL):
                              return (System.Boolean)__mElem;
                      case(SDRSovType.eSV_BYTE):
                              return (System.Byte)__mElem;
                      case(SDRSovType.eSV_SINT):
                              return (System.SByte)__mElem;
                      case(SDRSovType.eSV_USINT):
                              return (System.Byte)__mElem;
                      case(SDRSovType.eSV_WORD):
                              return (System.UInt16)__mElem;
                      case(SDRSovType.eSV_INT):
                              return (System.Int16)__mElem;
                      case(SDRSovType.eSV_UINT):
                              return (System.UInt16)__mElem;
                      case(SDRSovType.eSV_DWORD):
                              return (System.UInt32)__mElem;
                      case(SDRSovType.eSV_DINT):
                              return (System.Int32)__mElem;
                      case(SDRSovType.eSV_UDINT):
                              return (System.UInt32)__mElem;
                      case(SDRSovType.eSV_LWORD):
                              return (System.UInt64)__mElem;
                      case(SDRSovType.eSV_LINT):
                              return (System.Int64)__mElem;
                      case(SDRSovType.eSV_ULINT):
                              return (System.UInt64)__mElem;
                      case(SDRSovType.eSV_REAL):
                              return (System.Single)__mElem;
                      case(SDRSovType.eSV_LREAL):
                              return (System.Double)__mElem;
                      case(SDRSovType.eSV_TIME):
                              return (System.UInt64)__mElem;
                      case(SDRSovType.eSV_DATE):
                              return (System.UInt64)__mElem;
                      case(SDRSovType.eSV_TIME_OF_DAY):
                              return (System.UInt64)__mElem;
                      case(SDRSovType.eSV_DATE_AND_TIME):
                              return (System.UInt64)__mElem;
                      case(SDRSovType.eSV_STRING):
                              return (System.String)__mElem;
                      case(SDRSovType.eSV_WSTRING):
                              return (System.Byte[])__mElem;
                      case(SDRSovType.eSV_REFERENCE):
                              return (System.UInt32)__mElem;
                      case(SDRSovType.eSV_TASK_REF):
                              return (System.String)__mElem;
                      case(SDRSovType.eSV_ALARM_REF):
                              return (SDRSovId_1)__mElem;
                      case(SDRSovType.eSV_EVENT_REF):
                              return (SDRSovId_1)__mElem;
                      case(SDRSovType.eSV_REFTO_SV):
                              return (System.String)__mElem;
                      case(SDRSovType.eSV_ENUM):
                              return (System.UInt32)__mElem;
                      case(SDRSovType.eSV_INVALID):
                              // For eSV_INVALID, the stored object is returned without any cast.
                              return __mElem;
                      default:
                              throw new System.ArgumentOutOfRangeException("atype");
              }
      }
      set{
              // The value must be boxed as exactly the listed type: passing a boxed int 5 for
              // eSV_UINT throws InvalidCastException, and (ushort)5 is needed. The cast is
              // evaluated before the assignment, so a failed cast leaves both fields unchanged.
              switch(atype)
              {
                      case(SDRSovType.eSV_BOOL):
                              __mElem=(System.Boolean)value;
                              break;
                      case(SDRSovType.eSV_BYTE):
                              __mElem=(System.Byte)value;
                              break;
                      case(SDRSovType.eSV_SINT):
                              __mElem=(System.SByte)value;
                              break;
                      case(SDRSovType.eSV_USINT):
                              __mElem=(System.Byte)value;
                              break;
                      case(SDRSovType.eSV_WORD):
                              __mElem=(System.UInt16)value;
                              break;
                      case(SDRSovType.eSV_INT):
                              __mElem=(System.Int16)value;
                              break;
                      case(SDRSovType.eSV_UINT):
                              __mElem=(System.UInt16)value;
                              break;
                      case(SDRSovType.eSV_DWORD):
                              __mElem=(System.UInt32)value;
                              break;
                      case(SDRSovType.eSV_DINT):
                              __mElem=(System.Int32)value;
                              break;
                      case(SDRSovType.eSV_UDINT):
                              __mElem=(System.UInt32)value;
                              break;
                      case(SDRSovType.eSV_LWORD):
                              __mElem=(System.UInt64)value;
                              break;
                      case(SDRSovType.eSV_LINT):
                              __mElem=(System.Int64)value;
                              break;
                      case(SDRSovType.eSV_ULINT):
                              __mElem=(System.UInt64)value;
                              break;
                      case(SDRSovType.eSV_REAL):
                              __mElem=(System.Single)value;
                              break;
                      case(SDRSovType.eSV_LREAL):
                              __mElem=(System.Double)value;
                              break;
                      case(SDRSovType.eSV_TIME):
                              __mElem=(UInt64)value;
                              break;
                      case(SDRSovType.eSV_DATE):
                              __mElem=(UInt64)value;
                              break;
                      case(SDRSovType.eSV_TIME_OF_DAY):
                              __mElem=(UInt64)value;
                              break;
                      case(SDRSovType.eSV_DATE_AND_TIME):
                              __mElem=(UInt64)value;
                              break;
                      case(SDRSovType.eSV_STRING):
                              __mElem=(System.String)value;
                              break;
                      case(SDRSovType.eSV_WSTRING):
                              __mElem=(System.Byte[])value;
                              break;
                      case(SDRSovType.eSV_REFERENCE):
                              __mElem=(System.UInt32)value;
                              break;
                      case(SDRSovType.eSV_TASK_REF):
                              __mElem=(System.String)value;
                              break;
                      case(SDRSovType.eSV_ALARM_REF):
                              __mElem=(SDRSovId_1)value;
                              break;
                      case(SDRSovType.eSV_EVENT_REF):
                              __mElem=(SDRSovId_1)value;
                              break;
                      case(SDRSovType.eSV_REFTO_SV):
                              __mElem=(System.String)value;
                              break;
                      case(SDRSovType.eSV_ENUM):
                              __mElem=(UInt32)value;
                              break;
                      case(SDRSovType.eSV_INVALID):
                              // Setting eSV_INVALID stores an empty TSdrVoid element, which Write
                              // then encodes.
                              __mElem = new TSdrVoid();
                              break;
                      default:
                              throw new System.ArgumentOutOfRangeException("atype");
              }
              // The tag is updated only after a successful store, which keeps type and __mElem
              // consistent with each other.
              type=atype;
      }
    }

    #endregion public object this[SDRSovType atype] Accessor

    #region public SDRSovType UnionKind
    /// <summary>
    /// Implements the accessor of the read only property Union_Kind representing the selection of the current union type of the union SDR.
    /// </summary>
    public SDRSovType UnionKind
    {
      get{
              // The tag is read-only here; it changes only through the indexer setter or Read.
              return type;
      }
    }

    #endregion public SDRSovType UnionKind

  }

  #endregion public class SDRIecValue
}
