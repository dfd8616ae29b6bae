/*
 * DataInfo pairs a DataTag with its array dimensions; the tag names a variable and carries its
 * data type, type identifier, two addresses and a background-domain flag.
 */
using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Commons.Meta
{
  [Ignore]
  public struct DataInfo
  {
    public DataTag DataTag;
    public ArrayDimension[] Dimensions;
  }

  [Ignore]
  public struct DataTag
  {
    [MaxStringSize(256)]
    public string Name;
    public DataType DataType;
    public TypeIdentifier TypeId;
    public RscPtr ValueAddress;
    public RscPtr ChangeCounterpartAddress;
    public bool IsBackgroundDomain;
  }
}
