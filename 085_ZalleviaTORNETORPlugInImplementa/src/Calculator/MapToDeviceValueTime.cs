/*
 * Exposes "MapToDeviceValueTime", which multiplies a display time by 10000 and truncates it to a
 * device integer, the same scaling used by the jerk and jog calculators.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK.Data;

	public class MapToDeviceValueTime : FunctionCalc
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
			get { return "MapToDeviceValueTime"; }
		}
        
		public static long CalculateDeviceValue(double displayValue)
		{
            const int conversionFactor = 10000;
            // E.g. 1.5 gives 15000, while 0.00005 gives about 0.5 and truncates to 0.
            return (long) (displayValue * conversionFactor);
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
