/*
 * Groups the drive's analog monitor selections into a small set of output categories.
 * GetAnalogOutputType maps each listed monitor value to one category and returns Undefined for any
 * other.
 */
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO
{
  internal class AnalogOutput
  {
    /// <summary>
    /// The integer values are explicit, from Velocity at 0 to Undefined at 6.
    /// </summary>
    public enum Type : int
    {
      Velocity = 0,
      Position = 1,
      Current = 2,
      Voltage = 3,
      VoltageFixed = 4,
      Degree = 5,
      Undefined = 6,
    }

    /// <summary>
    /// For example, PhaseCurrent maps to Current, and RotorPosition maps to Degree rather than
    /// Position. DCBusVoltage maps to Voltage, while FixedVoltageValue has its own category,
    /// VoltageFixed.
    /// </summary>
    public static Type GetAnalogOutputType(CMMPASVarsT.AnalogMonitorEnum monitor)
    {
      switch (monitor)
      {
        case CMMPASVarsT.AnalogMonitorEnum.SpeedSetpoint:
        case CMMPASVarsT.AnalogMonitorEnum.SpeedActualValue:
        case CMMPASVarsT.AnalogMonitorEnum.SpeedActualValueFiltered:
          return Type.Velocity;

        case CMMPASVarsT.AnalogMonitorEnum.PositionSetpoint:
        case CMMPASVarsT.AnalogMonitorEnum.PositionActualValue:
          return Type.Position;

        case CMMPASVarsT.AnalogMonitorEnum.RealCurrentSetpoint:
        case CMMPASVarsT.AnalogMonitorEnum.RealCurrentActualValue:
        case CMMPASVarsT.AnalogMonitorEnum.ReactiveCurrentSetpoint:
        case CMMPASVarsT.AnalogMonitorEnum.ReactiveCurrentActualValue:
        case CMMPASVarsT.AnalogMonitorEnum.PhaseCurrent:
          return Type.Current;

        case CMMPASVarsT.AnalogMonitorEnum.RotorPosition:
          return Type.Degree;

        case CMMPASVarsT.AnalogMonitorEnum.DCBusVoltage:
          return Type.Voltage;

        case CMMPASVarsT.AnalogMonitorEnum.FixedVoltageValue:
          return Type.VoltageFixed;

        // Any monitor not listed above, including enum values added later, yields Undefined
        // instead of throwing.
        default:
          return Type.Undefined;
      }
    }
  }
}
