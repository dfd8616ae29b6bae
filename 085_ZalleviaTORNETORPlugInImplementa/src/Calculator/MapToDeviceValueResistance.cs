/*
 * Exposes "MapToDeviceValueResistance", which multiplies a display resistance by 2^8 (256) and
 * truncates it to a device integer.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK.Data;

	public class MapToDeviceValueResistance : FunctionCalc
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
			get { return "MapToDeviceValueResistance"; }
		}
        
		public static long CalculateDeviceValue(double displayValue)
		{
            const int conversionFactor = 1 << 8;
            // E.g. 1.5 gives 384, and 0.003 gives 0.768, which truncates to 0.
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
