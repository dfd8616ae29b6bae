/*
 * Picks a picture index for the measurement view from the cylinder type variable and three option
 * flags. Only DGCI looks at the flags, and the other listed types return a fixed index. A missing
 * or unlisted type returns false instead of a number.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class GetMeasurePictureIndex
        : FunctionCalc
    {
        protected override int RequiredOperands
        {
            get { return 4; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "GetMeasurePictureIndex"; }
        }

        protected override Variant Calculate()
        {
            // The as-cast gives null when the first operand is not a cylinder type variable, and
            // that case falls through to the false result.
            CMAXVarsT.TypeCylinderTypeT cylinderType = Operands[0].Var as CMAXVarsT.TypeCylinderTypeT;
            bool isAdditionalSlideLeft = Operands[1].Var.Value.BoolValue;
            bool isAdditionalSlideRight = Operands[2].Var.Value.BoolValue;
            bool isIntegratedClampingUnit = Operands[3].Var.Value.BoolValue;
            if (cylinderType != null)
            {
                switch (cylinderType.Value)
                {
                    case CMAXVarsT.CylinderTypeEnum.KSL:
                        return 1;
                    case CMAXVarsT.CylinderTypeEnum.KS:
                        return 2;
                    case CMAXVarsT.CylinderTypeEnum.DGCI:
                        // The clamping unit takes precedence over the slides, so clamping plus
                        // both slides still gives 8. Without clamping, both slides give 7, only
                        // the left slide gives 5, only the right gives 6, and none gives 4.
                        if (isIntegratedClampingUnit)
                            return 8;
                        else if (isAdditionalSlideLeft && isAdditionalSlideRight)
                            return 7;
                        else if (isAdditionalSlideLeft)
                            return 5;
                        else if (isAdditionalSlideRight)
                            return 6;
                        else
                            return 4;
                    case CMAXVarsT.CylinderTypeEnum.DNCI:
                        return 9;
                    case CMAXVarsT.CylinderTypeEnum.DSMI:
                        return 10;
                    case CMAXVarsT.CylinderTypeEnum.DDPC:
                        return 11;
                    case CMAXVarsT.CylinderTypeEnum.DDLI:
                        return 12;
                    default:
                        break;
                }
            }
            // For a null or unlisted type the result is a boolean rather than one of the indices 1
            // to 12.
            return false;
        }
    }
}
