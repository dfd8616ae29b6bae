/*
 * Computes the step size for a nominal force value from the primary nominal force mode, a base
 * value, a √2 scaling flag and the force unit. Only the newton unit together with the
 * two-force-position mode can produce a step of 10, and every other combination gives 1.
 */
using System;

using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class GetNominalForceResolution
        : FunctionCalc
    {
        protected override string Operation
        {
            get { return "GetNominalForceResolution"; }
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
            CMAXVarsT.PrimaryNominalValueForceEnum forceEnum = (CMAXVarsT.PrimaryNominalValueForceEnum)Operands[0].Var.Value.IntValue;
            double d1 = Operands[1].Var.Value.DoubleValue;
            // With the flag set, 115 becomes about 162.6 and crosses the threshold. With the flag
            // clear it stays at 115 and gives 1.
            double d2 = Operands[2].Var.Value.BoolValue ? d1 * System.Math.Sqrt(2) : d1;

            switch ((CMAXVarsT.SystemOfMeasurementForceEnum)Operands[3].Var.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementForceEnum.NewtonWith0DecimalPlaces:
                    // The comparison is strict, so a scaled value of exactly 160 keeps the step at
                    // 1, and so does any other mode.
                    return forceEnum == CMAXVarsT.PrimaryNominalValueForceEnum.TwoForcePosition &&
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
