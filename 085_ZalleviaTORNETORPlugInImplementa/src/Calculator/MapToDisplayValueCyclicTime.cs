/*
 * Exposes "MapToDisplayValueCyclicTime", which divides a device cycle time by 1000 to get the
 * display value, reversing MapToDeviceValueCyclicTime.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK.Data;

	public class MapToDisplayValueCyclicTime : FunctionCalc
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
			get { return "MapToDisplayValueCyclicTime"; }
		}
        
		public static double CalculateDisplayValue(long deviceValue)
		{
            const int conversionFactor = 1000;
		    
		    // Multiplying by 1.0 forces floating-point division: 2500 gives 2.5, whereas integer
		    // division would give 2.
		    return (deviceValue*1.0 / conversionFactor);
		}

		protected override Variant Calculate()
		{
			// Gets the input values
			long value = Operands[0].Var.Value.LongValue;

			// Calculates the mapped output value
			return CalculateDisplayValue(value);
		}
	}
}
