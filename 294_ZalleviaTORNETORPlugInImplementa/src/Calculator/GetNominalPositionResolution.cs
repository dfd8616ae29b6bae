/*
 * Maps a position unit and the primary nominal position mode to a position step size. The
 * two-force-position mode makes millimeter and inch steps ten times coarser.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class GetNominalPositionResolution
        : FunctionCalc
    {
        protected override string Operation
        {
            get { return "GetNominalPositionResolution"; }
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
            CMAXVarsT.PrimaryNominalValuePositionEnum positionEnum = (CMAXVarsT.PrimaryNominalValuePositionEnum)Operands[0].Var.Value.IntValue;

            switch ((CMAXVarsT.SystemOfMeasurementPositionEnum)Operands[1].Var.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementPositionEnum.DegreeWith1DecimalPlaces:
                    return 0.1;
                case CMAXVarsT.SystemOfMeasurementPositionEnum.MillimeterWith2DecimalPlaces:
                    // Millimeters give 0.1 in two-force-position mode and 0.01 for any other mode.
                    // Inches likewise give 0.01 or 0.001.
                    return positionEnum == CMAXVarsT.PrimaryNominalValuePositionEnum.TwoForcePosition ? 0.1 : 0.01;
                case CMAXVarsT.SystemOfMeasurementPositionEnum.InchWith3DecimalPlaces:
                    return positionEnum == CMAXVarsT.PrimaryNominalValuePositionEnum.TwoForcePosition ? 0.01 : 0.001;
                case CMAXVarsT.SystemOfMeasurementPositionEnum.Illegal:
                default:
                    // Illegal and out-of-range unit values fall back to the degree step instead of
                    // failing.
                    return 0.1;
            }
        }
    }
}
