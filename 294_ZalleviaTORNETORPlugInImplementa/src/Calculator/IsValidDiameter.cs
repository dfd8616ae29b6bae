/*
 * Checks a cylinder diameter against an inclusive range for each cylinder type, after first
 * applying a large-bore cap. A missing or unlisted type gives false, and DSMI accepts any
 * diameter.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class IsValidDiameter
        : FunctionCalc
    {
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
            get { return "IsValidDiameter"; }
        }

        protected override Variant Calculate()
        {
            // If the first operand is not a cylinder type variable, the cast gives null and the
            // method goes straight to false.
            CMAXVarsT.TypeCylinderTypeT cylinderType = Operands[0].Var as CMAXVarsT.TypeCylinderTypeT;
            double cylinderDiameter = Operands[1].Var.Value.DoubleValue;
            bool isLargeBore = Operands[2].Var.Value.BoolValue;
            if (cylinderType != null)
            {
                // The large-bore cap is checked before the type switch. KS at 250 passes without
                // the flag but fails with it, and even DSMI is rejected above 200 when the flag is
                // set.
                if (isLargeBore && cylinderDiameter > 200)
                {
                    return false;
                }
                switch (cylinderType.Value)
	            {
                    case CMAXVarsT.CylinderTypeEnum.KSL:
                    case CMAXVarsT.CylinderTypeEnum.KS:
                        // Bounds are inclusive, so 16 and 320 both pass while 15.9 fails. DGCI and
                        // DDLI stop at 125, so 140 fails for those types.
                        return cylinderDiameter >= 16 && cylinderDiameter <= 320;
                    case CMAXVarsT.CylinderTypeEnum.DGCI:
                        return cylinderDiameter >= 16 && cylinderDiameter <= 125;
                    case CMAXVarsT.CylinderTypeEnum.DNCI:
                        return cylinderDiameter >= 16 && cylinderDiameter <= 320;
                    case CMAXVarsT.CylinderTypeEnum.DSMI:
                        return true;
                    case CMAXVarsT.CylinderTypeEnum.DDPC:
                        return cylinderDiameter >= 16 && cylinderDiameter <= 320;
                    case CMAXVarsT.CylinderTypeEnum.DDLI:
                        return cylinderDiameter >= 16 && cylinderDiameter <= 125;
                    default:
                        break;
	            }
            }
            return false;
        }
    }
}
