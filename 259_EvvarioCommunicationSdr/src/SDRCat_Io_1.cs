/*
 * Defines record types for I/O status, command, device-info and trace data, each implementing
 * ISdrElem with a Write that sends its fields to an SdrWriter and a Read that fills them back from
 * an SdrReader. The wire layout is nothing but the sequence of calls, so the Read and Write of a
 * class must stay in step: a reordered, added or retyped field in one must be matched in the
 * other, or every later value shifts. Fixed-size arrays are checked against their size before
 * writing and are always read at exactly that size. Variable lists are preceded by a UInt32 count
 * that is checked against a maximum before the array is allocated. Nested entries write and read
 * themselves through the same writer or reader, so a container and its entries form one continuous
 * stream.
 */
using System;
using System.Collections;

namespace Evvario.Communication.Sdr
{
/// <summary>
/// Serial-line status made of three UInt32 counters and two baud rates, followed by four
/// single-byte line settings.
/// </summary>
public class SDRCatIoSioData_1 : ISdrElem
{
  public UInt32 charSentCnt;
  public UInt32 charRecvCnt;
  public UInt32 badRecvCnt;
  public UInt32 sendBaudRate;
  public UInt32 recvBaudRate;
  public Byte dataBits;
  public Byte stopBits;
  public Byte parity;
  public Byte handShake;

  /// <summary>
  /// All five UInt32 values go out before the four bytes, and Read takes them in the same order;
  /// moving one field here without moving it in Read misplaces every value after it.
  /// </summary>
  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteUInt(charSentCnt);
    aWriter.WriteUInt(charRecvCnt);
    aWriter.WriteUInt(badRecvCnt);
    aWriter.WriteUInt(sendBaudRate);
    aWriter.WriteUInt(recvBaudRate);
    aWriter.WriteUByte(dataBits);
    aWriter.WriteUByte(stopBits);
    aWriter.WriteUByte(parity);
    aWriter.WriteUByte(handShake);
  }

  public void Read(SdrReader aReader)
  {
    charSentCnt = aReader.ReadUInt();
    charRecvCnt = aReader.ReadUInt();
    badRecvCnt = aReader.ReadUInt();
    sendBaudRate = aReader.ReadUInt();
    recvBaudRate = aReader.ReadUInt();
    dataBits = aReader.ReadUByte();
    stopBits = aReader.ReadUByte();
    parity = aReader.ReadUByte();
    handShake = aReader.ReadUByte();
  }

} // class SDRCatIoSioData_1


/// <summary>
/// CAN status made of sixteen UInt32 values; the identical order in Write and Read is the only
/// thing that fixes each value's position in the stream.
/// </summary>
public class SDRCatIoCanDataExt_1 : ISdrElem
{
  public UInt32 msgSendCnt;
  public UInt32 msgRecvCnt;
  public UInt32 badSendCnt;
  public UInt32 badRecvCnt;
  public UInt32 baudRate;
  public UInt32 msgFilterCnt;
  public UInt32 txErrorLevel;
  public UInt32 rxErrorLevel;
  public UInt32 busStatus;
  public UInt32 sendDataByteCnt;
  public UInt32 busRecvDataByteCnt;
  public UInt32 errorFrameCnt;
  public UInt32 errorWarningCnt;
  public UInt32 errorPassiveCnt;
  public UInt32 busOffCnt;
  public UInt32 dataOverrunCnt;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteUInt(msgSendCnt);
    aWriter.WriteUInt(msgRecvCnt);
    aWriter.WriteUInt(badSendCnt);
    aWriter.WriteUInt(badRecvCnt);
    aWriter.WriteUInt(baudRate);
    aWriter.WriteUInt(msgFilterCnt);
    aWriter.WriteUInt(txErrorLevel);
    aWriter.WriteUInt(rxErrorLevel);
    aWriter.WriteUInt(busStatus);
    aWriter.WriteUInt(sendDataByteCnt);
    aWriter.WriteUInt(busRecvDataByteCnt);
    aWriter.WriteUInt(errorFrameCnt);
    aWriter.WriteUInt(errorWarningCnt);
    aWriter.WriteUInt(errorPassiveCnt);
    aWriter.WriteUInt(busOffCnt);
    aWriter.WriteUInt(dataOverrunCnt);
  }

  public void Read(SdrReader aReader)
  {
    msgSendCnt = aReader.ReadUInt();
    msgRecvCnt = aReader.ReadUInt();
    badSendCnt = aReader.ReadUInt();
    badRecvCnt = aReader.ReadUInt();
    baudRate = aReader.ReadUInt();
    msgFilterCnt = aReader.ReadUInt();
    txErrorLevel = aReader.ReadUInt();
    rxErrorLevel = aReader.ReadUInt();
    busStatus = aReader.ReadUInt();
    sendDataByteCnt = aReader.ReadUInt();
    busRecvDataByteCnt = aReader.ReadUInt();
    errorFrameCnt = aReader.ReadUInt();
    errorWarningCnt = aReader.ReadUInt();
    errorPassiveCnt = aReader.ReadUInt();
    busOffCnt = aReader.ReadUInt();
    dataOverrunCnt = aReader.ReadUInt();
  }

} // class SDRCatIoCanDataExt_1


/// <summary>
/// Ethernet counters, then two single bytes and a reserved array that Write needs to hold exactly
/// two bytes.
/// </summary>
public class SDRCatIoEthernetData_1 : ISdrElem
{
  public UInt32 frameSendCnt;
  public UInt32 frameRecvCnt;
  public UInt32 badSendCnt;
  public UInt32 badRecvCnt;
  public Byte linkState;
  public Byte mode;
  /// <summary>
  /// Read always replaces this with a new two-element array.
  /// </summary>
  public Byte[] reserved; // = [ 2 ]

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteUInt(frameSendCnt);
    aWriter.WriteUInt(frameRecvCnt);
    aWriter.WriteUInt(badSendCnt);
    aWriter.WriteUInt(badRecvCnt);
    aWriter.WriteUByte(linkState);
    aWriter.WriteUByte(mode);

    // The loop below writes every element of reserved whatever its length, so this check against 2
    // is what keeps the output aligned with the two bytes Read takes back.
    SdrBase.CheckFLength(reserved, 2);
    foreach (Byte i in reserved) aWriter.WriteUByte(i);
  }

  public void Read(SdrReader aReader)
  {
    frameSendCnt = aReader.ReadUInt();
    frameRecvCnt = aReader.ReadUInt();
    badSendCnt = aReader.ReadUInt();
    badRecvCnt = aReader.ReadUInt();
    linkState = aReader.ReadUByte();
    mode = aReader.ReadUByte();

    // A fresh array is allocated on each Read, so an array a caller kept from an earlier Read is
    // left unchanged.
    reserved = new Byte[2];
    for (uint i = 0; i < 2; ++i) reserved[i] = aReader.ReadUByte();
  }

} // class SDRCatIoEthernetData_1


/// <summary>
/// Carries one Int32, so its whole wire form is a single signed integer.
/// </summary>
public class SDRCatIoAsiData_1 : ISdrElem
{
  public Int32 dummy;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteInt(dummy);
  }

  public void Read(SdrReader aReader)
  {
    dummy = aReader.ReadInt();
  }

} // class SDRCatIoAsiData_1


/// <summary>
/// A 64-byte opaque block followed by a UInt32.
/// </summary>
public class SDRCatIoAsiDataExt_1 : ISdrElem
{
  public Byte[] slaveState; // = [ 64 ]
  public UInt32 nrDetectedSlaves;

  public void Write(SdrWriter aWriter)
  {
    // The 64 here must equal the 64 given to ReadFLenOpaque in Read, or the UInt32 that follows
    // would be taken from the wrong position.
    aWriter.WriteFLenOpaque(slaveState, 64);
    aWriter.WriteUInt(nrDetectedSlaves);
  }

  public void Read(SdrReader aReader)
  {
    slaveState = aReader.ReadFLenOpaque(64);
    nrDetectedSlaves = aReader.ReadUInt();
  }

} // class SDRCatIoAsiDataExt_1


/// <summary>
/// Carries one Int32, so its whole wire form is a single signed integer.
/// </summary>
public class SDRCatIoPbDpData_1 : ISdrElem
{
  public Int32 dummy;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteInt(dummy);
  }

  public void Read(SdrReader aReader)
  {
    dummy = aReader.ReadInt();
  }

} // class SDRCatIoPbDpData_1


/// <summary>
/// A Single and two UInt32 values, then two Boolean arrays of 128 entries each.
/// </summary>
public class SDRCatIoPbDpDataExt_1 : ISdrElem
{
  public Single baudrate;
  public UInt32 busState;
  public UInt32 sentFrameErrCnt;
  public Boolean[] stationDiagReported; // = [ 128 ]
  public Boolean[] stationDataTransfer; // = [ 128 ]

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteFloat(baudrate);
    aWriter.WriteUInt(busState);
    aWriter.WriteUInt(sentFrameErrCnt);

    // The two arrays are written back to back with no count between them, so Read finds where the
    // second starts only from the fixed 128; each array is checked against that size before its
    // loop.
    SdrBase.CheckFLength(stationDiagReported, 128);
    foreach (Boolean i in stationDiagReported) aWriter.WriteBool(i);

    SdrBase.CheckFLength(stationDataTransfer, 128);
    foreach (Boolean i in stationDataTransfer) aWriter.WriteBool(i);
  }

  public void Read(SdrReader aReader)
  {
    baudrate = aReader.ReadFloat();
    busState = aReader.ReadUInt();
    sentFrameErrCnt = aReader.ReadUInt();

    // Example: after the Single and the two UInt32 values, the first 128 ReadBool calls fill
    // stationDiagReported and the next 128 fill stationDataTransfer, 256 Boolean values in all.
    stationDiagReported = new Boolean[128];
    for (uint i = 0; i < 128; ++i)
      stationDiagReported[i] = aReader.ReadBool();

    stationDataTransfer = new Boolean[128];
    for (uint i = 0; i < 128; ++i)
      stationDataTransfer[i] = aReader.ReadBool();
  }

} // class SDRCatIoPbDpDataExt_1


/// <summary>
/// Carries one Int32, so its whole wire form is a single signed integer.
/// </summary>
public class SDRCatIoSsiData_1 : ISdrElem
{
  public Int32 dummy;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteInt(dummy);
  }

  public void Read(SdrReader aReader)
  {
    dummy = aReader.ReadInt();
  }

} // class SDRCatIoSsiData_1


/// <summary>
/// Carries one Int32, so its whole wire form is a single signed integer.
/// </summary>
public class SDRCatIoSercosData_1 : ISdrElem
{
  public Int32 dummy;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteInt(dummy);
  }

  public void Read(SdrReader aReader)
  {
    dummy = aReader.ReadInt();
  }

} // class SDRCatIoSercosData_1


/// <summary>
/// Two Single values followed by a UInt32.
/// </summary>
public class SDRCatIoSercosDataExt_1 : ISdrElem
{
  public Single baudrate;
  public Single cycleTime;
  public UInt32 busPhase;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteFloat(baudrate);
    aWriter.WriteFloat(cycleTime);
    aWriter.WriteUInt(busPhase);
  }

  public void Read(SdrReader aReader)
  {
    baudrate = aReader.ReadFloat();
    cycleTime = aReader.ReadFloat();
    busPhase = aReader.ReadUInt();
  }

} // class SDRCatIoSercosDataExt_1


/// <summary>
/// Carries one Int32, so its whole wire form is a single signed integer.
/// </summary>
public class SDRCatIoPbDpSData_1 : ISdrElem
{
  public Int32 dummy;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteInt(dummy);
  }

  public void Read(SdrReader aReader)
  {
    dummy = aReader.ReadInt();
  }

} // class SDRCatIoPbDpSData_1


/// <summary>
/// A Single followed by a UInt32.
/// </summary>
public class SDRCatIoPbDpSDataExt_1 : ISdrElem
{
  public Single baudrate;
  public UInt32 busState;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteFloat(baudrate);
    aWriter.WriteUInt(busState);
  }

  public void Read(SdrReader aReader)
  {
    baudrate = aReader.ReadFloat();
    busState = aReader.ReadUInt();
  }

} // class SDRCatIoPbDpSDataExt_1


/// <summary>
/// Carries one Int32, so its whole wire form is a single signed integer.
/// </summary>
public class SDRCatIoDummyData_1 : ISdrElem
{
  public Int32 dummy;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteInt(dummy);
  }

  public void Read(SdrReader aReader)
  {
    dummy = aReader.ReadInt();
  }

} // class SDRCatIoDummyData_1


/// <summary>
/// Trace entry of two UInt16, three UInt32 and an Int64, in that order; it is the element type that
/// SDRCatIoTraceData_1 nests.
/// </summary>
public class SDRCatUosTraceElem_1 : ISdrElem
{
  public UInt16 eventVal;
  public UInt16 cnt;
  public UInt32 hdl;
  public UInt32 param1;
  public UInt32 param2;
  public Int64 time;

  /// <summary>
  /// Only the six fields are written, with no length or tag, so the container's count is what tells
  /// a reader how many entries follow.
  /// </summary>
  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteUShort(eventVal);
    aWriter.WriteUShort(cnt);
    aWriter.WriteUInt(hdl);
    aWriter.WriteUInt(param1);
    aWriter.WriteUInt(param2);
    aWriter.WriteLong(time);
  }

  public void Read(SdrReader aReader)
  {
    eventVal = aReader.ReadUShort();
    cnt = aReader.ReadUShort();
    hdl = aReader.ReadUInt();
    param1 = aReader.ReadUInt();
    param2 = aReader.ReadUInt();
    time = aReader.ReadLong();
  }

} // class SDRCatUosTraceElem_1


/// <summary>
/// Trace header of three UInt32 values followed by a counted list of at most 28 entries.
/// </summary>
public class SDRCatIoTraceData_1 : ISdrElem
{
  public UInt32 traceClass;
  public UInt32 eventMask;
  public UInt32 clockRate;
  public const int cMaxLen_elem = 28;
  /// <summary>
  /// Must hold only SDRCatUosTraceElem_1 objects; after Read it is an array, so calling IList.Add
  /// or Remove on it throws NotSupportedException.
  /// </summary>
  public IList elem; // <= [ cMaxLen_elem ]

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteUInt(traceClass);
    aWriter.WriteUInt(eventMask);
    aWriter.WriteUInt(clockRate);

    // The check runs before the count is written, and the count goes out as a UInt32 so Read knows
    // how many entries to build.
    SdrBase.CheckVLength(elem, cMaxLen_elem);
    aWriter.WriteUInt((uint)elem.Count);
    // foreach casts each element to SDRCatUosTraceElem_1, so an element of another type throws
    // InvalidCastException after the header and count have already been written.
    foreach (SDRCatUosTraceElem_1 a in elem) a.Write(aWriter);
  }

  public void Read(SdrReader aReader)
  {
    traceClass = aReader.ReadUInt();
    eventMask = aReader.ReadUInt();
    clockRate = aReader.ReadUInt();

    // Example: a count of 3 after the three header values makes the loop below create three
    // entries, each reading its own six fields from the same reader; a count of 0 yields an empty
    // array and no entry is read.
    uint count = aReader.ReadUInt();
    // As in the error buffer, the received count is checked against cMaxLen_elem before it sizes
    // the array.
    SdrBase.CheckLength(count, cMaxLen_elem);
    elem = new SDRCatUosTraceElem_1[count];
    for (uint i = 0; i < count; ++i)
    {
      ((SDRCatUosTraceElem_1[])elem)[i] = new SDRCatUosTraceElem_1();
      ((SDRCatUosTraceElem_1[])elem)[i].Read(aReader); // call-back
    }
  }

} // class SDRCatIoTraceData_1


/// <summary>
/// A single UInt16.
/// </summary>
public class SDRCatIoBusDataActiveCmds_1 : ISdrElem
{
  public UInt16 active;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteUShort(active);
  }

  public void Read(SdrReader aReader)
  {
    active = aReader.ReadUShort();
  }

} // class SDRCatIoBusDataActiveCmds_1


/// <summary>
/// Two UInt16 values, activeCmdBits first, then cmdBits.
/// </summary>
public class SDRCatIoBusDataCmd_1 : ISdrElem
{
  public UInt16 activeCmdBits;
  public UInt16 cmdBits;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteUShort(activeCmdBits);
    aWriter.WriteUShort(cmdBits);
  }

  public void Read(SdrReader aReader)
  {
    activeCmdBits = aReader.ReadUShort();
    cmdBits = aReader.ReadUShort();
  }

} // class SDRCatIoBusDataCmd_1


/// <summary>
/// Same wire form as SDRCatIoBusDataCmd_1: two UInt16 values in the same order.
/// </summary>
public class SDRCatIoDataCmd_1 : ISdrElem
{
  public UInt16 activeCmdBits;
  public UInt16 cmdBits;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteUShort(activeCmdBits);
    aWriter.WriteUShort(cmdBits);
  }

  public void Read(SdrReader aReader)
  {
    activeCmdBits = aReader.ReadUShort();
    cmdBits = aReader.ReadUShort();
  }

} // class SDRCatIoDataCmd_1


/// <summary>
/// Device entry of a UInt32 address, two single bytes and a reserved array that Write needs to hold
/// exactly two bytes.
/// </summary>
public class SDRCatIoDevData_1 : ISdrElem
{
  public UInt32 addr;
  public Byte detected;
  public Byte active;
  public Byte[] reserved; // = [ 2 ]

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteUInt(addr);
    aWriter.WriteUByte(detected);
    aWriter.WriteUByte(active);

    // The loop writes every element whatever the array's length, so this check against 2 keeps the
    // output aligned with the two bytes Read consumes.
    SdrBase.CheckFLength(reserved, 2);
    foreach (Byte i in reserved) aWriter.WriteUByte(i);
  }

  public void Read(SdrReader aReader)
  {
    addr = aReader.ReadUInt();
    detected = aReader.ReadUByte();
    active = aReader.ReadUByte();

    // A new two-element array is allocated on every Read.
    reserved = new Byte[2];
    for (uint i = 0; i < 2; ++i) reserved[i] = aReader.ReadUByte();
  }

} // class SDRCatIoDevData_1


/// <summary>
/// Hardware info of four single bytes followed by six UInt32 values.
/// </summary>
public class SDRCatIoDevHWInfoData_1 : ISdrElem
{
  public Byte hwVersion;
  public Byte hwRevision;
  public Byte functionVariant;
  public Byte reserved;
  public UInt32 printNumber;
  public UInt32 serialNumber;
  public UInt32 orderNumber;
  public UInt32 deviceNumber;
  public UInt32 ibnTime;
  public UInt32 runTime;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteUByte(hwVersion);
    aWriter.WriteUByte(hwRevision);
    aWriter.WriteUByte(functionVariant);
    aWriter.WriteUByte(reserved);
    aWriter.WriteUInt(printNumber);
    aWriter.WriteUInt(serialNumber);
    aWriter.WriteUInt(orderNumber);
    aWriter.WriteUInt(deviceNumber);
    aWriter.WriteUInt(ibnTime);
    aWriter.WriteUInt(runTime);
  }

  public void Read(SdrReader aReader)
  {
    hwVersion = aReader.ReadUByte();
    hwRevision = aReader.ReadUByte();
    functionVariant = aReader.ReadUByte();
    reserved = aReader.ReadUByte();
    printNumber = aReader.ReadUInt();
    serialNumber = aReader.ReadUInt();
    orderNumber = aReader.ReadUInt();
    deviceNumber = aReader.ReadUInt();
    ibnTime = aReader.ReadUInt();
    runTime = aReader.ReadUInt();
  }

} // class SDRCatIoDevHWInfoData_1


/// <summary>
/// A single 20-byte opaque block; Read always takes exactly 20 bytes.
/// </summary>
public class SDRCatIoDevFWInfoData_1 : ISdrElem
{
  public Byte[] fwVersion; // = [ 20 ]

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteFLenOpaque(fwVersion, 20);
  }

  public void Read(SdrReader aReader)
  {
    fwVersion = aReader.ReadFLenOpaque(20);
  }

} // class SDRCatIoDevFWInfoData_1


/// <summary>
/// Error buffer entry of three UInt32 values followed by a signed Int16, which goes through
/// WriteShort and ReadShort rather than the unsigned calls.
/// </summary>
public class SDRCatIoDevErrorBuffer_1 : ISdrElem
{
  public UInt32 eventVal;
  public UInt32 time;
  public UInt32 comp;
  public Int16 error;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteUInt(eventVal);
    aWriter.WriteUInt(time);
    aWriter.WriteUInt(comp);
    aWriter.WriteShort(error);
  }

  public void Read(SdrReader aReader)
  {
    eventVal = aReader.ReadUInt();
    time = aReader.ReadUInt();
    comp = aReader.ReadUInt();
    error = aReader.ReadShort();
  }

} // class SDRCatIoDevErrorBuffer_1


/// <summary>
/// Counted list of at most 16 error buffer entries, preceded on the wire by a UInt32 count.
/// </summary>
public class SDRCatIoDevErrorBufferData_1 : ISdrElem
{
  public const int cMaxLen_errBuf = 16;
  /// <summary>
  /// Must hold only SDRCatIoDevErrorBuffer_1 objects; after Read it is an array, so IList.Add or
  /// Remove on it throws NotSupportedException.
  /// </summary>
  public IList errBuf; // <= [ cMaxLen_errBuf ]

  public void Write(SdrWriter aWriter)
  {
    // The check comes before the count is written, so the count that goes out matches the number
    // of entries the loop then writes.
    SdrBase.CheckVLength(errBuf, cMaxLen_errBuf);
    aWriter.WriteUInt((uint)errBuf.Count);
    // foreach casts each element to SDRCatIoDevErrorBuffer_1, so an element of another type throws
    // InvalidCastException after the count has been written.
    foreach (SDRCatIoDevErrorBuffer_1 a in errBuf) a.Write(aWriter);
  }

  public void Read(SdrReader aReader)
  {
    uint count = aReader.ReadUInt();
    // The count is bounded by 16 before allocating. With count equal to 0 the result is an empty
    // array and nothing further is consumed.
    SdrBase.CheckLength(count, cMaxLen_errBuf);
    errBuf = new SDRCatIoDevErrorBuffer_1[count];
    for (uint i = 0; i < count; ++i)
    {
      ((SDRCatIoDevErrorBuffer_1[])errBuf)[i] = new SDRCatIoDevErrorBuffer_1();
      ((SDRCatIoDevErrorBuffer_1[])errBuf)[i].Read(aReader); // call-back
    }
  }

} // class SDRCatIoDevErrorBufferData_1


/// <summary>
/// An index byte and a 20-byte opaque name, then eePromVersion where SDRCatIoDevHWInfoData_1 has
/// hwVersion, then the same remaining fields in the same order.
/// </summary>
public class SDRCatIoDevHwInfoExtData_1 : ISdrElem
{
  public Byte idx;
  public Byte[] eePromName; // = [ 20 ]
  public Byte eePromVersion;
  public Byte hwRevision;
  public Byte functionVariant;
  public Byte reserved;
  public UInt32 printNumber;
  public UInt32 serialNumber;
  public UInt32 orderNumber;
  public UInt32 deviceNumber;
  public UInt32 ibnTime;
  public UInt32 runTime;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteUByte(idx);
    // The 20 must match the 20 in Read, since the single bytes and UInt32 values after it are
    // located only by this fixed length.
    aWriter.WriteFLenOpaque(eePromName, 20);
    aWriter.WriteUByte(eePromVersion);
    aWriter.WriteUByte(hwRevision);
    aWriter.WriteUByte(functionVariant);
    aWriter.WriteUByte(reserved);
    aWriter.WriteUInt(printNumber);
    aWriter.WriteUInt(serialNumber);
    aWriter.WriteUInt(orderNumber);
    aWriter.WriteUInt(deviceNumber);
    aWriter.WriteUInt(ibnTime);
    aWriter.WriteUInt(runTime);
  }

  public void Read(SdrReader aReader)
  {
    idx = aReader.ReadUByte();
    eePromName = aReader.ReadFLenOpaque(20);
    eePromVersion = aReader.ReadUByte();
    hwRevision = aReader.ReadUByte();
    functionVariant = aReader.ReadUByte();
    reserved = aReader.ReadUByte();
    printNumber = aReader.ReadUInt();
    serialNumber = aReader.ReadUInt();
    orderNumber = aReader.ReadUInt();
    deviceNumber = aReader.ReadUInt();
    ibnTime = aReader.ReadUInt();
    runTime = aReader.ReadUInt();
  }

} // class SDRCatIoDevHwInfoExtData_1


/// <summary>
/// An index byte followed by a 20-byte opaque block.
/// </summary>
public class SDRCatIoDevSwInfoExtData_1 : ISdrElem
{
  public Byte idx;
  public Byte[] swVersion; // = [ 20 ]

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteUByte(idx);
    aWriter.WriteFLenOpaque(swVersion, 20);
  }

  public void Read(SdrReader aReader)
  {
    idx = aReader.ReadUByte();
    swVersion = aReader.ReadFLenOpaque(20);
  }

} // class SDRCatIoDevSwInfoExtData_1


/// <summary>
/// Two UInt32 values, frequency first.
/// </summary>
public class SDRCatIoCpuInfoData_1 : ISdrElem
{
  public UInt32 frequency;
  public UInt32 ramSize;

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteUInt(frequency);
    aWriter.WriteUInt(ramSize);
  }

  public void Read(SdrReader aReader)
  {
    frequency = aReader.ReadUInt();
    ramSize = aReader.ReadUInt();
  }

} // class SDRCatIoCpuInfoData_1


/// <summary>
/// Two UInt32 values followed by thirteen strings, each passed the bound 60.
/// </summary>
public class SDRCatIoDevGenericData_1 : ISdrElem
{
  public UInt32 devInfoVersion;
  public UInt32 devInfoAccess;
  public String printNumber; // = [ 60 ]
  public String functionVariant; // = [ 60 ]
  public String serialNumber; // = [ 60 ]
  public String orderNumber; // = [ 60 ]
  public String hwRevision; // = [ 60 ]
  public String deviceNumber; // = [ 60 ]
  public String ibnTime; // = [ 60 ]
  public String biosVersion1; // = [ 60 ]
  public String biosVersion2; // = [ 60 ]
  public String firmwareVersion1; // = [ 60 ]
  public String firmwareVersion2; // = [ 60 ]
  public String applFirmwareVersion1; // = [ 60 ]
  public String applFirmwareVersion2; // = [ 60 ]

  public void Write(SdrWriter aWriter)
  {
    aWriter.WriteUInt(devInfoVersion);
    aWriter.WriteUInt(devInfoAccess);
    // Every string call passes 60, as does each ReadString in Read; a change to one string's bound
    // must be made in both methods, or the strings after it are read out of step.
    aWriter.WriteString(printNumber, 60);
    aWriter.WriteString(functionVariant, 60);
    aWriter.WriteString(serialNumber, 60);
    aWriter.WriteString(orderNumber, 60);
    aWriter.WriteString(hwRevision, 60);
    aWriter.WriteString(deviceNumber, 60);
    aWriter.WriteString(ibnTime, 60);
    aWriter.WriteString(biosVersion1, 60);
    aWriter.WriteString(biosVersion2, 60);
    aWriter.WriteString(firmwareVersion1, 60);
    aWriter.WriteString(firmwareVersion2, 60);
    aWriter.WriteString(applFirmwareVersion1, 60);
    aWriter.WriteString(applFirmwareVersion2, 60);
  }

  public void Read(SdrReader aReader)
  {
    devInfoVersion = aReader.ReadUInt();
    devInfoAccess = aReader.ReadUInt();
    printNumber = aReader.ReadString(60);
    functionVariant = aReader.ReadString(60);
    serialNumber = aReader.ReadString(60);
    orderNumber = aReader.ReadString(60);
    hwRevision = aReader.ReadString(60);
    deviceNumber = aReader.ReadString(60);
    ibnTime = aReader.ReadString(60);
    biosVersion1 = aReader.ReadString(60);
    biosVersion2 = aReader.ReadString(60);
    firmwareVersion1 = aReader.ReadString(60);
    firmwareVersion2 = aReader.ReadString(60);
    applFirmwareVersion1 = aReader.ReadString(60);
    applFirmwareVersion2 = aReader.ReadString(60);
  }

} // class SDRCatIoDevGenericData_1


/// <summary>
/// Flags enum, an Int32, two strings with bound 32 and two reserved Int32 values.
/// </summary>
public class SDRCatIoStateData_1 : ISdrElem
{
  public SDRCatIoStateFlags_1 ioStateBit;
  public Int32 nodeTyp;
  public String nodeKey; // = [ 32 ]
  public String configName; // = [ 32 ]
  public Int32 reserved1;
  public Int32 reserved2;

  public void Write(SdrWriter aWriter)
  {
    // The enum goes through WriteEnum, while Read must pass the enum's Type to ReadEnum and cast
    // the result back.
    aWriter.WriteEnum(ioStateBit);
    aWriter.WriteInt(nodeTyp);
    aWriter.WriteString(nodeKey, 32);
    aWriter.WriteString(configName, 32);
    aWriter.WriteInt(reserved1);
    aWriter.WriteInt(reserved2);
  }

  public void Read(SdrReader aReader)
  {
    // ReadEnum is given typeof(SDRCatIoStateFlags_1), and its result is cast back to that enum
    // before assignment.
    ioStateBit = (SDRCatIoStateFlags_1)aReader.ReadEnum(typeof(SDRCatIoStateFlags_1));
    nodeTyp = aReader.ReadInt();
    nodeKey = aReader.ReadString(32);
    configName = aReader.ReadString(32);
    reserved1 = aReader.ReadInt();
    reserved2 = aReader.ReadInt();
  }

} // class SDRCatIoStateData_1


/// <summary>
/// Serial command of two UInt16 bit fields followed by the same baud-rate and line-setting fields,
/// in the same order, as SDRCatIoSioData_1, without its three counters.
/// </summary>
public class SDRCatIoSioCmd_1 : ISdrElem
{
  public UInt16 activeBits;
  public UInt16 cmdBits;
  public UInt32 sendBaudRate;
  public UInt32 recvBaudRate;
  public Byte dataBits;
  public Byte stopBits;
  public Byte parity;
  public Byte handShake;

  public void Write(SdrWriter aWriter)
  {
    // The two UInt16 bit fields come first; Read takes them back in the same order before the baud
    // rates.
    aWriter.WriteUShort(activeBits);
    aWriter.WriteUShort(cmdBits);
    aWriter.WriteUInt(sendBaudRate);
    aWriter.WriteUInt(recvBaudRate);
    aWriter.WriteUByte(dataBits);
    aWriter.WriteUByte(stopBits);
    aWriter.WriteUByte(parity);
    aWriter.WriteUByte(handShake);
  }

  public void Read(SdrReader aReader)
  {
    activeBits = aReader.ReadUShort();
    cmdBits = aReader.ReadUShort();
    sendBaudRate = aReader.ReadUInt();
    recvBaudRate = aReader.ReadUInt();
    dataBits = aReader.ReadUByte();
    stopBits = aReader.ReadUByte();
    parity = aReader.ReadUByte();
    handShake = aReader.ReadUByte();
  }

} // class SDRCatIoSioCmd_1


} // namespace
