/*
 * Converts a trace trigger threshold to a device value, choosing the conversion by the quantity of
 * the traced variable. Calculate takes the trigger mode, the trace variable code and the
 * threshold, and a nonzero mode returns 0 at once. Otherwise the variable code is cast to
 * TraceNumericDataEnum and sorted into position, velocity, acceleration, current, temperature and
 * I2T level groups. Each group is handed to the matching MapToDeviceValue converter.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    internal class MapTriggerThresholdToDeviceValue : EnhancedFunctionCalc<ICMMOBaseVarsT>
    {
        public MapTriggerThresholdToDeviceValue(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        protected override int RequiredOperands
        {
            get { return 3; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "MapTriggerThresholdToDeviceValue"; }
        }

        protected override Variant Calculate()
        {
            // The operand order is fixed as mode, traced variable code, threshold, and exactly
            // three operands are required.
            int triggerMode = Operands[0].Var.Value.IntValue;
            int trigVariable = Operands[1].Var.Value.IntValue;
            double triggerThreshold = Operands[2].Var.Value.DoubleValue;

            // Only trigger mode 0 gets a converted threshold; any other mode returns 0 whatever
            // the other operands hold.
            if (triggerMode != 0)
                return (Variant)0;

            switch ((CMMOBaseVarsT.TraceNumericDataEnum)trigVariable)
            {
                // Following error and the X and Y values count as positions here and share the
                // position conversion with the M1 and M2 positions.
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionActualM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionActualM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionSetpointM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionSetpointM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.FollowingErrorM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.FollowingErrorM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionActualX:
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionActualY:
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionSetpointX:
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionSetpointY:
                    return (Variant)MapToDeviceValue.CalculatePositionDeviceValue(ServiceProvider, triggerThreshold);

                // Actual values, setpoints, deviations and trajectory generator setpoints for both
                // M1 and M2 all use velocity scaling.
                case CMMOBaseVarsT.TraceNumericDataEnum.VelocityActualM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.VelocityActualM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.VelocitySetpointM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.VelocitySetpointM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.DeviationVelocityM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.DeviationVelocityM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.VelocitySetpointTrajectoryGeneratorM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.VelocitySetpointTrajectoryGeneratorM2:
                    return (Variant)MapToDeviceValue.CalculateVelocityDeviceValue(ServiceProvider, triggerThreshold);

                case CMMOBaseVarsT.TraceNumericDataEnum.AccelerationSetpointM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.AccelerationSetpointM2:
                    return (Variant)MapToDeviceValue.CalculateAccelerationDeviceValue(ServiceProvider, triggerThreshold);
                // Actual, setpoint and deviation currents for both M1 and M2 all go to the current
                // converter.
                case CMMOBaseVarsT.TraceNumericDataEnum.MotorCurrentActualM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.MotorCurrentActualM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.MotorCurrentSetpointM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.MotorCurrentSetpointM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.DeviationMotorCurrentM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.DeviationMotorCurrentM2:
                    return (Variant)MapToDeviceValue.CalculateCurrentDeviceValue(ServiceProvider, triggerThreshold);

                case CMMOBaseVarsT.TraceNumericDataEnum.PowerStageTemperature:
                    return (Variant)MapToDeviceValue.CalculateTemperatureDeviceValue(ServiceProvider, triggerThreshold);
                case CMMOBaseVarsT.TraceNumericDataEnum.I2TLevel:
                    return (Variant)MapToDeviceValue.CalculateI2TLevelDeviceValue(ServiceProvider, triggerThreshold);

                // Any code not listed, including a value outside the enum, returns the threshold
                // unchanged as a double with no unit conversion.
                default:
                    return (Variant)(triggerThreshold);
            }
        }
    }
}
