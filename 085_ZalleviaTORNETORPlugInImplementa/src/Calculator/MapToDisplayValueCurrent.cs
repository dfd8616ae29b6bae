/*
 * Exposes "MapToDisplayValueCurrent", the inverse of MapToDeviceValueCurrent. It divides a device
 * current by the same factor and rounds to the EditPrecision of the "Current" unit in the service
 * provider's UnitTable.
 */
using System;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using System;
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;

	public class MapToDisplayValueCurrent : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
        public MapToDisplayValueCurrent(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }
        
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
			get { return "MapToDisplayValueCurrent"; }
		}
        
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
		{
            var currentUnité = serviceProvider.UnitTable["Current"];
            var displayValue = (deviceValue / 92681.90002367694);
		    // Math.Round rounds midpoints to even and needs a precision from 0 to 15. E.g. 92681
		    // gives 0.99999, shown as 1 at precision 2.
		    return Math.Round(displayValue,currentUnité.EditPrecision);
		}

		protected override Variant Calculate()
		{
			// Gets the input values
			var value = Operands[0].Var.Value.LongValue;

			// Calculates the mapped output value
			return CalculateDisplayValue(ServiceProvider, value);
		}
	}
}
