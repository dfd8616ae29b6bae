/*
 * Exposes "MapToDeviceValueCurrent", which scales a display current by a fixed factor to a device
 * integer. MapToDisplayValueCurrent divides by the same factor.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK.Data;

	public class MapToDeviceValueCurrent : FunctionCalc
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
			get { return "MapToDeviceValueCurrent"; }
		}
        
		public static long CalculateDeviceValue(double displayValue)
		{
            var deviceValue = displayValue * 92681.90002367694;
			// The cast truncates toward zero: 1.0 gives 92681.90… and becomes 92681.
			return (long)deviceValue;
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
