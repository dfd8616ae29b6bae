/*
 * Returns the smaller magnitude of two numbers and ignores sign: -5 and 3 give 3, and -2 and 7
 * give 2.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class GetMin
        : FunctionCalc
    {
        protected override string Operation
        {
            get { return "GetMin"; }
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
            double d0 = Operands[0].Var.Value.DoubleValue;
            double d1 = Operands[1].Var.Value.DoubleValue;

            // Abs is applied before comparing, so the result is never negative.
            return System.Math.Min(System.Math.Abs(d0), System.Math.Abs(d1));
        }
    }
}
