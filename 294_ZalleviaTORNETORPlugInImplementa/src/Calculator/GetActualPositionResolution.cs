/*
 * Maps a position unit and the primary actual value mode to a position step size. Millimeter and
 * inch steps are ten times coarser when the mode is one of the two force-position modes, while
 * degree and unrecognised units give 0.1.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class GetActualPositionResolution
        : FunctionCalc
    {
        protected override string Operation
        {
            get { return "GetActualPositionResolution"; }
        }

        protected override int RequiredOperands
        {
            get { return 2; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override Variant Calculate()
        {
            CMAXVarsT.PrimaryActualValueEnum positionEnum = (CMAXVarsT.PrimaryActualValueEnum)Operands[0].Var.Value.IntValue;

            switch ((CMAXVarsT.SystemOfMeasurementPositionEnum)Operands[1].Var.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementPositionEnum.DegreeWith1DecimalPlaces:
                    return 0.1;
                case CMAXVarsT.SystemOfMeasurementPositionEnum.MillimeterWith2DecimalPlaces:
                    // Example: OldForcePosition in millimeters gives 0.1, and any other mode gives
                    // 0.01.
                    return positionEnum == CMAXVarsT.PrimaryActualValueEnum.OldForcePosition || positionEnum == CMAXVarsT.PrimaryActualValueEnum.NewForcePosition ? 0.1 : 0.01;
                case CMAXVarsT.SystemOfMeasurementPositionEnum.InchWith3DecimalPlaces:
                    // Inch follows the same rule one decade finer: 0.01 for the force-position
                    // modes and 0.001 otherwise.
                    return positionEnum == CMAXVarsT.PrimaryActualValueEnum.OldForcePosition || positionEnum == CMAXVarsT.PrimaryActualValueEnum.NewForcePosition ? 0.01 : 0.001;
                case CMAXVarsT.SystemOfMeasurementPositionEnum.Illegal:
                default:
                    // Illegal and any value outside the enum share the degree step instead of
                    // failing.
                    return 0.1;
            }
        }
    }
}
