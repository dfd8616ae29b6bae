/*
 * Exposes "MapToDeviceValueWeight", which multiplies a display weight by 1000 using decimal
 * arithmetic and truncates it to a device integer.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK.Data;

	public class MapToDeviceValueWeight : FunctionCalc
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
			get { return "MapToDeviceValueWeight"; }
		}
        
		public static long CalculateDeviceValue(double displayValue)
		{
            const int conversionFactor = 1000;
		    
		    // Converting to decimal first keeps at most 15 significant digits of the double, so
		    // 2.5 gives exactly 2500. NaN, infinity, or values outside the decimal or long range
		    // throw OverflowException.
		    var deviceValue = (decimal)displayValue*conversionFactor;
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
