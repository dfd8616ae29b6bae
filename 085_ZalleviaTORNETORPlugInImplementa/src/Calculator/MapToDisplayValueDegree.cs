/*
 * Exposes "MapToDisplayValueDegree", the inverse of MapToDeviceValueDegree. It turns the device
 * value back into degrees using the same maximum and rounds to the EditPrecision of the "Voltage"
 * unit from the UnitTable.
 */
using System;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;

	public class MapToDisplayValueDegree : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		public MapToDisplayValueDegree(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
			get { return "MapToDisplayValueDegree"; }
		}
        
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
		{
            var voltageUnit = serviceProvider.UnitTable["Voltage"];

            const uint gainConversionFactor = 4294901760;

            // Multiplying by 360.0 first makes the arithmetic double. So 2147450880 gives exactly
            // 180 and 1073725440 gives 90, with no long overflow.
            var displayValue = deviceValue * 360.0 / gainConversionFactor; 
            return Math.Round(displayValue, voltageUnit.EditPrecision);
		}

		protected override Variant Calculate()
		{
			// Gets the input values
			var feedbackResolution = Operands[0].Var.Value.LongValue;

			// Calculates the mapped output value
			return CalculateDisplayValue(ServiceProvider, feedbackResolution);
		}
	}
}
