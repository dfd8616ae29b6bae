/*
 * Exposes "MapToDeviceValueCyclicTime", which multiplies a display cycle time by 1000 and
 * truncates it to a device integer. MapToDisplayValueCyclicTime divides by the same factor.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK.Data;

	public class MapToDeviceValueCyclicTime : FunctionCalc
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
			get { return "MapToDeviceValueCyclicTime"; }
		}
        
		public static long CalculateDeviceValue(double displayValue)
		{
            const int conversionFactor = 1000;
            // E.g. 2.5 gives 2500, while 0.0004 gives 0.4 and truncates to 0.
            return (long)(displayValue * conversionFactor);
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
