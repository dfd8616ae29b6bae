/*
 * Describes a type: its size, alignment, data type and identifier, array dimensions, and standard
 * and custom attributes.
 */
using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Commons.Meta
{
  [Ignore]
  public struct TypeInfo
  {
    public uint Size;
    public byte Alignment;
    public DataType DataType;
    public TypeIdentifier TypeId;
    public ArrayDimension[] ArrayDimensions;
    public StandardAttribute StandardAttributes;
    public CustomAttribute[] CustomAttributes;
  }
}
