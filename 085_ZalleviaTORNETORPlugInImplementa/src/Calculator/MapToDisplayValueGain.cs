/*
 * Exposes "MapToDisplayValueGain", the inverse of MapToDeviceValueGain. It divides a device gain
 * by 65536 and rounds to the EditPrecision of the "Gain" unit in the service provider's UnitTable.
 */
using System;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using System;
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;

	public class MapToDisplayValueGain : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
        public MapToDisplayValueGain(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
			get { return "MapToDisplayValueGain"; }
		}
        
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
		{
            var gainUnit = serviceProvider.UnitTable["Gain"];

            const int gainConversionFactor = 65536;
            // The 1.0 factor forces floating-point division, so 32768 gives 0.5 instead of 0.
            var displayValue = deviceValue*1.0/gainConversionFactor;
            
			// Rounding sends midpoints to the even value and needs a precision from 0 to 15. E.g.
			// 98304 gives 1.5, which is kept as 1.5 at precision 1.
			return Math.Round(displayValue,gainUnit.EditPrecision);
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
