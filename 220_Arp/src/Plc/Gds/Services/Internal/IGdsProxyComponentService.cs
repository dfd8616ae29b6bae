/*
 * Repeats the proxy buffer connect and disconnect signatures of IGdsControlService on the
 * component side. It adds calls that connect variables between a start buffer id and an end buffer
 * id, and that reset the IO data buffer in either domain.
 */
using Arp.Plc.Commons.Internal.Gds.Connections;
using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Gds.Services.Internal
{
  [RscComponentService]
  public interface IGdsProxyComponentService
  {
    [RscMethod(1)]
    void ConnectVariables(uint startBufferID, uint endBufferID, [Enumeration] ConnectorInfo[] items);

    [RscMethod(2)]
    bool ConnectProxyBuffer(uint proxyBufferID, uint dataBufferID, [MaxStringSize(512)] string dataComponentName);

    [RscMethod(3)]
    bool DisconnectProxyBuffer(uint proxyBufferID);

    [RscMethod(4)]
    void ResetIoDataBuffer(bool useBackgroundDomain);
  }
}
