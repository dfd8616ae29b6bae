/*
 * Computes the position resolution for an axis configuration from two integer operands: the
 * primary use case and the position unit. Calculate casts both to their enums, switches on the
 * unit, and for millimetres and inches returns a step ten times coarser when the use case is
 * ForcePosition.
 */
using Zallevia.EditorSDK.Data;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator {
    // Calculated property for valve Cmax Axis Configuration: returns position resolution based on selection of "Primary use case" and "Metric unit"
    // I.e. valid range for Metric positioners is 0.01 mm, for rotary positioners 0.1°
    public class GetPositionResolution : Zallevia.EditorSDK.Data.FunctionCalc {

        protected override string Operation {
            get { return "GetPositionResolution"; }
        }
        protected override int RequiredOperands {
            get { return 2; }
        }
        /// <summary>
        /// Tied to RequiredOperands, so exactly two operands are accepted; Calculate reads index 0
        /// as use case and index 1 as unit.
        /// </summary>
        protected override int MaxOperands {
            get { return RequiredOperands; }
        }

        protected override Zallevia.EditorSDK.Data.Variant Calculate() {
            CMAXVarsT.PrimaryActualValueEnum primaryActualValue = (CMAXVarsT.PrimaryActualValueEnum)this.Operands[0].Var.Value.IntValue;
            CMAXVarsT.SystemOfMeasurementPositionEnum systemOfMeasPosition =
                       (CMAXVarsT.SystemOfMeasurementPositionEnum)this.Operands[1].Var.Value.IntValue;
            switch (systemOfMeasPosition) {
                case CMAXVarsT.SystemOfMeasurementPositionEnum.DegreeWith1DecimalPlaces:
                    return (Variant)0.1;
                case CMAXVarsT.SystemOfMeasurementPositionEnum.MillimeterWith2DecimalPlaces:
                    // Example: ForcePosition in millimetres yields 0.1, any other use case 0.01.
                    return (Variant)(primaryActualValue == CMAXVarsT.PrimaryActualValueEnum.ForcePosition ? (double)0.1 : (double)0.01);
                case CMAXVarsT.SystemOfMeasurementPositionEnum.InchWith3DecimalPlaces:
                    return (Variant)(primaryActualValue == CMAXVarsT.PrimaryActualValueEnum.ForcePosition ? (double)0.01 : (double)0.001);
                // Unknown unit values fall back to 0.1, matching degrees.
                default:
                    return (Variant)0.1;
            }
        }


    }
}
