/*
 * Receives PLC lifecycle notifications, most of them in before-and-after pairs: loading and
 * loaded, starting and started, stopping and stopped, unloading and unloaded, changing and
 * changed, and changing and changed data. Stopping and unloading pass the stop reason or onError
 * flag to both halves of their pair, the two changed calls report a success flag, and only
 * OnPlcStarting carries a start kind. Two more calls report a state transition and a completed
 * manager operation.
 */
using Arp.Base.Rsc.Commons.Services;
using Arp.Plc.Commons.Domain;
using Arp.Plc.Domain.Commons;
using Arp.Plc.Domain.Services;
using Arp.Plc.Domain.Commons.Services.Internal;

namespace Arp.Plc.Commons.Services.Internal
{
  [RscComponentService]
  public interface IPlcDomainProxyComponentService
  {
    [RscMethod((short)1)]
    void OnPlcLoading();
    [RscMethod((short)2)]
    void OnPlcLoaded();
    [RscMethod((short)3)]
    void OnPlcStarting(Arp.Plc.Domain.Services.PlcStartKind startKind);
    [RscMethod((short)4)]
    void OnPlcStarted();
    [RscMethod((short)5)]
    void OnPlcStopping(PlcStopReason plcStopReason);
    [RscMethod((short)6)]
    void OnPlcStopped(PlcStopReason plcStopReason);
    [RscMethod((short)7)]
    void OnPlcUnloading(bool onError);
    [RscMethod((short)8)]
    void OnPlcUnloaded(bool onError);
    [RscMethod((short)9)]
    void OnPlcChanging();
    [RscMethod((short)10)]
    void OnPlcChanged(bool success);
    [RscMethod((short)11)]
    void OnPlcChangingData();
    [RscMethod((short)12)]
    void OnPlcChangedData(bool success);
    /// <summary>
    /// Receives both the previous and the new state, so a receiver can react to the specific
    /// transition.
    /// </summary>
    [RscMethod((short)13)]
    void OnPlcStateChanged(Arp.Plc.Domain.Services.PlcState oldState, Arp.Plc.Domain.Services.PlcState newState);
    [RscMethod((short)14)]
    void OnPlcManagerOperationCompleted(PlcManagerOperation plcManagerOperation);
  }
}
