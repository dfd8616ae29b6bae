/*
 * Connects a proxy buffer id to a data buffer id of a named component, or disconnects it again;
 * each call returns a bool result.
 */
using Arp.Plc.Commons.Internal.Gds.Connections;

using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Gds.Services.Internal
{
  [RscService("Arp")]
  public interface IGdsControlService
  {
    [RscMethod(1)]
    bool ConnectProxyBuffer(uint proxyBufferID, uint dataBufferID, [MaxStringSize(512)] string dataComponentName);

    [RscMethod(2)]
    bool DisconnectProxyBuffer(uint proxyBufferID);
  }
}
