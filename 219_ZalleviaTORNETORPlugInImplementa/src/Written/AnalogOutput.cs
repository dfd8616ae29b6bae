namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs
{
    /// <summary>The kind of value an analog output shows, by the signal its monitor selects (each kind has its own scaling).</summary>
    public static class AnalogOutput
    {
        public enum Type
        {
            None,
            Velocity,
            Position,
            Current,
            Degree,
            Voltage,
            VoltageFixed
        }

        public static Type GetAnalogOutputType(CMMPASVarsT.AnalogMonitorEnum analogMonitor)
        {
            switch (analogMonitor)
            {
                case CMMPASVarsT.AnalogMonitorEnum.FixedVoltageValue:
                    return Type.VoltageFixed;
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
                default:
                    return Type.None;
            }
        }
    }
}
