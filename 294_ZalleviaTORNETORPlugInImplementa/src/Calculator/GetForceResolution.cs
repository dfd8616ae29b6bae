using System;
using Zallevia.EditorSDK.Data;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator {

    // Calculated property for valve Cmax Axis Configuration: returns force resolution based on selection of "Primary use case", "Snapped nominal Cmax", "Use standard configurations: double-acting robust cylinders" and "Metric unit"
    // I.e. valid range for Metric with forces > 160 N the resolution is limited to 10 N
    public class GetForceResolution : Zallevia.EditorSDK.Data.FunctionCalc {

        protected override string Operation {
            get { return "GetForceResolution"; }
        }
        protected override int RequiredOperands {
            get { return 4; }
        }
        protected override int MaxOperands {
            get { return RequiredOperands; }
        }

        /// <summary>
        /// Operand order is fixed: use case, snapped nominal force, the standard double-acting
        /// robust cylinder flag, and force unit system.
        /// </summary>
        protected override Zallevia.EditorSDK.Data.Variant Calculate() {
            CMAXVarsT.PrimaryActualValueEnum primaryActualValue = (CMAXVarsT.PrimaryActualValueEnum)this.Operands[0].Var.Value.IntValue;
            double cmaxSnapped = this.Operands[1].Var.Value.DoubleValue;
            // With the cylinder flag set, the nominal force is scaled by the square root of 2
            // before the threshold test, e.g. 120 N gives about 169.7 N, which is above 160.
            double fStat = this.Operands[2].Var.Value.BoolValue ? cmaxSnapped * Math.Sqrt(2) : cmaxSnapped;
            CMAXVarsT.SystemOfMeasurementForceEnum systemOfMeasforce =
                       (CMAXVarsT.SystemOfMeasurementForceEnum)this.Operands[3].Var.Value.IntValue;
            switch (systemOfMeasforce) {
                case CMAXVarsT.SystemOfMeasurementForceEnum.NewtonWith0DecimalPlaces:
                    // Exactly 160 N keeps 1 N, because the test is strictly greater than.
                    return (Variant)(primaryActualValue == CMAXVarsT.PrimaryActualValueEnum.ForcePosition && fStat > 160 ? (double)10 : 1);
                // Every other unit, known or not, always gets 1, whatever the force or use case.
                case CMAXVarsT.SystemOfMeasurementForceEnum.PoundForceWith0DecimalPlaces:
                case CMAXVarsT.SystemOfMeasurementForceEnum.NewtonmeterWith0DecimalPlaces:
                case CMAXVarsT.SystemOfMeasurementForceEnum.PoundForceFootWith0DecimalPlaces:
                    return (Variant)(double)1;
                default:
                    return (Variant)(double)1;
            }
        }
    }
}
