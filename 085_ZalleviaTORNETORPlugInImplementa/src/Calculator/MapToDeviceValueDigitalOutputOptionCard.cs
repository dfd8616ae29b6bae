/*
 * Exposes "MapToDeviceValueDigitalOutputOptionCard", which takes an output function value and an
 * inversion flag and returns the function value, shifted by 100 when inverted.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK.Data;

	public class MapToDeviceValueDigitalOutputOptionCard : FunctionCalc
	{
		protected override int RequiredOperands
		{
			get { return 2; }
		}
        
		protected override int MaxOperands
		{
			get { return RequiredOperands; }
		}

		protected override string Operation
		{
			get { return "MapToDeviceValueDigitalOutputOptionCard"; }
		}

		protected override Variant Calculate()
		{
			// Gets the input values
			var deviceValue = Operands[0].Var.Value.IntValue;
			var inverted = Operands[1].Var.Value.BoolValue;

		    // These two values are never shifted, so the inversion flag has no effect on them.
		    const int noFunctionEnum = 12;
		    const int applicationDigitalOutEnum = 0;

		    const int invertedOffset = 100;

            // map
            if (deviceValue != noFunctionEnum && deviceValue != applicationDigitalOutEnum )
		    {
		        if (inverted)
		        {
		            deviceValue += invertedOffset;
		        }
			}

			// Calculates the mapped output value
			return deviceValue;
		}
	}
}
