/*
 * Computes the step size for an actual force value from four operands: the primary actual value
 * mode, a base value, a flag that scales that value by √2, and the force unit. Only the newton
 * unit can produce a coarser step, and every other unit, including illegal or unknown ones, gives
 * 1.
 */
using System;

using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class GetActualForceResolution
        : FunctionCalc
    {
        protected override string Operation
        {
            get { return "GetActualForceResolution"; }
        }

        protected override int RequiredOperands
        {
            get { return 4; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override Variant Calculate()
        {
            CMAXVarsT.PrimaryActualValueEnum forceEnum = (CMAXVarsT.PrimaryActualValueEnum)Operands[0].Var.Value.IntValue;
            double d1 = Operands[1].Var.Value.DoubleValue;
            // With the flag set, 120 becomes about 169.7, which crosses the 160 threshold below.
            // With the flag clear it stays at 120.
            double d2 = Operands[2].Var.Value.BoolValue ? d1 * Math.Sqrt(2) : d1;

            switch ((CMAXVarsT.SystemOfMeasurementForceEnum)Operands[3].Var.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementForceEnum.NewtonWith0DecimalPlaces:
                    // The step is 10 only when the mode is OldForcePosition or NewForcePosition
                    // and the scaled value is above 160. The comparison is strict, so exactly 160
                    // still gives 1.
                    return (forceEnum == CMAXVarsT.PrimaryActualValueEnum.OldForcePosition || forceEnum == CMAXVarsT.PrimaryActualValueEnum.NewForcePosition) &&
                        d2 > 160 ? 10d : 1d;
                case CMAXVarsT.SystemOfMeasurementForceEnum.PoundForceWith0DecimalPlaces:
                case CMAXVarsT.SystemOfMeasurementForceEnum.NewtonmeterWith0DecimalPlaces:
                case CMAXVarsT.SystemOfMeasurementForceEnum.PoundForceFootWith0DecimalPlaces:
                    return 1d;
                case CMAXVarsT.SystemOfMeasurementForceEnum.Illegal:
                default:
                    return 1d;
            }
        }
    }
}
