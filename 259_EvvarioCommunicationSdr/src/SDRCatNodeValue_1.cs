/*
 * Holds one value whose kind is chosen at run time from the SDRCatNodeType enum, and moves it to
 * and from an SdrWriter / SdrReader stream. On the wire the value is the enum tag followed by the
 * payload encoded for that tag. The payload is a bool, int, long, double or string, or one of many
 * SDRCat… record types that encode themselves through their own Write and Read. The private field
 * pair (type, __mElem) is the only state. Read, and the indexer setter, keep that pair consistent,
 * while Write and the indexer getter rely on it. UnionKind exposes the tag so callers know which
 * kind to pass to the indexer.
 */
using System;
namespace Evvario.Communication.Sdr
{
/// <summary>
/// Implements ISdrElem through Write and Read, so a value of this class can be nested inside other
/// records that call these two methods. A fresh instance holds the enum's default value in type and
/// null in __mElem, so it has no usable payload until Read or the indexer setter has run.
/// </summary>
public class SDRCatNodeValue_1 : ISdrElem
{
/// <summary>
/// Tag that selects the switch branch in Write and the kind reported by UnionKind. Only Read and
/// the indexer setter assign it.
/// </summary>
private SDRCatNodeType type;
/// <summary>
/// Payload stored as object. Its runtime type must be exactly the type that the branch for the
/// current tag casts to. Value kinds are held boxed, so a boxed int under CAT_SINT64_Type would
/// fail the unboxing to long in Write with InvalidCastException.
/// </summary>
private Object __mElem;
/// <summary>
/// Emits the tag, then the payload in the encoding chosen by that same tag, so a reader can pick
/// the matching branch before decoding anything else. A payload that is null under a value kind
/// fails the unboxing with NullReferenceException. A null record payload fails on the .Write call
/// with NullReferenceException.
/// </summary>
public void Write(SdrWriter aWriter)
{
// The tag goes out first and unconditionally, so if a later branch throws, the stream already
// holds the tag without its payload.
aWriter.WriteEnum(type);
switch (type)
{
// The five plain kinds unbox __mElem to the exact CLR type (bool, int, long, double, string) and
// hand it to the writer's matching primitive method. Read boxes these same types, so a value that
// was read can be written back unchanged.
case SDRCatNodeType.CAT_BOOL_Type:
aWriter.WriteBool((bool)__mElem);
break;
case SDRCatNodeType.CAT_SINT32_Type:
aWriter.WriteInt((int)__mElem);
break;
case SDRCatNodeType.CAT_SINT64_Type:
aWriter.WriteLong((long)__mElem);
break;
case SDRCatNodeType.CAT_REAL_Type:
aWriter.WriteDouble((double)__mElem);
break;
case SDRCatNodeType.CAT_STRING_Type:
// Passes a 1000 limit to the string writer. Read passes the same 1000 to ReadString, and the two
// numbers must stay equal so that both sides agree on the string encoding.
aWriter.WriteString((string)__mElem, 1000);
break;
// From here on, each record kind casts the payload to its record class and lets that class write
// its own fields after the tag. The cast throws InvalidCastException if the stored object belongs
// to another class.
case SDRCatNodeType.CAT_IoDigitalData:
((SDRCatIoDigitalData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoAnalogData:
((SDRCatIoAnalogData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoCompData:
((SDRCatIoCompData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoPwmData:
((SDRCatIoPwmData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoHTData:
((SDRCatIoHTData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoBaData:
((SDRCatIoBaData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoPanelData:
((SDRCatIoPanelData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoAxisData:
((SDRCatIoAxisData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoCounterData:
((SDRCatIoCounterData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoVelocityData:
((SDRCatIoVelocityData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoLatchCntData:
((SDRCatIoLatchCntData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoZeroCntData:
((SDRCatIoZeroCntData_1)__mElem).Write(aWriter);
break;
// The signed and unsigned 8-, 16- and 32-bit input tags all share SDRCat32BitData_1. Only the tag
// written above tells a reader which width and signedness was meant, because the payload bytes
// come from the same class in each case.
case SDRCatNodeType.CAT_IoSINT8InData:
((SDRCat32BitData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoSINT16InData:
((SDRCat32BitData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoSINT32InData:
((SDRCat32BitData_1)__mElem).Write(aWriter);
break;
// The 64-bit input tags, both signed and unsigned, share SDRCat64BitData_1. Float and double use
// their own classes in the next two cases.
case SDRCatNodeType.CAT_IoSINT64InData:
((SDRCat64BitData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoUINT8InData:
((SDRCat32BitData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoUINT16InData:
((SDRCat32BitData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoUINT32InData:
((SDRCat32BitData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoUINT64InData:
((SDRCat64BitData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoFloatInData:
((SDRCatFloatData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoDoubleInData:
((SDRCatDoubleData_1)__mElem).Write(aWriter);
break;
// The output tags mirror the input tags one to one: the same six narrow tags use SDRCat32BitData_1
// and the two 64-bit tags use SDRCat64BitData_1. In and Out therefore differ on the wire only in
// the tag value.
case SDRCatNodeType.CAT_IoSINT8OutData:
((SDRCat32BitData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoSINT16OutData:
((SDRCat32BitData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoSINT32OutData:
((SDRCat32BitData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoSINT64OutData:
((SDRCat64BitData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoUINT8OutData:
((SDRCat32BitData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoUINT16OutData:
((SDRCat32BitData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoUINT32OutData:
((SDRCat32BitData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoUINT64OutData:
((SDRCat64BitData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoFloatOutData:
((SDRCatFloatData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoDoubleOutData:
((SDRCatDoubleData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoPciData:
((SDRCatIoPciData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoKNetData:
((SDRCatIoKNetData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoSioData:
((SDRCatIoSioData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoCanDataExt:
((SDRCatIoCanDataExt_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoEthernetData:
((SDRCatIoEthernetData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoAsiData:
((SDRCatIoAsiData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoAsiDataExt:
((SDRCatIoAsiDataExt_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoPbDpData:
((SDRCatIoPbDpData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoPbDpDataExt:
((SDRCatIoPbDpDataExt_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoSsiData:
((SDRCatIoSsiData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoSercosData:
((SDRCatIoSercosData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoSercosDataExt:
((SDRCatIoSercosDataExt_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoPbDpSData:
((SDRCatIoPbDpSData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoPbDpSDataExt:
((SDRCatIoPbDpSDataExt_1)__mElem).Write(aWriter);
break;
// Six tags share SDRCatIoDummyData_1 (KBUS, SlotSI, SlotCan, SlotEthernet, KBUSS and PlcData). As
// with the numeric tags, the tag alone keeps them apart.
case SDRCatNodeType.CAT_IoKBUS:
((SDRCatIoDummyData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoSlotSI:
((SDRCatIoDummyData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoSlotCan:
((SDRCatIoDummyData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoSlotEthernet:
((SDRCatIoDummyData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoKBUSS:
((SDRCatIoDummyData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoPlcData:
((SDRCatIoDummyData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoTraceData:
((SDRCatIoTraceData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoBusDataActiveCmds:
((SDRCatIoBusDataActiveCmds_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoBusDataCmd:
((SDRCatIoBusDataCmd_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoDataCmd:
((SDRCatIoDataCmd_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoDevData:
((SDRCatIoDevData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoDevHWInfoData:
((SDRCatIoDevHWInfoData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoDevFWInfoData:
((SDRCatIoDevFWInfoData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoDevErrorBufferData:
((SDRCatIoDevErrorBufferData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoDevHwInfoExtData:
((SDRCatIoDevHwInfoExtData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoDevSwInfoExtData:
((SDRCatIoDevSwInfoExtData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoCpuInfoData:
((SDRCatIoCpuInfoData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoDevGenericData:
((SDRCatIoDevGenericData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoStateData:
((SDRCatIoStateData_1)__mElem).Write(aWriter);
break;
case SDRCatNodeType.CAT_IoSioCmd:
((SDRCatIoSioCmd_1)__mElem).Write(aWriter);
break;
// Any tag value without a case, including an integer cast to the enum that names no member, ends
// here. Because the tag was written before the switch, the writer has already received it when
// this exception is thrown.
default:
throw new System.Net.ProtocolViolationException();
}
}
/// <summary>
/// Replaces the whole state from the stream. It reads the tag, then builds the payload in the
/// branch for that tag. The result is the mirror image of Write, so Write followed by Read on
/// another instance gives the same tag and an equal payload for the plain kinds.
/// </summary>
public void Read(SdrReader aReader)
{
// type is assigned before the payload is decoded. If the payload read throws, type already holds
// the new tag. __mElem then holds either the previous value (plain kinds) or a new, partly filled
// record (record kinds).
type = (SDRCatNodeType)aReader.ReadEnum(typeof(SDRCatNodeType));
switch (type)
{
case SDRCatNodeType.CAT_BOOL_Type:
// Plain values are boxed into __mElem as exactly bool, int, long, double or string, which is what
// Write and the getter unbox them to.
__mElem = (bool)aReader.ReadBool();
break;
case SDRCatNodeType.CAT_SINT32_Type:
__mElem = (int)aReader.ReadInt();
break;
case SDRCatNodeType.CAT_SINT64_Type:
__mElem = (long)aReader.ReadLong();
break;
case SDRCatNodeType.CAT_REAL_Type:
__mElem = (double)aReader.ReadDouble();
break;
case SDRCatNodeType.CAT_STRING_Type:
// Uses the same 1000 limit as the matching WriteString call in Write.
__mElem = (string)aReader.ReadString(1000);
break;
case SDRCatNodeType.CAT_IoDigitalData:
// Each record kind first stores a new, empty instance in __mElem and then fills it through that
// instance's own Read. Any record held before is dropped, never reused.
__mElem = new SDRCatIoDigitalData_1();
((SDRCatIoDigitalData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoAnalogData:
__mElem = new SDRCatIoAnalogData_1();
((SDRCatIoAnalogData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoCompData:
__mElem = new SDRCatIoCompData_1();
((SDRCatIoCompData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoPwmData:
__mElem = new SDRCatIoPwmData_1();
((SDRCatIoPwmData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoHTData:
__mElem = new SDRCatIoHTData_1();
((SDRCatIoHTData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoBaData:
__mElem = new SDRCatIoBaData_1();
((SDRCatIoBaData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoPanelData:
__mElem = new SDRCatIoPanelData_1();
((SDRCatIoPanelData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoAxisData:
__mElem = new SDRCatIoAxisData_1();
((SDRCatIoAxisData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoCounterData:
__mElem = new SDRCatIoCounterData_1();
((SDRCatIoCounterData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoVelocityData:
__mElem = new SDRCatIoVelocityData_1();
((SDRCatIoVelocityData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoLatchCntData:
__mElem = new SDRCatIoLatchCntData_1();
((SDRCatIoLatchCntData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoZeroCntData:
__mElem = new SDRCatIoZeroCntData_1();
((SDRCatIoZeroCntData_1)__mElem).Read(aReader);
break;
// All six narrow input tags build an SDRCat32BitData_1. After reading, the tag kept in type is the
// only record of which width was sent.
case SDRCatNodeType.CAT_IoSINT8InData:
__mElem = new SDRCat32BitData_1();
((SDRCat32BitData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoSINT16InData:
__mElem = new SDRCat32BitData_1();
((SDRCat32BitData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoSINT32InData:
__mElem = new SDRCat32BitData_1();
((SDRCat32BitData_1)__mElem).Read(aReader);
break;
// The signed and unsigned 64-bit tags both build an SDRCat64BitData_1, for input here and for
// output further down.
case SDRCatNodeType.CAT_IoSINT64InData:
__mElem = new SDRCat64BitData_1();
((SDRCat64BitData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoUINT8InData:
__mElem = new SDRCat32BitData_1();
((SDRCat32BitData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoUINT16InData:
__mElem = new SDRCat32BitData_1();
((SDRCat32BitData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoUINT32InData:
__mElem = new SDRCat32BitData_1();
((SDRCat32BitData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoUINT64InData:
__mElem = new SDRCat64BitData_1();
((SDRCat64BitData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoFloatInData:
__mElem = new SDRCatFloatData_1();
((SDRCatFloatData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoDoubleInData:
__mElem = new SDRCatDoubleData_1();
((SDRCatDoubleData_1)__mElem).Read(aReader);
break;
// Output tags build the same classes as the matching input tags, so any code that inspects the
// payload object must also check UnionKind to tell input from output.
case SDRCatNodeType.CAT_IoSINT8OutData:
__mElem = new SDRCat32BitData_1();
((SDRCat32BitData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoSINT16OutData:
__mElem = new SDRCat32BitData_1();
((SDRCat32BitData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoSINT32OutData:
__mElem = new SDRCat32BitData_1();
((SDRCat32BitData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoSINT64OutData:
__mElem = new SDRCat64BitData_1();
((SDRCat64BitData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoUINT8OutData:
__mElem = new SDRCat32BitData_1();
((SDRCat32BitData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoUINT16OutData:
__mElem = new SDRCat32BitData_1();
((SDRCat32BitData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoUINT32OutData:
__mElem = new SDRCat32BitData_1();
((SDRCat32BitData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoUINT64OutData:
__mElem = new SDRCat64BitData_1();
((SDRCat64BitData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoFloatOutData:
__mElem = new SDRCatFloatData_1();
((SDRCatFloatData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoDoubleOutData:
__mElem = new SDRCatDoubleData_1();
((SDRCatDoubleData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoPciData:
__mElem = new SDRCatIoPciData_1();
((SDRCatIoPciData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoKNetData:
__mElem = new SDRCatIoKNetData_1();
((SDRCatIoKNetData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoSioData:
__mElem = new SDRCatIoSioData_1();
((SDRCatIoSioData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoCanDataExt:
__mElem = new SDRCatIoCanDataExt_1();
((SDRCatIoCanDataExt_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoEthernetData:
__mElem = new SDRCatIoEthernetData_1();
((SDRCatIoEthernetData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoAsiData:
__mElem = new SDRCatIoAsiData_1();
((SDRCatIoAsiData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoAsiDataExt:
__mElem = new SDRCatIoAsiDataExt_1();
((SDRCatIoAsiDataExt_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoPbDpData:
__mElem = new SDRCatIoPbDpData_1();
((SDRCatIoPbDpData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoPbDpDataExt:
__mElem = new SDRCatIoPbDpDataExt_1();
((SDRCatIoPbDpDataExt_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoSsiData:
__mElem = new SDRCatIoSsiData_1();
((SDRCatIoSsiData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoSercosData:
__mElem = new SDRCatIoSercosData_1();
((SDRCatIoSercosData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoSercosDataExt:
__mElem = new SDRCatIoSercosDataExt_1();
((SDRCatIoSercosDataExt_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoPbDpSData:
__mElem = new SDRCatIoPbDpSData_1();
((SDRCatIoPbDpSData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoPbDpSDataExt:
__mElem = new SDRCatIoPbDpSDataExt_1();
((SDRCatIoPbDpSDataExt_1)__mElem).Read(aReader);
break;
// The six tags that share SDRCatIoDummyData_1 each get their own new instance, filled by that
// class's Read like any other record.
case SDRCatNodeType.CAT_IoKBUS:
__mElem = new SDRCatIoDummyData_1();
((SDRCatIoDummyData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoSlotSI:
__mElem = new SDRCatIoDummyData_1();
((SDRCatIoDummyData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoSlotCan:
__mElem = new SDRCatIoDummyData_1();
((SDRCatIoDummyData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoSlotEthernet:
__mElem = new SDRCatIoDummyData_1();
((SDRCatIoDummyData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoKBUSS:
__mElem = new SDRCatIoDummyData_1();
((SDRCatIoDummyData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoPlcData:
__mElem = new SDRCatIoDummyData_1();
((SDRCatIoDummyData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoTraceData:
__mElem = new SDRCatIoTraceData_1();
((SDRCatIoTraceData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoBusDataActiveCmds:
__mElem = new SDRCatIoBusDataActiveCmds_1();
((SDRCatIoBusDataActiveCmds_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoBusDataCmd:
__mElem = new SDRCatIoBusDataCmd_1();
((SDRCatIoBusDataCmd_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoDataCmd:
__mElem = new SDRCatIoDataCmd_1();
((SDRCatIoDataCmd_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoDevData:
__mElem = new SDRCatIoDevData_1();
((SDRCatIoDevData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoDevHWInfoData:
__mElem = new SDRCatIoDevHWInfoData_1();
((SDRCatIoDevHWInfoData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoDevFWInfoData:
__mElem = new SDRCatIoDevFWInfoData_1();
((SDRCatIoDevFWInfoData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoDevErrorBufferData:
__mElem = new SDRCatIoDevErrorBufferData_1();
((SDRCatIoDevErrorBufferData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoDevHwInfoExtData:
__mElem = new SDRCatIoDevHwInfoExtData_1();
((SDRCatIoDevHwInfoExtData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoDevSwInfoExtData:
__mElem = new SDRCatIoDevSwInfoExtData_1();
((SDRCatIoDevSwInfoExtData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoCpuInfoData:
__mElem = new SDRCatIoCpuInfoData_1();
((SDRCatIoCpuInfoData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoDevGenericData:
__mElem = new SDRCatIoDevGenericData_1();
((SDRCatIoDevGenericData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoStateData:
__mElem = new SDRCatIoStateData_1();
((SDRCatIoStateData_1)__mElem).Read(aReader);
break;
case SDRCatNodeType.CAT_IoSioCmd:
__mElem = new SDRCatIoSioCmd_1();
((SDRCatIoSioCmd_1)__mElem).Read(aReader);
break;
// An unknown tag read from the stream is rejected here, after type has already been set to that
// tag value and before __mElem is touched.
default:
throw new System.Net.ProtocolViolationException();
}
}
/// <summary>
/// Typed access to the payload. The caller names the kind it expects, and each branch casts __mElem
/// to the class for that kind. The getter never compares atype with the stored tag. For example, a
/// payload read under CAT_IoSINT8InData can be fetched with CAT_IoUINT32InData, because both casts
/// target SDRCat32BitData_1. Fetching it with CAT_IoAxisData throws InvalidCastException.
/// </summary>
public Object this[SDRCatNodeType atype] {
get {
switch (atype)
{
case SDRCatNodeType.CAT_BOOL_Type:
// Value kinds are unboxed and boxed again, so the caller gets a new box. Editing it does not
// change the stored value; the setter must be used for that.
return (Object)(bool)__mElem;
case SDRCatNodeType.CAT_SINT32_Type:
return (Object)(int)__mElem;
case SDRCatNodeType.CAT_SINT64_Type:
return (Object)(long)__mElem;
case SDRCatNodeType.CAT_REAL_Type:
return (Object)(double)__mElem;
case SDRCatNodeType.CAT_STRING_Type:
return (Object)(string)__mElem;
case SDRCatNodeType.CAT_IoDigitalData:
// Record kinds return the stored object itself, so changes the caller makes to its fields show up
// in the next Write without calling the setter.
return (SDRCatIoDigitalData_1)__mElem;
case SDRCatNodeType.CAT_IoAnalogData:
return (SDRCatIoAnalogData_1)__mElem;
case SDRCatNodeType.CAT_IoCompData:
return (SDRCatIoCompData_1)__mElem;
case SDRCatNodeType.CAT_IoPwmData:
return (SDRCatIoPwmData_1)__mElem;
case SDRCatNodeType.CAT_IoHTData:
return (SDRCatIoHTData_1)__mElem;
case SDRCatNodeType.CAT_IoBaData:
return (SDRCatIoBaData_1)__mElem;
case SDRCatNodeType.CAT_IoPanelData:
return (SDRCatIoPanelData_1)__mElem;
case SDRCatNodeType.CAT_IoAxisData:
return (SDRCatIoAxisData_1)__mElem;
case SDRCatNodeType.CAT_IoCounterData:
return (SDRCatIoCounterData_1)__mElem;
case SDRCatNodeType.CAT_IoVelocityData:
return (SDRCatIoVelocityData_1)__mElem;
case SDRCatNodeType.CAT_IoLatchCntData:
return (SDRCatIoLatchCntData_1)__mElem;
case SDRCatNodeType.CAT_IoZeroCntData:
return (SDRCatIoZeroCntData_1)__mElem;
// Any tag that maps to SDRCat32BitData_1 returns the same object here, whichever of those tags was
// stored.
case SDRCatNodeType.CAT_IoSINT8InData:
return (SDRCat32BitData_1)__mElem;
case SDRCatNodeType.CAT_IoSINT16InData:
return (SDRCat32BitData_1)__mElem;
case SDRCatNodeType.CAT_IoSINT32InData:
return (SDRCat32BitData_1)__mElem;
case SDRCatNodeType.CAT_IoSINT64InData:
return (SDRCat64BitData_1)__mElem;
case SDRCatNodeType.CAT_IoUINT8InData:
return (SDRCat32BitData_1)__mElem;
case SDRCatNodeType.CAT_IoUINT16InData:
return (SDRCat32BitData_1)__mElem;
case SDRCatNodeType.CAT_IoUINT32InData:
return (SDRCat32BitData_1)__mElem;
case SDRCatNodeType.CAT_IoUINT64InData:
return (SDRCat64BitData_1)__mElem;
case SDRCatNodeType.CAT_IoFloatInData:
return (SDRCatFloatData_1)__mElem;
case SDRCatNodeType.CAT_IoDoubleInData:
return (SDRCatDoubleData_1)__mElem;
case SDRCatNodeType.CAT_IoSINT8OutData:
return (SDRCat32BitData_1)__mElem;
case SDRCatNodeType.CAT_IoSINT16OutData:
return (SDRCat32BitData_1)__mElem;
case SDRCatNodeType.CAT_IoSINT32OutData:
return (SDRCat32BitData_1)__mElem;
case SDRCatNodeType.CAT_IoSINT64OutData:
return (SDRCat64BitData_1)__mElem;
case SDRCatNodeType.CAT_IoUINT8OutData:
return (SDRCat32BitData_1)__mElem;
case SDRCatNodeType.CAT_IoUINT16OutData:
return (SDRCat32BitData_1)__mElem;
case SDRCatNodeType.CAT_IoUINT32OutData:
return (SDRCat32BitData_1)__mElem;
case SDRCatNodeType.CAT_IoUINT64OutData:
return (SDRCat64BitData_1)__mElem;
case SDRCatNodeType.CAT_IoFloatOutData:
return (SDRCatFloatData_1)__mElem;
case SDRCatNodeType.CAT_IoDoubleOutData:
return (SDRCatDoubleData_1)__mElem;
case SDRCatNodeType.CAT_IoPciData:
return (SDRCatIoPciData_1)__mElem;
case SDRCatNodeType.CAT_IoKNetData:
return (SDRCatIoKNetData_1)__mElem;
case SDRCatNodeType.CAT_IoSioData:
return (SDRCatIoSioData_1)__mElem;
case SDRCatNodeType.CAT_IoCanDataExt:
return (SDRCatIoCanDataExt_1)__mElem;
case SDRCatNodeType.CAT_IoEthernetData:
return (SDRCatIoEthernetData_1)__mElem;
case SDRCatNodeType.CAT_IoAsiData:
return (SDRCatIoAsiData_1)__mElem;
case SDRCatNodeType.CAT_IoAsiDataExt:
return (SDRCatIoAsiDataExt_1)__mElem;
case SDRCatNodeType.CAT_IoPbDpData:
return (SDRCatIoPbDpData_1)__mElem;
case SDRCatNodeType.CAT_IoPbDpDataExt:
return (SDRCatIoPbDpDataExt_1)__mElem;
case SDRCatNodeType.CAT_IoSsiData:
return (SDRCatIoSsiData_1)__mElem;
case SDRCatNodeType.CAT_IoSercosData:
return (SDRCatIoSercosData_1)__mElem;
case SDRCatNodeType.CAT_IoSercosDataExt:
return (SDRCatIoSercosDataExt_1)__mElem;
case SDRCatNodeType.CAT_IoPbDpSData:
return (SDRCatIoPbDpSData_1)__mElem;
case SDRCatNodeType.CAT_IoPbDpSDataExt:
return (SDRCatIoPbDpSDataExt_1)__mElem;
// All six dummy tags return the same stored SDRCatIoDummyData_1, as long as the payload currently
// belongs to that class.
case SDRCatNodeType.CAT_IoKBUS:
return (SDRCatIoDummyData_1)__mElem;
case SDRCatNodeType.CAT_IoSlotSI:
return (SDRCatIoDummyData_1)__mElem;
case SDRCatNodeType.CAT_IoSlotCan:
return (SDRCatIoDummyData_1)__mElem;
case SDRCatNodeType.CAT_IoSlotEthernet:
return (SDRCatIoDummyData_1)__mElem;
case SDRCatNodeType.CAT_IoKBUSS:
return (SDRCatIoDummyData_1)__mElem;
case SDRCatNodeType.CAT_IoPlcData:
return (SDRCatIoDummyData_1)__mElem;
case SDRCatNodeType.CAT_IoTraceData:
return (SDRCatIoTraceData_1)__mElem;
case SDRCatNodeType.CAT_IoBusDataActiveCmds:
return (SDRCatIoBusDataActiveCmds_1)__mElem;
case SDRCatNodeType.CAT_IoBusDataCmd:
return (SDRCatIoBusDataCmd_1)__mElem;
case SDRCatNodeType.CAT_IoDataCmd:
return (SDRCatIoDataCmd_1)__mElem;
case SDRCatNodeType.CAT_IoDevData:
return (SDRCatIoDevData_1)__mElem;
case SDRCatNodeType.CAT_IoDevHWInfoData:
return (SDRCatIoDevHWInfoData_1)__mElem;
case SDRCatNodeType.CAT_IoDevFWInfoData:
return (SDRCatIoDevFWInfoData_1)__mElem;
case SDRCatNodeType.CAT_IoDevErrorBufferData:
return (SDRCatIoDevErrorBufferData_1)__mElem;
case SDRCatNodeType.CAT_IoDevHwInfoExtData:
return (SDRCatIoDevHwInfoExtData_1)__mElem;
case SDRCatNodeType.CAT_IoDevSwInfoExtData:
return (SDRCatIoDevSwInfoExtData_1)__mElem;
case SDRCatNodeType.CAT_IoCpuInfoData:
return (SDRCatIoCpuInfoData_1)__mElem;
case SDRCatNodeType.CAT_IoDevGenericData:
return (SDRCatIoDevGenericData_1)__mElem;
case SDRCatNodeType.CAT_IoStateData:
return (SDRCatIoStateData_1)__mElem;
case SDRCatNodeType.CAT_IoSioCmd:
return (SDRCatIoSioCmd_1)__mElem;
default:
// Unlisted kinds are reported as a bad argument naming "atype", not as a protocol violation, since
// the value comes from the caller rather than the stream.
throw new System.ArgumentOutOfRangeException("atype");
}
}
// Stores a payload together with its tag. Each branch casts value to the type that Write will
// later expect, so a mismatched payload is rejected now rather than at serialization. If the cast
// throws, __mElem and type both keep their previous values. A null value throws
// NullReferenceException for the four value kinds, but is accepted for string and every record
// kind.
set {
switch (atype)
{
case SDRCatNodeType.CAT_BOOL_Type:
// Unboxing demands the exact boxed type. A boxed int passed with CAT_SINT64_Type, or a float
// passed with CAT_REAL_Type, throws InvalidCastException instead of being converted.
__mElem = (bool)value;
break;
case SDRCatNodeType.CAT_SINT32_Type:
__mElem = (int)value;
break;
case SDRCatNodeType.CAT_SINT64_Type:
__mElem = (long)value;
break;
case SDRCatNodeType.CAT_REAL_Type:
__mElem = (double)value;
break;
case SDRCatNodeType.CAT_STRING_Type:
__mElem = (string)value;
break;
case SDRCatNodeType.CAT_IoDigitalData:
__mElem = (SDRCatIoDigitalData_1)value;
break;
case SDRCatNodeType.CAT_IoAnalogData:
__mElem = (SDRCatIoAnalogData_1)value;
break;
case SDRCatNodeType.CAT_IoCompData:
__mElem = (SDRCatIoCompData_1)value;
break;
case SDRCatNodeType.CAT_IoPwmData:
__mElem = (SDRCatIoPwmData_1)value;
break;
case SDRCatNodeType.CAT_IoHTData:
__mElem = (SDRCatIoHTData_1)value;
break;
case SDRCatNodeType.CAT_IoBaData:
__mElem = (SDRCatIoBaData_1)value;
break;
case SDRCatNodeType.CAT_IoPanelData:
__mElem = (SDRCatIoPanelData_1)value;
break;
case SDRCatNodeType.CAT_IoAxisData:
__mElem = (SDRCatIoAxisData_1)value;
break;
case SDRCatNodeType.CAT_IoCounterData:
__mElem = (SDRCatIoCounterData_1)value;
break;
case SDRCatNodeType.CAT_IoVelocityData:
__mElem = (SDRCatIoVelocityData_1)value;
break;
case SDRCatNodeType.CAT_IoLatchCntData:
__mElem = (SDRCatIoLatchCntData_1)value;
break;
case SDRCatNodeType.CAT_IoZeroCntData:
__mElem = (SDRCatIoZeroCntData_1)value;
break;
// Any SDRCat32BitData_1 instance is accepted for all six narrow input tags. The tag passed here,
// not the object, decides what Write emits first.
case SDRCatNodeType.CAT_IoSINT8InData:
__mElem = (SDRCat32BitData_1)value;
break;
case SDRCatNodeType.CAT_IoSINT16InData:
__mElem = (SDRCat32BitData_1)value;
break;
case SDRCatNodeType.CAT_IoSINT32InData:
__mElem = (SDRCat32BitData_1)value;
break;
case SDRCatNodeType.CAT_IoSINT64InData:
__mElem = (SDRCat64BitData_1)value;
break;
case SDRCatNodeType.CAT_IoUINT8InData:
__mElem = (SDRCat32BitData_1)value;
break;
case SDRCatNodeType.CAT_IoUINT16InData:
__mElem = (SDRCat32BitData_1)value;
break;
case SDRCatNodeType.CAT_IoUINT32InData:
__mElem = (SDRCat32BitData_1)value;
break;
case SDRCatNodeType.CAT_IoUINT64InData:
__mElem = (SDRCat64BitData_1)value;
break;
case SDRCatNodeType.CAT_IoFloatInData:
__mElem = (SDRCatFloatData_1)value;
break;
case SDRCatNodeType.CAT_IoDoubleInData:
__mElem = (SDRCatDoubleData_1)value;
break;
// Output tags accept the same classes as the input tags, so one record object can be stored under
// either direction's tag.
case SDRCatNodeType.CAT_IoSINT8OutData:
__mElem = (SDRCat32BitData_1)value;
break;
case SDRCatNodeType.CAT_IoSINT16OutData:
__mElem = (SDRCat32BitData_1)value;
break;
case SDRCatNodeType.CAT_IoSINT32OutData:
__mElem = (SDRCat32BitData_1)value;
break;
case SDRCatNodeType.CAT_IoSINT64OutData:
__mElem = (SDRCat64BitData_1)value;
break;
case SDRCatNodeType.CAT_IoUINT8OutData:
__mElem = (SDRCat32BitData_1)value;
break;
case SDRCatNodeType.CAT_IoUINT16OutData:
__mElem = (SDRCat32BitData_1)value;
break;
case SDRCatNodeType.CAT_IoUINT32OutData:
__mElem = (SDRCat32BitData_1)value;
break;
case SDRCatNodeType.CAT_IoUINT64OutData:
__mElem = (SDRCat64BitData_1)value;
break;
case SDRCatNodeType.CAT_IoFloatOutData:
__mElem = (SDRCatFloatData_1)value;
break;
case SDRCatNodeType.CAT_IoDoubleOutData:
__mElem = (SDRCatDoubleData_1)value;
break;
case SDRCatNodeType.CAT_IoPciData:
__mElem = (SDRCatIoPciData_1)value;
break;
case SDRCatNodeType.CAT_IoKNetData:
__mElem = (SDRCatIoKNetData_1)value;
break;
case SDRCatNodeType.CAT_IoSioData:
__mElem = (SDRCatIoSioData_1)value;
break;
case SDRCatNodeType.CAT_IoCanDataExt:
__mElem = (SDRCatIoCanDataExt_1)value;
break;
case SDRCatNodeType.CAT_IoEthernetData:
__mElem = (SDRCatIoEthernetData_1)value;
break;
case SDRCatNodeType.CAT_IoAsiData:
__mElem = (SDRCatIoAsiData_1)value;
break;
case SDRCatNodeType.CAT_IoAsiDataExt:
__mElem = (SDRCatIoAsiDataExt_1)value;
break;
case SDRCatNodeType.CAT_IoPbDpData:
__mElem = (SDRCatIoPbDpData_1)value;
break;
case SDRCatNodeType.CAT_IoPbDpDataExt:
__mElem = (SDRCatIoPbDpDataExt_1)value;
break;
case SDRCatNodeType.CAT_IoSsiData:
__mElem = (SDRCatIoSsiData_1)value;
break;
case SDRCatNodeType.CAT_IoSercosData:
__mElem = (SDRCatIoSercosData_1)value;
break;
case SDRCatNodeType.CAT_IoSercosDataExt:
__mElem = (SDRCatIoSercosDataExt_1)value;
break;
case SDRCatNodeType.CAT_IoPbDpSData:
__mElem = (SDRCatIoPbDpSData_1)value;
break;
case SDRCatNodeType.CAT_IoPbDpSDataExt:
__mElem = (SDRCatIoPbDpSDataExt_1)value;
break;
// The six dummy tags all accept any SDRCatIoDummyData_1.
case SDRCatNodeType.CAT_IoKBUS:
__mElem = (SDRCatIoDummyData_1)value;
break;
case SDRCatNodeType.CAT_IoSlotSI:
__mElem = (SDRCatIoDummyData_1)value;
break;
case SDRCatNodeType.CAT_IoSlotCan:
__mElem = (SDRCatIoDummyData_1)value;
break;
case SDRCatNodeType.CAT_IoSlotEthernet:
__mElem = (SDRCatIoDummyData_1)value;
break;
case SDRCatNodeType.CAT_IoKBUSS:
__mElem = (SDRCatIoDummyData_1)value;
break;
case SDRCatNodeType.CAT_IoPlcData:
__mElem = (SDRCatIoDummyData_1)value;
break;
case SDRCatNodeType.CAT_IoTraceData:
__mElem = (SDRCatIoTraceData_1)value;
break;
case SDRCatNodeType.CAT_IoBusDataActiveCmds:
__mElem = (SDRCatIoBusDataActiveCmds_1)value;
break;
case SDRCatNodeType.CAT_IoBusDataCmd:
__mElem = (SDRCatIoBusDataCmd_1)value;
break;
case SDRCatNodeType.CAT_IoDataCmd:
__mElem = (SDRCatIoDataCmd_1)value;
break;
case SDRCatNodeType.CAT_IoDevData:
__mElem = (SDRCatIoDevData_1)value;
break;
case SDRCatNodeType.CAT_IoDevHWInfoData:
__mElem = (SDRCatIoDevHWInfoData_1)value;
break;
case SDRCatNodeType.CAT_IoDevFWInfoData:
__mElem = (SDRCatIoDevFWInfoData_1)value;
break;
case SDRCatNodeType.CAT_IoDevErrorBufferData:
__mElem = (SDRCatIoDevErrorBufferData_1)value;
break;
case SDRCatNodeType.CAT_IoDevHwInfoExtData:
__mElem = (SDRCatIoDevHwInfoExtData_1)value;
break;
case SDRCatNodeType.CAT_IoDevSwInfoExtData:
__mElem = (SDRCatIoDevSwInfoExtData_1)value;
break;
case SDRCatNodeType.CAT_IoCpuInfoData:
__mElem = (SDRCatIoCpuInfoData_1)value;
break;
case SDRCatNodeType.CAT_IoDevGenericData:
__mElem = (SDRCatIoDevGenericData_1)value;
break;
case SDRCatNodeType.CAT_IoStateData:
__mElem = (SDRCatIoStateData_1)value;
break;
case SDRCatNodeType.CAT_IoSioCmd:
__mElem = (SDRCatIoSioCmd_1)value;
break;
// The default branch throws before either field changes, so an unlisted kind leaves the value as
// it was.
default:
throw new System.ArgumentOutOfRangeException("atype");
}
// The tag is updated only after the payload was accepted, which keeps the pair consistent for
// Write and the getter.
type = atype;
}
}
/// <summary>
/// The kind chosen by the last Read or set. Callers pass it to the indexer to get the payload back
/// without an InvalidCastException. On a fresh instance it is the enum's default value, while the
/// payload is still null.
/// </summary>
public SDRCatNodeType UnionKind {
get {
return type;
}
}
}
}
