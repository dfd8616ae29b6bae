/*
 * Exposes "MapToDeviceValueDegree", which turns an angle in degrees into a device integer by
 * taking its fraction of 360 and scaling that by a fixed maximum.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK.Data;

	public class MapToDeviceValueDegree : FunctionCalc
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
			get { return "MapToDeviceValueDegree"; }
		}
        
		public static long CalculateDeviceValue(double displayValue)
		{
		    const double maxValue = 4294901760.0;
		    // E.g. 90 gives 1073725440 and 180 gives 2147450880. Angles above 360 scale past the
		    // maximum.
		    return (long)(displayValue / 360 * maxValue);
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
