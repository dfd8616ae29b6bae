/*
 * Scales a physical value by an integer percentage and raises the result to a minimum when it
 * falls below it.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class PercentageDisplayValue
        : FunctionCalc
    {
        protected override string Operation
        {
            get { return "PercentageDisplayValue"; }
        }

        protected override int RequiredOperands
        {
            get { return 3; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override Variant Calculate()
        {
            int percentageValue = Operands[0].Var.Value.IntValue;
            double physicalValue = Operands[1].Var.Value.DoubleValue;
            double minPhysicalValue = Operands[2].Var.Value.DoubleValue;
            double result = percentageValue * physicalValue / 100;
            // Example: 50 percent of 8 is 4, and with a minimum of 5 the result becomes 5. The int
            // percentage is multiplied by a double, so no integer division takes place.
            result = result < minPhysicalValue ? minPhysicalValue : result;
            return result;
        }
    }
}
