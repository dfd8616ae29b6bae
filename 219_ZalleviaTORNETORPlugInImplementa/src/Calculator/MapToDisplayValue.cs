/*
 * Turns a device integer into a display number by dividing it by a factor operand and rounding to
 * a precision operand; exactly three operands are required.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
    public class MapToDisplayValue : FunctionCalc
	{
		#region ServiceOperations
        protected override Variant Calculate()
        {
            Double deviceValue = Operands[0].Var.Value.LongValue;
            Double factor = Operands[1].Var.Value.DoubleValue;
            int precision = Operands[2].Var.Value.IntValue;


            // Division is in double, so a zero factor gives infinity or NaN rather than throwing.
            Double displayValue = deviceValue / factor;

            // Math.Round rounds midpoints to even by default; e.g. 1234 / 100 = 12.34 at precision
            // 1 gives 12.3.
            return Math.Round(displayValue, precision);
        }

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
            get { return "MapToDisplayValue"; }
        }

		#endregion
    }
}
