/*
 * Registers a buffer under a component name, a buffer name and a domain flag, and returns its uint
 * id. The same triple looks the id up again or unregisters the buffer. The id alone unregisters
 * the buffer or yields its BufferInfo, and GetBufferIdRange returns a BufferIdRange.
 */
using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Meta.Commons.Services.Internal
{
  [RscService("Arp")]
  public interface IBufferRegistrationService
  {
    [RscMethod((short)1)]
    uint RegisterBuffer([MaxStringSize(512)] string componentName, [MaxStringSize(128)] string bufferName, bool useBackgroundDomain);
    [RscMethod((short)2)]
    bool UnregisterBufferId(uint bufferId);
    [RscMethod((short)3)]
    bool UnregisterBufferName([MaxStringSize(512)] string componentName, [MaxStringSize(128)] string bufferName, bool useBackgroundDomain);
    [RscMethod((short)4)]
    BufferInfo GetBufferInfo(uint bufferId);
    [RscMethod((short)5)]
    BufferIdRange GetBufferIdRange();
    [RscMethod((short)6)]
    uint GetBufferId([MaxStringSize(512)] string componentName, [MaxStringSize(128)] string bufferName, bool useBackgroundDomain);
  }
}
