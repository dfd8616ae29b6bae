/*
 * Computes a piston force as pressure times effective area. The area is doubled for duplex and is
 * reduced by the rod cross-section when either relief flag is set.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class GetMaximumForce
        : FunctionCalc
    {
        protected override string Operation
        {
            get { return "GetMaximumForce"; }
        }

        protected override int RequiredOperands
        {
            get { return 6; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override Variant Calculate()
        {
            double pressure = Operands[0].Var.Value.DoubleValue;
            double diameter = Operands[1].Var.Value.DoubleValue;
            double rodDiameter = Operands[2].Var.Value.DoubleValue;
            double duplex = Operands[3].Var.Value.BoolValue ? 2 : 1;
            double pressureReliefRod = Operands[5].Var.Value.BoolValue ? 1 : 0;

            // Operand 4 overrides operand 5: if operand 4 is true, the rod area is subtracted
            // whatever operand 5 says.
            pressureReliefRod = Operands[4].Var.Value.BoolValue ? 1 : pressureReliefRod;

            // Example: pressure 6, bore 32, rod 12, single, relief on gives π/4·(1024−144)·6 ≈
            // 4146.9. With relief off the result is ≈ 4825.5.
            double maximum = duplex * System.Math.PI / 4 * (System.Math.Pow(diameter, 2) - (pressureReliefRod * System.Math.Pow(rodDiameter, 2))) * pressure;

            return maximum;
        }
    }
}
