/*
 * IPlcConditionService lets a component report conditions on loading and starting the PLC.
 * GetPlcOperationConstraints returns a flag set whose three bits match the three Should...
 * queries. Each query returns a bool verdict and passes its details through out parameters: a
 * fatal-error flag, a possible start kind or a delay timeout with its timeout behaviour, and the
 * source of the condition.
 */
using Arp.Plc.Domain.Services;
using System;

using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Commons.Services.Internal
{
  [RscComponentService]
  public interface IPlcConditionService
  {
    [RscMethod((short)1)]
    PlcOperationConstraint GetPlcOperationConstraints();
    [RscMethod((short)2)]
    bool ShouldBlockPlcLoad(out bool fatalError, [MaxStringSize(64)] out string conditionSource);
    [RscMethod((short)3)]
    bool ShouldSuspendPlcStart(out bool fatalError, out PlcStartKind possibleStartKind, [MaxStringSize(64)] out string conditionSource);
    [RscMethod((short)4)]
    bool ShouldDelayPlcStart(out uint timeout, out DelayTimeoutBehaviour delayTimeoutBehaviour, [MaxStringSize(64)] out string conditionSource);
    [RscMethod((short)5)]
    bool IsPlcStartDelayContinuing(bool lastCallOnTimeout);
  }

  /// <summary>
  /// Members are distinct powers of two; for example, BlockPlcLoad | DelayPlcStart is 1 + 4 = 5.
  /// </summary>
  [Flags]
  public enum PlcOperationConstraint
  {
    None = 0,
    BlockPlcLoad = 1,
    SuspendPlcStart = 2,
    DelayPlcStart = 4
  }

  public enum DelayTimeoutBehaviour
  {
    None,
    Continue,
    Suspend
  }
}
