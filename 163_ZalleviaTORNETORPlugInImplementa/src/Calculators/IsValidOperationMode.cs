/*
 * Reports whether one integer operand is in a fixed set of accepted operation mode codes.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    public class IsValidOperationMode : FunctionCalc
    {
        protected override Variant Calculate()
        {
            int operationMode = Operands[0].Var.Value.IntValue;
            return (Variant)Validate(operationMode);
        }

        private static bool Validate(int operationMode)
        {
            // Exactly eight values return true: 1, 3, 4, 6 and -3 through -6. Every other value,
            // including 0, 2, 5, -1 and -2, returns false.
            switch (operationMode)
            {
                case 1:
                case 4:
                case 3:
                case 6:
                case -3:
                case -4:
                case -5:
                case -6:
                    return true;
                default:
                    return false;
            }
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation
        {
            get { return "IsValidOperationMode"; }
        }
    }
}
