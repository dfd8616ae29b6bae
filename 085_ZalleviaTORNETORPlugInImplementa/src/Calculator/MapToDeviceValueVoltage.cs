namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK.Data;

	/// <summary>
	/// Converts a display voltage to device units by 2^16 = 65536.
	/// </summary>
	public class MapToDeviceValueVoltage : FunctionCalc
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
			get { return "MapToDeviceValueVoltage"; }
		}
        
		public static long CalculateDeviceValue(double displayValue)
		{
            const int conversionFactor = 1 << 16;
		    var deviceValue = displayValue*conversionFactor;
			// The cast truncates toward zero. Example: 24 gives 1572864.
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
