/*
 * Stops the PLC for a given reason; async is false when the caller omits it.
 */
using Arp.Plc.Commons.Domain;

using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Domain.Services.Internal
{
  [RscService("Arp")]
  [Secure]
  [Wbm]
  public interface IPlcManagerService
  {
    [RscMethod((short)1)]
    void Stop(PlcStopReason plcStopReason, bool async = false);
  }
}
