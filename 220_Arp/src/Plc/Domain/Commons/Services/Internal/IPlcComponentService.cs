/*
 * Drives a component through PLC load, setup, start, stop, reset and unload. Only LoadPlc and
 * SetupPlc return a DcgResultInfo; the other calls return nothing. The isChanging and onError
 * flags tell the component the context of each call.
 */
using Arp.Base.Infrastructure.Commons;
using Arp.Base.Rsc.Commons.Services;
using Arp.Plc.Domain.Commons;

namespace Arp.Plc.Domain.Commons.Services.Internal
{
  [RscComponentService]
  public interface IPlcComponentService
  {
    [RscMethod((short)1)]
    DcgResultInfo LoadPlc(bool isChanging);
    [RscMethod((short)2)]
    DcgResultInfo SetupPlc(bool isChanging, Arp.Plc.Domain.Services.PlcStartKind startKind);
    [RscMethod((short)3)]
    void StartPlc(Arp.Plc.Domain.Services.PlcStartKind startKind);
    [RscMethod((short)4)]
    void StopPlc();
    [RscMethod((short)5)]
    void ResetPlc(bool isChanging, bool onError);
    [RscMethod((short)6)]
    void UnloadPlc(bool isChanging, bool onError);
  }
}
