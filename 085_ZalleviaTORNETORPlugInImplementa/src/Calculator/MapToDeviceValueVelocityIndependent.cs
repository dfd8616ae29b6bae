namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK.Data;

	/// <summary>
	/// Converts a velocity to device units by a fixed 2^12 = 4096, without using axis parameters.
	/// </summary>
	public class MapToDeviceValueVelocityIndependent : FunctionCalc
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
			get { return "MapToDeviceValueVelocityIndependent"; }
		}
        
		public static long CalculateDeviceValue(double displayValue)
		{
            const int conversionFactor = 1 << 12;
            // The cast truncates toward zero. Example: 2 gives 8192.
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
