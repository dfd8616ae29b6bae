/*
 * Browses IO ports level by level. GetRoots yields PortBrowseResult items, and each item pairs an
 * IoPortInformation with an IoBrowseHandle. Passing a handle to GetChildren yields the items below
 * it. Both calls return IEnumerator sequences and take a domain flag.
 */
using System.Collections.Generic;
using Arp.Base.Infrastructure.Commons;
using Arp.Base.Rsc.Commons.Services;
using Arp.Plc.Commons;
using Arp.Plc.Commons.Meta;
using Arp.Plc.Gds.Services.Internal;

namespace Arp.Plc.Meta.Commons.Services.Internal
{
  public struct ArrayDimension
  {
    public uint Count;
    public int Offset;
  }

  /// <summary>
  /// Used both for a port's Size and for its Offset.
  /// </summary>
  public struct BitSize
  {
    public uint Bytes;
    public uint Bits;
  }

  /// <summary>
  /// Because this struct is declared in the same namespace, it takes precedence over the
  /// same-shaped Arp.Plc.Commons.Meta struct that the using directive brings in, so
  /// IoPortInformation.CustomAttributes uses this one.
  /// </summary>
  public struct CustomAttribute
  {
    [MaxStringSize(256)]
    public string Name;
    [MaxStringSize(256)]
    public object Value;
  }

  public struct IoPortInformation
  {
    [MaxStringSize(512)]
    public string Name;
    public DataType PortDataType;
    [MaxStringSize(512)]
    public string TypeName;
    public BitSize Size;
    public ArrayDimension[] ArrayDimensions;
    /// <summary>
    /// Resolves to Arp.Plc.Meta.Commons.StandardAttribute, since the enclosing namespaces are
    /// searched before the using directives at the top of the file.
    /// </summary>
    public StandardAttribute StandardAttributes;
    public CustomAttribute[] CustomAttributes;
    public uint BufferId;
    public BitSize Offset;
  }

  public struct IoBrowseHandle
  {
    [MaxStringSize(512)]
    public string FullName;
    public uint BrowseId;
  }
  
  public struct PortBrowseResult
  {
    public IoPortInformation PortInformation;
    public IoBrowseHandle BrowseHandle;
  }

  [RscComponentService]
  public interface IIoPortInfoProviderService
  {
    [RscMethod(1)]
    IEnumerator<PortBrowseResult> GetRoots(bool useBackgroundDomain);

    [RscMethod(2)]
    IEnumerator<PortBrowseResult> GetChildren(IoBrowseHandle browseHandle, bool useBackgroundDomain);
  }
}
