/*
 * BufferIdRange holds a uint MinId and MaxId; BufferInfo ties a buffer id to its component name,
 * buffer name and domain flag.
 */
using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Meta.Commons.Services.Internal
{
  public struct BufferIdRange
  {
    public uint MinId;
    public uint MaxId;
  }

  public struct BufferInfo
  {
    [MaxStringSize(512)]
    public string ComponentName;
    [MaxStringSize(128)]
    public string BufferName;
    public bool UseBackgroundDomain;
    public uint BufferId;
  }
}
