/*
 * Registers the one-operand function "DebugCalculator", which reads its operand as a double and
 * returns it as a long.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK.Data;

	public class DebugCalculator : FunctionCalc
	{
		protected override int RequiredOperands
		{
			get { return 1; }
		}
        
		protected override int MaxOperands
		{
			get { return RequiredOperands; }
		}

		protected override string Operation
		{
			get { return "DebugCalculator"; }
		}
        
		public static long CalculateDeviceValue(double displayValue)
		{
		    // The cast truncates toward zero and does not round, so 3.9 gives 3 and -3.9 gives -3.
		    long deviceValue = (long)displayValue; 
		    return deviceValue;
		}

		protected override Variant Calculate()
		{
			// Gets the input values
			double axis = Operands[0].Var.Value.DoubleValue;

			// Calculates the mapped output value
			return CalculateDeviceValue(axis);
		}
	}
}
