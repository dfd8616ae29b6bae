/*
 * Exposes "MapToDeviceValueTemperature", which multiplies a display temperature by 2^4 (16) and
 * truncates it toward zero to a device integer.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK.Data;

	public class MapToDeviceValueTemperature : FunctionCalc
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
			get { return "MapToDeviceValueTemperature"; }
		}
        
		public static long CalculateDeviceValue(double displayValue)
		{
            const int conversionFactor = 1 << 4;
            // E.g. 25.5 gives 408. -2.53 gives -40.48, which truncates to -40 rather than rounding
            // down to -41.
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
